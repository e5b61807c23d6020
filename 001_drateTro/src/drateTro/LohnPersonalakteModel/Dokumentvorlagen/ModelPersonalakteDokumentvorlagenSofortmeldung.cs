/*
 * Lists Sofortmeldung records and previews the selected record's document as a PDF. Results of the
 * inherited category query replace the table's contents. A change of selection loads the document
 * bytes from MyDocumentCache and builds the PDF asynchronously. The result is shown, or an error
 * is reported, only if that record is still selected when loading ends. OnLoad calls Refresh after
 * the base OnLoad.
 */
using privoRo.Lohn;
using privoRo.Lohn.Solratia;
using privoRo.Global;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using System;
using zendedor.PdfModel;
using ReactiveUI;
using ReactiveUI.Primitives;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenSofortmeldung
       : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenSofortmeldung()
        {
            // Created before the subscription below, which calls Replace on it.
            TableSofortmeldungen = new RadObservableCollection<DataSolratiaSofortmeldungClient>();

            Title = MyGlobal.GetTranslation("GlobalHeader-Sofortmeldungen");
            GridTitle = MyGlobal.GetTranslation("GlobalHeader-VorhandeneSofortmeldungen");
            CreateButtonCaption = MyGlobal.GetTranslation("GlobalHeader-SofortmeldungErstellen");

            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.Sofortmeldung;

            CommandSelectPersonalakteDokumentvorlagenByKategorie.ObserveOn(ReactiveUI.RxSchedulers.MainThreadScheduler)
                .Subscribe((LohnResult r) =>
                {
                    // The result's SolratiaSofortmeldung list replaces the grid contents, on the UI
                    // thread because the table is bound.
                    TableSofortmeldungen.Replace(r.SolratiaSofortmeldung);
                });

            // DistinctUntilChanged skips re-selecting the same record. The subscription does not
            // await the async handler, so loads for quick successive selections can overlap.
            this.WhenAnyValue(x => x.SelectedSofortmeldung)
                            .DistinctUntilChanged()
                            .Subscribe(async (DataSolratiaSofortmeldungClient sofortmeldung) =>
                            {
                                // No selection, or a record without a DMS document, clears the
                                // preview.
                                if (sofortmeldung?.DmsDocument == null)
                                {
                                    Document = null;
                                    return;
                                }

                                // Document bytes come from the cache.
                                IMyPdfDocument document;
                                try
                                {
                                    document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentCache.GetDocument(sofortmeldung.DmsDocument));
                                }
                                catch (Exception)
                                {
                                    // A failed load raises an alert only while its record is still
                                    // selected; failures for selections already left stay silent.
                                    if (ReferenceEquals(sofortmeldung, SelectedSofortmeldung))
                                    {
                                        MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("Global-Fehler"),
                                            MyGlobal.GetTranslation("GlobalMessage-DokumentNichtGelesen"));
                                    }
                                    return;
                                }

                                // A load that finishes after the selection changed keeps the newer preview.
                                if (ReferenceEquals(sofortmeldung, SelectedSofortmeldung))
                                {
                                    Document = document;
                                }
                            });
        }

        public override void OnLoad()
        {
            base.OnLoad();

            Refresh();
        }

        /// <summary>
        /// RaiseAndSetIfChanged notifies only when the reference changes, so Replace on the
        /// existing collection raises no property change here.
        /// </summary>
        public RadObservableCollection<DataSolratiaSofortmeldungClient> TableSofortmeldungen
        {
            get => _tableSofortmeldungen;
            set => this.RaiseAndSetIfChanged(ref _tableSofortmeldungen, value);
        }
        private RadObservableCollection<DataSolratiaSofortmeldungClient> _tableSofortmeldungen;

        /// <summary>
        /// Each new value starts the preview loading set up in the constructor.
        /// </summary>
        public DataSolratiaSofortmeldungClient SelectedSofortmeldung
        {
            get => _selectedSofortmeldung;
            set => this.RaiseAndSetIfChanged(ref _selectedSofortmeldung, value);
        }
        private DataSolratiaSofortmeldungClient _selectedSofortmeldung;
    }
}
