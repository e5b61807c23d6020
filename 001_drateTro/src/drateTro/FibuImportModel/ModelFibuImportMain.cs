/*
 * Drives the financial import screen. It picks a client-specific child page, loads the client's
 * import settings, and runs each child refresh on one BackgroundWorker while the toolbar's busy
 * indicator is on. A button handler sets the child's AktAction and calls the matching child
 * method; on a true result it starts RefreshChild. DoWork then calls OnBeginRefresh on the worker
 * thread, and the completion handler switches to the page's dispatcher to clear the busy flag,
 * call OnEndRefresh and recheck buttons. _aktChildPage and _worker.IsBusy are the shared state,
 * and Parent must be set before any of this runs.
 */
using System;
using drateTro.Global;
using drateTro.FibuImportPages;
using drateTro.Session;
using privoRo.Fibu;
using static privoRo.Fibu.DataFibuImportEinstellungen;
using System.Windows.Controls;

namespace drateTro.FibuImportModel
{
    public class ModelFibuImportMain : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Tells the child page, through AktAction, which operation a refresh belongs to. The
        /// Refresh values select the branches in ModelFibuImportVorlauf.BeginRefresh and
        /// EndRefresh.
        /// </summary>
        public enum eAction
        {
            None,
            ImportBuchungssaetze,
            ImportBuchungssaetze2,
            ImportPersonenkonten,
            ImportBarkasse,
            ImportExcel,
            ImportPdf,
            ImportDebug,
            RefreshAuswertungen,
            RefreshVorlaeufe,
            RefreshBuchungen,
            RefreshMandant,
            ExportPdf,
        };

        /// <summary>
        /// Only one refresh runs at a time. Most handlers return early while IsBusy is true, so
        /// clicks during a refresh are ignored rather than queued.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _worker;
        private readonly ModelStammdaten<DataFibuImportEinstellungen> _modelEinstellungen;

        private IPageFibuImport _aktChildPage;
        private PageFibuImportMain _parent;
        private DataFibuImportEinstellungen _aktEinstellungen;

