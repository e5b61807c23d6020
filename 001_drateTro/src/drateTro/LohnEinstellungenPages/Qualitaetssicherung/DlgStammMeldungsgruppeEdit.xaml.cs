/*
 * Lets the user pick, create and remove notification groups held by a
 * ModelLohnEinstellungenQsStammDatevMeldungen that the caller passes in. The grid shows the
 * model's TableMeldungsgruppen, and each group that leaves the selection is handed to
 * SaveMeldungsgruppe. Picking a group, either by activating its row or with the select button,
 * saves it and copies it into the model's AktMeldungsgruppe before closing. Cancel also saves the
 * selected group but empties AktMeldungsgruppe instead of copying into it.
 */
#define TRACE

using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.LohnEinstellungenModel.Qualitaetssicherung;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for DlgStammMeldungsgruppeEdit.xaml
    /// </summary>
    public partial class DlgStammMeldungsgruppeEdit : GlobalPages.MyRadWindowBase
    {
        #region Eigenschaften

        /// <summary>
        /// Datenmodell der Anzeige.
        /// </summary>
        ModelLohnEinstellungenQsStammDatevMeldungen _model { get; set; }


        #endregion

        #region Constructors
        public DlgStammMeldungsgruppeEdit(ModelLohnEinstellungenQsStammDatevMeldungen model)
        {
            // The owner is the application's main window, so the dialog is attached to it.
            Owner = System.Windows.Application.Current.MainWindow;

            InitializeComponent();

            _model = model;
            this.DataContext = _model;

            // The grid is bound to the model's own table object, not to a separate list.
            GridMeldungsgruppen.ItemsSource = _model.TableMeldungsgruppen;
            GridMeldungsgruppen.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgStammMeldungsgruppeEdit_Loaded;

        }
        #endregion // Constructors

        private void DlgStammMeldungsgruppeEdit_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void OnClickNewMeldungsgruppe(object sender, System.Windows.RoutedEventArgs e)
        {
            // NewMeldungsgruppe returns the created group, which becomes the selected row, and
            // CheckButtons then updates the select button.
            GridMeldungsgruppen.SelectedItem = _model.NewMeldungsgruppe();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The activated group is saved first and then copied into the model's current group; a
            // missing row, or an item of another type, passes null to both calls.
            _model.SaveMeldungsgruppe(e.Row?.Item as privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe);

            _model.AktMeldungsgruppe.CopyFrom(e.Row?.Item as privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe);
            Close();
        }

        private void OnClickRemoveMeldungsgruppe(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each item the event reports as added is removed from the model, and the buttons are
            // then rechecked.
            foreach (privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe elem in e.AddedItems)
            {
                _model.Remove(elem);
            }

            CheckButtons();
        }

        private void GridMeldungsgruppen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Every group that leaves the selection is passed to SaveMeldungsgruppe before the
            // buttons are updated.
            foreach (privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe elem in e.RemovedItems)
            {
                _model.SaveMeldungsgruppe(elem);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            // The base rules run first; this override only adds the select button, which needs a
            // selected row.
            base.CheckButtons();

            BtnAuswaehlen.IsEnabled = GridMeldungsgruppen.SelectedItem != null;
        }

        //Button OnClick
        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.SaveMeldungsgruppe(GridMeldungsgruppen.SelectedItem as privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe);

            _model.AktMeldungsgruppe.CopyFrom(GridMeldungsgruppen.SelectedItem as privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe);
            Close();
        }

        //Button OnClick
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.SaveMeldungsgruppe(GridMeldungsgruppen.SelectedItem as privoRo.Lohn.Qualitaetssicherung.DataQsStammDatevMeldungsgruppe);

            // Unlike selecting, cancel empties AktMeldungsgruppe rather than copying the selected
            // group into it.
            _model.AktMeldungsgruppe.Clear();
            Close();
        }



    }
}
