/*
 * Browses archived personal accounts, filtered by cost centre, lists their documents, and shows
 * the selected document in a viewer. Each user step sets the model's RefreshType and its current
 * cost centre, account or document, then calls RefreshData. RefreshData runs RefreshFromServer on
 * a BackgroundWorker. On completion, the page's dispatcher clears the busy indicator and either
 * shows the error message or calls RefreshGui. The print and clipboard toolbar buttons are shown
 * and hooked on Loaded and enabled only while a document is current. OnPageExit hides and unhooks
 * them again.
 */
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Fibu;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.FibuPages
{
    [MyPage(MenuItem = "Menu-ArchivPersonenkonten", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuGrundauswertungen)]
    public partial class PageFibuArchivPersonenkonten : System.Windows.Controls.Page, IMyPage
    {
        private ModelArchivPersonenkonten _model;
        /// <summary>
        /// One worker runs every server load, and its busy flag keeps loads from overlapping.
        /// </summary>
        private BackgroundWorker _worker;

        public MyToolbarItems ToolbarItems { get; set; }

        public PageFibuArchivPersonenkonten()
        {
            _model = new ModelArchivPersonenkonten();
            InitializeComponent();
            DataContext = _model;

            _model.Parent = this;
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            Loaded += PageFibuArchivPersonenkonten_Loaded;
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            _model.RefreshFromServer();
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The GUI work is queued on the page's dispatcher, so it runs on the UI thread
            // whichever thread raised the completion.
            Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    MyBusyIndicator.IsBusy = false;
                    // On an error only the message text is shown, and RefreshGui is not called for
                    // that load.
                    if (e.Error != null)
                    {
                        System.Windows.MessageBox.Show(e.Error.Message);
                    }
                    else
                    {
                        _model.RefreshGui();
                    }
                    CheckButtons();
                }));
        }

        private void RefreshData()
        {
            // A call while the worker is busy does nothing. The RefreshType and current selection
            // the caller just set remain changed, but no load starts for them.
            if (!_worker.IsBusy)
            {
                MyBusyIndicator.IsBusy = true;
                _worker.RunWorkerAsync();
            }
        }

        private void PageFibuArchivPersonenkonten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.ArchivPersonenkonten");

            GridPersonenkonten.ItemsSource = _model.TablePersonenkonten;
            GridRechnungen.ItemsSource = _model.TableDokumente;
            MyViewer.ParentGridView = GridRechnungen;

            ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            ToolbarItems.BtnPrint.Click += OnBtnPrint_Click;

            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            ToolbarItems.BtnClipboardCopy.Click += OnBtnClipboardCopy_Click;

            // The first load requests personal accounts together with cost centres.
            _model.RefreshType = ModelArchivPersonenkonten.eRefreshType.PersonenkontenKostenstellen;

            RefreshData();
        }

        private void OnKostenstelleClick(object sender, RoutedEventArgs e)
        {
            // The dialog receives the loaded cost centres and the current one.
            DlgKostenstelleAuswaehlen dlg = new DlgKostenstelleAuswaehlen(_model.TableKostenstellen, _model.AktKostenstelle);

            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                // After a cost centre is chosen, only the personal accounts are reloaded.
                _model.RefreshType = ModelArchivPersonenkonten.eRefreshType.Personenkonten;
                _model.AktKostenstelle = dlg.Auswahl;
                RefreshData();
            }
        }

        private void GridPersonenkonten_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // RefreshType becomes Belege even when the selection was only cleared. Among several
            // added items the last one wins, and an item that is not a DataKonto sets AktKonto to
            // null.
            _model.RefreshType = ModelArchivPersonenkonten.eRefreshType.Belege;
            foreach (object item in e.AddedItems)
            {
                _model.AktKonto = item as DataKonto;
            }
            RefreshData();
        }

        private void GridRechnungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The same rules apply here for documents: the last added item becomes AktRechnung, or
            // null if it is not a DataDmsDocumentKurzform.
            _model.RefreshType = ModelArchivPersonenkonten.eRefreshType.Dokument;
            foreach (object item in e.AddedItems)
            {
                _model.AktRechnung = item as privoRo.Dms.DataDmsDocumentKurzform;
            }
            RefreshData();
        }

        private void OnBtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            MyViewer.SaveCurrentToClipboard();
        }

        private void OnBtnPrint_Click(object sender, RoutedEventArgs e)
        {
            MyViewer.PrintCurrentDocument();
        }

        private void CheckButtons()
        {
            // Called after each finished load, so the buttons follow AktRechnung as it stands when
            // the load ends.
            bool AktRechnungOk = (_model.AktRechnung != null);
            ToolbarItems.BtnPrint.IsEnabled = AktRechnungOk;
            ToolbarItems.BtnClipboardCopy.IsEnabled = AktRechnungOk;
        }

        public void OnPageExit()
        {
            // Loaded subscribes again each time it runs, so removing the handlers here keeps them
            // from stacking on the toolbar buttons across visits.
            ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnPrint.Click -= OnBtnPrint_Click;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnClipboardCopy.Click -= OnBtnClipboardCopy_Click;
        }
    }
}
