/*
 * Builds barcode labels for the Fibu evaluation page: it loads cost centers, asks the web API for
 * barcodes, renders a PDF preview with List & Label, and supports printing and layout design. A
 * refresh runs in two steps: BeginRefresh fills the private staging list, then EndRefresh copies
 * it into the bound TableKostenstellen and rebuilds the preview from it. Both steps branch on
 * BackgroundAction, so it must be set before either runs. GetVariante picks the layout variant
 * from the session setting, and every report read here uses it. Parent must be set before
 * EndRefresh, because the preview PDF is handed to its viewer.
 */
using combit.Reporting;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.DatevReweData;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;
using System.IO;
using MyGlobal = drateTro.Global.MyGlobal;


namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuBarcodesDrucken : BindableBase, IMyFibuAuswertungenModel
    {
        #region "Variablen"
        /// <summary>
        /// Staging list filled by BeginRefresh; the bound collection is changed only when
        /// EndRefresh copies this list into it.
        /// </summary>
        readonly List<DataFibuKostenstelle> _tableKostenstellen;
        /// <summary>
        /// Kept as a field so OnPrint can register its options handler on it and dispose it after
        /// printing.
        /// </summary>
        ListLabel _listLabel;

        bool _isMitKostenstelle;
        RadObservableCollection<DataBarcode> _tableBarcodes;
        /// <summary>
        /// Backing field of TableKostenstellen, the bound collection, not the staging list with the
        /// similar name.
        /// </summary>
        RadObservableCollection<DataFibuKostenstelle> _tableKostenstellen1;

        PageFibuBarcodesDrucken _parent;
        MyPageBackgroundWorker.eAction _backgroundAction;
        DataFibuAuswertungEinstellungen _aktEinstellungen;
        #endregion

        #region "Public-Functions"
        /// <summary>
        /// Starts without cost centers, so the first RefreshMandant builds the single summary row.
        /// </summary>
        public ModelFibuBarcodesDrucken()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            TableBarcodes = new RadObservableCollection<DataBarcode>();
            TableKostenstellen = new RadObservableCollection<DataFibuKostenstelle>();

            _tableKostenstellen = new List<DataFibuKostenstelle>();

            IsMitKostenstelle = false;
        }
        #endregion

        #region "Virtual-Functions"
        /// <summary>
        /// Acts only for RefreshMandant; for other actions the staging list is not touched, and
        /// EndRefresh then reuses the rows already in TableKostenstellen.
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // Cleared first so repeated mandant refreshes don't append duplicate rows.
                _tableKostenstellen.Clear();

                if (IsMitKostenstelle)
                {
                    // If the call or its list is null, the staging list stays empty and EndRefresh
                    // sends an empty cost center list.
                    FibuResult fibuResult = WebApiFibu.Execute(FibuRequest.eCommand.SelectKostenstellenliste, null);
                    if (fibuResult != null && fibuResult.ListeKostenstellen != null)
                    {
                        foreach (DataKorKostKostenstellen korKostKostenstellen in fibuResult.ListeKostenstellen)
                        {
                            DataFibuKostenstelle kostenstelle = new DataFibuKostenstelle();
                            kostenstelle.Nummer = korKostKostenstellen.Kostenstelle;
                            kostenstelle.Kurzname = korKostKostenstellen.Kurzbezeichnung;
                            kostenstelle.Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Anzahl") + " " + korKostKostenstellen.Kostenstelle;
                            kostenstelle.Anzahl = 0;
                            _tableKostenstellen.Add(kostenstelle);
                        }
                    }
                }
                else
                {
                    // Without cost centers one summary row flagged IsAlleKostenstellen is used,
                    // and its Nummer is never set.
                    DataFibuKostenstelle kostenstelle = new DataFibuKostenstelle();
                    kostenstelle.Kurzname = MyGlobal.GetTranslation("GlobalHeader-Anzahl");
                    // The default count follows the layout variant: 64 for variant 0 and 55 for
                    // the DataMatrix variant 1.
                    kostenstelle.Anzahl = GetVariante() == 0 ? 64 : 55;
                    kostenstelle.IsAlleKostenstellen = true;
                    _tableKostenstellen.Add(kostenstelle);
                }
            }
        }

        /// <summary>
        /// For RefreshMandant it first publishes the staged rows, then for RefreshMandant or
        /// RefreshAuswertungen it rebuilds barcodes and preview; any other action changes nothing.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                TableKostenstellen.Clear();
                TableKostenstellen.AddRange(_tableKostenstellen);
            }

            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen ||
                BackgroundAction == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                TableBarcodes.Clear();

                FibuRequest fibuRequest = new FibuRequest();
                // IsTest true marks these as preview barcodes; OnPrint sends false for the real
                // print.
                fibuRequest.IsTest = true;
                // A new list holding the current rows is sent, so later edits to the bound
                // collection do not change this request.
                fibuRequest.FibuKostenstellen = new List<DataFibuKostenstelle>(TableKostenstellen);

                FibuResult fibuResult = WebApiFibu.Execute(FibuRequest.eCommand.CreateBarcodes, fibuRequest);
                if (fibuResult != null && fibuResult.Barcodes != null)
                {
                    TableBarcodes.AddRange(fibuResult.Barcodes);
                }

                // An empty stream means there is no layout for this variant, so the viewer is
                // cleared instead of exporting.
                MemoryStream listLabelStream = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.FibuBarcodes, GetVariante());
                if (listLabelStream.Length > 0)
                {
                    MemoryStream memoryStreamPdf = new MemoryStream();

                    ExportConfiguration exportConfiguration = new combit.Reporting.ExportConfiguration(LlExportTarget.Pdf, memoryStreamPdf, listLabelStream);
                    exportConfiguration.ProjectType = LlProject.Label;
                    exportConfiguration.ExportOptions.Add(LlExportOption.PdfVersion, "0");

                    ListLabel listLabel = MyListLabelExtensions.Create();
                    // Exports the barcodes just loaded; if the API returned no list, the cleared,
                    // empty collection is used.
                    listLabel.DataSource = TableBarcodes;
                    listLabel.Export(exportConfiguration);
                    listLabel.Dispose();

                    // The viewer takes the PDF stream; this throws if Parent has not been set.
                    Parent.MyViewer.MyMemoryStream = memoryStreamPdf;
                }
                else
                    Parent.MyViewer.MyMemoryStream = null;
            }
        }
        #endregion

        #region "Admin-Functions"
        /// <summary>
        /// Requests real barcodes; if the call or its barcode list is null it returns before
        /// touching TableBarcodes, so the preview data stays as it was.
        /// </summary>
        public void OnPrint()
        {
            FibuRequest fibuRequest = new FibuRequest();
            fibuRequest.IsTest = false;
            fibuRequest.FibuKostenstellen = new List<DataFibuKostenstelle>(TableKostenstellen);

            FibuResult fibuResult = WebApiFibu.Execute(FibuRequest.eCommand.CreateBarcodes, fibuRequest);
            if (fibuResult == null || fibuResult.Barcodes == null)
            {
                return;
            }

            TableBarcodes.Clear();
            TableBarcodes.AddRange(fibuResult.Barcodes);

            MemoryStream memoryStream = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.FibuBarcodes, GetVariante());

            _listLabel = MyListLabelExtensions.Create();
            _listLabel.DataSource = TableBarcodes;
            _listLabel.AutoShowSelectFile = false;
            // The handler runs when print options are defined and sets the copy count for this
            // job.
            _listLabel.DefinePrintOptions += new combit.Reporting.DefinePrintOptionsHandler(OnLlDefinePrintOptions);

            try
            {
                _listLabel.Print(LlProject.Label, memoryStream);
            }
            catch (ListLabelException exception)
            {
                // A user cancel is ignored silently; other List & Label errors go to the error
                // dialog, and Dispose below still runs because the exception is caught.
                if (!(exception is LL_User_Aborted_Exception))
                {

                    DlgException.Fehler("List & Label", exception);
                }
            }

            _listLabel.Dispose();
        }

        private void OnLlDefinePrintOptions(object sender, EventArgs e)
        {
            ListLabel listLabel = sender as ListLabel;
            // Sets the Copies option to this fixed value for each print started by OnPrint.
            listLabel.Core.LlPrintSetOption(LlPrintOption.Copies, -32768);
        }

        /// <summary>
        /// Opens the designer on the current variant's layout with TableBarcodes as sample data,
        /// then writes the edited stream back through UpdateDatabase after the designer closes.
        /// </summary>
        public void OnListLabel()
        {
            DataListLabelReport dataListLabelReport;
            MemoryStream memoryStream = MyListLabelExtensions.ReadForDesign(DataListLabelReport.eAuswertung.FibuBarcodes, GetVariante(), out dataListLabelReport);

            ListLabel listLabel = InitListLabel();
            listLabel.Design(LlProject.Label, memoryStream);
            MyListLabelExtensions.UpdateDatabase(dataListLabelReport, memoryStream);
            listLabel.Dispose();
        }
        #endregion

        #region "Private-Functions"
        /// <summary>
        /// Setup for the designer: binds TableBarcodes and turns off the file selection dialog.
        /// </summary>
        ListLabel InitListLabel()
        {
            ListLabel listLabel = MyListLabelExtensions.Create();
            listLabel.DataSource = TableBarcodes;
            listLabel.AutoShowSelectFile = false;
            return listLabel;
        }
        #endregion

        #region "Public-Functions"
        /// <summary>
        /// Returns 1 when the session's Fibu barcode setting is DataMatrix and 0 otherwise; the
        /// value selects the stored layout and the default count.
        /// </summary>
        public int GetVariante()
        {
            if (MySession.AktFibuEinstellungenGlobal.Fibu.ScannerBarcodes == DataGlobalEinstellungen.eBarcodes.DataMatrix)
                return 1;

            return 0;
        }
        #endregion

        #region "public - properties"
        public bool IsMitKostenstelle
        {
            get { return _isMitKostenstelle; }
            set { SetProperty(ref _isMitKostenstelle, value); }
        }


        public RadObservableCollection<DataBarcode> TableBarcodes
        {
            get { return _tableBarcodes; }
            set { SetProperty(ref _tableBarcodes, value); }
        }

        public RadObservableCollection<DataFibuKostenstelle> TableKostenstellen
        {
            get { return _tableKostenstellen1; }
            set { SetProperty(ref _tableKostenstellen1, value); }
        }
        #endregion

        #region "IMyFibuAuswertungenModel"
        public PageFibuBarcodesDrucken Parent { get { return _parent; } set { SetProperty(ref _parent, value); } }

        /// <summary>
        /// Settings changes and mandant changes both report RefreshAuswertungen, so neither reloads
        /// cost centers; only the RefreshMandant action does that.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        public MyPageBackgroundWorker.eAction MandantChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        /// <summary>
        /// Read by BeginRefresh and EndRefresh to choose their branches, so it must hold the
        /// intended action before they run.
        /// </summary>
        public MyPageBackgroundWorker.eAction BackgroundAction
        {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value); }
        }

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }
        #endregion
    }
}
