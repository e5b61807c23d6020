/*
 * Holds the state behind the dialog for adding or editing one incapacity-for-work entry of the
 * current employee. The constructor prepares a blank entry dated today; SelectArbeitsunfaehig then
 * loads an existing entry, looks up its period and absence-type label, and derives read-only and
 * locked flags. Those flags gate file uploads in OnSaveFile, the viewer settings and the action
 * buttons. InsertUpdate sends the entry, including the document id taken from the dialog's viewer,
 * as an insert or an update depending on whether it has a server number. DeleteDocument removes an
 * uploaded document only for entries that were never stored.
 */
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Session;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteEditArbeitsunfaehig : BindableBase
    {
        public ModelPersonalakteEditArbeitsunfaehig(List<DataComboboxZeitraum> tableZeitraum, RadObservableCollection<DataFehlzeitenStammFehlzeitenart> tableFehlzeitenart)
        {
            IsOpenVisible = true;
            IsModifyVisible = true;

            IsClipboardCopyVisible = true;
            IsClipboardPasteVisible = true;


            // Starts as an empty instance. SelectArbeitsunfaehig copies into it rather than
            // replacing it, so if no period matches, this empty value remains.
            AktZeitraum = new DataComboboxZeitraum();
            AktArbeitsunfaehig = new DataFehlzeitenArbeitsunfaehig();
            // A new entry covers today only and has an empty remark.
            AktArbeitsunfaehig.DatumVon = DateTime.Now.Date;
            AktArbeitsunfaehig.DatumBis = DateTime.Now.Date;
            AktArbeitsunfaehig.Bemerkung = "";


            MitarbeiterKurzname = MySession.AktMitarbeiter.GetKurzname();

            // The period list is copied into a new collection, while the absence types are the
            // same collection as the list page's table.
            TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>(tableZeitraum);
            TableFehlzeitenart = tableFehlzeitenart;

            DmsDocumentBase = null;

            // An entry counts as editable until SelectArbeitsunfaehig reads its flags.
            _isReadOnly = false;
            _isFestgeschrieben = false;
        }



        /// <summary>
        /// Loads an existing entry into the dialog, then derives the period, the type label, the
        /// document reference and the button visibility from it.
        /// </summary>
        public void SelectArbeitsunfaehig(DataFehlzeitenArbeitsunfaehig aktArbeitsunfaehig)
        {
            AktArbeitsunfaehig.CopyFrom(aktArbeitsunfaehig);
            // Cleared first, so an entry whose type number is not in the table shows an empty
            // label.
            Fehlzeitenart = "";

            foreach (DataComboboxZeitraum zeitraum in TableZeitraum)
            {
                // Periods match on the date part of their start only; if several match, the last
                // one wins.
                if ((zeitraum.DatumVon.Date == aktArbeitsunfaehig.Zeitraum.Date))
                {
                    AktZeitraum.CopyFrom(zeitraum);
                }
            }

            foreach (var fehlzeitenart in TableFehlzeitenart)
            {
                if ((fehlzeitenart.FehlzeitenStammFehlzeitenartLfdNr == AktArbeitsunfaehig.FkFehlzeitenStammFehlzeitenartLfdNr))
                {
                    Fehlzeitenart = fehlzeitenart.BezeichnungGlobal;
                }
            }

            _isFestgeschrieben = AktArbeitsunfaehig.IsFestgeschrieben;
            _isReadOnly = AktArbeitsunfaehig.IsReadOnly;

            // The document is opened for reading only when the entry is read-only. A locked entry
            // alone still gets Write, though OnSaveFile refuses uploads for it.
            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktArbeitsunfaehig.BelegId;
            DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;

            // Either flag hides both buttons: a read-only or a locked entry can be neither opened
            // nor modified from here.
            IsOpenVisible = !_isReadOnly && !_isFestgeschrieben;
            IsModifyVisible = !_isReadOnly && !_isFestgeschrieben;

            CheckButtons();
        }


        /// <summary>
        /// Uploads new file content for the entry and returns the file record the viewer should
        /// keep. Inserts happen when there is no source document yet; otherwise the existing
        /// document is updated.
        /// </summary>
        public DataDmsDocumentBase OnSaveFile(DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname)
        {
            if (_isReadOnly || _isFestgeschrieben)
            {
                // Read-only or locked entries return the source document unchanged and send
                // nothing.
                return dmsDocumentSource;
            }

            var mitarbeiter = MySession.AktMitarbeiter;

            var belegdatei = new DataDmsDocumentLohn();

            if (!string.IsNullOrWhiteSpace(dateiname))
            {
                // Format and name are set only for a non-blank name, and GetFileName drops any
                // directory part.
                belegdatei.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
                belegdatei.Dateiname = Path.GetFileName(dateiname);
            }

            belegdatei.MandantMitarbeiterLfdNr = mitarbeiter.MandantMitarbeiterLfdNr;

            // Null or empty content sends nothing and returns a record with no server id from this
            // call.
            if ((content != null) && (content.Length > 0))
            {
                byte[] hash256 = MyHash.Hash256(content);
                LohnResult result = null;

                var anfrage = new LohnRequest();
                anfrage.LohnPersonalakteDatei = belegdatei;
                anfrage.Content = content;

                if ((dmsDocumentSource == null) || (dmsDocumentSource.Id == Guid.Empty))
                {
                    result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigContent, anfrage);

                    // A missing result or file record leaves the id as Guid.Empty.
                    belegdatei.Id = (result?.LohnPersonalakteDatei == null) ? Guid.Empty : result.LohnPersonalakteDatei.Id;
                }
                else
                {
                    // The request holds belegdatei itself, so this also gives the returned record
                    // the source's id.
                    anfrage.LohnPersonalakteDatei.Id = dmsDocumentSource.Id;

                    result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigContent, anfrage);

                    // Drops the cached copy, so the old content is not shown after the update.
                    MyDocumentCache.ClearDocument(dmsDocumentSource);
                }

                // The upload counts as successful only when the server returns a hash equal to the
                // locally computed hash of the same bytes; a missing result also counts as
                // failure.
                bool isSuccess = ((result?.Hash256 != null) && (hash256.SequenceEqual(result.Hash256)));

                if (!isSuccess)
                {
                    MyRadWindow.Alert("GlobalHeader-FehlerDateiSpeichern", false, ParentPage);
                }
            }
            // Returned even after a failed upload, together with the alert.
            return belegdatei;
        }

        /// <summary>
        /// The viewer's save delegate: the viewer uploads the file with these commands, for the
        /// current employee; read-only or locked entries never upload.
        /// </summary>
        public drateTro.UserControls.DataMySingleFileViewerLohn OnSaveFile()
        {
            return new drateTro.UserControls.DataMySingleFileViewerLohn()
            {
                FkMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                IsReadOnly = _isReadOnly || _isFestgeschrieben,
                CmdInsert = LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigContent,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigContent
            };
        }



        /// <summary>
        /// Stamps the entry with the current employee, the client and the start date of the chosen
        /// period, then sends it. Numbers below 1 mean the server has not stored it yet, so it is
        /// inserted; otherwise it is updated.
        /// </summary>
        public void InsertUpdate()
        {
            AktArbeitsunfaehig.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            AktArbeitsunfaehig.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            AktArbeitsunfaehig.Zeitraum = AktZeitraum.DatumVon;


            var mitarbeiterdokument = ParentPage?.MyViewer?.DmsDocumentBase;

            // The viewer's document id replaces BelegId only when the viewer holds a document;
            // otherwise the id loaded by SelectArbeitsunfaehig is kept.
            if (mitarbeiterdokument != null)
            {
                AktArbeitsunfaehig.BelegId = mitarbeiterdokument.Id;
            }

            var anfrage = new LohnRequest();
            anfrage.FehlzeitenArbeitsunfaehig = AktArbeitsunfaehig;

            if (AktArbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr < 1)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehig, anfrage);
            }
            else
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehig, anfrage);
            }
        }


        public void DeleteDocument()
        {
            //Fall insert
            if (AktArbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr > 0)
            {
                return;
            }

            var document = ParentPage?.MyViewer?.DmsDocumentBase;
            if (document == null)
            {
                return;
            }


            // The request field takes the payroll document type, so the viewer's document is
            // copied into one.
            var lohnDocument = new DataDmsDocumentLohn();
            lohnDocument.CopyFrom(document);

            var anfrage = new LohnRequest();
            anfrage.LohnPersonalakteDatei = lohnDocument;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteArbeitsunfaehigContent, anfrage);
        }


        public void CheckButtons()
        {
            drateTro.UserControls.MySingleFileViewerLohn popup = ParentPage?.MyViewer;
        }


        /// <summary>
        /// This and ReadOnlyVisibility are exact opposites, and both depend only on the read-only
        /// flag, not on the locked flag.
        /// </summary>
        public Visibility WriteVisibility
        {
            get
            {
                return (_isReadOnly ? Visibility.Collapsed : Visibility.Visible);
            }
        }


        public Visibility ReadOnlyVisibility
        {
            get
            {
                return (_isReadOnly ? Visibility.Visible : Visibility.Collapsed);
            }
        }


        public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }


        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehig { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }


        public DataComboboxZeitraum AktZeitraum
        {
            get
            {
                return aktZeitraum;
            }

            set
            {
                SetProperty(ref aktZeitraum, value);
            }
        }


        public string MitarbeiterKurzname
        {
            get
            {
                return mitarbeiterKurzname;
            }

            set
            {
                SetProperty(ref mitarbeiterKurzname, value);
            }
        }

        public string Fehlzeitenart
        {
            get
            {
                return fehlzeitenart;
            }

            set
            {
                SetProperty(ref fehlzeitenart, value);
            }
        }


        public bool IsOpenVisible
        {
            get
            {
                return isOpenVisible;
            }

            set
            {
                SetProperty(ref isOpenVisible, value);
            }
        }

        public bool IsModifyVisible
        {
            get
            {
                return isModifyVisible;
            }

            set
            {
                SetProperty(ref isModifyVisible, value);
            }
        }

        public bool IsClipboardPasteVisible { get; set; }
        public bool IsClipboardCopyVisible { get; set; }

        /// <summary>
        /// OnSaveFile passes this dialog to its alert; every other use goes through
        /// null-conditional access.
        /// </summary>
        public DlgPersonalakteEditArbeitsunfaehig ParentPage;


        /// <summary>
        /// Both flags are set only by the constructor and by SelectArbeitsunfaehig.
        /// </summary>
        private bool _isReadOnly { get; set; }
        private bool _isFestgeschrieben { get; set; }

        private DataComboboxZeitraum aktZeitraum;

        private string mitarbeiterKurzname;
        private string fehlzeitenart;
        private bool isOpenVisible;
        private bool isModifyVisible;
    }
}
