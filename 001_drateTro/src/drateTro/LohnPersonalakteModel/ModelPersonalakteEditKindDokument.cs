/*
 * Holds the editable state of a personnel-file document tied to a child record, for an edit
 * dialog, and maps it to and from a DataDmsDocumentLohn. The constructor stores the child key and
 * starts with empty category and period collections. SelectDocument loads an existing document,
 * works out the read-only state and texts, and calls CheckButtons. UpdateProperties and
 * DeleteOnAbbrechen only build and return the DataDmsDocumentLohn for the caller to send, and
 * OnSaveFile returns empty viewer data. These methods and DialogLoaded are virtual and can be
 * overridden. ParentPage must be set by the dialog for the methods that read its viewer or save
 * button.
 */
using privoRo.Global;
namespace drateTro.LohnPersonalakteModel
{
/// <summary>
/// View Model
/// </summary>
public class ModelPersonalakteEditKindDokument : privoRo.Global.BindableBase
{
    /// <summary>
    /// Starts in an editable state: today's date, the first day of the current month as period,
    /// empty texts and no loaded document. The child key is stored in
    /// InternetMandantMitarbeiterStammKindLfdNr.
    /// </summary>
    public ModelPersonalakteEditKindDokument(int internetMandantMitarbeiterStammKindLfdNr)
    {
        IsOpenVisible = true;
        IsModifyVisible = true;
        IsClipboardCopyVisible = true;
        IsClipboardPasteVisible = true;
        AktZeitraum = new privoRo.Global.DataComboboxZeitraum();
        DatumDokument = System.DateTime.Now.Date;
        ZeitraumDokument = DatumDokument.BeginOfMonth();
        Bezeichnung = "";
        Kategorie = "";
        // Both collections start empty. Until something fills them, no category matches in
        // SelectDocument, and TableZeitraum holds only what SelectDocument inserts.
        TableDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp>();
        TableZeitraum = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxZeitraum>();
        DmsDocumentLohn = null;
        IsReadOnly = false;
        IsAlteVersion = false;
        IsNichtFuerMonatserfassung = false;
        IsSchnellstmoeglichBearbeiten = false;
        _isFestgeschrieben = false;
        // Stays false until SelectDocument runs. While it is false, DeleteOnAbbrechen returns the
        // viewer's document for removal.
        _isDokumentWirdEditiert = false;
        InternetMandantMitarbeiterStammKindLfdNr = internetMandantMitarbeiterStammKindLfdNr;
    }
    /// <summary>
    /// Loads an existing document, so dmsDocumentLohn must not be null. DmsDocumentLohn is assigned
    /// first because the period branches read Jahr and Monat through that property.
    /// </summary>
    public void SelectDocument(privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohn)
    {
        DmsDocumentLohn = dmsDocumentLohn;
        Bezeichnung = dmsDocumentLohn.Bemerkung;
        DatumDokument = dmsDocumentLohn.DatumDokument;
        LohnPersonalakteStichwortPostartLfdNr = dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr;
        IsAlteVersion = dmsDocumentLohn.IsAlteVersion;
        IsNichtFuerMonatserfassung = dmsDocumentLohn.IsNichtFuerMonatserfassung;
        IsSchnellstmoeglichBearbeiten = dmsDocumentLohn.IsSchnellstmoeglichBearbeiten;
        // The period follows from Jahr and Monat. With Jahr 0 it is MinValue. With Jahr Y and
        // Monat 0 it is 1 January of Y, and with Jahr Y and Monat 7 it is 1 July of Y. The
        // year-only case comes back from UpdateProperties as Monat 1.
        if (DmsDocumentLohn.Jahr < 1)
        {
            ZeitraumDokument = System.DateTime.MinValue; // Zeitraum wird nicht angezeigt
        }
        else if (DmsDocumentLohn.Monat < 1)
        {
            ZeitraumDokument = new System.DateTime(DmsDocumentLohn.Jahr, 1, 1); // Zeitraum wird nur als Jahr angezeigt
        }
        else
        {
            ZeitraumDokument = new System.DateTime(DmsDocumentLohn.Jahr, DmsDocumentLohn.Monat, 1); // Zeitraum wird als Monat und Jahr angezeigt
        }
        // The selection starts as a new empty period so that the check below can detect that no
        // offered period matched. If several match, the last one wins.
        AktZeitraum = new privoRo.Global.DataComboboxZeitraum();
        foreach (privoRo.Global.DataComboboxZeitraum item in TableZeitraum)
        {
            if (item.DatumVon == dmsDocumentLohn.ZeitraumMonatserfassung)
            {
                AktZeitraum = item;
            }
        }
        // If no entry matched, a month entry for ZeitraumMonatserfassung is built, labelled as
        // month name and year in MyCultureInfoCurrency, and inserted first in TableZeitraum.
        if (AktZeitraum.DatumVon == System.DateTime.MinValue) // Zeitraum ist nicht vorhanden
        {
            AktZeitraum = new privoRo.Global.DataComboboxZeitraum();
            AktZeitraum.DatumVon = DmsDocumentLohn.ZeitraumMonatserfassung.BeginOfMonth();
            AktZeitraum.DatumBis = DmsDocumentLohn.ZeitraumMonatserfassung.EndOfMonth();
            AktZeitraum.Bezeichnung = DmsDocumentLohn.ZeitraumMonatserfassung.ToString("MMMM yyyy", drateTro.Global.MyGlobal.MyCultureInfoCurrency);
            TableZeitraum.Insert(0, AktZeitraum);
        }
        // The last document type with the same category key supplies Kategorie. If none matches,
        // the earlier value stays.
        foreach (privoRo.Lohn.DataLohnBridalorDokumenttyp item in TableDokumenttyp)
        {
            if (item.FkLohnPersonalakteStichwortPostartLfdNr == LohnPersonalakteStichwortPostartLfdNr)
            {
                Kategorie = item.BezeichnungGlobal;
            }
        }
        // The model is read-only without Write access or without a category key (< 1).
        IsReadOnly = dmsDocumentLohn.Zugriff != privoRo.Global.MyGlobalEnums.eZugriff.Write || dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;
        // Set only after IsReadOnly raised its dependents, and without a notification of its own,
        // so IsReadWriteFestgeschrieben is raised explicitly.
        _isFestgeschrieben = dmsDocumentLohn.IsFestgeschrieben;
        OnPropertyChanged(nameof(IsReadWriteFestgeschrieben));
        // Without a category, a read-only document shows TextBlau and TextSchwarz, and the save
        // button is relabelled.
        if (IsReadOnly && LohnPersonalakteStichwortPostartLfdNr < 1)
        {
            Kategorie = dmsDocumentLohn.TextBlau;
            Bezeichnung = dmsDocumentLohn.TextSchwarz;
            if (ParentPage?.BtnSpeichern?.Content != null)
            {
                ParentPage.BtnSpeichern.Content = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Zurueck"); // Zurück ist besser als Cancel vor allem im ReadOnlyModus
            }
        }
        // Open and modify are offered only for a writable document that is not festgeschrieben.
        IsOpenVisible = !IsReadOnly && !_isFestgeschrieben;
        IsModifyVisible = !IsReadOnly && !_isFestgeschrieben;
        // Marks the document as loaded, so DeleteOnAbbrechen returns null from now on.
        _isDokumentWirdEditiert = true;
        CheckButtons();
    }
    /// <summary>
    /// Führt die OnSaveFile Funktion je nach Dokumententyp aus
    /// </summary>
    public virtual drateTro.UserControls.DataMySingleFileViewerLohn OnSaveFile()
    {
        // The base version returns a new DataMySingleFileViewerLohn and takes no values from this
        // model.
        return new drateTro.UserControls.DataMySingleFileViewerLohn();
    }
    /// <summary>
    /// Aktualisiert die Properties des Dokuments auf dem Server
    /// </summary>
    public virtual privoRo.Lohn.DataDmsDocumentLohn UpdateProperties()
    {
        // Null means the viewer holds no DataDmsDocumentBase and there is nothing to update.
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase)
        {
            return null;
        }
        // The viewer's document is copied first, and the edited fields then overwrite that copy.
        privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohnUpdate = new privoRo.Lohn.DataDmsDocumentLohn();
        dmsDocumentLohnUpdate.CopyFrom(dataDmsDocumentBase);
        dmsDocumentLohnUpdate.Bemerkung = Bezeichnung;
        dmsDocumentLohnUpdate.DatumDokument = DatumDokument;
        dmsDocumentLohnUpdate.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
        // If ZeitraumDokument is MinValue, Monat and Jahr both become 0.
        dmsDocumentLohnUpdate.Monat = ZeitraumDokument == System.DateTime.MinValue ? 0 : ZeitraumDokument.Month;
        dmsDocumentLohnUpdate.Jahr = ZeitraumDokument == System.DateTime.MinValue ? 0 : ZeitraumDokument.Year;
        dmsDocumentLohnUpdate.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
        // Uses the loaded document's employee key when it is positive; otherwise the current
        // session employee's key is used.
        dmsDocumentLohnUpdate.MandantMitarbeiterLfdNr = (DmsDocumentLohn?.MandantMitarbeiterLfdNr ?? 0) > 0 ? DmsDocumentLohn.MandantMitarbeiterLfdNr : drateTro.Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
        dmsDocumentLohnUpdate.IsAlteVersion = IsAlteVersion;
        dmsDocumentLohnUpdate.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
        dmsDocumentLohnUpdate.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
        // If there is no category key, the last type in TableDokumenttyp with a positive key is
        // used. With no such type, the key stays below 1.
        if (dmsDocumentLohnUpdate.FkLohnPersonalakteStichwortPostartLfdNr < 1)
        {
            foreach (privoRo.Lohn.DataLohnBridalorDokumenttyp item in TableDokumenttyp)
            {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                {
                    dmsDocumentLohnUpdate.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                }
            }
        }
        // The filled object is only returned and nothing is sent here, so the caller decides
        // whether and how to send it.
        return dmsDocumentLohnUpdate;
    }
    /// <summary>
    /// Das neu erstellte Dokument wird zurück genommen
    /// </summary>
    public virtual privoRo.Lohn.DataDmsDocumentLohn DeleteOnAbbrechen()
    {
        // A loaded document is never offered for removal. Null means there is nothing to remove,
        // and it is also returned when the viewer holds no document.
        if (_isDokumentWirdEditiert) // Es müssen keine Dokumente gelöscht werden
        {
            return null;
        }
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase)
        {
            return null;
        }
        // No confirmation is asked here. A copy of the viewer's document is returned for the
        // caller to remove.
        privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohnRemove = new privoRo.Lohn.DataDmsDocumentLohn();
        dmsDocumentLohnRemove.CopyFrom(dataDmsDocumentBase);
        return dmsDocumentLohnRemove;
   }
    /// <summary>
    /// Prüft den Zustand der Buttons im Header
    /// </summary>
    public void CheckButtons()
    {
        // Without a viewer, the save button is left as it is.
        if (ParentPage?.MyViewer == null)
        {
            return;
        }
        // A missing document, or one whose Id is an empty Guid, disables saving.
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase || dataDmsDocumentBase.Id == System.Guid.Empty)
        {
            ParentPage.BtnSpeichern.IsEnabled = false;
            return;
        }
        // Saving needs a category key above 0 and a DatumDokument other than MinValue. For
        // example, key 4 with MinValue as date keeps the button disabled.
        bool kategoryFulfilled = LohnPersonalakteStichwortPostartLfdNr > 0 && DatumDokument != System.DateTime.MinValue;
        ParentPage.BtnSpeichern.IsEnabled = kategoryFulfilled;
    }
    /// <summary>
    /// An empty hook that a derived class can override; the base class does nothing here.
    /// </summary>
    public virtual void DialogLoaded()
    {
    }
    /// <summary>Auswahl der möglichen Dokumentkategorien im Server</summary>
    public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
    /// <summary>Auswahl der möglichen Zeiträume der Monatserfassung</summary>
    public Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxZeitraum> TableZeitraum { get; set; }
    /// <summary>Enthält das geöffnet Dokument</summary>
    public privoRo.Lohn.DataDmsDocumentLohn DmsDocumentLohn { get; set; }
    /// <summary>Aktuelle Auswahl für die Combobox Monatserfassung</summary>
    public privoRo.Global.DataComboboxZeitraum AktZeitraum
    {
        get
        {
            return _aktZeitraum;
        }
        set
        {
            SetProperty(ref _aktZeitraum, value);
        }
    }
    private privoRo.Global.DataComboboxZeitraum _aktZeitraum;
    public string Bezeichnung
    {
        get
        {
            return _bezeichnung;
        }
        set
        {
            SetProperty(ref _bezeichnung, value);
        }
    }
    private string _bezeichnung;
    public string Kategorie
    {
        get
        {
            return _kategorie;
        }
        set
        {
            // KategorieVisibility is passed along because it depends on Kategorie.
            SetPropertyEx(ref _kategorie, value, nameof(KategorieVisibility), null, null, nameof(Kategorie));
        }
    }
    private string _kategorie;
    public System.DateTime DatumDokument
    {
        get
        {
            return _datumDokument;
        }
        set
        {
            SetProperty(ref _datumDokument, value);
        }
    }
    private System.DateTime _datumDokument;
    public System.DateTime ZeitraumDokument
    {
        get
        {
            return _zeitraumDokument;
        }
        set
        {
            SetProperty(ref _zeitraumDokument, value);
        }
    }
    private System.DateTime _zeitraumDokument;
    public bool IsOpenVisible
    {
        get
        {
            return _isOpenVisible;
        }
        set
        {
            SetProperty(ref _isOpenVisible, value);
        }
    }
    private bool _isOpenVisible;
    public bool IsModifyVisible
    {
        get
        {
            return _isModifyVisible;
        }
        set
        {
            SetProperty(ref _isModifyVisible, value);
        }
    }
    private bool _isModifyVisible;
    public bool IsAlteVersion
    {
        get
        {
            return _isAlteVersion;
        }
        set
        {
            SetProperty(ref _isAlteVersion, value);
        }
    }
    private bool _isAlteVersion;
    public bool IsSchnellstmoeglichBearbeiten
    {
        get
        {
            return _isSchnellstmoeglichBearbeiten;
        }
        set
        {
            SetProperty(ref _isSchnellstmoeglichBearbeiten, value);
        }
    }
    private bool _isSchnellstmoeglichBearbeiten;
    public bool IsNichtFuerMonatserfassung
    {
        get
        {
            return _isNichtFuerMonatserfassung;
        }
        set
        {
            SetProperty(ref _isNichtFuerMonatserfassung, value);
        }
    }
    private bool _isNichtFuerMonatserfassung;
    public bool IsReadOnly
    {
        get
        {
            return _isReadOnly;
        }
        set
        {
            // On a change, the dependent read/write flags and KategorieVisibility are passed
            // along, and WriteVisibility and ReadOnlyVisibility are raised too.
            if (SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), nameof(IsReadWriteFixed), nameof(IsReadOnlyFixed), nameof(IsReadWriteFestgeschrieben), nameof(KategorieVisibility)))
            {
                OnPropertyChanged(nameof(WriteVisibility));
                OnPropertyChanged(nameof(ReadOnlyVisibility));
            }
        }
    }
    private bool _isReadOnly;
    public bool IsReadOnlyFixed => _isReadOnly;  // Wird in anderen Bereichen benutzt
    public bool IsReadWrite => !_isReadOnly;
    public bool IsReadWriteFixed => !_isReadOnly; // Wird in anderen Bereichen benutzt
    /// <summary>
    /// True only when the document is neither read-only nor festgeschrieben.
    /// </summary>
    public bool IsReadWriteFestgeschrieben => !_isReadOnly && !_isFestgeschrieben;
    public System.Windows.Visibility KategorieVisibility
    {
        get
        {
            // Visible only with non-blank Kategorie text on a writable document.
            if (!string.IsNullOrWhiteSpace(_kategorie) && !_isReadOnly)
            {
                return System.Windows.Visibility.Visible;
            }
            else
            {
                return System.Windows.Visibility.Collapsed;
            }
        }
    }
    /// <summary>
    /// WriteVisibility and ReadOnlyVisibility always hold opposite values.
    /// </summary>
    public System.Windows.Visibility WriteVisibility
    {
        get
        {
            if (_isReadOnly == false)
            {
                return System.Windows.Visibility.Visible;
            }
            else
            {
                return System.Windows.Visibility.Collapsed;
            }
        }
    }
    public System.Windows.Visibility ReadOnlyVisibility
    {
        get
        {
            if (_isReadOnly == false)
            {
                return System.Windows.Visibility.Collapsed;
            }
            else
            {
                return System.Windows.Visibility.Visible;
            }
        }
    }
    /// <summary>
    /// Child record key passed to the constructor; none of the methods shown here reads it.
    /// </summary>
    public int InternetMandantMitarbeiterStammKindLfdNr { get; set; }
    public int LohnPersonalakteStichwortPostartLfdNr { get; set; }
    public bool IsClipboardPasteVisible { get; set; }
    public bool IsClipboardCopyVisible { get; set; }
    /// <summary>
    /// Assigned by the owning dialog. SelectDocument, UpdateProperties, DeleteOnAbbrechen and
    /// CheckButtons check it for null before use.
    /// </summary>
    public drateTro.LohnPersonalaktePages.DlgPersonalakteEditKindDocument ParentPage;
    private bool _isDokumentWirdEditiert;
    /// <summary>
    /// Internal and without change notification. SelectDocument raises IsReadWriteFestgeschrieben
    /// itself after setting it.
    /// </summary>
    internal bool _isFestgeschrieben { get; set; }
}
} // namespace drateTro.LohnPersonalakteModel
