/*
 * View model behind the salary-file document edit dialog. It holds a document's description,
 * category, document date, period, keyword number and flags, and derives the read-only and
 * visibility flags the view binds to. SelectDocument loads an existing DataDmsDocumentLohn into
 * these fields, decides the read-only state and marks the document as being edited; CheckButtons
 * then enables saving only once a keyword and a date are present. OnSaveFile packs the current
 * values into a DataMySingleFileViewerLohn for the viewer, UpdateProperties sends the edited
 * properties of the viewer's document to the web API, and DeleteOnAbbrechen removes that document
 * on cancel unless it came through SelectDocument.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    public class ModelSalaryFileEditDokument : BindableBase
    {
        /// <summary>
        /// Starts a new, writable document with every toolbar button visible, the document date set
        /// to today and the period derived from it via BeginOfMonth; TableDokumenttyp is the
        /// category list that SelectDocument and UpdateProperties search by keyword number.
        /// </summary>
        public ModelSalaryFileEditDokument(RadObservableCollection<DataLohnBridalorDokumenttyp> tableDokumenttyp)
        {

            IsOpenVisible = true;
            IsModifyVisible = true;
            IsClipboardCopyVisible = true;
            IsClipboardPasteVisible = true;
            AktZeitraum = new DataComboboxZeitraum();
            DatumDokument = DateTime.Now.Date;
            ZeitraumDokument = DatumDokument.BeginOfMonth();
            Bezeichnung = "";
            Kategorie = "";
            TableDokumenttyp = tableDokumenttyp;
            DmsDocumentLohn = null;
            IsReadOnly = false;
            IsAlteVersion = false;
            IsSchnellstmoeglichBearbeiten = false;
            // Written straight to the fields: until SelectDocument runs, the document counts as
            // neither frozen nor opened for editing, so DeleteOnAbbrechen would remove it.
            _isFestgeschrieben = false;
            _isDokumentWirdEditiert = false;

        }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }

        public DataDmsDocumentLohn DmsDocumentLohn { get; set; }

        public DataComboboxZeitraum AktZeitraum
        {
            get => _aktZeitraum;
            set => SetProperty(ref _aktZeitraum, value);
        }

        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        public string Kategorie
        {
            get => _kategorie;
            // KategorieVisibility is computed from _kategorie, so its name is passed along to be
            // announced with the change.
            set => SetPropertyEx(ref _kategorie, value, nameof(KategorieVisibility));
        }

        public DateTime DatumDokument
        {
            get => _datumDokument;
            set
            {
                SetProperty(ref _datumDokument, value);
            }
        }

        public DateTime ZeitraumDokument
        {
            get => _zeitraumDokument;
            set
            {
                SetProperty(ref _zeitraumDokument, value);
            }
        }

        public bool IsOpenVisible
        {
            get => _isOpenVisible;
            set => SetProperty(ref _isOpenVisible, value);
        }

        public string Mitarbeitername
        {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        public bool IsModifyVisible
        {
            get => _isModifyVisible;
            set => SetProperty(ref _isModifyVisible, value);
        }

        public bool IsAlteVersion
        {
            get => _isAlteVersion;
            set => SetProperty(ref _isAlteVersion, value);
        }

        public bool IsSchnellstmoeglichBearbeiten
        {
            get => _isSchnellstmoeglichBearbeiten;
            set => SetProperty(ref _isSchnellstmoeglichBearbeiten, value);
        }

        public int LohnMonatsdatenVorerfassungContainerLfdNr
        {
            get => _lohnMonatsdatenVorerfassungContainerLfdNr;
            set => SetProperty(ref _lohnMonatsdatenVorerfassungContainerLfdNr, value);
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                // Every property derived from _isReadOnly is named here; the two visibilities are
                // raised separately, and only when SetPropertyEx reports that the value actually
                // changed.
                if (SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite),
                    nameof(IsReadWriteFixed), nameof(IsReadOnlyFixed), nameof(IsReadWriteFestgeschrieben), nameof(KategorieVisibility)))
                {
                    OnPropertyChanged(nameof(WriteVisibility));
                    OnPropertyChanged(nameof(ReadOnlyVisibility));
                }
            }
        }

        public bool IsReadOnlyFixed => _isReadOnly;

        public bool IsReadWrite => !_isReadOnly;

        public bool IsReadWriteFixed => !_isReadOnly;

        /// <summary>
        /// Only this flag also honours _isFestgeschrieben; it is raised when IsReadOnly changes and
        /// when SelectDocument sets that field.
        /// </summary>
        public bool IsReadWriteFestgeschrieben => !_isReadOnly && !_isFestgeschrieben;

        /// <summary>
        /// Collapsed when the category is blank or the document is read-only; for example,
        /// Kategorie "" stays collapsed even in write mode.
        /// </summary>
        public Visibility KategorieVisibility => !string.IsNullOrWhiteSpace(_kategorie) && !_isReadOnly ? Visibility.Visible : Visibility.Collapsed;

        public Visibility WriteVisibility => !_isReadOnly ? Visibility.Visible : Visibility.Collapsed;

        public Visibility ReadOnlyVisibility => !_isReadOnly ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Keyword number of the document's category; a value below 1 means none is chosen, which
        /// SelectDocument treats as read-only and CheckButtons as not saveable. It raises no change
        /// notification.
        /// </summary>
        public int LohnPersonalakteStichwortPostartLfdNr { get; set; }
        /// <summary>
        /// Plain auto-properties without change notification, so assignments made after binding are
        /// not announced to the view.
        /// </summary>
        public bool IsClipboardPasteVisible
        {
            get;
            set;
        }

        public bool IsClipboardCopyVisible
        {
            get;
            set;
        }

        #region private

        private int _lohnMonatsdatenVorerfassungContainerLfdNr;
        private bool _isReadOnly;
        private bool _isOpenVisible;
        private bool _isModifyVisible;
        private bool _isAlteVersion;
        private bool _isSchnellstmoeglichBearbeiten;

        /// <summary>
        /// Set to true only by SelectDocument; it keeps DeleteOnAbbrechen from removing a document
        /// that was opened rather than newly added.
        /// </summary>
        private bool _isDokumentWirdEditiert;

        private string _bezeichnung;
        private string _mitarbeitername;
        private string _kategorie;
        private DateTime _datumDokument;
        private DateTime _zeitraumDokument;
        private DataComboboxZeitraum _aktZeitraum;
        /// <summary>
        /// Dialog hosting this model; SelectDocument, CheckButtons, OnSaveFile, UpdateProperties
        /// and DeleteOnAbbrechen read its save button or viewer.
        /// </summary>
        public DlgSalaryFileEditDocument ParentPage;

        /// <summary>
        /// Private auto-property with no notification; whoever writes it must raise
        /// IsReadWriteFestgeschrieben, as SelectDocument does.
        /// </summary>
        private bool _isFestgeschrieben { get; set; }

        #endregion
        public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
        {
            DmsDocumentLohn = dmsDocumentLohn;
            Bezeichnung = dmsDocumentLohn.Bemerkung;
            DatumDokument = dmsDocumentLohn.DatumDokument;
            LohnPersonalakteStichwortPostartLfdNr = dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr;
            IsAlteVersion = dmsDocumentLohn.IsAlteVersion;
            IsSchnellstmoeglichBearbeiten = dmsDocumentLohn.IsSchnellstmoeglichBearbeiten;
            // Maps year and month back to a period date: a year below 1 gives DateTime.MinValue,
            // meaning no period; a month below 1 gives 1 January of that year; otherwise the first
            // of that month, so Monat 3 gives 1 March.
            if (DmsDocumentLohn.Jahr < 1)
                ZeitraumDokument = DateTime.MinValue;
            else if (DmsDocumentLohn.Monat < 1)
                ZeitraumDokument = new DateTime(DmsDocumentLohn.Jahr, 1, 1);
            else
                ZeitraumDokument = new DateTime(DmsDocumentLohn.Jahr, DmsDocumentLohn.Monat, 1);
            // There is no break: if several entries share the keyword, the last one's name wins,
            // and with no match Kategorie keeps its previous value.
            foreach (DataLohnBridalorDokumenttyp t in TableDokumenttyp)
            {
                if (t.FkLohnPersonalakteStichwortPostartLfdNr == LohnPersonalakteStichwortPostartLfdNr)
                {
                    Kategorie = t.BezeichnungGlobal;
                }
            }
            // Read-only unless the access right is Write and a keyword is set; this must come
            // before the check below, which reads IsReadOnly.
            IsReadOnly = dmsDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write || dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;
            _isFestgeschrieben = dmsDocumentLohn.IsFestgeschrieben;
            // Raised by hand because _isFestgeschrieben changes without notification.
            OnPropertyChanged(nameof(IsReadWriteFestgeschrieben));
            // A missing keyword already forces read-only, so this branch covers every document
            // without a keyword and shows the document's own blue and black texts in place of the
            // category and description.
            if (IsReadOnly && LohnPersonalakteStichwortPostartLfdNr < 1)
            {
                Kategorie = dmsDocumentLohn.TextBlau;
                Bezeichnung = dmsDocumentLohn.TextSchwarz;
                if (ParentPage?.BtnSpeichern?.Content != null)
                {
                    // Nun ist IsReadOnly und kein Stichwort ausgewählt, also lesen
                    // Wegen den Varianten erneut die Texte Setzen
                    ParentPage.BtnSpeichern.Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
                }
            }
            // A frozen document cannot be opened or modified even when the access right would
            // allow writing.
            IsOpenVisible = !IsReadOnly && !_isFestgeschrieben;
            IsModifyVisible = !IsReadOnly && !_isFestgeschrieben;

            // Marks the document as existing so cancelling does not delete it; CheckButtons then
            // sets the save button from the loaded keyword and date.
            _isDokumentWirdEditiert = true;
            CheckButtons();
        }

        /// <summary>
        /// Builds the single-file viewer's input from the current edits, with the insert and update
        /// commands for the monthly pre-entry file. The viewer is read-only if either the access
        /// right or the frozen flag forbids writing. ParentPage must be set here, since its save
        /// button is passed on directly.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            return new DataMySingleFileViewerLohn()
            {
                FkMandantMitarbeiterLfdNr = MySession.AktMitarbeiter?.MandantMitarbeiterLfdNr ?? 0,
                AktPosteingang = null,
                TableDokumenttyp = TableDokumenttyp,
                Bezeichnung = Bezeichnung,
                ZeitraumMonatserfassung = AktZeitraum.DatumVon,
                ZeitraumDokument = ZeitraumDokument,
                DatumDokument = DatumDokument,
                LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr,
                IsReadOnly = IsReadOnly || _isFestgeschrieben,
                IsAlteVersion = IsAlteVersion,
                IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten,
                FkLohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr,
                CmdInsert = LohnRequestXamarin.eCommand.InsertMonatsdatenVorerfassungDatei,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungDateiContent,
                BtnSpeichern = ParentPage.BtnSpeichern
            };
        }

        public void UpdateProperties()
        {
            // Nothing is sent while the viewer holds no document.
            var dmsDocument = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocument == null)
                return;

            // The edits are applied to a new DataDmsDocumentLohn filled via CopyFrom, not to the
            // viewer's document object.
            var x = new DataDmsDocumentLohn();
            x.CopyFrom(dmsDocument);

            x.Bemerkung = Bezeichnung;
            x.DatumDokument = DatumDokument;
            x.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
            // This is the inverse of the period mapping in SelectDocument: DateTime.MinValue is
            // stored as Monat 0 and Jahr 0.
            x.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
            x.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
            x.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
            // Keeps the document's own employee number when it is positive. With DmsDocumentLohn
            // null, the lifted comparison null > 0 is false, so the session's current employee is
            // used, or 0 when there is none.
            x.MandantMitarbeiterLfdNr = DmsDocumentLohn?.MandantMitarbeiterLfdNr > 0 ? DmsDocumentLohn.MandantMitarbeiterLfdNr : MySession.AktMitarbeiter?.MandantMitarbeiterLfdNr ?? 0;
            x.IsAlteVersion = IsAlteVersion;
            x.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
            // With no keyword chosen, the last entry of TableDokumenttyp with a positive keyword
            // is used; if no entry has one, the value stays below 1.
            if (x.FkLohnPersonalakteStichwortPostartLfdNr < 1)
            {
                foreach (DataLohnBridalorDokumenttyp dataLohnBridalorDokumenttyp in TableDokumenttyp)
                {
                    if (dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                        x.FkLohnPersonalakteStichwortPostartLfdNr = dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
                }
            }
            var request = new LohnRequest { LohnPersonalakteDatei = x };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungDateiProperties, request);
        }

        /// <summary>
        /// Called on cancel: removes the viewer's document on the server, but only when the
        /// document was not loaded through SelectDocument and the viewer holds one.
        /// </summary>
        public void DeleteOnAbbrechen()
        {
            if (_isDokumentWirdEditiert)
                return;

            var dmsDocument = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocument == null)
                return;

            var x = new DataDmsDocumentLohn();
            x.CopyFrom(dmsDocument);

            var request = new LohnRequest { LohnPersonalakteDatei = x };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungDatei, request);
        }

        /// <summary>
        /// Sets whether the save button is enabled; without a viewer it leaves the button as it is.
        /// </summary>
        public void CheckButtons()
        {
            if (ParentPage?.MyViewer == null)
                return;

            var dmsDocument = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocument == null || dmsDocument.Id == Guid.Empty)
            {
                // Wenn kein Dokument ausgewählt wurde, dann ist Speichern deaktiviert
                ParentPage.BtnSpeichern.IsEnabled = false;
                return;
            }

            // Saving needs a chosen keyword and a set document date; for example, keyword 0 keeps
            // the button disabled whatever the date.
            var isSearch = LohnPersonalakteStichwortPostartLfdNr > 0 && DatumDokument != DateTime.MinValue;

            ParentPage.BtnSpeichern.IsEnabled = isSearch;
        }

    }
}
