/*
 * Backs a dialog that links an Arbeitsmittel to the session's current employee, either by picking
 * one from a server-loaded list or by creating one first, and that attaches documents to it or
 * removes them. A background refresh fetches the items in BeginRefresh and copies them into
 * TableArbeitsmittel in EndRefresh. FilteredTableArbeitsmittel is then rebuilt according to
 * IsVerfuegbareArbeitsmittelAnzeigen. The flags IsArbeitsmittelNeu and IsArbeitsmittelBestehend
 * set the confirm button text, whether the document block shows and which branch ExecuteConfirm
 * takes. Documents added or removed through the child dialogs are tracked in UploadedFiles, and
 * every server call in this class writes to the single _result field.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Commands Zuordnung
    /// - Confirm(Zuordnung)
    /// - Upload/Document
    ///    - Delete
    /// </summary>
    public class ModelPersonalakteArbeitsmittelNeuZuordnung : BindableBase, IMyModelBackgroundWorker
    {
        #region Declarations

        /// <summary>
        /// Backing list for FilteredTableArbeitsmittel, which creates it on first read.
        /// </summary>
        RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient> _filteredTableArbeitsmittel;
        private DateTime _datumAusgabe;

        #endregion
        #region Constructor

        public ModelPersonalakteArbeitsmittelNeuZuordnung()
        {
            // Must be assigned before IsVerfuegbareArbeitsmittelAnzeigen is set below, because
            // that setter at once rebuilds the filtered list from this collection.
            TableArbeitsmittel = new RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient>();

            UploadedFiles = new RadObservableCollection<DataDmsDocumentLohn>();

            // Starts with the filter on, so only Verfuegbar and InBetrieb items are listed until
            // the user turns it off.
            this.IsVerfuegbareArbeitsmittelAnzeigen = true;

        }

        #endregion
        #region MyModelBackgroundWorker

        /// <summary>
        /// Only RefreshChildPage does any work: it asks the server for the items available to the
        /// session employee and keeps the answer in _result. EndRefresh reads that answer, so this
        /// must run first.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                    LohnRequest request = new LohnRequest();
                    request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteVerfuegbareArbeitsmittel, request);
                }
            }

        }



        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The server list goes into TableArbeitsmittel first, so the filter below works on
                // fresh data; if _result is null, null is passed to Replace.
                TableArbeitsmittel?.Replace(_result?.ArbeitsmittelStammArbeitsmittelClient);
                UpdateItemssourceArbeitsmittel();

            }

        }



        #endregion


        #region 
        /// <summary>
        /// Neu is checked first, so when both flags are true the header stays Erstellen. When
        /// neither is true, the header is left as it was.
        /// </summary>
        private void UpdateConfirmButton()
        {
            if (this.IsArbeitsmittelNeu == true)
            {
                this.ConfirmButtonHeader = MyGlobal.GetTranslation("GlobalHeader-Erstellen");
            }
            else if (IsArbeitsmittelBestehend == true)
            {
                this.ConfirmButtonHeader = MyGlobal.GetTranslation("GlobalHeader-Ok");
            }
        }




        /// <summary>
        /// A non-empty Id on the edited document means the dialog produced one. Only then is it
        /// listed in UploadedFiles and OnlyClose set; an empty Id leaves both unchanged.
        /// </summary>
        private void ExecuteUpload(object obj)
        {

            ModelPersonalakteArbeitsmittelDokumentEdit model = new ModelPersonalakteArbeitsmittelDokumentEdit();
            model.SelectArbeitsmittel(SelectedArbeitsmittel);

            DlgPersonalakteArbeitsmittelEditDocument dlg = new DlgPersonalakteArbeitsmittelEditDocument(model, DatumAusgabe);

            model.ParentPage = dlg;
            dlg.ShowDialog();

            if (model.Document.Id.Equals(Guid.Empty) == false)
            {
                this.UploadedFiles.Add(model.Document);
                this.OnlyClose = true;

            }

        }






        /// <summary>
        /// For an existing selection this sends the assignment with DatumAusgabe and closes the
        /// dialog. In Neu mode it only opens the create dialog and keeps this dialog open.
        /// </summary>
        private void ExecuteConfirm(object obj)
        {
            if (SelectedArbeitsmittel != null && IsArbeitsmittelBestehend == true)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.ArbeitsmittelStammArbeitsmittel = SelectedArbeitsmittel;
                request.QueryParamDate1 = DatumAusgabe;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ZuordnungPersonalakteArbeitsmittel, request);

                ParentPage?.Close();
            }
            else if (IsArbeitsmittelNeu == true)
            {

                ModelPersonalakteArbeitsmittelEdit model = new ModelPersonalakteArbeitsmittelEdit(new RadObservableCollection<DataArbeitsmittelStammKategorie>());
                DlgPersonalakteArbeitsmittelEdit dlg = new (model);
                dlg.ShowDialog();


                // A positive LfdNr means the create dialog saved an item. SelectedArbeitsmittel is
                // set before IsArbeitsmittelBestehend, so its setter still sees the old Bestehend
                // flag when it derives DatumAusgabe. With both flags now true, the next confirm
                // takes the first branch and assigns the new item.
                if (model.AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0)
                {
                    this.IsArbeitsmittelErstellt = true;
                    this.SelectedArbeitsmittel = model.AktArbeitsmittel;
                    this.IsArbeitsmittelBestehend = true;

                }


            }

        }


        /// <summary>
        /// Does nothing unless obj is a DataDmsDocumentLohn. The request carries the document and
        /// the current selection, and the user's choice in the delete dialog decides which server
        /// command runs.
        /// </summary>
        public void ExecuteDeleteDocument(object obj)
        {
            LohnRequest request = new LohnRequest();

            DataDmsDocumentLohn aktDocument = obj as DataDmsDocumentLohn;

            if (aktDocument != null)
            {
                request.LohnPersonalakteDatei = aktDocument;
                request.ArbeitsmittelStammArbeitsmittel = SelectedArbeitsmittel;

                ModelLohnarchivArbeitsmittelDokumentLoeschen model = new();

                DlgLohnarchivArbeitsmittelDokumentLoeschen dlg = new (model);
                dlg.Owner = ParentPage;
                dlg.ShowDialog();



                // Abbrechen, and any other choice not named here, fall to default and send no
                // request.
                switch (model.AuswahlAktion)
                {

                    case ModelLohnarchivArbeitsmittelDokumentLoeschen.DialogAction.DokumentLoeschen:
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteArbeitsmittelDokument, request);

                        break;
                    case ModelLohnarchivArbeitsmittelDokumentLoeschen.DialogAction.VerknuepfungLoeschen:
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteArbeitsmittelDokumentVerknuepfung, request);

                        break;
                    default:
                        break;
                }



                // The document is dropped from UploadedFiles for every choice except Abbrechen,
                // whatever the server returned.
                if (model.AuswahlAktion != ModelLohnarchivArbeitsmittelDokumentLoeschen.DialogAction.Abbrechen)
                {
                    this.UploadedFiles.Remove(aktDocument);

                }
            }

        }





        #endregion


        #region Properties
        /// <summary>
        /// The getter treats null or empty as unset and returns the Erstellen translation instead,
        /// so assigning an empty string brings back that default.
        /// </summary>
        public string ConfirmButtonHeader
        {
            get
            {
                if (string.IsNullOrEmpty(_confirmButtonHeader) == true)
                {
                    _confirmButtonHeader = MyGlobal.GetTranslation("GlobalHeader-Erstellen");

                }
                return _confirmButtonHeader;
            }
            set { SetProperty(ref _confirmButtonHeader, value); }
        }



        public DlgPersonalakteArbeitsmittelNeuZuordnung ParentPage { get; internal set; }

        public RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient> TableArbeitsmittel
        {
            get;
        }

        /// <summary>
        /// Never returns null, because the list is created on first read.
        /// </summary>
        public RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient> FilteredTableArbeitsmittel
        {
            get
            {
                if (_filteredTableArbeitsmittel == null)
                {
                    _filteredTableArbeitsmittel = new RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient>();

                }
                return _filteredTableArbeitsmittel;
            }
        }

        public DataArbeitsmittelStammArbeitsmittel SelectedArbeitsmittel
        {
            get
            {
                return _selectedArbeitsmittel;
            }
            // Besides storing the value, this raises a change for IsDokumentBlockAnzeigen and
            // resets DatumAusgabe. In Bestehend mode it becomes the current time. Otherwise it
            // becomes the item's GueltigVon plus the current time of day, so GueltigVon at
            // midnight read at 14:30 gives that same day at 14:30. A null value leaves
            // DatumAusgabe unchanged.
            set
            {

                SetProperty(ref _selectedArbeitsmittel, value);
                OnPropertyChanged("IsDokumentBlockAnzeigen");


                if (IsArbeitsmittelBestehend == true)
                {
                    DatumAusgabe = DateTime.Now;
                }
                else if (SelectedArbeitsmittel != null)
                {
                    DatumAusgabe = SelectedArbeitsmittel.GueltigVon.Add(DateTime.Now.TimeOfDay);
                }

            }
        }
        #region Commands

        DelegateCommand _commandConfirm;
        DelegateCommand _commandUpload;
        DelegateCommand _commandDeleteDocument;
        DelegateCommand _commandZuordnung;



        public DelegateCommand CommandConfirm
        {
            get
            {
                _commandConfirm ??= new DelegateCommand(this.ExecuteConfirm);
                return _commandConfirm;
            }
        }


        public DelegateCommand CommandUpload
        {
            get
            {
                _commandUpload ??= new DelegateCommand(this.ExecuteUpload);
                return _commandUpload;
            }
        }



        /// <summary>
        /// Each change refreshes the confirm header and raises a change for
        /// IsDokumentBlockAnzeigen.
        /// </summary>
        public bool IsArbeitsmittelNeu
        {
            get
            {
                return _isArbeitsmittelNeu;
            }
            set
            {

                SetProperty(ref _isArbeitsmittelNeu, value);
                this.UpdateConfirmButton();
                OnPropertyChanged("IsDokumentBlockAnzeigen");

            }
        }


        /// <summary>
        /// Feeds ExecuteConfirm's first branch and IsDokumentBlockAnzeigen, so each change
        /// refreshes both the header and that property.
        /// </summary>
        public bool IsArbeitsmittelBestehend
        {
            get
            {
                return _isArbeitsmittelBestehend;
            }
            set
            {

                SetProperty(ref _isArbeitsmittelBestehend, value);
                this.UpdateConfirmButton();
                OnPropertyChanged("IsDokumentBlockAnzeigen");

            }
        }


        public bool IsDokumentNeu
        {
            get
            {
                return _isDokumentNeu;
            }
            set
            {

                SetProperty(ref _isDokumentNeu, value);

            }
        }


        public bool IsDokumentZuordnen
        {
            get
            {
                return _isDokumentZuordnen;
            }
            set
            {

                SetProperty(ref _isDokumentZuordnen, value);

            }
        }



        /// <summary>
        /// After the value is stored, the filtered list is rebuilt at once so the grid follows the
        /// checkbox.
        /// </summary>
        public bool IsVerfuegbareArbeitsmittelAnzeigen
        {
            get
            {
                return _isVerfuegbareArbeitsmittelAnzeigen;
            }
            set
            {

                SetPropertyEx(ref _isVerfuegbareArbeitsmittelAnzeigen, value, null, null, null);
                this.UpdateItemssourceArbeitsmittel();

            }
        }

        /// <summary>
        /// With the flag on, only items whose status is Verfuegbar or InBetrieb are kept. An item
        /// in any other status is shown only when the flag is off, when the whole table is passed
        /// through.
        /// </summary>
        private void UpdateItemssourceArbeitsmittel()
        {
            if (IsVerfuegbareArbeitsmittelAnzeigen == true)
            {
                FilteredTableArbeitsmittel?.Replace(

                    TableArbeitsmittel?.Where(a => a.StatusArbeitsmittel == DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Verfuegbar ||
                    a.StatusArbeitsmittel == DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.InBetrieb).ToList());
            }
            else
            {
                FilteredTableArbeitsmittel?.Replace(this.TableArbeitsmittel);

            }

        }


        /// <summary>
        /// Opens the dialog for linking a document to the selected Arbeitsmittel.
        /// </summary>
        private void ExecuteCommandZuordnung(object obj)
        {
            ModelPersonalakteArbeitsmittelNeuZuordnungDokument model = new ModelPersonalakteArbeitsmittelNeuZuordnungDokument(this.SelectedArbeitsmittel);
            DlgPersonalakteArbeitsmittelNeuZuordnungDokument dlg = new DlgPersonalakteArbeitsmittelNeuZuordnungDokument(model);
            dlg.ShowDialog();


            // Only a returned document with a non-empty Id is added; a cancelled dialog leaves
            // UploadedFiles unchanged.
            if (model.AktDocument != null && model.AktDocument.Id != Guid.Empty)
            {
                UploadedFiles.Add(model.AktDocument as DataDmsDocumentLohn);
            }


        }


        public DelegateCommand CommandDeleteDocument
        {
            get
            {
                _commandDeleteDocument ??= new DelegateCommand(this.ExecuteDeleteDocument);
                return _commandDeleteDocument;
            }
        }


        public DelegateCommand CommandZuordnung
        {
            get
            {

                _commandZuordnung ??= new DelegateCommand(this.ExecuteCommandZuordnung);
                return _commandZuordnung;
            }
        }


        #endregion


        public bool OnlyClose
        {
            get
            {
                return _onlyClose;
            }
            set
            {
                SetProperty(ref _onlyClose, value);
            }
        }


        /// <summary>
        /// True only when an existing item is being assigned and one is selected; the setters of
        /// both inputs raise its change notice.
        /// </summary>
        public bool IsDokumentBlockAnzeigen
        {
            get { return IsArbeitsmittelBestehend == true && SelectedArbeitsmittel != null; }
        }

        /// <summary>
        /// Plain field access with no change notice, so the view is not told when it changes.
        /// </summary>
        public bool IsArbeitsmittelErstellt { get => _isArbeitsmittelErstellt; set => _isArbeitsmittelErstellt = value; }



        public DateTime DatumAusgabe { get => _datumAusgabe; set { SetProperty(ref _datumAusgabe, value); } }

        public RadObservableCollection<DataDmsDocumentLohn> UploadedFiles { get; set; }

        #region Declarations
        /// <summary>
        /// Shared by the refresh pair, the confirm path and the delete path, and each of them
        /// overwrites it.
        /// </summary>
        private LohnResult _result;
        private string _confirmButtonHeader;


        private bool _isArbeitsmittelBestehend;
        private bool _isArbeitsmittelNeu;
        private bool _isDokumentNeu;
        private bool _onlyClose;
        private bool _isDokumentZuordnen;
        private bool _isVerfuegbareArbeitsmittelAnzeigen;
        private bool _isArbeitsmittelErstellt;
        private DataArbeitsmittelStammArbeitsmittel _selectedArbeitsmittel;

        #endregion

        #endregion




    }
}
