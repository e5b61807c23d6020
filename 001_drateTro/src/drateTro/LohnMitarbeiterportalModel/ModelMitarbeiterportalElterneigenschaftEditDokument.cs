/*
 * A view model for a dialog that edits a document entry for a change of parental status, without a
 * workflow task. It follows the same pattern: a working entry (AktPosteingang), a viewer
 * descriptor built in Select, and insert, update or remove requests sent through WebApiLohn with
 * the AenderungElterneigenschaft command set. InsertUpdate takes the viewer's document Id and
 * chooses insert or update by serial number. OnSaveFile passes the entry and the content commands
 * to the file viewer. RemoveDocument deletes the current entry on the server.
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
    public class ModelMitarbeiterportalElterneigenschaftEditDokument : BindableBase
    {
        /// <summary>
        /// Null until assigned from outside. While it is null, CheckButtons skips the save button
        /// and InsertUpdate keeps the current BelegId.
        /// </summary>
        public DlgMitarbeiterportalElterneigenschaftEditDokument ParentPage;                                         // Handle auf parrent Window
        #region Konstruktor, Destruktor
        /// <summary>
        /// No employee key is set here. The new entry only gets today's date and an empty remark.
        /// </summary>
        public ModelMitarbeiterportalElterneigenschaftEditDokument()
        {
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            AktPosteingang.DatumVon = DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";

            // The viewer stays empty until Select builds a descriptor.
            DmsDocumentBase = null;                                                                             // Dokumentendarstellung lÃ¶schen
            TableDokumente = new Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableArt = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;
            // Only the constructor assigns this field, and Select reads it, so entries loaded
            // through Select are treated as writable.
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

        private bool _isCreateMode;

        public bool IsCreateMode
        {
            get { return _isCreateMode; }
            set { _isCreateMode = value; }
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Gives the file viewer the working entry, the read-only state and the content
        /// insert/update commands for this document kind.
        /// </summary>
        public UserControls.DataMySingleFileViewerLohn OnSaveFile()
        {
            DataMySingleFileViewerLohn result = new DataMySingleFileViewerLohn()
            {
                AktPosteingang = AktPosteingang,
                IsReadOnly = _isReadOnly,
                CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungElterneigenschaftDokumentContent,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungElterneigenschaftDokumentContent,
            };
            return result;
        }

        #region WriteVisibility, ReadOnlyaVisibility
        /// <summary>
        /// WriteVisibility is Visible exactly when this is false, and ReadOnlyVisibility is Visible
        /// exactly when it is true.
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
        /// Stamps the session's client number onto AktPosteingang itself, because the request holds
        /// that same object, and then sends the remove command. The result is discarded and the
        /// local entry is left as it is.
        /// </summary>
        internal void RemoveDocument()
        {
            LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            request.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAenderungElterneigenschaftDokument, request);

        }
        /// <summary>
        /// The client number is taken from the session. The viewer's document Id replaces BelegId
        /// only if the viewer holds a document. A serial below 1 sends the insert command,
        /// otherwise the update command; no workflow task travels with the request.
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
            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
            {
                WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalStammdatenAenderungElterneigenschaftDokument, request);
            }
            else
            {
                WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAenderungElterneigenschaftDokument, request);
            }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

        public DataDmsDocumentLohn _selectedDocument;

        /// <summary>
        /// Copies the selected values into the existing AktPosteingang. With _isReadOnly false, the
        /// viewer descriptor gets Write access and both button flags become true.
        /// </summary>
        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            AktPosteingang.CopyFrom(aktPosteingang);
            var belegId = AktPosteingang.BelegId;
            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktPosteingang.BelegId;
            DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;

            IsOpenVisible = !_isReadOnly;
            IsModifyVisible = !_isReadOnly;
            CheckButtons();
        }
        /// <summary>
        /// Enables the save button whenever the parent exposes one. This class has no create-mode
        /// flag to update here, so IsCreateMode stays false.
        /// </summary>
        public void CheckButtons()
        {
            bool isOk = true;
            if (ParentPage?.BtnSpeichern != null)
            {
                ParentPage.BtnSpeichern.IsEnabled = isOk;
            }

        }
        #endregion
    }
}
