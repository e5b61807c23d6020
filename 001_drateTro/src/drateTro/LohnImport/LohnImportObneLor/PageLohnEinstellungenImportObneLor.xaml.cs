/*
 * Code-behind for a settings page that edits six lists held by
 * ModelLohnEinstellungenImportObneLor: Ausfallschluessel rows for Praemie, Urlaubsgeld,
 * Ueberleitung and deletion, plus Lohnart Ueberleitung and deletion rows. The constructor creates
 * the model, links it back to the page, makes it the DataContext and binds each grid to one model
 * collection. Each add handler appends an empty row of the matching type. Each remove handler
 * removes the items that a SelectionChanged event reports as newly selected. Refresh and page-exit
 * calls go straight to the model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnImport.LohnImportObneLor
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenImportObneLor.xaml
    /// </summary>
    public partial class PageLohnEinstellungenImportObneLor : Page, IMyPageLohnEinstellungen
    {
        public LohnEinstellungenPages.PageLohnEinstellungenMain ParentPage { get; set; }
        
        private ModelLohnEinstellungenImportObneLor _model;

        public PageLohnEinstellungenImportObneLor()
        {
            // The model is created before InitializeComponent, but Parent, DataContext and the
            // grid sources are set only afterwards.
            _model = new ModelLohnEinstellungenImportObneLor();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;
            
            // The grid fields exist only after InitializeComponent, so these assignments must
            // follow it. Each grid holds the collection instance present now; if the model later
            // replaced one of these collection objects, its grid would keep showing the old one.
            this.GridAusfallschluesselPraemie.ItemsSource = _model.TableAusfallschluesselPraemie;
            this.GridAusfallschluesselUrlaubsgeld.ItemsSource = _model.TableAusfallschluesselUrlaubsgeld;
            this.GridAusfallschluesselUeberleitung.ItemsSource = _model.TableUeberleitungAusfallschlussel;
            this.GridAusfallschluesselLoeschen.ItemsSource = _model.TableAusfallschluesselLoeschen;
            // GridLohnartenUeberleitung shows TableLohnartenPraemie, and both Lohnart-Ueberleitung
            // handlers edit that same collection.
            this.GridLohnartenUeberleitung.ItemsSource = _model.TableLohnartenPraemie;
            this.GridLohnartenLoeschen.ItemsSource = _model.TableLohnartLoeschen;
        }

        #region Events

        private void OnClickNewLohnartUeberleitung(object sender, RoutedEventArgs e)
        {
            // Appends an empty Ueberleitung row, which the user fills in within the grid.
            _model.TableLohnartenPraemie.Add(new DataLohnLohnartenUeberleitungZeile());
        }

        private void OnClickRemoveLohnartUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            // Every item newly added to the selection is removed from the collection. An item that
            // is not a DataLohnLohnartenUeberleitungZeile becomes null through the cast, and
            // removing null changes nothing unless the list holds a null entry.
            foreach (object aktItem in e.AddedItems)
            {
                _model.TableLohnartenPraemie.Remove(aktItem as DataLohnLohnartenUeberleitungZeile);
            }
        }

        private void OnClickNewAusfallschluesselPraemie(object sender, RoutedEventArgs e)
        {
            // Ausfallschluessel lists hold DataString rows, so a new key starts as an empty
            // DataString.
            _model.TableAusfallschluesselPraemie.Add(new DataString());
        }

        private void OnClickRemoveAusfallschluesselPraemie(object sender, SelectionChangedEventArgs e)
        {
            foreach (object aktItem in e.AddedItems)
            {
                // Same rule as the Lohnart remove handler: each newly selected item is cast and
                // removed.
                _model.TableAusfallschluesselPraemie.Remove(aktItem as DataString);
            }
        }

        private void OnClickNewAusfallschluesselUrlaubsgeld(object sender, RoutedEventArgs e)
        {
            _model.TableAusfallschluesselUrlaubsgeld.Add(new DataString());
        }

        private void OnClickRemoveAusfallschluesselUrlaubsgeld(object sender, SelectionChangedEventArgs e)
        {
            foreach (object aktItem in e.AddedItems)
            {
                _model.TableAusfallschluesselUrlaubsgeld.Remove(aktItem as DataString);
            }
        }

        private void OnClickNewAusfallschluesselUeberleitung(object sender, RoutedEventArgs e)
        {
            // Ueberleitung rows for Ausfallschluessel use their own row type, unlike the
            // DataString lists.
            _model.TableUeberleitungAusfallschlussel.Add(new DataLohnAusfallschluesselUeberleitungZeile());
        }

        private void OnClickRemoveAusfallschluesselUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            foreach (object aktItem in e.AddedItems)
            {
                _model.TableUeberleitungAusfallschlussel.Remove(aktItem as DataLohnAusfallschluesselUeberleitungZeile);
            }
        }

        private void OnClickNewAusfallschluesselLoeschen(object sender, RoutedEventArgs e)
        {
            _model.TableAusfallschluesselLoeschen.Add(new DataString());
        }

        private void OnClickRemoveAusfallschluesselLoeschen(object sender, SelectionChangedEventArgs e)
        {
            foreach (object aktItem in e.AddedItems)
            {
                _model.TableAusfallschluesselLoeschen.Remove(aktItem as DataString);
            }
        }

        private void OnClickNewLohnartLoeschen(object sender, RoutedEventArgs e)
        {
            // The Lohnart deletion list holds DataInt rows, unlike the DataString
            // Ausfallschluessel lists.
            _model.TableLohnartLoeschen.Add(new DataInt());
        }

        private void OnClickRemoveLohnartLoeschen(object sender, SelectionChangedEventArgs e)
        {
            foreach (object aktItem in e.AddedItems)
            {
                _model.TableLohnartLoeschen.Remove(aktItem as DataInt);
            }
        }
        #endregion

        #region IMyPage

        /// <summary>
        /// The action is passed through unchanged; EndRefresh should receive the same action so the
        /// model can pair the two steps.
        /// </summary>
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

        #endregion
    }
}
