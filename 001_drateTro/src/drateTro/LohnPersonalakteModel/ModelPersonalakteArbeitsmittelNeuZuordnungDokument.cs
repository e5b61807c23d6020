/*
 * Backs the dialog that attaches an existing personnel-file document to the Arbeitsmittel passed
 * in. RefreshDetails loads how many documents exist per document type into TableDokumenttyp.
 * Choosing a type through SelectedStichwortAnzahl starts RefreshChildPage, which loads that type's
 * documents into TableDokument. Choosing a document through SelectDocument starts RefreshDocument,
 * which fetches it via MyDocumentCache and shows it in the parent page's viewer, and Zuordnen then
 * sends the assignment. Server calls run in BeginRefresh and results are applied in EndRefresh,
 * both sharing _result.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using Telerik.Windows.Data;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteArbeitsmittelNeuZuordnungDokument : BindableBase, IMyModelBackgroundWorker
    {
        private LohnResult? _result;
        private MyZugriffsrechte? _zugriffsrechte;
        private StichwortAnzahl? _selectedStichwortAnzahl;
        private DataDmsDocumentBase? _aktDocument;
        private bool _IsSpeichernEnabled;
        public RadObservableCollection<DataDmsDocumentLohn> TableDokument { get; set; }
        public RadObservableCollection<StichwortAnzahl> TableDokumenttyp { get; set; }
        /// <summary>
        /// Every set, including the one in the constructor, runs SearchDocuments, which reloads or
        /// clears the document list.
        /// </summary>
        public StichwortAnzahl? SelectedStichwortAnzahl 
        {
            get => _selectedStichwortAnzahl;
            set
            {
                SetProperty(ref _selectedStichwortAnzahl, value);
                SearchDocuments();
            }
        }
        public MyZugriffsrechte? Zugriffsrechte
        {
            get => _zugriffsrechte;
            set => SetProperty(ref _zugriffsrechte, value);
        }
        public DataDmsDocumentBase? AktDocument
        {
            get => _aktDocument;
            set => SetProperty(ref _aktDocument, value);
        }
        public bool IsSpeichernEnabled 
        { 
            get => _IsSpeichernEnabled; 
            set => SetProperty(ref _IsSpeichernEnabled, value); 
        }
        
        public DlgPersonalakteArbeitsmittelNeuZuordnungDokument? ParentPage { get; set; }

        public DataArbeitsmittelStammArbeitsmittel? AktArbeitsmittel { get; set; }

        /// <summary>
        /// The placeholder selection with an empty Stichwort lets BeginRefresh read a type number
        /// before the user picks a type. ParentPage is still null at this point, so the setter's
        /// search starts no refresh.
        /// </summary>
        public ModelPersonalakteArbeitsmittelNeuZuordnungDokument(DataArbeitsmittelStammArbeitsmittel? aktArbeitsmittel)
        {
            AktArbeitsmittel = aktArbeitsmittel;
            TableDokument = new RadObservableCollection<DataDmsDocumentLohn>();
            TableDokumenttyp = new RadObservableCollection<StichwortAnzahl>();
            SelectedStichwortAnzahl = new StichwortAnzahl() { Stichwort = new DataLohnBridalorDokumenttyp()};
            Zugriffsrechte = new MyZugriffsrechte();
        }

        /// <summary>
        /// RefreshDetails and RefreshChildPage send the same request, filtered by the selected
        /// type's number in QueryParamKey1. They differ in what EndRefresh reads from the reply,
        /// and only RefreshDetails initialises the access rights.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.QueryParamKey1 = SelectedStichwortAnzahl.Stichwort.FkLohnPersonalakteStichwortPostartLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteArbeitsmittelDokumentSuche, request);

                Zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.QueryParamKey1 = SelectedStichwortAnzahl.Stichwort.FkLohnPersonalakteStichwortPostartLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteArbeitsmittelDokumentSuche, request);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // The document is fetched through MyDocumentCache here, in the server half, so
                // EndRefresh only hands it to the viewer.
                MyDocumentCache.GetDocument(AktDocument);
            }
        }
        /// <summary>
        /// Runs synchronously rather than through the worker, and the reply overwrites _result. The
        /// cast leaves the document null when AktDocument is not a DataDmsDocumentLohn.
        /// </summary>
        internal void Zuordnen() 
        {
            LohnRequest request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnPersonalakteDatei = AktDocument as DataDmsDocumentLohn;
            request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ZuordnenPersonalakteArbeitsmittelDokument, request);
        }

        internal void ClearDocument()
        {
            ParentPage.MyViewer.ClearDocument();
        }

        /// <summary>
        /// The document is set before the refresh starts, because BeginRefresh reads AktDocument.
        /// </summary>
        internal void SelectDocument(DataDmsDocumentBase doc)
        {
            AktDocument = doc;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The type list is rebuilt from scratch on each RefreshDetails.
                TableDokumenttyp.Clear();

                // GenericDictionary maps a document type number to a document count, and both are
                // parsed as integers. For example, key 12 with value 3 becomes type 12 with Anzahl
                // 3, matched to its single entry in BridalorDokumenttypen.
                if (_result?.GenericDictionary != null && _result.GenericDictionary.Count > 0)
                {
                    foreach (var item in _result.GenericDictionary)
                    {
                        int stichwortLfdNr = int.Parse(item.Key?.ToString());
                        int anzahl = int.Parse(item.Value?.ToString());
                        DataLohnBridalorDokumenttyp? stichwort = _result?.BridalorDokumenttypen.SingleOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == stichwortLfdNr);
                        // Counts whose type is not among BridalorDokumenttypen are left out of the
                        // list.
                        if (stichwort != null)
                        {
                            StichwortAnzahl stichwortAnzahl = new StichwortAnzahl() { Stichwort = stichwort, Anzahl = anzahl };
                            TableDokumenttyp.Add(stichwortAnzahl);
                        }

                    }
                }
                
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Shows the documents returned for the type that was selected when the request was
                // sent.
                TableDokument.Replace(_result.DmsDocuments); ;
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                ParentPage.MyViewer.DmsDocumentBase = AktDocument;
            }
            // Runs after every action, so the save button always follows whether AktDocument is
            // set.
            CheckButtons();
        }

        public void CheckButtons()
        {
            IsSpeichernEnabled = AktDocument != null;
        }
        /// <summary>
        /// A null selection empties the document list locally. Otherwise ParentPage reloads it,
        /// which is skipped while no ParentPage is set.
        /// </summary>
        private void SearchDocuments()
        {
            if (SelectedStichwortAnzahl != null)
            {
                ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
            else
            {
                TableDokument.Clear();
            }
        }

        /// <summary>
        /// Pairs a document type with the number of documents counted for it; TableDokumenttyp
        /// holds one entry per type.
        /// </summary>
        public class StichwortAnzahl
        {
            public DataLohnBridalorDokumenttyp? Stichwort { get; set; }
            public int Anzahl { get; set; }
            public List<DataDmsDocumentLohn> Documents { get; set; }
        }
    }
}
