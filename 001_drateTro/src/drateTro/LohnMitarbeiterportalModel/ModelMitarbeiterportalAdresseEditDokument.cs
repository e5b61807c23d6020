/*
 * Keeps the state of the dialog that attaches a document to an address change in the employee
 * portal. AktPosteingang is the entry being edited. Select copies an existing entry into it and,
 * when that entry refers to a stored document, prepares a DmsDocumentBase for that id.
 * InsertUpdate takes the document id from the page's viewer if there is one, stamps the current
 * client number and sends an insert or an update. RemoveDocument sends a removal for the same
 * entry. OnSaveFile packs the entry, the read-only flag and the insert and update commands for the
 * document content into a DataMySingleFileViewerLohn. In the code shown, the read-only flag is set
 * only in the constructor, to false.
 */
#region Using Directives

using drateTro.LohnMitarbeiterportalPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System;
using System.Windows;
using Telerik.Windows.Controls.FileDialogs;
using Telerik.Windows.Data;


#endregion Using Directives

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalAdresseEditDokument : BindableBase
    {

        /// <summary>
        /// A public field, not a property; InsertUpdate reads the viewer through it with null
        /// checks, so an unset page only means no document id is taken over.
        /// </summary>
        public DlgMitarbeiterportalAdresseEditDokument ParentPage;

        public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }


        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }


        bool _isOpenVisible;
        public bool IsOpenVisible
        {
            get => _isOpenVisible;
            set => SetProperty(ref _isOpenVisible, value);

        }
        bool _isModifyVisible;
        public bool IsModifyVisible
        {
            get => _isModifyVisible;
            set => SetProperty(ref _isModifyVisible, value);

        }

        /// <summary>
        /// WriteVisibility and ReadOnlyVisibility are always opposite and are computed from
        /// _isReadOnly on each read; they raise no change notification, so a binding sees a new
        /// value only when it reads them again.
        /// </summary>
        public Visibility WriteVisibility
        {
            get
            {
                if (_isReadOnly)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility ReadOnlyVisibility
        {
            get
            {
                if (_isReadOnly)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A private auto-property without change notification, used like a field by the visibility
        /// properties, Select and OnSaveFile.
        /// </summary>
        bool _isReadOnly { get; set; }

        public ModelMitarbeiterportalAdresseEditDokument()
        {
            AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
            // A new entry starts on today's date without a time of day and with an empty remark
            // instead of null.
            AktPosteingang.DatumVon = DateTime.Now.Date;
            AktPosteingang.Bemerkung = "";
            DmsDocumentBase = null;
            TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableArt = new RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);

            IsOpenVisible = true;
            IsModifyVisible = true;
            _isReadOnly = false;
        }

        public DataMySingleFileViewerLohn OnSaveFile()
        {
            DataMySingleFileViewerLohn data = new DataMySingleFileViewerLohn()
            {
                AktPosteingang = AktPosteingang,
                IsReadOnly = _isReadOnly,

                CmdInsert = LohnRequest.eCommand.InsertMitarbeiterportalStammdatenAenderungAdresseDokumentContent,
                CmdUpdate = LohnRequest.eCommand.UpdateMitarbeiterportalStammdatenAenderungAdresseDokumentContent,
            };
            return data;

        }
        /// <summary>
        /// Sets the current client number on the entry placed in the request before the removal is
        /// sent.
        /// </summary>
        internal void RemoveDocument()
        {
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;
            request.MitarbeiterportalDokumentPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequest.eCommand.RemoveMitarbeiterportalStammdatenAenderungAdresseDokument, request);
        }

        public void InsertUpdate()
        {
            AktPosteingang.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

            // Without a page or viewer, BelegId keeps the value it already had, for example one
            // copied in by Select.
            DataDmsDocumentBase doc = ParentPage?.MyViewer?.DmsDocumentBase;
            if (doc != null)
            {
                AktPosteingang.BelegId = doc.Id;
            }
            LohnRequest request = new LohnRequest();
            request.MitarbeiterportalDokumentPosteingang = AktPosteingang;


            // A number above zero marks an entry that already exists, so it is updated; 0 or a
            // negative number sends an insert.
            if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr > 0)
            {
                WebApiLohn.Execute(LohnRequest.eCommand.UpdateMitarbeiterportalStammdatenAenderungAdresseDokument, request);
            }
            else
            {
                WebApiLohn.Execute(LohnRequest.eCommand.InsertMitarbeiterportalStammdatenAenderungAdresseDokument, request);
            }

        }



        /// <summary>
        /// Copies the given entry into the existing AktPosteingang instead of keeping the caller's
        /// object.
        /// </summary>
        internal void Select(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
        {
            AktPosteingang.CopyFrom(aktPosteingang);

            // Guid.Empty means no stored document; DmsDocumentBase is then left as it was, which
            // is null after construction.
            if (AktPosteingang.BelegId != Guid.Empty)
            {
                DmsDocumentBase = new DataDmsDocumentBase();
                DmsDocumentBase.Id = AktPosteingang.BelegId;
                DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;
            }

            // With the read-only flag false, as set in the constructor, both flags become true.
            IsOpenVisible = !_isReadOnly;
            IsModifyVisible = !_isReadOnly;
        }
    }
}
