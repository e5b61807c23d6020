/*
 * Backs the dialog for one Arbeitsunfaehig entry of a monthly pre-entry. It holds the entry, its
 * employee and its absence-type label, uploads the attached document content and writes the entry
 * through the web API. The constructor prepares a new entry dated today, while
 * SelectArbeitsunfaehig loads an existing entry and sets the read-only and festgeschrieben flags.
 * Those two flags gate OnSaveFile and the visibility properties. InsertUpdate stores the entry
 * with whatever document Id the viewer holds at that moment as its BelegId. DeleteDocument removes
 * the uploaded content only for an entry that was never stored.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using drateTro.Global;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.LohnPages;
using drateTro.UserControls;
using System.IO;
using drateTro.TelerikExtensions;
using drateTro.Session;
using privoRo.Ablage;
using privoRo.Session;

namespace drateTro.LohnModel
{
    public class ModelLohnMonatsdatenEditArbeitsunfaehig : BindableBase
    {
        private string fehlzeitenart;
        private bool isOpenVisible, isModifyVisible;
        /// <summary>
        /// Key of the monthly pre-entry this entry belongs to; InsertUpdate copies it into the
        /// entry.
        /// </summary>
        private Int32 _lohnMonatsdatenVorerfassungMainLfdNr;

        public DlgLohnMonatsdatenEditArbeitsunfaehig ParentPage;

        public ModelLohnMonatsdatenEditArbeitsunfaehig(RadObservableCollection<DataFehlzeitenStammFehlzeitenart> tableFehlzeitenart,
            RadObservableCollection<DataLohnMitarbeiterliste> tableMitarbeiter, int lohnMonatsdatenVorerfassungMainLfdNr)

        {
            this.IsOpenVisible = true;
            this.IsModifyVisible = true;

            // Defaults for a new entry: a single day, today, with an empty remark.
            this.AktArbeitsunfaehig = new DataFehlzeitenArbeitsunfaehig();
            this.AktArbeitsunfaehig.DatumVon = DateTime.Now.Date;
            this.AktArbeitsunfaehig.DatumBis = DateTime.Now.Date;
            this.AktArbeitsunfaehig.Bemerkung = "";
            this.AktMitarbeiter = new DataLohnMitarbeiterliste();

            this.TableMitarbeiter = tableMitarbeiter;
            this.TableFehlzeitenart = tableFehlzeitenart;

            // No document and both flags off, so a new entry stays editable until
            // SelectArbeitsunfaehig says otherwise.
            this.DmsDocumentBase = null;
            this._isReadOnly = false;
            this._isFestgeschrieben = false;
            this._lohnMonatsdatenVorerfassungMainLfdNr = lohnMonatsdatenVorerfassungMainLfdNr;
        }

        public void SelectArbeitsunfaehig(DataFehlzeitenArbeitsunfaehig aktArbeitsunfaehig)
        {
            // Copies into the existing objects instead of replacing them, so anything holding
            // AktArbeitsunfaehig or AktMitarbeiter keeps seeing the current values.
            this.AktArbeitsunfaehig.CopyFrom(aktArbeitsunfaehig);
            // These are reset first so that a key with no match leaves an empty label and a
            // cleared employee; the loops don't break, so with duplicate keys the last match wins.
            this.Fehlzeitenart = "";
            this.AktMitarbeiter.Clear();

            foreach (DataFehlzeitenStammFehlzeitenart Fehlzeitenart in this.TableFehlzeitenart)
            {
                if (Fehlzeitenart.FehlzeitenStammFehlzeitenartLfdNr == this.AktArbeitsunfaehig.FkFehlzeitenStammFehlzeitenartLfdNr)
                {
                    this.Fehlzeitenart = Fehlzeitenart.BezeichnungGlobal;
                }
            }
            foreach (DataLohnMitarbeiterliste mitarbeiter in this.TableMitarbeiter)
            {
                if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr == this.AktArbeitsunfaehig.FkInternetMandantMitarbeiterLfdNr)
                {
                    this.AktMitarbeiter.CopyFrom(mitarbeiter);
                }
            }
            _isFestgeschrieben = this.AktArbeitsunfaehig.IsFestgeschrieben;
            _isReadOnly = this.AktArbeitsunfaehig.IsReadOnly;

            // The viewer's document is identified by BelegId; a read-only entry opens it with Read
            // access and any other entry with Write, festgeschrieben entries included.
            DmsDocumentBase = new DataDmsDocumentBase();
            DmsDocumentBase.Id = AktArbeitsunfaehig.BelegId;
            DmsDocumentBase.Zugriff = _isReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;

            // Opening and modifying are both hidden when the entry is read-only or
            // festgeschrieben.
            IsOpenVisible = !_isReadOnly && !_isFestgeschrieben;
            IsModifyVisible = !_isReadOnly && !_isFestgeschrieben;
            CheckButtons();
        }

        /// <summary>
        /// What the viewer's save needs: the sick-note upload commands for the session's employee;
        /// read-only or festgeschrieben entries send nothing.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            return new DataMySingleFileViewerLohn
            {
                IsReadOnly = _isReadOnly || _isFestgeschrieben,
                FkMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                CmdInsert = LohnRequestXamarin.eCommand.InsertMonatsdatenArbeitsunfaehigContent,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateMonatsdatenArbeitsunfaehigContent
            };
        }

        /// <summary>
        /// Stores the viewer's content for the session's employee, not for AktMitarbeiter, and
        /// returns the document that now describes it; a read-only or festgeschrieben entry gets
        /// the source back unchanged.
        /// </summary>
        public DataDmsDocumentBase OnSaveFile(DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname)
        {
            if (_isReadOnly || _isFestgeschrieben)
                return dmsDocumentSource;

            var aktMitarbeiter = MySession.AktMitarbeiter;

            var dataDmsDocumentLohn = new DataDmsDocumentLohn();

            // The format comes from the extension and the name from the last path segment; for
            // example, C:\scan\note.png gives .png and note.png, and with no name PDF is assumed.
            if (!string.IsNullOrWhiteSpace(dateiname))
            {
                dataDmsDocumentLohn.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
                dataDmsDocumentLohn.Dateiname = Path.GetFileName(dateiname);
            }
            else
            {
                dataDmsDocumentLohn.Dateiformat = MyGlobalEnums.eDateiformat.Pdf;
            }

            dataDmsDocumentLohn.MandantMitarbeiterLfdNr = aktMitarbeiter.MandantMitarbeiterLfdNr;

            // Empty or missing content makes no server call, and the returned document then
            // carries only the name, format and employee set above.
            if (content != null && content.Length != 0)
            {
                var hash = MyHash.Hash256(content);
                LohnResult result;

                var request = new LohnRequest();
                request.LohnPersonalakteDatei = dataDmsDocumentLohn;
                request.Content = content;

                // A missing source or an empty Id means the content is new, so it is inserted and
                // the new document takes the Id the server returns, or Guid.Empty if there is
                // none; otherwise the source Id is reused and its cached copy is dropped so the
                // old content is not served from the cache.
                if (dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
                {
                    result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatsdatenArbeitsunfaehigContent, request);
                    dataDmsDocumentLohn.Id = (result?.LohnPersonalakteDatei == null) ? Guid.Empty : result.LohnPersonalakteDatei.Id;
                }
                else
                {
                    request.LohnPersonalakteDatei.Id = dmsDocumentSource.Id;
                    result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenArbeitsunfaehigContent, request);
                    MyDocumentCache.ClearDocument(dmsDocumentSource);
                }

                // The server returns a hash of what it stored; if that hash is missing or differs
                // from the local one, an error alert is shown, but the document is returned all
                // the same.
                if (result?.Hash256 == null || !hash.SequenceEqual(result.Hash256))
                {
                    MyRadWindow.Alert("GlobalHeader-FehlerDateiSpeichern", false, ParentPage);
                }
            }
            return dataDmsDocumentLohn;
        }

        /// <summary>
        /// Sends an insert when FehlzeitenArbeitsunfaehigLfdNr is below 1 and an update otherwise;
        /// the web API results are not checked.
        /// </summary>
        public void InsertUpdate()
        {
            AktArbeitsunfaehig.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            AktArbeitsunfaehig.FkLohnMonatsdatenVorerfassungMainLfdNr = _lohnMonatsdatenVorerfassungMainLfdNr;

            // Without a viewer document, BelegId keeps the value SelectArbeitsunfaehig loaded.
            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;

            if (dmsDocumentBase != null)
            {
                AktArbeitsunfaehig.BelegId = dmsDocumentBase.Id;
            }
            var request = new LohnRequest();
            request.FehlzeitenArbeitsunfaehig = AktArbeitsunfaehig;

            if (AktArbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr < 1)
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatsdatenArbeitsunfaehig, request);
            else
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenArbeitsunfaehig, request);
        }

        public void DeleteDocument()
        {
            // Only an entry not yet stored, with an LfdNr of 0 or less, has its content removed; a
            // stored entry returns early and keeps its content.
            if (AktArbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr > 0)
                return;

            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;

            if (dmsDocumentBase == null)
                return;

            var dataDokument = new DataDmsDocumentLohn();
            dataDokument.CopyFrom(dmsDocumentBase);

            var request = new LohnRequest();
            request.LohnPersonalakteDatei = dataDokument;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenArbeitsunfaehigContent, request);
        }

        public void CheckButtons()
        {
        }

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; }
        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehig { get; set; }
        public DataLohnMitarbeiterliste AktMitarbeiter { get; set; }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public string Fehlzeitenart
        {
            get { return fehlzeitenart; }
            set { SetProperty(ref fehlzeitenart, value); }
        }

        public bool IsOpenVisible
        {
            get { return isOpenVisible; }
            set { SetProperty(ref isOpenVisible, value); }
        }
        public bool IsModifyVisible
        {
            get { return isModifyVisible; }
            set { SetProperty(ref isModifyVisible, value); }
        }

        private bool _isReadOnly { get; set; }
        /// <summary>
        /// Depends on _isReadOnly only, not on _isFestgeschrieben, and ReadOnlyVisibility below is
        /// its exact inverse.
        /// </summary>
        public Visibility WriteVisibility
        {
            get
            {
                if (!_isReadOnly)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }
        public Visibility ReadOnlyVisibility
        {
            get
            {
                if (!_isReadOnly)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        private bool _isFestgeschrieben { get; set; }
    }
}
