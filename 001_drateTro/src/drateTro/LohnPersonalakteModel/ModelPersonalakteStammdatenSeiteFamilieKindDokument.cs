/*
 * Backs the dialog for a document attached to one child of the current employee, adding this
 * page's server calls to the base document model. DialogLoaded fills the period and document type
 * tables for the child and preselects a given document. The delete, property update and save hooks
 * take the base results and add the commands for child documents.
 */
using System;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenSeiteFamilieKindDokument:ModelPersonalakteEditKindDokument
    {
        public ModelPersonalakteStammdatenSeiteFamilieKindDokument(DataLohnMandantMitarbeiterStammKind kind,
            DataDmsDocumentLohn document = null) : base(kind.InternetMandantMitarbeiterStammKindLfdNr)
        {
            Document = document;
            Kind = kind;
        }

        public DataLohnMandantMitarbeiterStammKind Kind { get; }
        public DataDmsDocumentLohn Document { get; }


        #region Crud

        public override DataDmsDocumentLohn DeleteOnAbbrechen()
        {
            var delete = base.DeleteOnAbbrechen();
            // A null from the base means there is nothing to remove, so no request is sent.
            if (delete == null) return null;
            
            LohnRequest request = new LohnRequest();
            request.LohnPersonalakteDatei = delete;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteStammdatenSeiteFamilieKindDokument, request);
            return delete;
        }

        public override DataDmsDocumentLohn UpdateProperties()
        {
            var properties = base.UpdateProperties();

            LohnRequest request = new LohnRequest();
            request.LohnPersonalakteDatei = properties;
            // The employee number is read from the session at the time of the update, not taken
            // from the child.
            request.InternetMandantMitarbeiterLfdNr =
                MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKindDokumentProperties, request);
            return properties;
        }

        public override void DialogLoaded()
        {
            base.DialogLoaded();

            var request = new LohnRequest();
            request.LohnMandantMitarbeiterStammKind = Kind;
            var result =
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeiteFamilieKindDokument,
                    request);

            // A missing reply or missing list adds an empty list, so nothing is added to that
            // table.
            TableZeitraum.AddRange(result?.ListeZeitraum ?? new System.Collections.Generic.List<DataComboboxZeitraum>());
            TableDokumenttyp.AddRange(result?.BridalorDokumenttypen ??
                                      new System.Collections.Generic.List<DataLohnBridalorDokumenttyp>());
            // A document is selected only when one was passed in, and only after both tables have
            // been filled.
            if (Document != null)
            {
                SelectDocument(Document);
            }
        }
        public override DataMySingleFileViewerLohn OnSaveFile()
        {
            // The base result is not used, and the viewer data is built from this model's current
            // values.
            base.OnSaveFile();
            // AktZeitraum and ParentPage are both dereferenced here, so they must be set by now.
            // The viewer is read-only if either IsReadOnly or _isFestgeschrieben is set.
            return new DataMySingleFileViewerLohn
            {
                FkMandantMitarbeiterLfdNr =
                    MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                AktPosteingang = null,
                TableDokumenttyp = this.TableDokumenttyp,
                Bezeichnung = this.Bezeichnung,
                ZeitraumMonatserfassung = new DateTime?(AktZeitraum.DatumVon),
                ZeitraumDokument = new DateTime?(ZeitraumDokument),
                DatumDokument = new DateTime?(DatumDokument),
                LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr,
                IsReadOnly = this.IsReadOnly || _isFestgeschrieben,
                IsAlteVersion = this.IsAlteVersion,
                IsNichtFuerMonatserfassung = this.IsNichtFuerMonatserfassung,
                IsSchnellstmoeglichBearbeiten = this.IsSchnellstmoeglichBearbeiten,
                FkInternetMandantMitarbeiterStammKindLfdNr = InternetMandantMitarbeiterStammKindLfdNr,
                CmdInsert = LohnRequestXamarin.eCommand.InsertPersonalakteStammdatenSeiteFamilieKindDokument,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKindDokumentContent,
                BtnSpeichern = ParentPage.BtnSpeichern
            };
        }
        #endregion
    }
}
