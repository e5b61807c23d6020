/*
 * Serves as the model behind the dialog that edits one child of the current employee in the
 * personnel file, covering the child's data, its absence entries, its documents and the lookup
 * lists for gender and absence type. Loading is split by action into BeginRefresh, which calls the
 * web API or the document cache and keeps the outcome in _result or _aktDocument, and EndRefresh,
 * which moves that outcome into the bound collections. Because EndRefresh reads what BeginRefresh
 * stored, the two must run in that order for the same action. RefreshMitarbeiter reloads
 * everything, RefreshDetails reloads only the child, documents and absences, and RefreshDocument
 * shows one selected document in the parent's viewer. Saving and deleting absences start a
 * RefreshDetails through ParentPage, so ParentPage must be set first.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteEditChild : IMyModelBackgroundWorker
    {
        /// <summary>
        /// Document chosen in SelectDocument, loaded in BeginRefresh and shown in EndRefresh during
        /// a RefreshDocument pass.
        /// </summary>
        private DataDmsDocumentBase _aktDocument;
        private LohnResult _result;
        private LohnRequest _request;
        /// <summary>
        /// Access rights, re-initialized from the result of every employee or details load.
        /// </summary>
        private Global.MyZugriffsrechte _zugriffsrechte = new Global.MyZugriffsrechte();

        public ModelPersonalakteEditChild()
        {
            AktKind = new DataLohnMandantMitarbeiterStammKind();
            TableGeschlecht = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentBase>();
            TableFehlzeitenarten = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableFehlzeitKind = new RadObservableCollection<DataLohnMandantMitarbeiterStammKindFehlzeit>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Clearing the previous result first means a RefreshDocument pass, which loads no
            // data, never carries an older result into EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails ||
                action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                _request = new LohnRequest();
                _request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                // The query targets the child currently held in AktKind, identified by its number.
                _request.QueryParamKey1 = AktKind.InternetMandantMitarbeiterStammKindLfdNr;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectPersonalakteStammdatenSeiteFamilieKind, _request);
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Only the selected document is fetched here, and EndRefresh hands it to the
                // viewer afterwards.
                Global.MyDocumentCache.GetDocument(_aktDocument);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                // All four collections are emptied before being refilled, so a repeated refresh
                // does not append duplicates.
                TableGeschlecht.Clear();
                TableDokumente.Clear();
                TableFehlzeitenarten.Clear();
                TableFehlzeitKind.Clear();

                // Only the first child record in the result is used, and it is copied into the
                // existing AktKind object instead of replacing it.
                AktKind.CopyFrom(_result?.LohnMandantMitarbeiterStammKind?.FirstOrDefault()); 
                if (_result?.MandantMitarbeiterStammClient?.ListeGeschlecht != null)
                {
                    TableGeschlecht.AddRange(_result.MandantMitarbeiterStammClient.ListeGeschlecht);
                }
                if (_result?.DmsDocuments != null)
                {
                    TableDokumente.AddRange(_result.DmsDocuments);
                }
                if (_result?.FehlzeitenStammFehlzeitenart != null)
                {
                    TableFehlzeitenarten.AddRange(_result.FehlzeitenStammFehlzeitenart);
                }
                if (_result?.LohnMandantMitarbeiterStammKindFehlzeit != null)
                {
                    TableFehlzeitKind.AddRange(_result.LohnMandantMitarbeiterStammKindFehlzeit);
                }
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // A details refresh keeps the gender and absence type lookups and reloads only the
                // data that belongs to the child.
                TableDokumente.Clear();
                TableFehlzeitKind.Clear();

                AktKind.CopyFrom(_result?.LohnMandantMitarbeiterStammKind?.FirstOrDefault());                
                if (_result?.DmsDocuments != null)
                {
                    TableDokumente.AddRange(_result.DmsDocuments);
                }
                if (_result?.LohnMandantMitarbeiterStammKindFehlzeit != null)
                {
                    TableFehlzeitKind.AddRange(_result.LohnMandantMitarbeiterStammKindFehlzeit);
                }
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Shows the document that BeginRefresh loaded for the current selection.
                ParentPage.MyViewer.DmsDocumentBase = _aktDocument;
            }
        }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlecht { get; set; }
        public RadObservableCollection<DataDmsDocumentBase> TableDokumente { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenarten { get; set; }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKindFehlzeit> TableFehlzeitKind { get; set; }
        public DataLohnMandantMitarbeiterStammKind AktKind { get; set; }

        public DlgPersonalakteEditKind ParentPage { get; set; }

        public void SelectDocument(DataDmsDocumentBase aktDocument)
        {
            _aktDocument = aktDocument;
            // The document is stored before the refresh starts, because the RefreshDocument pass
            // reads it from the field.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }
        public void InsertUpdate()
        {
            _request = new LohnRequest();
            _request.LohnMandantMitarbeiterStammKind = AktKind;

            // A number below 1 marks a child that has not been saved yet, so it is inserted with
            // the client and employee keys from the session, and every other child is updated.
            if (AktKind.InternetMandantMitarbeiterStammKindLfdNr < 1)
            {
                AktKind.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                AktKind.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertPersonalakteStammdatenSeiteFamilieKind, _request);
                if (result?.LohnMandantMitarbeiterStammKind?.Count > 0)
                {
                    // Copying the returned record back gives AktKind its new number, which
                    // SaveFehlzeit and later updates depend on.
                    AktKind.CopyFrom(result.LohnMandantMitarbeiterStammKind.FirstOrDefault());
                }
            }
            else
            {
                WebApiLohn.Execute(LohnRequest.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKind, _request);
            }
        }
        public void SaveFehlzeit(DataLohnMandantMitarbeiterStammKindFehlzeit fehlzeit)
        {
            // The child is saved first so that a new child has a number the absence entry can
            // point to, and if it still has no number after the insert, the absence is not saved.
            InsertUpdate();
            if (AktKind.InternetMandantMitarbeiterStammKindLfdNr < 1)
            {
                return;
            }

            _request = new LohnRequest();
            _request.LohnMandantMitarbeiterStammKindFehlzeit = fehlzeit;

            // Uses the same rule as for the child: an absence numbered below 1 is inserted and
            // linked to the current child, otherwise it is updated.
            if (fehlzeit.InternetMandantMitarbeiterStammKindFehlzeitLfdNr < 1)
            {
                fehlzeit.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                fehlzeit.FkInternetMandantMitarbeiterStammKindLfdNr = AktKind.InternetMandantMitarbeiterStammKindLfdNr;
                WebApiLohn.Execute(LohnRequest.eCommand.InsertPersonalakteStammdatenSeiteFamilieKindFehlzeit, _request);
            }
            else
            {
                WebApiLohn.Execute(LohnRequest.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKindFehlzeit, _request);
            }
            // Reloads the child's absences and documents so the table shows the saved state.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        public void LoescheFehlzeit(DataLohnMandantMitarbeiterStammKindFehlzeit fehlzeit)
        {
            // Nothing is deleted when no absence is given or when the user declines the
            // confirmation.
            if (fehlzeit == null || !MyRadWindow.Confirm("GlobalHeader-FehlzeitLoeschen"))
            {
                return;
            }
            _request = new LohnRequest();
            _request.LohnMandantMitarbeiterStammKindFehlzeit = fehlzeit;
            WebApiLohn.Execute(LohnRequest.eCommand.RemovePersonalakteStammdatenSeiteFamilieKindFehlzeit, _request);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
    }
}
