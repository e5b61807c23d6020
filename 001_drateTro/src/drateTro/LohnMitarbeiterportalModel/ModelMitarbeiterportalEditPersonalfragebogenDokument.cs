/*
 * A view model for a dialog that edits one document entry (AktPosteingang) belonging to a workflow
 * task, and sends it through WebApiLohn. The constructor seeds a new entry dated today and stamped
 * with the task's employee key. Select loads an existing entry, derives read-only state from it
 * and builds the descriptor the viewer loads. InsertUpdate stores the entry: it takes over the
 * viewer's document Id and picks insert or update from the serial number. OnSaveFile hands the
 * entry and the content commands to the file viewer. The button and viewer steps only take effect
 * once ParentPage is assigned.
 */
using drateTro.LohnMitarbeiterportalPages;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using System;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalEditPersonalfragebogenDokument : BindableBase
    {
        /// <summary>
        /// Null until assigned from outside, so the constructor's CheckButtons call finds no save
        /// button, and InsertUpdate keeps the current BelegId while it is null.
        /// </summary>
        public DlgMitarbeiterportalEditPersonalfragebogenDokument ParentPage;                                         // Handle auf parrent Window
        #region Konstruktor, Destruktor
        /// <summary>
        /// aktAufgabe must not be null, because its employee key is read right away for the new
        /// entry.
        /// </summary>
        public ModelMitarbeiterportalEditPersonalfragebogenDokument(DataWorkflowAufgabeClient aktAufgabe)
        {
            AktAufgabe = aktAufgabe;
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            AktPosteingang.DatumVon = DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";
            AktPosteingang.FkInternetMandantMitarbeiterLfdNr = AktAufgabe.FkInternetMandantMitarbeiterLfdNr;

            // The viewer has nothing to show until Select builds a descriptor for an existing
            // entry.
            DmsDocumentBase = null;                                                                             // Dokumentendarstellung lÃ¶schen
            TableDokumente = new Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            // The document types for the combo box are filled from the static list on
            // DataMitarbeiterportalDokumentPosteingang.
            TableArt = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;
            // A new entry starts editable. This is set before CheckButtons so the button state
            // matches.
            _isReadOnly = false;
            CheckButtons();
        }
        #endregion
        #region Properties
        public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }                                          // das vom Viewer genutzte Model-Dokument
        #endregion
        #region Buttons
        private bool _isOpenVisible;
        public bool IsOpenVisible
        {
            get => _isOpenVisible;
            set => SetProperty(ref _isOpenVisible, value);
        }
        private bool _isModifyVisible;
        public bool IsModifyVisible
        {
            get => _isModifyVisible;
            set => SetProperty(ref _isModifyVisible, value);
        }

        /// <summary>
        /// The setter raises no change notification. The value is derived in CheckButtons.
        /// </summary>
        private bool _isCreateMode;

        public bool IsCreateMode
        {
            get { return _isCreateMode; }
            set { _isCreateMode = value; }
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Bundles the entry, the read-only state and the Insert/Update...Content commands so the
        /// file viewer can store the file content under this entry. It uses the same AktPosteingang
        /// instance the dialog edits.
        /// </summary>
        public UserControls.DataMySingleFileViewerLohn OnSaveFile()
        {
            DataMySingleFileViewerLohn result = new DataMySingleFileViewerLohn()
            {
                AktPosteingang = AktPosteingang,
                IsReadOnly = _isReadOnly,
                CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenErsterfassungDokumentContent,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenErsterfassungDokumentContent,
            };
            return result;
        }

        #region WriteVisibility, ReadOnlyaVisibility
        /// <summary>
        /// The two visibility properties below are always opposite: Write is Visible and ReadOnly
        /// is Collapsed when this is false, and the other way round when true.
        /// </summary>
        private bool _isReadOnly { get; set; }
        public Visibility WriteVisibility
        {
            get
            {
                if (_isReadOnly == false)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        public Visibility ReadOnlyVisibility
        {
            get
            {
                if (_isReadOnly == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        #endregion

        /// <summary>
        /// Sends an insert of a separate new entry of type Arbeitsvertrag, tied to the task and the
        /// session's current client. It does not use AktPosteingang, and the server result is
        /// discarded.
        /// </summary>
        internal void AddDocument()
        {
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;
            request.MitarbeiterportalDokumentPosteingang = new DataMitarbeiterportalDokumentPosteingang()
            {
                Art = DataMitarbeiterportalDokumentPosteingang.eArt.Arbeitsvertrag
            };
            request.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenErsterfassungDokument, request);

        }
        /// <summary>
        /// The client number always comes from the session. A BelegId from the viewer replaces the
        /// entry's own only when the viewer holds a document. Example: serial 0 or -1 sends the
        /// insert command, serial 17 sends the update command.
        /// </summary>
        public void InsertUpdate()
        {
            AktPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            DataDmsDocumentBase dokument = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dokument != null)
            {
                AktPosteingang.BelegId = dokument.Id;
            }
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            request.WorkflowAufgabe = AktAufgabe;
            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
            {
                WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenErsterfassungDokument, request);
            }
            else
            {
                WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenErsterfassungDokument, request);
            }
        }
        public DataWorkflowAufgabeClient AktAufgabe { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

        public DataDmsDocumentLohn _selectedDocument;

        /// <summary>
        /// Copies the values into the existing AktPosteingang object, so bindings to it stay valid.
        /// The entry's IsReadOnly then decides viewer access (Read or Write) and both button flags.
        /// After the copy, the employee key is overwritten with the task's key.
        /// </summary>
        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            AktPosteingang.CopyFrom(aktPosteingang);
            _isReadOnly = AktPosteingang.IsReadOnly;
            var belegId = AktPosteingang.BelegId;
            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktPosteingang.BelegId;
            DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;
            AktPosteingang.FkInternetMandantMitarbeiterLfdNr = AktAufgabe.FkInternetMandantMitarbeiterLfdNr;

            IsOpenVisible = !_isReadOnly;
            IsModifyVisible = !_isReadOnly;
            CheckButtons();
        }
        /// <summary>
        /// Enables the save button whenever the parent exposes one. IsCreateMode is true only when
        /// the serial is exactly 0, so a negative serial still inserts in InsertUpdate but reports
        /// IsCreateMode false.
        /// </summary>
        public void CheckButtons()
        {
            bool isOk = true;
            if (ParentPage?.BtnSpeichern != null)
            {
                ParentPage.BtnSpeichern.IsEnabled = isOk;
            }

            IsCreateMode = AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr == 0;
        }
        #endregion
    }
}
