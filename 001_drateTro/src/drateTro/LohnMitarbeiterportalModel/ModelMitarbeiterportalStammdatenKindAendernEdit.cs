/*
 * Loads the Kind master data for AktStammKind through the web API, lets the user pick, add or
 * remove a record, and sends updates back. A second model backs a document dialog tied to one
 * selected record. In the first class, BeginRefresh sends one request per action into _result;
 * EndRefresh refills two lists after RefreshDetails and closes the dialog after Save. Selecting a
 * record, including through AddKind, immediately asks the parent page for RefreshDocument. The
 * document model keeps one current DataMitarbeiterportalDokumentPosteingang entry, fills it from a
 * selection, and removes it or updates its properties, while file content goes to the viewer via
 * OnSaveFile.
 */
using System.Windows;
using Telerik.Windows.Data;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalStammdatenKindAendernEdit : BindableBase, IMyModelBackgroundWorker
    {
        #region Properties
        /// <summary>
        /// Must be set before SelectedKindStammdaten is first assigned, because that setter calls
        /// it directly.
        /// </summary>
        public DlgLohnMitarbeiterportalStammdatenKindAendernEdit ParentPage { get; set; }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

        private DataLohnMandantMitarbeiterStammKind _aktStammKind;
        /// <summary>
        /// Set from the constructor argument and sent with SelectAllMitarbeiterstammdatenKind on
        /// RefreshDetails.
        /// </summary>
        public DataLohnMandantMitarbeiterStammKind AktStammKind { get => _aktStammKind; set => SetProperty(ref _aktStammKind, value); }
        private List<DataLohnMandantMitarbeiterStammKind> _tableMitarbeiterStammKind;
        /// <summary>
        /// Created on first read, so callers never get null.
        /// </summary>
        public List<DataLohnMandantMitarbeiterStammKind> TableMitarbeiterStammKind => _tableMitarbeiterStammKind ?? (_tableMitarbeiterStammKind = new List<DataLohnMandantMitarbeiterStammKind>());

        private DataMitarbeiterportalMitarbeiterstammdaten _selectedKindStammdaten;
        public DataMitarbeiterportalMitarbeiterstammdaten SelectedKindStammdaten
        {
            get => _selectedKindStammdaten;
            // Every assignment triggers RefreshDocument, even one with the same value. SetProperty
            // runs first, so BeginRefresh already reads the new selection.
            set
            {
                SetProperty(ref _selectedKindStammdaten, value);
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
            }
        }

        private RadObservableCollection<DataMitarbeiterportalMitarbeiterstammdaten> _tableMitarbeiterportalMitarbeiterstammdaten;
        public RadObservableCollection<DataMitarbeiterportalMitarbeiterstammdaten> TableMitarbeiterportalMitarbeiterstammdaten => _tableMitarbeiterportalMitarbeiterstammdaten ?? (_tableMitarbeiterportalMitarbeiterstammdaten = new RadObservableCollection<DataMitarbeiterportalMitarbeiterstammdaten>());

        #endregion

        #region Constructors
        /// <summary>
        /// Without an argument AktStammKind stays null, and RefreshDetails then sends a null
        /// LohnMandantMitarbeiterStammKind.
        /// </summary>
        public ModelMitarbeiterportalStammdatenKindAendernEdit(DataLohnMandantMitarbeiterStammKind kind = null)
        {
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            AktStammKind = kind;
            _result = null;
        }
        #endregion

        #region TaskAbfragen
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest requestDetails = new LohnRequest();
                requestDetails.LohnMandantMitarbeiterStammKind = AktStammKind;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterstammdatenKind, requestDetails);

            }
            // A new if chain starts here, so RefreshDetails matches only the first block. Each
            // action sends at most one request.
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                LohnRequest request = new LohnRequest();
                request.MitarbeiterportalMitarbeiterstammdaten = SelectedKindStammdaten;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenKindDokument, request);
            }
            else if (action == MyPageBackgroundWorker.eAction.Save)
            {
                LohnRequest request = new LohnRequest();
                request.MitarbeiterportalMitarbeiterstammdaten = SelectedKindStammdaten;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenKind, request);

            }
        }

        private LohnResult _result = null;

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Both lists are cleared before being refilled, so they hold only the latest
                // answer.
                TableMitarbeiterportalMitarbeiterstammdaten.Clear();
                TableMitarbeiterportalMitarbeiterstammdaten.AddRange(_result?.MitarbeiterportalMitarbeiterstammdaten);
                TableMitarbeiterStammKind.Clear();
                TableMitarbeiterStammKind.AddRange(_result?.LohnMandantMitarbeiterStammKind);
            }

            if (action == MyPageBackgroundWorker.eAction.Save)
            {
                ParentPage.Close();
            }


        }

        /// <summary>
        /// Sends the update directly rather than through BeginRefresh and EndRefresh. The dialog
        /// therefore stays open, and _result holds this answer until the next BeginRefresh resets
        /// it.
        /// </summary>
        public void Save()
        {
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalMitarbeiterstammdaten = SelectedKindStammdaten;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenKind, request);
        }

        /// <summary>
        /// Starts an unstored record with empty names and the current date and time. Assigning it
        /// runs RefreshDocument through the setter.
        /// </summary>
        internal void AddKind()
        {
            SelectedKindStammdaten = new DataMitarbeiterportalMitarbeiterstammdaten()
            {
                KindVorname = "",
                KindFamilienname = "",
                KindGeburtsdatum = System.DateTime.Now,
            };
        }

        /// <summary>
        /// The removal request returns before RefreshDetails is requested, so the reload follows
        /// the removal.
        /// </summary>
        internal void RemoveMitarbeiterStammdatenKind(DataMitarbeiterportalMitarbeiterstammdaten kindStammdaten)
        {
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalMitarbeiterstammdaten = kindStammdaten;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterstammdatenKind, request);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Does nothing while no record is selected.
        /// </summary>
        internal void AddDocument()
        {
            if (SelectedKindStammdaten == null)
            {
                return;
            }

            // The new model receives the selected record itself, which its InsertUpdate later
            // sends together with the document entry.
            DlgMitarbeiterportalStammKinderEditDokument dlg = new DlgMitarbeiterportalStammKinderEditDokument(
                new ModelMitarbeiterportalStammdatenKinderEditDokument(SelectedKindStammdaten));
            dlg.Show();
        }

        #endregion
    }

    /// <summary>
    /// AktPosteingang is the entry being edited, and AktKindStammdaten is the record it belongs to.
    /// </summary>
    public class ModelMitarbeiterportalStammdatenKinderEditDokument : BindableBase
    {
        /// <summary>
        /// A plain field; InsertUpdate reaches the viewer through it and tolerates it being null.
        /// </summary>
        public DlgMitarbeiterportalStammKinderEditDokument ParentPage;

        #region Properties
        public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }

        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

        /// <summary>
        /// False after construction. WriteVisibility and ReadOnlyVisibility are computed from it on
        /// each read and raise no change notification.
        /// </summary>
        private bool _isReadOnly { get; set; }
        public Visibility WriteVisibility => _isReadOnly ? Visibility.Collapsed : Visibility.Visible;
        public Visibility ReadOnlyVisibility => _isReadOnly ? Visibility.Visible : Visibility.Collapsed;

        private bool _isOpenVisible;
        public bool IsOpenVisible { get => _isOpenVisible; set => SetProperty(ref _isOpenVisible, value); }
        private bool _isModifyVisible;
        public bool IsModifyVisible { get => _isModifyVisible; set => SetProperty(ref _isModifyVisible, value); }

        public DataMitarbeiterportalMitarbeiterstammdaten AktKindStammdaten { get; }

        #endregion

        #region Constructors
        /// <summary>
        /// AktPosteingang starts as a blank entry dated today at midnight, with no DMS document and
        /// both actions visible.
        /// </summary>
        public ModelMitarbeiterportalStammdatenKinderEditDokument(DataMitarbeiterportalMitarbeiterstammdaten selectedKindStammdaten)
        {
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            AktPosteingang.DatumVon = System.DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";

            DmsDocumentBase = null;

            TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            // The choice list is filled from DataMitarbeiterportalDokumentPosteingang.TableArten.
            TableArt = new RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(
                DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;

            _isReadOnly = false;

            AktKindStammdaten = selectedKindStammdaten;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gives the viewer the current entry, the read-only state and the two commands it uses to
        /// insert a new document or replace the content of an existing one.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            return new DataMySingleFileViewerLohn
            {
                AktPosteingang = AktPosteingang,
                IsReadOnly = _isReadOnly,
                CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterstammdatenKindDokument,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenKindDokumentContent
            };
        }

        /// <summary>
        /// Stamps the current session's client number on the entry before sending; TableDokumente
        /// is left unchanged here.
        /// </summary>
        internal void RemoveDocument()
        {
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            request.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterstammdatenKindDokument, request);
        }

        /// <summary>
        /// Sends only the properties, and only when the document number is greater than 0;
        /// otherwise nothing is sent here. BelegId is taken from the viewer's document when one is
        /// loaded.
        /// </summary>
        public void InsertUpdate()
        {
            AktPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            // A document loaded in the viewer overrides any BelegId that Select copied in.
            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocumentBase != null)
            {
                AktPosteingang.BelegId = dmsDocumentBase.Id;
            }

            // The entry and its record go together in one request.
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            request.MitarbeiterportalMitarbeiterstammdaten = AktKindStammdaten;

            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr > 0)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenKindDokumentProperties, request);
            }
        }

        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            // Copies into the existing AktPosteingang instead of replacing it, so bindings to
            // AktPosteingang keep the same object.
            AktPosteingang.CopyFrom(aktPosteingang);

            // An empty BelegId means no file is attached, so DmsDocumentBase is cleared and no
            // document of an earlier selection stays.
            if (AktPosteingang.BelegId != System.Guid.Empty)
            {
                DmsDocumentBase = new DataDmsDocumentBase();
                DmsDocumentBase.Id = AktPosteingang.BelegId;
                // Access is Read when the dialog is read-only, otherwise Write.
                DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;
            }
            else
                DmsDocumentBase = null;

            // Both actions are shown exactly when the dialog is not read-only.
            IsOpenVisible = !_isReadOnly;
            IsModifyVisible = !_isReadOnly;
        }

        #endregion
    }
}
