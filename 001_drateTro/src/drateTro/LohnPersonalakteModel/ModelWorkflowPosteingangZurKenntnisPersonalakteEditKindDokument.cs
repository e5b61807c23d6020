/*
 * Edits a child's document in the personnel file within a "Posteingang zur Kenntnis" workflow
 * task, reusing the base document editor and adding a server call at each step. DialogLoaded
 * fetches the period and document-type lists for the child, employee and task. UpdateProperties
 * and DeleteOnAbbrechen forward the base result to the server together with the task. OnSaveFile
 * hands the file viewer the workflow-specific insert and update commands. The task in AktAufgabe
 * is attached to every request built here.
 */
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Workflow;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelWorkflowPosteingangZurKenntnisPersonalakteEditKindDokument : ModelPersonalakteEditKindDokument
    {
        /// <summary>
        /// Only the child number goes to the base; the employee number, the task and the optional
        /// preselected document are kept here for the requests and for DialogLoaded.
        /// </summary>
        public ModelWorkflowPosteingangZurKenntnisPersonalakteEditKindDokument(int internetMandantMitarbeiterStammKindLfdNr, int internetMandantMitarbeiterLfdNr, DataWorkflowAufgabeClient workflowAufgabe, DataDmsDocumentLohn document = null) :
            base(internetMandantMitarbeiterStammKindLfdNr)
        {
            AktAufgabe = workflowAufgabe;
            Document = document;
            InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;
        }
        public DataWorkflowAufgabeClient AktAufgabe { get; }

        public DataDmsDocumentLohn Document { get; }

        public int InternetMandantMitarbeiterLfdNr { get; }

        public override DataDmsDocumentLohn DeleteOnAbbrechen()
        {
            DataDmsDocumentLohn document = base.DeleteOnAbbrechen();
            // A null from the base means nothing was deleted, so no removal is sent to the server
            // for the workflow.
            if (document == null)
            {
                return null;
            }

            LohnRequest request = new LohnRequest();
            request.LohnPersonalakteDatei = document;
            request.WorkflowAufgabe = AktAufgabe;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveWorkflowPosteingangZurKenntnisKinderDokument, request);
            return document;
        }

        public override DataDmsDocumentLohn UpdateProperties()
        {
            // The base result is sent as it is, with no null check, and is returned to the caller
            // whatever the server answers.
            DataDmsDocumentLohn document = base.UpdateProperties();
            LohnRequest request = new LohnRequest();
            request.LohnPersonalakteDatei = document;
            request.WorkflowAufgabe = AktAufgabe;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPosteingangZurKenntnisKinderDokumentProperties, request);
            return document;
        }

        public override void DialogLoaded()
        {
            base.DialogLoaded();

            LohnRequest request = new LohnRequest();
            // The child is identified by a new record that carries only its number.
            request.LohnMandantMitarbeiterStammKind = new DataLohnMandantMitarbeiterStammKind() { InternetMandantMitarbeiterStammKindLfdNr = InternetMandantMitarbeiterStammKindLfdNr };
            request.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
            request.WorkflowAufgabe = AktAufgabe;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowPosteingangZurKenntnisKinderDokument, request);
            // A missing result adds empty lists, so both tables stay as they were.
            TableZeitraum.AddRange(result?.ListeZeitraum ?? new List<DataComboboxZeitraum>());
            TableDokumenttyp.AddRange(result?.BridalorDokumenttypen ?? new List<DataLohnBridalorDokumenttyp>());

            // The preselection runs only after both lists have been filled.
            if (Document != null)
            {
                SelectDocument(Document);
            }
        }

        public override DataMySingleFileViewerLohn OnSaveFile()
        {
            // The base result is discarded; the returned viewer data is built from this model's
            // own properties.
            base.OnSaveFile();
            // AktZeitraum must be set, because its DatumVon is read without a null check. The
            // read-only flag also holds when the record is festgeschrieben.
            return new DataMySingleFileViewerLohn()
            {
                FkMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr,
                AktPosteingang = null,
                TableDokumenttyp = TableDokumenttyp,
                Bezeichnung = Bezeichnung,
                ZeitraumMonatserfassung = AktZeitraum.DatumVon,
                ZeitraumDokument = ZeitraumDokument,
                DatumDokument = DatumDokument,
                LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr,
                IsReadOnly = IsReadOnly || _isFestgeschrieben,
                IsAlteVersion = IsAlteVersion,
                IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung,
                IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten,
                FkInternetMandantMitarbeiterStammKindLfdNr = InternetMandantMitarbeiterStammKindLfdNr,
                WorkflowAufgabe = AktAufgabe,
                CmdInsert = LohnRequestXamarin.eCommand.InsertWorkflowPosteingangZurKenntnisKinderDokument,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateWorkflowPosteingangZurKenntnisKinderDokumentContent,
                BtnSpeichern = ParentPage.BtnSpeichern
            };
        }
    }
}
