/*
 * Lets the user edit a list of DataFehlzeitenArbeitsunfaehigZeileClient rows in a Telerik window,
 * with the code-behind handing the work to a ModelPersonalakteArbeitsunfaehigkeitEdit. The
 * constructor binds the grid and comboboxes to tables on the model and makes the model the
 * DataContext. The Loaded handler starts the first RefreshData. After that, grid selection, the
 * context menu, approval buttons and date pickers each call into the model. Saving first asks the
 * model whether saving is possible, then calls OnPageExit and closes. The three visibility flags
 * start false and are exposed as bindable properties.
 */
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using drateTro.LohnPersonalakteModel;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows;
using System.Windows;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using privoRo.Lohn.Fehlzeiten;
using System.Windows.Controls;
using Telerik.Windows.DragDrop;
using privoRo.Global;
using drateTro.TelerikExtensions;
using privoRo.WorkflowsShared;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteArbeitsunfaehigkeitEditieren.xaml
    /// </summary>
    public partial class DlgPersonalakteArbeitsunfaehigkeitEditieren : MyRadWindowBase
    {
        /// <summary>
        /// The same model instance is also stored in the base class's _backgroundModel, so both
        /// refer to one object.
        /// </summary>
        private ModelPersonalakteArbeitsunfaehigkeitEdit _model;

        private bool _isOpenVisible;
        private bool _isModifyVisible;
        private bool _isEauRueckmeldungVisible;

        public DlgPersonalakteArbeitsunfaehigkeitEditieren(ModelPersonalakteArbeitsunfaehigkeitEdit model)
        {
            _model = model;
            _backgroundModel = model;

            WindowBaseShadowEx.SetIsShadow(this, true);
            Owner = (ContentControl)Application.Current.MainWindow;
            InitializeComponent();

            // The model gets a back reference to this dialog and then becomes the DataContext, so
            // XAML bindings resolve against the model.
            _model.ParentPage = this;
            DataContext = _model;

            // Item sources are set in code. Three comboboxes read tables from the model, and the
            // last two read static tables on DataFehlzeitenArbeitsunfaehigZeile.
            GridZeilen.ItemsSource = _model.TableArbeitsunfaehigZeilen;
            CbAusfallschluessel1.ItemsSource = _model.TableAusfallschluesselArbeitsunfaehig;
            CbAusfallschluessel2.ItemsSource = _model.TableAusfallschluesselKindKrank;
            CbAusfallschluessel3.ItemsSource = _model.TableAusfallschluesselAlle;
            CbArtBescheinigung1.ItemsSource = DataFehlzeitenArbeitsunfaehigZeile.TableArtBescheinigung;
            CbGrundAbfragen.ItemsSource = DataFehlzeitenArbeitsunfaehigZeile.TableGrundAbfrage;

            // The flags are set through their properties rather than their backing fields, so the
            // assignment goes through SetProperty.
            IsOpenVisible = false;
            IsModifyVisible = false;
            IsEauRueckmeldungVisible = false;

            MyRadWindow.MyResize(this, 1600, 1000);
            // Loading data waits for Loaded, so RefreshData runs only after the window and its
            // controls exist.
            Loaded += DlgPersonalakteArbeitsunfaehigkeitEditieren_Loaded;
        }

        private void DlgPersonalakteArbeitsunfaehigkeitEditieren_Loaded(object sender, RoutedEventArgs e)
        {
            // The busy indicator is switched on before the refresh starts.
            MyBusyIndicator.IsBusy = true;
            MyViewer.MySaveFile += _model.OnSaveFile;
            RefreshData(eAction.RefreshChildPage);
        }

        private void OnClickNewZeile(object sender, RoutedEventArgs e)
        {
            _model.NewArbeitsunfaehigkeit();
        }

        /// <summary>
        /// Each item added to the sender's selection is passed to RemoveArbeitsunfaehigkeit, and
        /// deselected items are ignored.
        /// </summary>
        private void OnClickRemoveZeile(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehigkeit in e.AddedItems)
            {
                _model.RemoveArbeitsunfaehigkeit(arbeitsunfaehigkeit);
            }
        }

        /// <summary>
        /// Deselected rows go to InitSpeichern before newly selected rows go to InitSelectZeile, so
        /// the previous row is handled before the next one is set up; RefreshData with ChangeLine
        /// then runs once for the whole change.
        /// </summary>
        private void GridZeilen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            MyBusyIndicator.IsBusy = true;
            foreach (DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehigkeit in e.RemovedItems)
            {
                _model.InitSpeichern(arbeitsunfaehigkeit);
            }

            foreach (DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehigkeit in e.AddedItems)
            {
                _model.InitSelectZeile(arbeitsunfaehigkeit);
            }

            RefreshData(eAction.ChangeLine);
        }

        private void GridZeilenContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // The result is null when the menu was opened over an empty area of the grid rather
            // than over a row.
            var row = GridZeilenContextMenu.GetClickedElement<GridViewRow>();

            // These defaults apply before the branches, so a row whose DataContext is of another
            // type still gets them while the other items keep their previous visibility.
            MenuItemKindKrankHinzufuegen.Visibility = _model.IsKindKrankNeueFunktion ? Visibility.Visible : Visibility.Collapsed;
            MenuItemKindKrankEditieren.Visibility = Visibility.Collapsed;

            // wenn man daneben klickt, dann alles ausgeblendet
            if (row is null)
            {
                // Every entry in the menu is cast to RadMenuItem, so each one must be of that
                // type.
                foreach (var item in GridZeilenContextMenu.Items)
                {
                    ((RadMenuItem)item).Visibility = Visibility.Collapsed;
                }

                if (_model.IsKindKrankNeueFunktion)
                {
                    MenuItemKindKrankHinzufuegen.Visibility = Visibility.Visible;
                }
                return;
            }
            else
            {
                if (row.DataContext is DataFehlzeitenArbeitsunfaehigZeileClient)
                {
                    // Selecting the clicked row makes the handlers that read
                    // GridZeilen.SelectedItem act on that row.
                    GridZeilen.SelectedItem = row.DataContext;

                    foreach (var item in GridZeilenContextMenu.Items)
                    {
                        ((RadMenuItem)item).Visibility = Visibility.Visible;
                    }
                    MenuItemKindKrankHinzufuegen.Visibility = _model.IsKindKrankNeueFunktion ? Visibility.Visible : Visibility.Collapsed;
                    MenuItemKindKrankEditieren.Visibility = _model.IsKindKrankNeueFunktion ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        private void OnKindKrankHinzufuegenClick(object sender, RoutedEventArgs e)
        {
            _model.KindKrankHinzufuegen();
        }

        private void OnKindKrankEditierenClick(object sender, RoutedEventArgs e)
        {
            // The handler acts on the grid's selected row and does nothing when no row of this
            // type is selected.
            DataFehlzeitenArbeitsunfaehigZeileClient? arbeitsunfaehigZeile = GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

            if (arbeitsunfaehigZeile != null)
            {
                _model.KindKrankEditieren(arbeitsunfaehigZeile);
            }
        }

        /// <summary>
        /// OnFeldStatusClick runs once for every item added to the sender's selection.
        /// </summary>
        private void OnFeldStatusClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenArbeitsunfaehigZeileClient addedItem in e.AddedItems)
            {
                _model.OnFeldStatusClick(addedItem);
            }
        }

        private void OnAbgelehnt(object sender, RoutedEventArgs e)
        {
            DataFehlzeitenArbeitsunfaehigZeileClient? arbeitsunfaehigZeile = GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

            if (arbeitsunfaehigZeile != null)
            {
                // The status is written to Genehmigung1 before UpdateGenehmigung runs. The three
                // approval handlers differ only in the status they set: Abgelehnt, Genehmigt or
                // Unbearbeitet.
                arbeitsunfaehigZeile.Genehmigung1.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
                _model.UpdateGenehmigung(arbeitsunfaehigZeile, true);
            }
        }

        private void OnGenehmigt(object sender, RoutedEventArgs e)
        {
            DataFehlzeitenArbeitsunfaehigZeileClient? arbeitsunfaehigZeile = GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

            if (arbeitsunfaehigZeile != null)
            {
                arbeitsunfaehigZeile.Genehmigung1.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
                _model.UpdateGenehmigung(arbeitsunfaehigZeile, true);
            }
        }

        private void OnGenehmigungUndo(object sender, RoutedEventArgs e)
        {
            DataFehlzeitenArbeitsunfaehigZeileClient? arbeitsunfaehigZeile = GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

            if (arbeitsunfaehigZeile != null)
            {
                arbeitsunfaehigZeile.Genehmigung1.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet;
                _model.UpdateGenehmigung(arbeitsunfaehigZeile, true);
            }
        }

        private void OnDatumChanged(object sender, SelectionChangedEventArgs e)
        {
            DataFehlzeitenArbeitsunfaehigZeileClient? arbeitsunfaehigZeile = GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

            if (arbeitsunfaehigZeile != null)
            {
                var edtDatum = sender as RadDateTimePicker;

                if (edtDatum is not null)
                {
                    // The sender's name identifies which picker changed. Only the two Von pickers
                    // are checked here, and any other picker falls through to default.
                    switch (edtDatum.Name)
                    {
                        case nameof(EdtDatumVonIst):
                            // If Von is later than Bis, Bis is pulled up to Von. For example, Von
                            // set to the 10th with Bis on the 5th moves Bis to the 10th.
                            if (arbeitsunfaehigZeile.DatumVonIst > arbeitsunfaehigZeile.DatumBisIst)
                            {
                                arbeitsunfaehigZeile.DatumBisIst = arbeitsunfaehigZeile.DatumVonIst;
                            }
                            break;
                        case nameof(EdtDatumVonSoll):
                            if (arbeitsunfaehigZeile.DatumVonSoll > arbeitsunfaehigZeile.DatumBisSoll)
                            {  
                                arbeitsunfaehigZeile.DatumBisSoll = arbeitsunfaehigZeile.DatumVonSoll;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // CheckFelder runs even when no row is selected or the sender is not a date picker.
            _model.CheckFelder();
        }

        private void OnHistorieAnzeigenClick(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // When nothing of this type is selected, null is passed to HistorieAnzeigen.
            _model.HistorieAnzeigen(GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient);
        }

        private void OnVertretungClick(object sender, RoutedEventArgs e)
        {
            _model.MitarbeiterAuswaehlen();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // If the check fails, an alert is shown using this resource key and the window stays
            // open with nothing saved.
            if (!_model.PruefeSpeichernMoeglich())
            {
                MyRadWindow.AlertAsync("GlobalHeader-BittePruefenSieDieEingabenFehlgrund", false);
                return;
            }

            // OnPageExit runs before Close, while the window and its model are still intact.
            _model.OnPageExit();

            Close();
        }

        /// <summary>
        /// These three flags are public properties whose setters go through SetProperty, so the
        /// XAML can bind to them.
        /// </summary>
        public bool IsOpenVisible
        {
            get { return _isOpenVisible; }
            set { SetProperty(ref _isOpenVisible, value); }
        }

        public bool IsModifyVisible
        {
            get { return _isModifyVisible; }
            set { SetProperty(ref _isModifyVisible, value); }
        }

        public bool IsEauRueckmeldungVisible
        {
            get { return _isEauRueckmeldungVisible; }
            set { SetProperty(ref _isEauRueckmeldungVisible, value); }
        }
    }
}
