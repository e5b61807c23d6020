/*
 * Holds the state of a dialog that edits one incoming-document record tied to a bank-details
 * change, and sends its insert, update and remove commands through WebApiLohn. Select copies a
 * chosen record into AktPosteingang and derives the document's access level from the read-only
 * flag. InsertUpdate later stamps the current mandant and the viewer's document id on that same
 * record. OnSaveFile hands the record and the content commands to a file viewer, and ParentPage
 * must be assigned before InsertUpdate or CheckButtons can reach the dialog.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalBankverbindungEditDokument : BindableBase
    {
        public DlgMitarbeiterportalBankverbindungEditDokument ParentPage;

        private bool _isOpenVisible;
        private bool _isModifyVisible;
        private bool _isCreateMode;
        public DataDmsDocumentLohn _selectedDocument;
        public ModelMitarbeiterportalBankverbindungEditDokument()
        {
            // Starts with an empty record dated today with the time part dropped, so a new entry
            // has a date and a non-null remark before anything is selected.
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            AktPosteingang.DatumVon = System.DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";

            DmsDocumentBase = null;
            TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableArt = new RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;
            _isReadOnly = false;

            // ParentPage is still null here, so this call reaches no save button; it only has an
            // effect when called again after the page is set, as Select does.
            CheckButtons();
        }

        public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }

        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

        /// <summary>
        /// Builds a new viewer descriptor on each call that shares the current AktPosteingang
        /// instance and carries the read-only flag plus the commands for inserting or updating the
        /// document's content.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            DataMySingleFileViewerLohn res = new DataMySingleFileViewerLohn();
            res.AktPosteingang = AktPosteingang;
            res.IsReadOnly = _isReadOnly;
            res.CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungBankverbindungDokumentContent;
            res.CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungBankverbindungDokumentContent;
            return res;
        }

        public bool IsOpenVisible
        {
            get { return _isOpenVisible; }
            set { SetProperty(ref _isOpenVisible, value, "IsOpenVisible"); }
        }
        public bool IsModifyVisible
        {
            get { return _isModifyVisible; }
            set { SetProperty(ref _isModifyVisible, value, "IsModifyVisible"); }
        }
        internal void RemoveDocument()
        {
            LohnRequest reqQuery = new LohnRequest();
            reqQuery.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            // Stamps the current mandant on the record before the remove command; nothing is
            // returned to the caller.
            reqQuery.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungBankverbindungDokument, reqQuery);
        }

        public void InsertUpdate()
        {
            AktPosteingang.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // With no page, no viewer or no loaded document, the null-conditional chain yields
            // null and BelegId keeps its current value.
            var dmsDocument = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocument != null)
            {
                AktPosteingang.BelegId = dmsDocument.Id;
            }

            LohnRequest reqQuery = new LohnRequest();
            reqQuery.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            // A running number below 1 marks a record not yet stored: 0 sends the insert command,
            // while for example 17 sends the update command.
            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungBankverbindungDokument, reqQuery);
            }
            else
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungBankverbindungDokument, reqQuery);
            }
        }

        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            // Copies into the existing instance instead of replacing it, so references already
            // handed out, such as the one in an OnSaveFile descriptor, see the selected values.
            AktPosteingang.CopyFrom(aktPosteingang);
            var dmsDocumentId = AktPosteingang.BelegId;

            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktPosteingang.BelegId;
            // Read-only opens the document for reading and also hides the open and modify actions
            // below; otherwise it is opened with write access.
            DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;

            IsOpenVisible = !_isReadOnly;
            IsModifyVisible = !_isReadOnly;
            CheckButtons();
        }

        public bool IsCreateMode
        {
            get { return _isCreateMode; }
            set { _isCreateMode = value; }
        }
        /// <summary>
        /// The two are complementary: exactly one of them is Visible for any value of _isReadOnly.
        /// </summary>
        public System.Windows.Visibility WriteVisibility { get { return !_isReadOnly ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; } }
        public System.Windows.Visibility ReadOnlyVisibility { get { return _isReadOnly ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; } }

        private bool _isReadOnly { get; set; }

        public void CheckButtons()
        {
            bool isEnabled = true;
            if (ParentPage?.BtnSpeichern != null)
            {
                ParentPage.BtnSpeichern.IsEnabled = isEnabled;
            }
        }
    }
}
