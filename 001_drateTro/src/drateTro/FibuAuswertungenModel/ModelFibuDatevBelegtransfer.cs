/*
 * Loads the current client's DATEV document transfers and exports the documents of one transfer to
 * disk, split between a worker thread and the UI thread. The caller sets BackgroundAction, then
 * calls BeginRefresh on the worker and EndRefresh on the UI thread. Both methods branch on that
 * same action, so it must not change between the two calls. Results pass from one to the other
 * only through the private list _tableMain and the count _anzahlExportiert. The bound TableMain is
 * changed only in EndRefresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using drateTro.DmsModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenModel
{
    /// <summary>
    /// Model of PageFibuDatevBelegtransfer: lists the client's DATEV document transfers of the
    /// chosen month and writes the documents of the selected transfer into the directory named in
    /// the report settings, marking each as transferred.
    /// </summary>
    public class ModelFibuDatevBelegtransfer : BindableBase, IMyFibuAuswertungenModel
    {
        /// <summary>
        /// Holds every transfer of the client after SelectAll. The month filter is applied
        /// afterwards, in memory.
        /// </summary>
        private readonly ModelStammdaten<DataDatevFibuBelegtransfer> _modelBelegtransfer = new ModelStammdaten<DataDatevFibuBelegtransfer>(null);
        /// <summary>
        /// Filled on the worker thread, so the bound collection is never touched there.
        /// </summary>
        private readonly List<DataDatevFibuBelegtransfer> _tableMain = new List<DataDatevFibuBelegtransfer>();
        private DataDatevFibuBelegtransfer _aktBelegtransfer;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private MyPageBackgroundWorker.eAction _backgroundAction;
        /// <summary>
        /// Reset at the start of each export. EndRefresh reads it to choose the message.
        /// </summary>
        private int _anzahlExportiert;

        public ModelFibuDatevBelegtransfer()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            TableMain = new RadObservableCollection<DataDatevFibuBelegtransfer>();
        }

        /// <summary>
        /// Runs on the worker: loads the transfers, or exports the documents of AktBelegtransfer.
        /// </summary>
        public void BeginRefresh()
        {
            // Changing the client and changing the settings both run the same full reload.
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshMandant ||
                BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                _tableMain.Clear();
                _modelBelegtransfer.SelectAll(MySession.AktMandant.MandantLfdNr);
                // Without a chosen month every transfer of the client is listed.
                DateTime monat = AktEinstellungen.DatumVon;
                // Only the year and month of Zeitraum are compared, so DatumVon 15.03.2024 keeps
                // every transfer with a Zeitraum in March 2024. The newest upload comes first.
                _tableMain.AddRange(_modelBelegtransfer.Table
                    .Where(b => monat == DateTime.MinValue || (b.Zeitraum.Year == monat.Year && b.Zeitraum.Month == monat.Month))
                    .OrderByDescending(b => b.DatumUpload));
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                _anzahlExportiert = 0;
                string verzeichnis = AktEinstellungen.DatevBelegtransfer?.Verzeichnisname;
                // With no selected transfer or no directory, nothing is written and the count
                // stays 0, so EndRefresh shows the no-data message.
                if (AktBelegtransfer == null || string.IsNullOrEmpty(verzeichnis))
                    return;

                DmsRequest request = new DmsRequest();
                request.DatevFibuBelegtransferLfdNr = AktBelegtransfer.DatevFibuBelegtransferLfdNr;
                DmsResult result = WebApiDms.Execute(DmsRequest.eCommand.SelectDatevBelegtransfer, request);
                if (result == null || result.DmsDocumenteKurzform == null)
                    return;

                // Creates any missing parent directories and does nothing if the directory already
                // exists.
                Directory.CreateDirectory(verzeichnis);
                foreach (DataDmsDocumentKurzform dokument in result.DmsDocumenteKurzform)
                {
                    // The server records the transfer of each document fetched with the number.
                    DataDmsDocumentContent content = MyDocumentContentCache.GetDocument(dokument, true, AktBelegtransfer.DatevFibuBelegtransferLfdNr);
                    // Documents without content are skipped and not counted.
                    if (content?.Content == null)
                        continue;
                    // The file is named from the content Id and the extension derived from
                    // Dateiformat. WriteAllBytes replaces a file of the same name.
                    string dateiname = Path.Combine(verzeichnis, content.Id + DataAblageFile.ConvertFileExtension(content.Dateiformat));
                    File.WriteAllBytes(dateiname, content.Content);
                    _anzahlExportiert++;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after BeginRefresh and hands the results to the bound collection.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshMandant ||
                BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // The selection is cleared because the list it pointed into is being replaced.
                AktBelegtransfer = null;
                TableMain.Clear();
                TableMain.AddRange(_tableMain);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Any exported file at all counts as success. A count of 0 covers every early
                // return in BeginRefresh.
                MyRadWindow.Alert(_anzahlExportiert > 0 ? "GlobalMessage-DatenGespeichert" : "GlobalMessage-KeineDatenVorhanden");
            }
        }

        public RadObservableCollection<DataDatevFibuBelegtransfer> TableMain { get; }

        public DataDatevFibuBelegtransfer AktBelegtransfer
        {
            get { return _aktBelegtransfer; }
            set { SetProperty(ref _aktBelegtransfer, value); }
        }

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        public MyPageBackgroundWorker.eAction BackgroundAction
        {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value); }
        }

        /// <summary>
        /// A settings change runs the reload branch of BeginRefresh and EndRefresh, so the list
        /// follows the chosen month.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction => MyPageBackgroundWorker.eAction.RefreshAuswertungen;
    }
}
