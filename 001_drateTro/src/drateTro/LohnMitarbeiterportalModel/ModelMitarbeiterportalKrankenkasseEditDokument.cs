/*
 * Holds the editable state behind a dialog for one uploaded document that belongs to a
 * health-insurance master-data change request, and sends its create, update and delete requests to
 * the payroll web API. Either a new, empty record built by the constructor or a copy of an
 * existing record loaded through Select sits in AktPosteingang and is shared by every later step.
 * OnSaveFile hands that record to a file viewer along with the commands for storing the file
 * content. InsertUpdate then picks up the viewer's document id and stores the metadata.
 */
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalKrankenkasseEditDokument : BindableBase
    {
        /// <summary>
        /// Stays null until the dialog assigns it, so CheckButtons and InsertUpdate use
        /// null-conditional access and do nothing page-related before then.
        /// </summary>
        public DlgMitarbeiterportalKrankenkasseEditDokument ParentPage;

        // Felder
        private bool _isOpenVisible;
        private bool _isModifyVisible;
        private bool _isCreateMode;
        private bool _isReadOnly;

        public ModelMitarbeiterportalKrankenkasseEditDokument()
        {
            // Starts with today's date and an empty remark. A record created here has no running
            // number, which makes InsertUpdate choose the insert command.
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            AktPosteingang.DatumVon = DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";
            DmsDocumentBase = null;

            TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableArt = new RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;
            IsReadOnly = false;

            CheckButtons();
        }



        
        /// <summary>
        /// Packages the current record and read-only flag for the file viewer, with separate
        /// commands for first upload and replacement of the document content. The viewer gets the
        /// same AktPosteingang instance, not a copy.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            DataMySingleFileViewerLohn viewer = new DataMySingleFileViewerLohn()
            {
                AktPosteingang = this.AktPosteingang,
                IsReadOnly = this.IsReadOnly,
                CmdInsert=LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungKrankenkasseDokumentContent,
                CmdUpdate= LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungKrankenkasseDokumentContent
            };
            return viewer;
        }



        internal void RemoveDocument()
        {
            LohnRequest req = new LohnRequest();
            // The request holds the same object as AktPosteingang, so the next line also writes
            // the client number into the model's own record.
            req.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            req.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungKrankenkasseDokument, req);
        }



        public void InsertUpdate()
        {
            AktPosteingang.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The document id comes from the dialog's viewer. If no viewer or document is there,
            // the BelegId already on the record is kept unchanged.
            DataDmsDocumentBase doc = ParentPage?.MyViewer?.DmsDocumentBase;
            if(doc!=null)
            {
                AktPosteingang.BelegId = doc.Id;
            }

            LohnRequest req = new LohnRequest();
            req.MitarbeiterportalDokumentPosteingang = AktPosteingang;

            // A running number below 1 marks a record the server has not stored yet. For example,
            // 0 sends the insert command and 42 sends the update command.
            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungKrankenkasseDokument, req);
            }
            else
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungKrankenkasseDokument, req);
            }
        }






        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            // Copies the values into the existing record instead of replacing it, so objects
            // already holding AktPosteingang keep seeing the current data.
            AktPosteingang.CopyFrom(aktPosteingang);

            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktPosteingang.BelegId;
            // IsReadOnly must be set before Select is called, because both the document access
            // mode and the two visibility flags below are derived from it here.
            DmsDocumentBase.Zugriff = IsReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;

            IsOpenVisible = !IsReadOnly;
            IsModifyVisible = !IsReadOnly;

            CheckButtons();
        }






        public void CheckButtons()
        {
            bool enable = true;

            // Enables the save button whenever the page and button exist. A call from the
            // constructor has no effect because ParentPage is still null.
            if (ParentPage?.BtnSpeichern != null)
            {
                ParentPage.BtnSpeichern.IsEnabled = enable;
            }
        }








        public bool IsOpenVisible { get => _isOpenVisible; set => SetProperty(ref _isOpenVisible, value); }
        public bool IsModifyVisible { get => _isModifyVisible; set => SetProperty(ref _isModifyVisible, value); }
        /// <summary>
        /// These two setters store the value without a change notification, unlike the two
        /// properties above.
        /// </summary>
        public bool IsCreateMode { get => _isCreateMode; set => _isCreateMode = value; }
        public bool IsReadOnly { get => _isReadOnly; set => _isReadOnly = value; }
        /// <summary>
        /// Computed from the read-only flag on each read: read-only gives Collapsed for write
        /// controls and Visible for read-only controls, and editable gives the opposite.
        /// </summary>
        public Visibility WriteVisibility => _isReadOnly ? Visibility.Collapsed : Visibility.Visible;
        public Visibility ReadOnlyVisibility => _isReadOnly ? Visibility.Visible : Visibility.Collapsed;

        public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }
    }
}
