/*
 * Lets the user pick, create and remove rules held by a ModelLohnEinstellungenQsStammRegeln shared
 * with the caller. When the window loads, it requests a RefreshChildPage refresh through the
 * ParentPage of the model's Parent. The grid lists the model's TableRegeln, and rules leaving the
 * selection are saved whenever the change also adds one. Activating a row or pressing select saves
 * the rule and copies it into AktRegel before closing. Cancel only closes, leaving AktRegel
 * untouched.
 */
#define TRACE

using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.LohnEinstellungenModel.Qualitaetssicherung;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for DlgStammRegelEdit.xaml
    /// </summary>
    public partial class DlgStammRegelEdit : GlobalPages.MyRadWindowBase
    {
        #region Eigenschaften

        /// <summary>
        /// Datenmodell der Anzeige.
        /// </summary>
        ModelLohnEinstellungenQsStammRegeln _model { get; set; }


        #endregion

        #region Constructors
        public DlgStammRegelEdit(ModelLohnEinstellungenQsStammRegeln model)
        {
            Owner = System.Windows.Application.Current.MainWindow;

            InitializeComponent();

            _model = model;
            this.DataContext = _model;

            GridRegeln.ItemsSource = _model.TableRegeln;
            GridRegeln.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgStammRegelEdit_Loaded;

        }
        #endregion // Constructors

        private void DlgStammRegelEdit_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The model's Parent and its ParentPage must be set by the time the window loads,
            // otherwise this line throws.
            _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewRegel(object sender, System.Windows.RoutedEventArgs e)
        {
            // The new rule returned by NewRegel becomes the selected row.
            GridRegeln.SelectedItem = _model.NewRegel();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            _model.SaveRegel(e.Row?.Item as privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel);

            // This follows the same save-then-copy order as the select button; a missing row, or
            // an item of another type, passes null to both calls.
            _model.AktRegel.CopyFrom(e.Row?.Item as privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel);
            Close();
        }

        private void OnClickRemoveRegel(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel elem in e.AddedItems)
            {
                _model.Remove(elem);
            }

            CheckButtons();
        }

        private void GridRegeln_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Changes that add nothing, such as clearing the selection, return here, so rules
            // removed from the selection are not saved and the buttons are not rechecked.
            if ((e.AddedItems.Count == 0))
            {
                return;
            }

            foreach (privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel elem in e.RemovedItems)
            {
                _model.SaveRegel(elem);
            }
            CheckButtons();
        }


        public override void CheckButtons()
        {
            base.CheckButtons();

            // Select is possible only while a rule is selected in the grid.
            BtnAuswaehlen.IsEnabled = GridRegeln.SelectedItem != null;
        }

        //Button OnClick
        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.SaveRegel(GridRegeln.SelectedItem as privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel);

            _model.AktRegel.CopyFrom(GridRegeln.SelectedItem as privoRo.Lohn.Qualitaetssicherung.DataQsStammRegel);
            Close();
        }

        //Button OnClick
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel neither saves nor changes AktRegel.
            Close();
        }



    }
}
