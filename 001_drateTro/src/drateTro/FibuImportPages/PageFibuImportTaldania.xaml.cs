/*
 * Page for the Taldania import, built on two models: _model converts the selected PDF files, while
 * _modelVorlaeufe holds the financial years, the Vorläufe of the chosen year and the bookings of
 * the chosen Vorlauf. Selection changes and removals set AktAction and ask the parent model to
 * refresh. OnBeginRefresh and OnEndRefresh then do the work that AktAction names. After a PDF
 * conversion the page chains a Vorlauf refresh, and OnSave exports through _modelVorlaeufe.
 * ParentModel forwards to _model's ParentModel and must be set before the page loads.
 */
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Taldania;
using drateTro.Global;
using drateTro.TelerikExtensions;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using privoRo.Fibu;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages {
    /// <summary>
    /// Interaktionslogik für PageFibuImportTaldania.xaml.
    /// </summary>
    public partial class PageFibuImportTaldania : Page, IPageFibuImport {

        private ModelImportTaldaniaMain _model;
        private ModelFibuImportVorlauf _modelVorlaeufe;

        /// <summary>
        /// DataContext is _model, but all three lists are bound to _modelVorlaeufe tables, so the
        /// DataContext and the lists come from different models.
        /// </summary>
        public PageFibuImportTaldania() {
            _model = new ModelImportTaldaniaMain();
            _modelVorlaeufe = new ModelFibuImportVorlauf();
            InitializeComponent();

            //..Model auf den Datacontext setzen

            DataContext = _model;

            //..Grids initialisieren

            GridBuchungen.ItemsSource = _modelVorlaeufe.TableBuchungen;
            GridVorlaeufe.ItemsSource = _modelVorlaeufe.TableVorlaeufe;
            CbPeriode.ItemsSource = _modelVorlaeufe.TableWirtschaftsjahre;

            Loaded += PageFibuImportTaldania_Loaded;
        }

        private void PageFibuImportTaldania_Loaded(object sender, RoutedEventArgs e) {

            //..Toolbar anpassen

            MyToolbarItems t = ParentModel.Parent.ToolbarItems;
            // This page shows only the PDF, gear and save toolbar buttons.
            t.LblJahr.Visibility = Visibility.Collapsed;
            t.DateJahr.Visibility = Visibility.Collapsed;
            t.BtnOpenExcel.Visibility = Visibility.Collapsed;
            t.BtnOpenInvoice.Visibility = Visibility.Collapsed;
            t.BtnOpenCashier.Visibility = Visibility.Collapsed;
            t.BtnOpenPerson.Visibility = Visibility.Collapsed;
            t.BtnOpenPdf.Visibility = Visibility.Visible;
            t.BtnDebug.Visibility = Visibility.Collapsed;
            t.BtnGear.Visibility = Visibility.Visible;
            t.BtnSave.Visibility = Visibility.Visible;
            t.BtnSavePdf.Visibility = Visibility.Collapsed;

            //..Mandant initialisieren

            ParentModel.Parent.Dispatcher.BeginInvoke(new Action(() => {

                //..Vorläufe initialisieren

                _modelVorlaeufe.EndRefresh(ModelFibuImportMain.eAction.RefreshMandant);

                if (_modelVorlaeufe.TableWirtschaftsjahre.Count > 0) {
                    CbPeriode.SelectedIndex = 0;
                }
            }));

            // BeginInvoke above only queues the lambda, so this reset runs first. The lambda later
            // fills the years through EndRefresh(RefreshMandant) and selects the first year only
            // when the list is not empty.
            AktAction = ModelFibuImportMain.eAction.None;
        }

        //..Die Methoden der Schnittstelle:
        //..--------------------------------

        public void RefreshPage() {
        }

        private void Periode_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            foreach (var a in e.AddedItems) {
                // The as cast yields null for an item of another type, and that null is then
                // stored as AktWirtschaftsjahr. AktAction is set before RefreshChild because the
                // refresh methods choose their work by it.
                _modelVorlaeufe.AktWirtschaftsjahr = a as XmlDatevReweStammWirtschaftsjahr;

                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel.RefreshChild();
            }
        }

        /// <summary>
        /// OnCheckButtons at the end runs even when items were only removed, so the Save button
        /// tracks whether any Vorlauf is selected.
        /// </summary>
        private void GridVorlaeufe_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
            foreach (var a in e.AddedItems) {
                _modelVorlaeufe.AktVorlauf = a as DataFibuVorlauf;

                AktAction = ModelFibuImportMain.eAction.RefreshBuchungen;
                ParentModel.RefreshChild();
            }

            //..Buttons updaten

            OnCheckButtons();
        }

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e) {
            //..Vorlauf löschen

            foreach (var a in e.AddedItems) {
                // Break ends the whole loop, so a non-Vorlauf item or a declined confirmation
                // stops processing of any remaining added items.
                var v = a as DataFibuVorlauf;
                if (v == null) {
                    break;
                }

                if (!MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false)) {
                    break;
                }

                _modelVorlaeufe.RemoveVorlauf(v);

                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel.RefreshChild();
            }
        }

        public bool OnImportExcel() {
            return false;
        }

        public bool OnImportBuchungssaetze() {
            return false;
        }

        public bool OnImportPersonenkonten() {
            return false;
        }

        public bool OnImportBarkasse() {
            return false;
        }

        public bool OnImportPdf() {
            var dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.RestoreDirectory = true;
            dlg.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents)));
            dlg.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads)));
            dlg.CustomPlaces.Add(new FileDialogCustomPlace(KnownFolders.GetPath(KnownFolders.KnownFolder.Desktop)));
            dlg.DefaultExt = "pdf";
            dlg.Filter = MyGlobal.GetTranslation("Filter-PdfBelege");
            dlg.Title = MyGlobal.GetTranslation("GlobalHeader-AusgangsrechnungenAuswaehlen");
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // A cancelled dialog returns false and leaves _model untouched. Otherwise every chosen
            // file name is handed over at once.
            if (dlg.ShowDialog() != true) {
                return false;
            }
            _model.DateienInitialisieren(dlg.FileNames);
            return true;
        }

        public bool OnDebug() {
            return false;
        }

        public bool OnSave() {
            //..Vorlauf exportieren

            return _modelVorlaeufe.ExportVorlauf();
        }

        public bool OnSavePdf() {
            return false;
        }

        public void OnBeginRefresh() {
            // Both refresh actions go to the same BeginRefresh, which receives AktAction to tell
            // them apart.
            if (AktAction == ModelFibuImportMain.eAction.RefreshVorlaeufe) {
                _modelVorlaeufe.BeginRefresh(AktAction);
            }
            if (AktAction == ModelFibuImportMain.eAction.RefreshBuchungen) {
                _modelVorlaeufe.BeginRefresh(AktAction);
            }
            if (AktAction == ModelFibuImportMain.eAction.ImportPdf) {
                _model.BeginBuchungenKonvertieren();
            }
        }

        public void OnEndRefresh() {
            // The checks run in order, and the first two reset AktAction to None, so at most one
            // branch runs per call. The ImportPdf check comes last. If it were placed earlier, the
            // RefreshVorlaeufe value it sets would be handled by the following check in this same
            // call.
            if (AktAction == ModelFibuImportMain.eAction.RefreshVorlaeufe) {
                _modelVorlaeufe.EndRefresh(AktAction);

                AktAction = ModelFibuImportMain.eAction.None;
                OnCheckButtons();
            }

            if (AktAction == ModelFibuImportMain.eAction.RefreshBuchungen) {
                _modelVorlaeufe.EndRefresh(AktAction);

                AktAction = ModelFibuImportMain.eAction.None;
                OnCheckButtons();
            }

            if (AktAction == ModelFibuImportMain.eAction.ImportPdf) {
                RadWindow.Alert(new DialogParameters {
                    Content = _model.EndBuchungenKonvertieren(),
                    Owner = Application.Current.MainWindow
                });

                // After the result alert, a Vorlauf refresh is requested, so the refresh cycle
                // runs again with RefreshVorlaeufe.
                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel.RefreshChild();
            }
        }

        public void OnPageExit() {
        }

        public void OnCheckButtons() {
            //..Toolbar anpassen

            MyToolbarItems t = ParentModel.Parent.ToolbarItems;
            t.BtnOpenPdf.IsEnabled = true;
            // Save is enabled only while a row in GridVorlaeufe is selected.
            t.BtnSave.IsEnabled = GridVorlaeufe.SelectedItem != null;
        }

        public ModelFibuImportMain ParentModel {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }

        public ModelFibuImportMain.eAction AktAction {
            get; set;
        }
    }
}
