/*
 * A dialog for picking, creating and removing keyword filters, bound to the same
 * ModelLohnEinstellungenDokumenteFilter instance the caller passes in, so every Save, Select and
 * Remove acts on the caller's model. When the grid selection changes, the row being left is saved
 * before the new row is selected. Each way out of the dialog (activating a row, the select button
 * or cancel) first saves a filter and then hands the chosen filter, or null on cancel, to Select
 * before closing. CheckButtons lets the select button work only while a grid row is selected.
 */
using drateTro.LohnEinstellungenModel.Dokumente;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Linq;
using Telerik.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using privoRo.Dms;
using System.Collections.Generic;
using privoRo.Lohn.Dokumenttyp;
using drateTro.Global;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgLohnEinstellungenDokumentFilterEditieren.xaml
    /// </summary>
    public partial class DlgLohnEinstellungenDokumentFilterEditieren: MyRadWindowBase
    {
        #region Properties
        private ModelLohnEinstellungenDokumenteFilter _model { get; set; }
        #endregion


        #region Lifecycle
        public DlgLohnEinstellungenDokumentFilterEditieren(ModelLohnEinstellungenDokumenteFilter model)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            _model = model;
            DataContext = _model;

            // The model's current filter is given to the grid as its initial selection, before
            // ItemsSource is set.
            GridDokumentFilter.SelectedItem = model.AktStichwortFilter;

            GridDokumentFilter.ItemsSource = _model.TableDokumentFilter;
            // Activating a row saves and selects that row and closes the dialog at once, without
            // the select button.
            GridDokumentFilter.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgFehlzeitUrlaubseinstellungEdit_Loaded;
        }

        private void DlgFehlzeitUrlaubseinstellungEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh is asked of the page that owns the model's parent page, not of this
            // dialog.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        private void OnClickNewFilter(object sender, RoutedEventArgs e)
        {
            _model.NewStichwortFilter();

            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // If e.Row is null, or its item is not a filter, the `as` cast gives null, and null is
            // what reaches Save and Select.
            _model.Save(e.Row?.Item as DataBridalorStichwortFilter);
            _model.Select(e.Row?.Item as DataBridalorStichwortFilter);

            Close();
        }

        /// <summary>
        /// Every item in AddedItems is removed, so a command that reports several items removes all
        /// of them before the buttons are checked again.
        /// </summary>
        private void OnClickRemoveEinstellung(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorStichwortFilter item in e.AddedItems)
            {
                _model.Remove(item);
            }

            CheckButtons();
        }

        private void GridDokumentFilter_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the rows being left comes before selecting the new ones, so the old row's
            // edits are written before Select is called for the new one.
            foreach (DataBridalorStichwortFilter item in e.RemovedItems)
            {
                _model.Save(item);
            }

            foreach (DataBridalorStichwortFilter item in e.AddedItems)
            {
                _model.Select(item);
            }

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            BtnAuswaehlen.IsEnabled = (GridDokumentFilter.SelectedItem != null);
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.Save(_model.AktStichwortFilter);
            _model.Select(_model.AktStichwortFilter);

            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still saves the current filter's edits; only the selection is dropped, by
            // passing null to Select.
            _model.Save(_model.AktStichwortFilter);
            _model.Select(null);

            Close();
        }
        #endregion
    }
}
