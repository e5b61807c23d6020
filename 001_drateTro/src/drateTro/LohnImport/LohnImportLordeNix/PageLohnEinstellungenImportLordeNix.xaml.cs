/*
 * Code-behind for a settings page that edits two server mapping tables, one for wage types and one
 * for absence keys, shown in two grids bound to the model's tables. When the selection moves, each
 * deselected row is saved and the newly selected one is loaded. The new and remove buttons and the
 * page lifecycle calls are passed on to the model. A dialog lets the user pick the keyword post
 * type, whose values are copied into the model's current entry.
 */
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnImport.LohnImportLordeNix
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenImportLordeNix.xaml
    /// </summary>
    public partial class PageLohnEinstellungenImportLordeNix : Page, IMyPageLohnEinstellungen
    {
        ModelLohnEinstellungenImportLordeNix _model;

        /// <summary>
        /// Parent and DataContext are assigned after InitializeComponent, and both grid sources are
        /// set directly in code instead of through bindings.
        /// </summary>
        public PageLohnEinstellungenImportLordeNix()
        {
            _model = new ModelLohnEinstellungenImportLordeNix();
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;

            GridAusfallschluesselUeberleitung.ItemsSource = _model.TableUeberleitungAusfallschlussel;
            GridLohnartenUeberleitung.ItemsSource = _model.TableUeberleitungLohnart;
        }

        /// <summary>
        /// Removed items are saved before added items are selected, so switching rows writes the
        /// old row first.
        /// </summary>
        private void GridLohnartenUeberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnZeiterfassungUeberleitungLohnart item in e.RemovedItems)
            {
                _model.SaveLohnart(item);
            }
            foreach (DataLohnZeiterfassungUeberleitungLohnart item in e.AddedItems)
            {
                _model.SelectLohnart(item);
            }
        }

        private void OnClickNewLohnartUeberleitung(object sender, RoutedEventArgs e)
        {
            _model.NewLohnart();
        }

        /// <summary>
        /// Every item that becomes selected in the sending control is deleted. An item of another
        /// type reaches LoescheLohnart as null because of the as cast.
        /// </summary>
        private void OnClickRemoveLohnartUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var element = item as DataLohnZeiterfassungUeberleitungLohnart;
                _model.LoescheLohnart(element);
            }
        }
        private void GridAusfallschluesselUeberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnZeiterfassungUeberleitungAusfallschluessel item in e.RemovedItems)
            {
                _model.SaveAusfallschluessel(item);
            }
            foreach (DataLohnZeiterfassungUeberleitungAusfallschluessel item in e.AddedItems)
            {
                _model.SelectAusfallschluessel(item);
            }
        }

        private void OnClickNewAusfallschluesselUeberleitung(object sender, RoutedEventArgs e)
        {
            _model.NewAusfallschluessel();
        }

        /// <summary>
        /// Works like the wage-type removal: every newly selected item is deleted, and an item of
        /// another type arrives as null.
        /// </summary>
        private void OnClickRemoveAusfallschluesselUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var element = item as DataLohnZeiterfassungUeberleitungAusfallschluessel;
                _model.LoescheAusfallschluessel(element);
            }
        }

        /// <summary>
        /// A non-null choice is copied into the existing AktStichwortPostart object instead of
        /// replacing it, so anything bound to that instance sees the new values.
        /// </summary>
        private void OnStichwortPostartClick(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgStichwortAuswaehlen(_model.ModelLohnStichwortPostart.Table, _model.AktStichwortPostart);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                _model.AktStichwortPostart.CopyFrom(dlg.Auswahl);
            }
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        public PageLohnEinstellungenMain ParentPage { get; set; }
    }
}
