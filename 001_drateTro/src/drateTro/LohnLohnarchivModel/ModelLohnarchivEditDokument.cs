/*
 * Backs the edit dialog for the properties of one payroll-archive document. The constructor sets
 * defaults and wraps the document-type and period lists. SelectDocument loads an existing
 * DataDmsDocumentLohn into the model: it maps year and month to ZeitraumDokument, picks or inserts
 * the matching capture period, resolves the category text and derives the read-only state.
 * OnSaveFile packs the current state for the file viewer, and UpdateProperties sends edited
 * properties back through WebApiLohn. DeleteOnAbbrechen removes the viewer's document on cancel
 * unless SelectDocument ran before. The viewer's DmsDocumentBase and ParentPage.BtnSpeichern tie
 * the model to its dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo;
using privoRo.Lohn.Lohnarchiv;
using drateTro.LohnLohnarchivPages;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivEditDokument : BindableBase
    {
        /// <summary>
        /// Set from outside. OnSaveFile dereferences it without a null check, while the other
        /// methods guard against null.
        /// </summary>
        public DlgLohnarchivEditDocument ParentPage;

        public ModelLohnarchivEditDokument(List<DataLohnBridalorDokumenttyp> tableDokumenttyp, List<DataComboboxZeitraum> tableZeitraum)
        {
            IsOpenVisible = true;
            IsModifyVisible = true;
            IsClipboardCopyVisible = true;
            IsClipboardPasteVisible = true;

            // Starts as an empty object so that SelectDocument and OnSaveFile can read DatumVon
            // without a null check.
            AktZeitraum = new DataComboboxZeitraum();
            DatumDokument = DateTime.Now.Date;
            ZeitraumDokument = DatumDokument.BeginOfMonth();
            Bezeichnung = "";
            Kategorie = "";

            // Observable wrappers for the combo boxes. SelectDocument may insert a missing period
            // at the front of TableZeitraum.
            TableDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(tableDokumenttyp);
            TableZeitraum = new Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum>(tableZeitraum);

            DmsDocumentLohn = null;
            IsReadOnly = false;
            IsAlteVersion = false;
            IsNichtFuerMonatserfassung = false;
            IsSchnellstmoeglichBearbeiten = false;
            _isFestgeschrieben = false;
            _isDokumentWirdEditiert = false;
        }

        public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
        {
            DmsDocumentLohn = dmsDocumentLohn;
            Bezeichnung = dmsDocumentLohn.Bemerkung;
            DatumDokument = dmsDocumentLohn.DatumDokument;
            LohnLohnarchivStichwortPostartLfdNr = dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr;
            IsAlteVersion = dmsDocumentLohn.IsAlteVersion;
            IsNichtFuerMonatserfassung = dmsDocumentLohn.IsNichtFuerMonatserfassung;
            IsSchnellstmoeglichBearbeiten = dmsDocumentLohn.IsSchnellstmoeglichBearbeiten;

            // Jahr below 1 means no period and gives DateTime.MinValue. A set Jahr with Monat
            // below 1 gives 1 January of that year. Both set give the first day of that month.
            if (DmsDocumentLohn.Jahr < 1)
            {
                ZeitraumDokument = DateTime.MinValue;
            }
            else if (DmsDocumentLohn.Monat < 1)
            {
                ZeitraumDokument = new DateTime(DmsDocumentLohn.Jahr, 1, 1);
            }
            else
            {
                ZeitraumDokument = new DateTime(DmsDocumentLohn.Jahr, DmsDocumentLohn.Monat, 1);
            }

            // ZeitraumMonatserfassung setzen.
            AktZeitraum.Clear();

            // If several entries share the same DatumVon, the last one wins. The check below
            // treats DatumVon still at DateTime.MinValue as no match.
            foreach (var itemZeitraum in TableZeitraum)
            {
                if (itemZeitraum.DatumVon == dmsDocumentLohn.ZeitraumMonatserfassung)
                {
                    AktZeitraum = itemZeitraum;
                }
            }

            if (AktZeitraum.DatumVon == DateTime.MinValue)
            {
                // A period missing from the list is built from the month bounds, labelled as month
                // name and year in MyGlobal.MyCultureInfoCurrency, and inserted at index 0 so the
                // selection can show it.
                AktZeitraum = new DataComboboxZeitraum();
                AktZeitraum.DatumVon = DmsDocumentLohn.ZeitraumMonatserfassung.BeginOfMonth();
                AktZeitraum.DatumBis = DmsDocumentLohn.ZeitraumMonatserfassung.EndOfMonth();
                AktZeitraum.Bezeichnung = DmsDocumentLohn.ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency);
                TableZeitraum.Insert(0, AktZeitraum);
            }

            // The last matching type sets Kategorie, whose setter also raises KategorieVisibility.
            foreach (var itemDokumenttyp in TableDokumenttyp)
            {
                if (itemDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr == LohnLohnarchivStichwortPostartLfdNr)
                {
                    Kategorie = itemDokumenttyp.BezeichnungGlobal;
                }
            }

            // The document is read-only when access is anything other than Write, or when it has
            // no type number (below 1).
            IsReadOnly = dmsDocumentLohn.Zugriff != privoRo.Global.MyGlobalEnums.eZugriff.Write || dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;
            _isFestgeschrieben = dmsDocumentLohn.IsFestgeschrieben;
            // _isFestgeschrieben raises no change event of its own, so the dependent flag is
            // raised here by hand.
            OnPropertyChanged(nameof(IsReadWriteFestgeschrieben));

            // A read-only document with no type shows TextBlau and TextSchwarz instead, and the
            // save button is relabelled with the "back" translation.
            if (IsReadOnly && LohnLohnarchivStichwortPostartLfdNr < 1)
            {
                Kategorie = dmsDocumentLohn.TextBlau;
                Bezeichnung = dmsDocumentLohn.TextSchwarz;

                if (ParentPage?.BtnSpeichern?.Content != null)
                {
                    ParentPage.BtnSpeichern.Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
                }
            }

            // Im Nur-Lesemodus und bei festgeschriebenen Dateien kein 'Bearbeiten' und 'Ändern' zeigen.
            IsOpenVisible = IsReadOnly == false && _isFestgeschrieben == false;
            IsModifyVisible = IsReadOnly == false && _isFestgeschrieben == false;

            // Marks the document as loaded, so DeleteOnAbbrechen leaves it alone from now on.
            _isDokumentWirdEditiert = true;

            CheckButtons();
        }

        public DataMySingleFileViewerLohn OnSaveFile()
        {
            var fileContent = new DataMySingleFileViewerLohn();

            fileContent.FkMandantMitarbeiterLfdNr = 0;
            fileContent.AktPosteingang = null; // Telerik.Windows.Controls.RadButton - XAML-Control. Ist im Web nicht notwendig.
            fileContent.TableDokumenttyp = this.TableDokumenttyp;
            fileContent.Bezeichnung = Bezeichnung;
            fileContent.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
            fileContent.ZeitraumDokument = ZeitraumDokument;
            fileContent.DatumDokument = DatumDokument;
            fileContent.LohnPersonalakteStichwortPostartLfdNr = LohnLohnarchivStichwortPostartLfdNr;
            // The viewer gets read-only when either the access rule or the locked state applies.
            fileContent.IsReadOnly = IsReadOnly || _isFestgeschrieben;
            fileContent.IsAlteVersion = IsAlteVersion;
            fileContent.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
            fileContent.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
            // Commands the viewer uses to insert a new archive file or to replace the content of
            // an existing one.
            fileContent.CmdInsert = LohnRequestXamarin.eCommand.InsertLohnarchivDatei;
            fileContent.CmdUpdate = LohnRequestXamarin.eCommand.UpdateLohnarchivDateiContent;
            // Throws if ParentPage is null, so the page must be set before this is called.
            fileContent.BtnSpeichern = ParentPage.BtnSpeichern;

            return fileContent;
        }

        public void UpdateProperties()
        {
            // The viewer's document carries the identity fields. They are copied first, then the
            // edited values overlay them.
            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;

            if (dmsDocumentBase == null)
            {
                return;
            }

            var lohnDokument = new DataDmsDocumentLohn();
            lohnDokument.CopyFrom(dmsDocumentBase);

            lohnDokument.Bemerkung = Bezeichnung;
            lohnDokument.DatumDokument = DatumDokument;
            lohnDokument.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
            // When ZeitraumDokument is MinValue this sends 0, which SelectDocument reads as no period.
            lohnDokument.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
            lohnDokument.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
            lohnDokument.FkLohnPersonalakteStichwortPostartLfdNr = LohnLohnarchivStichwortPostartLfdNr;
            lohnDokument.MandantMitarbeiterLfdNr = 0;
            lohnDokument.IsAlteVersion = IsAlteVersion;
            lohnDokument.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
            lohnDokument.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;

            // With no type chosen, the last type in the list with a positive number is used. For
            // example, numbers 0, 3, 7 give 7.
            if (lohnDokument.FkLohnPersonalakteStichwortPostartLfdNr < 1)
            {
                foreach (var itemDokut in TableDokumenttyp)
                {
                    if (itemDokut.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                    {
                        lohnDokument.FkLohnPersonalakteStichwortPostartLfdNr = itemDokut.FkLohnPersonalakteStichwortPostartLfdNr;
                    }
                }
            }

            var request = new LohnRequest();
            request.LohnPersonalakteDatei = lohnDokument;
            // The returned result is not checked here.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivDateiProperties, request);
        }

        /// <summary>
        /// Wird aus der Page aufgerufen, wenn der Bearbeitungsvorgang durch Abbrechen unterbrochen wird.
        /// </summary>
        public void DeleteOnAbbrechen()
        {
            // Ein Dokument, das schon bearbeitet wird, wird beim Abbrechen nicht gelöscht.
            if (_isDokumentWirdEditiert)
            {
                return;
            }

            // Only reached for a document that SelectDocument has not loaded.
            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;

            if (dmsDocumentBase == null)
            {
                return;
            }

            // The viewer's document is copied and sent with RemoveLohnarchivDatei.
            var lohnDokument = new DataDmsDocumentLohn();
            lohnDokument.CopyFrom(dmsDocumentBase);

            var request = new LohnRequest();
            request.LohnPersonalakteDatei = lohnDokument;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivDatei, request);
        }

        public void CheckButtons()
        {
            // With no viewer the button state is left untouched.
            if (ParentPage?.MyViewer == null)
            {
                return;
            }

            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;

            // With no document in the viewer, or one with an empty Guid, there is nothing to save.
            if (dmsDocumentBase == null || dmsDocumentBase.Id == Guid.Empty)
            {
                ParentPage.BtnSpeichern.IsEnabled = false;
                return;
            }

            // For example, type 4 with a set date enables saving; type 0, or a date of
            // DateTime.MinValue, disables it.
            var isEnabled = LohnLohnarchivStichwortPostartLfdNr > 0 && DatumDokument != DateTime.MinValue;

            ParentPage.BtnSpeichern.IsEnabled = isEnabled;
        }

        #region Properties
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public DataDmsDocumentLohn DmsDocumentLohn { get; set; }
        public DataComboboxZeitraum AktZeitraum { get { return _aktZeitraum; } set { SetProperty(ref _aktZeitraum, value); } }
        public String Bezeichnung { get { return _bezeichnung; } set { SetProperty(ref _bezeichnung, value); } }
        /// <summary>
        /// A change also raises KategorieVisibility, which depends on the text.
        /// </summary>
        public String Kategorie { get { return _kategorie; } set { SetPropertyEx(ref _kategorie, value, nameof(KategorieVisibility)); } }
        public DateTime DatumDokument { get { return _datumDokument; } set { SetProperty(ref _datumDokument, value); } }
        public DateTime ZeitraumDokument { get { return _zeitraumDokument; } set { SetProperty(ref _zeitraumDokument, value); } }
        public Boolean IsOpenVisible { get { return _isOpenVisible; } set { SetProperty(ref _isOpenVisible, value); } }
        public Boolean IsModifyVisible { get { return _isModifyVisible; } set { SetProperty(ref _isModifyVisible, value); } }
        public Boolean IsAlteVersion { get { return _isAlteVersion; } set { SetProperty(ref _isAlteVersion, value); } }
        public Boolean IsSchnellstmoeglichBearbeiten { get { return _isSchnellstmoeglichBearbeiten; } set { SetProperty(ref _isSchnellstmoeglichBearbeiten, value); } }
        public Boolean IsNichtFuerMonatserfassung { get { return _isNichtFuerMonatserfassung; } set { SetProperty(ref _isNichtFuerMonatserfassung, value); } }
        /// <summary>
        /// All derived read and write flags are raised on change. IsReadWriteFestgeschrieben also
        /// depends on _isFestgeschrieben; SelectDocument raises it after setting that field.
        /// </summary>
        public Boolean IsReadOnly { get { return _isReadOnly; } set { if (SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), nameof(IsReadWriteFixed), nameof(IsReadOnlyFixed), nameof(IsReadWriteFestgeschrieben), nameof(KategorieVisibility))) { OnPropertyChanged(nameof(WriteVisibility)); OnPropertyChanged(nameof(ReadOnlyVisibility)); } } }
        /// <summary>
        /// Same value as IsReadOnly, but without a setter. It is raised through IsReadOnly's
        /// setter.
        /// </summary>
        public Boolean IsReadOnlyFixed { get { return _isReadOnly; } }
        public Boolean IsReadWrite { get { return !_isReadOnly; } }
        public Boolean IsReadWriteFixed { get { return !_isReadOnly; } }
        /// <summary>
        /// True only when the document is editable and not locked. SelectDocument raises it after
        /// setting _isFestgeschrieben.
        /// </summary>
        public Boolean IsReadWriteFestgeschrieben { get { return !_isReadOnly && !_isFestgeschrieben; } }
        /// <summary>
        /// Visible only when a non-blank category exists and the document is editable.
        /// </summary>
        public Visibility KategorieVisibility { get { return !string.IsNullOrWhiteSpace(_kategorie) && !_isReadOnly ? Visibility.Visible : Visibility.Collapsed; } }
        public Visibility WriteVisibility { get { return !_isReadOnly ? Visibility.Visible : Visibility.Collapsed; } }
        /// <summary>
        /// Always the opposite of WriteVisibility.
        /// </summary>
        public Visibility ReadOnlyVisibility { get { return !_isReadOnly ? Visibility.Collapsed : Visibility.Visible; } }
        /// <summary>
        /// Plain auto-property with no change event. CheckButtons and UpdateProperties read it
        /// directly.
        /// </summary>
        public Int32 LohnLohnarchivStichwortPostartLfdNr { get; set; }
        /// <summary>
        /// Set to true in the constructor; changes raise no event.
        /// </summary>
        public Boolean IsClipboardPasteVisible { get; set; }
        public Boolean IsClipboardCopyVisible { get; set; }
        /// <summary>
        /// Holds the locked flag from SelectDocument. It raises no event, which is why
        /// SelectDocument raises IsReadWriteFestgeschrieben itself.
        /// </summary>
        private Boolean _isFestgeschrieben { get; set; }


        #endregion

        #region private fields

        private Boolean _isReadOnly;
        private Boolean _isOpenVisible;
        private Boolean _isModifyVisible;
        private Boolean _isAlteVersion;
        private Boolean _isNichtFuerMonatserfassung;
        private Boolean _isSchnellstmoeglichBearbeiten;
        /// <summary>
        /// Set by SelectDocument; when true, DeleteOnAbbrechen does nothing.
        /// </summary>
        private Boolean _isDokumentWirdEditiert;
        private string _bezeichnung;
        private string _kategorie;
        private DateTime _datumDokument;
        private DateTime _zeitraumDokument;
        private DataComboboxZeitraum _aktZeitraum;
        #endregion
    }
}