        public ModelFibuImportMain()
        {
            this._aktChildPage = null;
            this._modelEinstellungen = new ModelStammdaten<DataFibuImportEinstellungen>(null);
            // Starts as an empty settings object that OnCreateChildPage later fills in place.
            this.AktEinstellungen = new DataFibuImportEinstellungen();

            this._worker = new System.ComponentModel.BackgroundWorker();
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
        }

        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, not the UI thread, so whatever OnBeginRefresh does
            // must not touch UI controls directly.
            if (this._aktChildPage != null)
                this._aktChildPage.OnBeginRefresh();
        }

        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The busy indicator is cleared before OnEndRefresh runs, and only then does the
            // parent page recheck its buttons.
            this.Parent.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.Parent.ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (this._aktChildPage != null)
                    this._aktChildPage.OnEndRefresh();
                this.Parent.CheckButtons();
            }));
        }

        //=========================================================================================

        public void RefreshChild()
        {
            // A request made while the worker is busy is dropped, not deferred.
            if (!this._worker.IsBusy)
            {
                this.Parent.ToolbarItems.MyBusyIndicator.IsBusy = true;
                this._worker.RunWorkerAsync();
            }
        }

        public void CheckButtons()
        {
            // While a refresh runs, the child is not asked to update its buttons. The completion
            // handler calls Parent.CheckButtons once the refresh ends.
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
                this._aktChildPage.OnCheckButtons();
        }

        //=========================================================================================

        public void OnOpenExcelClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                // AktAction is set before the child's import method runs, so the later
                // OnBeginRefresh and OnEndRefresh can tell which import started them. A false
                // return from the child skips the refresh; the other import handlers follow the
                // same pattern.
                this._aktChildPage.AktAction = eAction.ImportExcel;
                if (this._aktChildPage.OnImportExcel())
                    this.RefreshChild();
            }
        }

        public void OnOpenInvoiceClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                this._aktChildPage.AktAction = eAction.ImportBuchungssaetze;
                if (this._aktChildPage.OnImportBuchungssaetze())
                    this.RefreshChild();
            }
        }

        public void OnOpenCashierClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                this._aktChildPage.AktAction = eAction.ImportBarkasse;
                if (this._aktChildPage.OnImportBarkasse())
                    this.RefreshChild();
            }
        }

        public void OnOpenPersonClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                this._aktChildPage.AktAction = eAction.ImportPersonenkonten;
                if (this._aktChildPage.OnImportPersonenkonten())
                    this.RefreshChild();
            }
        }

        public void OnOpenPdfClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                this._aktChildPage.AktAction = eAction.ImportPdf;
                if (this._aktChildPage.OnImportPdf())
                    this.RefreshChild();
            }
        }

        public void OnDebugClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                this._aktChildPage.AktAction = eAction.ImportDebug;
                if (this._aktChildPage.OnDebug())
                    this.RefreshChild();
            }
        }

        //=========================================================================================

        public void OnGearClick()
        {
            if (this.AktEinstellungen == null)
                return;

            if (this._worker.IsBusy)
                return;

            // The dialog is chosen by MandantLfdNr, whereas OnCreateChildPage chooses the page by
            // Mandantennummer. The values 761 and 4644 open DlgFibuImportEinstellungenMain, and
            // any other value opens the plain dialog. Both dialogs edit the same AktEinstellungen
            // instance.
            int mandantnummer = MySession.AktMandant.MandantLfdNr;

            switch (mandantnummer)
            {
                case 761:
                    new DlgFibuImportEinstellungenMain(this.AktEinstellungen).ShowDialog();
                    break;
                case 4644:
                    new DlgFibuImportEinstellungenMain(this.AktEinstellungen).ShowDialog();
                    break;
                default:
                    new DlgFibuImportEinstellungen(this.AktEinstellungen).ShowDialog();
                    break;
            }
        }

        //=========================================================================================

        public void OnSaveClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                // Unlike the import handlers, this sets no AktAction, and the refresh always
                // follows OnSave.
                this._aktChildPage.OnSave();
                this.RefreshChild();
            }
        }

        //=========================================================================================

        public void OnSavePdfClick()
        {
            if (this._worker.IsBusy)
                return;

            if (this._aktChildPage != null)
            {
                // As with OnSave, the refresh follows whatever OnSavePdf does, and the child's
                // AktAction is left as it was.
                this._aktChildPage.OnSavePdf();
                this.RefreshChild();
            }
        }

        //=========================================================================================

        public void OnCreateChildPage()
        {
            if (this._worker.IsBusy)
                return;

            var mandant = Session.MySession.AktMandant;

            // The page type is chosen by Mandantennummer. Several numbers share a page type, and
            // any number not listed gets PageFibuImportBase.
            switch (mandant.Mandantennummer)
            {
                case 10158:
                    this.CreatePageInternal(typeof(PageFibuImportEllevan));
                    break;
                case 10523:
                    this.CreatePageInternal(typeof(PageFibuImportFennelor));
                    break;
                case 10887:
                    this.CreatePageInternal(typeof(PageFibuImportTaldania));
                    break;
                case 11169:
                    this.CreatePageInternal(typeof(PageFibuImportEllevan));
                    break;
                case 11514:
                    this.CreatePageInternal(typeof(PageFibuImportFennelor));
                    break;
                case 11893:
                    this.CreatePageInternal(typeof(PageFibuImportTaldania));
                    break;
                case 12150:
                    this.CreatePageInternal(typeof(PageFibuImportEllevan));
                    break;
                case 20292:
                    this.CreatePageInternal(typeof(PageFibuImportTormevan));
                    break;
                case 20957:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 20958:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 51784:
                    this.CreatePageInternal(typeof(PageFibuImportTormevan));
                    break;
                case 51786:
                    this.CreatePageInternal(typeof(PageFibuImportTormevan));
                    break;
                case 51790:
                    this.CreatePageInternal(typeof(PageFibuImportTormevan));
                    break;
                case 51806:
                    this.CreatePageInternal(typeof(PageFibuImportAlridor));
                    break;
                case 52490:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 52491:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 52518:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 57009:
                    this.CreatePageInternal(typeof(PageFibuImportJallevia));
                    break;
                case 80999:
                    this.CreatePageInternal(typeof(PageFibuImportTaldania));
                    break;
                default:
                    this.CreatePageInternal(typeof(PageFibuImportBase));
                    break;
            }

            // Settings are read only after the new page exists and its first refresh has been
            // started. The first loaded row, or a fresh default when there is none, is copied into
            // the existing AktEinstellungen object. The instance therefore stays the same while
            // the previous client's values are overwritten.
            this._modelEinstellungen.SelectAll(mandant.MandantLfdNr);
            if (this._modelEinstellungen.Table.Count > 0)
                this.AktEinstellungen.CopyFrom(this._modelEinstellungen.Table[0]);
            else
                this.AktEinstellungen.CopyFrom(new DataFibuImportEinstellungen());
            MySession.VerifyDatevLoaded();
        }

        private void CreatePageInternal(Type type)
        {
            // The old child reference is cleared first. The page still shown in MyFrame receives
            // OnPageExit before it is replaced.
            this._aktChildPage = null;

            var mainPage = this.Parent.MyFrame.Content as IPageFibuImport;
            if (mainPage != null)
                mainPage.OnPageExit();

            // The type needs a public parameterless constructor for Activator.CreateInstance and
            // must implement IPageFibuImport. ParentModel is assigned before the page is placed in
            // the frame.
            this._aktChildPage = Activator.CreateInstance(type) as IPageFibuImport;
            this._aktChildPage.ParentModel = this;
            this.Parent.MyFrame.Content = this._aktChildPage;

            // The new page's initial load uses the same worker and busy indicator as RefreshChild.
            if (!this._worker.IsBusy)
            {
                this.Parent.ToolbarItems.MyBusyIndicator.IsBusy = true;
                this._worker.RunWorkerAsync();
            }
        }

        //=========================================================================================

        public void UpdateEinstellungen(DataFibuImportEinstellungen einstellungen)
        {
            // Persists the given settings through the settings model.
            // ModelFibuJallevia.UpdateEinstellungen saves through this method.
            this._modelEinstellungen.Update(einstellungen, true);
        }

        //=========================================================================================

        public PageFibuImportMain Parent
        {
            get { return this._parent; }
            // Set through the base class's SetProperty. It must be assigned before any handler
            // runs, because its ToolbarItems, Dispatcher and MyFrame are used without null checks.
            set { this.SetProperty(ref this._parent, value); }
        }

        public DataFibuImportEinstellungen AktEinstellungen
        {
            get { return this._aktEinstellungen; }
            set { this.SetProperty(ref this._aktEinstellungen, value); }
        }

    }
}
