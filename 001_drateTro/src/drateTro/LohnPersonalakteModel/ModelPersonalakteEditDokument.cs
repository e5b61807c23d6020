/*
 * Holds the editable state of a personnel-file document for an edit dialog and moves it between a
 * DataDmsDocumentLohn and the dialog's controls. The constructor sets defaults and fills the
 * category and period lists. SelectDocument loads an existing document, works out the read-only
 * state and the texts to show, and ends with CheckButtons to enable or disable the save button.
 * OnSaveFile packs the current values into a DataMySingleFileViewerLohn for the file viewer.
 * UpdateProperties sends the edited metadata to the server. DeleteOnAbbrechen removes the viewer's
 * document on cancel, after confirmation, but only when SelectDocument was never called.
 * ParentPage must be assigned by the dialog, because several methods read its viewer and save
 * button.
 */
using privoRo.Global;
namespace drateTro.LohnPersonalakteModel
{
/// <summary>
/// View Model
/// </summary>
public class ModelPersonalakteEditDokument : privoRo.Global.BindableBase
{
    /// <summary>
    /// Starts in an editable state for a new document: today's date, the first day of the current
    /// month as period, empty texts and no loaded document. The given lists are placed in new
    /// observable collections that the comboboxes bind to, and SelectDocument may later insert into
    /// TableZeitraum.
    /// </summary>
    public ModelPersonalakteEditDokument(System.Collections.Generic.List<privoRo.Lohn.DataLohnBridalorDokumenttyp> tableDokumenttyp,
                                         System.Collections.Generic.List<privoRo.Global.DataComboboxZeitraum> tableZeitraum)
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
        TableDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp>(tableDokumenttyp);
        TableZeitraum = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxZeitraum>(tableZeitraum);
        DmsDocumentLohn = null;
        IsReadOnly = false;
        IsAlteVersion = false;
        IsNichtFuerMonatserfassung = false;
        IsSchnellstmoeglichBearbeiten = false;
        // _isFestgeschrieben is a plain property without change notification, so setting it here
        // raises nothing; SelectDocument raises IsReadWriteFestgeschrieben itself after changing
        // it.
        _isFestgeschrieben = false;
        // Stays false until SelectDocument runs. While it is false, DeleteOnAbbrechen treats the
        // viewer's document as one to remove on cancel.
        _isDokumentWirdEditiert = false;
    }
    /// <summary>
    /// Loads an existing document into the model, so dmsDocumentLohn must not be null because its
    /// members are read directly. DmsDocumentLohn is set first because the period branches below
    /// read Jahr and Monat through that property.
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
        // The document period comes from Jahr and Monat. With Jahr < 1 there is none (MinValue).
        // With Jahr Y and Monat 0 it becomes 1 January of Y, and with Jahr Y and Monat 3 it
        // becomes 1 March of Y. UpdateProperties later splits the value back, so the year-only
        // case Y/0 is written back as Y/1.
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
        // The selection is reset before TableZeitraum is searched for the entry whose DatumVon
        // equals the document's ZeitraumMonatserfassung; if several match, the last one is kept.
        AktZeitraum.Clear();
        foreach (privoRo.Global.DataComboboxZeitraum item in TableZeitraum)
        {
            if (item.DatumVon == dmsDocumentLohn.ZeitraumMonatserfassung)
            {
                AktZeitraum = item;
            }
        }
        // If no offered period matched, an entry is built that spans the month of
        // ZeitraumMonatserfassung and is labelled as month name and year in MyCultureInfoCurrency.
        // It is inserted at index 0, so the combobox has an item equal to the selection.
        if (AktZeitraum.DatumVon == System.DateTime.MinValue) // Zeitraum ist nicht vorhanden
        {
            AktZeitraum = new privoRo.Global.DataComboboxZeitraum();
            AktZeitraum.DatumVon = DmsDocumentLohn.ZeitraumMonatserfassung.BeginOfMonth();
            AktZeitraum.DatumBis = DmsDocumentLohn.ZeitraumMonatserfassung.EndOfMonth();
            AktZeitraum.Bezeichnung = DmsDocumentLohn.ZeitraumMonatserfassung.ToString("MMMM yyyy", drateTro.Global.MyGlobal.MyCultureInfoCurrency);
            TableZeitraum.Insert(0, AktZeitraum);
        }
        // Kategorie takes the BezeichnungGlobal of the document type with the same category key.
        // The last match wins, and if nothing matches, Kategorie keeps its earlier value.
        foreach (privoRo.Lohn.DataLohnBridalorDokumenttyp item in TableDokumenttyp)
        {
            if (item.FkLohnPersonalakteStichwortPostartLfdNr == LohnPersonalakteStichwortPostartLfdNr)
            {
                Kategorie = item.BezeichnungGlobal;
            }
        }
        // The document is read-only when access is anything other than Write, or when it has no
        // category key (< 1).
        IsReadOnly = dmsDocumentLohn.Zugriff != privoRo.Global.MyGlobalEnums.eZugriff.Write || dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;
        // _isFestgeschrieben is set only after IsReadOnly has raised its dependents, and it has no
        // notification of its own. IsReadWriteFestgeschrieben is therefore raised here so the
        // binding sees the new value.
        _isFestgeschrieben = dmsDocumentLohn.IsFestgeschrieben;
        OnPropertyChanged(nameof(IsReadWriteFestgeschrieben));
        // A read-only document without a category shows TextBlau and TextSchwarz in place of the
        // category and the remark, and the save button is relabelled.
        if (IsReadOnly && LohnPersonalakteStichwortPostartLfdNr < 1)
        {
            Kategorie = dmsDocumentLohn.TextBlau;
            Bezeichnung = dmsDocumentLohn.TextSchwarz;
            if (ParentPage?.BtnSpeichern?.Content != null)
            {
                ParentPage.BtnSpeichern.Content = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-Zurueck"); // Zurück ist besser als Cancel vor allem im ReadOnlyModus
            }
        }
        // Open and modify stay available only for a writable document that is not festgeschrieben.
        IsOpenVisible = !IsReadOnly && !_isFestgeschrieben;
        IsModifyVisible = !IsReadOnly && !_isFestgeschrieben;
        // From this point on, cancelling no longer removes the document; DeleteOnAbbrechen checks
        // this flag first.
        _isDokumentWirdEditiert = true;
        CheckButtons();
    }
    /// <summary>
    /// Führt die OnSaveFile Funktion je nach Dokumententyp aus
    /// </summary>
    public drateTro.UserControls.DataMySingleFileViewerLohn OnSaveFile()
    {
        // Collects the current values for the file viewer. ParentPage is dereferenced without a
        // null check, so it must be set before this call. The viewer is read-only also for a
        // festgeschrieben document, and ZeitraumMonatserfassung is taken from DatumVon of the
        // current combobox selection.
        return new drateTro.UserControls.DataMySingleFileViewerLohn()
        {
            FkMandantMitarbeiterLfdNr = drateTro.Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
            AktPosteingang = null,
            TableDokumenttyp = TableDokumenttyp,
            Bezeichnung = Bezeichnung,
            ZeitraumMonatserfassung = AktZeitraum.DatumVon,
            ZeitraumDokument = ZeitraumDokument,
            DatumDokument = DatumDokument,
            LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr,
            IsReadOnly = IsReadOnly || _isFestgeschrieben,
            IsAlteVersion = IsAlteVersion,
            IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung,
            IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten,
            CmdInsert = privoRo.Lohn.LohnRequestXamarin.eCommand.InsertPersonalakteDatei,
            CmdUpdate = privoRo.Lohn.LohnRequestXamarin.eCommand.UpdatePersonalakteDateiContent,
            BtnSpeichern = ParentPage.BtnSpeichern
        };
    }
    /// <summary>
    /// Aktualisiert die Properties des Dokuments auf dem Server
    /// </summary>
    public void UpdateProperties()
    {
        // If the viewer holds no DataDmsDocumentBase there is nothing to update, and the method
        // returns without sending a request.
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase)
        {
            return;
        }
        // The request object starts as a copy of the viewer's document, and the edited fields then
        // overwrite that copy.
        privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohnUpdate = new privoRo.Lohn.DataDmsDocumentLohn();
        dmsDocumentLohnUpdate.CopyFrom(dataDmsDocumentBase);
        dmsDocumentLohnUpdate.Bemerkung = Bezeichnung;
        dmsDocumentLohnUpdate.DatumDokument = DatumDokument;
        dmsDocumentLohnUpdate.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
        // Month and year are split out of ZeitraumDokument. If it is MinValue, both become 0.
        dmsDocumentLohnUpdate.Monat = ZeitraumDokument == System.DateTime.MinValue ? 0 : ZeitraumDokument.Month;
        dmsDocumentLohnUpdate.Jahr = ZeitraumDokument == System.DateTime.MinValue ? 0 : ZeitraumDokument.Year;
        dmsDocumentLohnUpdate.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
        // Keeps the employee key of the loaded document when it is positive. Otherwise, including
        // when no document was loaded, the key of the current session employee is used.
        dmsDocumentLohnUpdate.MandantMitarbeiterLfdNr = (DmsDocumentLohn?.MandantMitarbeiterLfdNr ?? 0) > 0 ? DmsDocumentLohn.MandantMitarbeiterLfdNr : drateTro.Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
        dmsDocumentLohnUpdate.IsAlteVersion = IsAlteVersion;
        dmsDocumentLohnUpdate.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
        dmsDocumentLohnUpdate.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
        // If there is no category key, the last document type in TableDokumenttyp with a positive
        // key is used. If no type has one, the key stays below 1.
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
        privoRo.Lohn.LohnRequest lohnRequestDmsDocumentLohn = new privoRo.Lohn.LohnRequest();
        lohnRequestDmsDocumentLohn.LohnPersonalakteDatei = dmsDocumentLohnUpdate;
        // The result of Execute is not read here.
        drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdatePersonalakteDateiProperties, lohnRequestDmsDocumentLohn);
    }
    /// <summary>
    /// Das neu erstellte Dokument wird zurück genommen
    /// </summary>
    public bool DeleteOnAbbrechen()
    {
        // A document loaded through SelectDocument is never removed; the method returns true at
        // once.
        if (_isDokumentWirdEditiert) // Es müssen keine Dokumente gelöscht werden
        {
            return true;
        }
        // If the viewer holds no document there is nothing to remove, and true is returned.
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase)
        {
            return true;
        }
        // False is returned only when the user declines the confirmation, and in that case nothing
        // is removed.
        if (drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") == false)
        {
            return false;
        }        
        // The viewer's document is copied into a DataDmsDocumentLohn and sent with
        // RemovePersonalakteDatei. The response is not inspected, and true is returned.
        privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohnRemove = new privoRo.Lohn.DataDmsDocumentLohn();
        dmsDocumentLohnRemove.CopyFrom(dataDmsDocumentBase);
        privoRo.Lohn.LohnRequest lohnRequestDmsDocument = new privoRo.Lohn.LohnRequest();
        lohnRequestDmsDocument.LohnPersonalakteDatei = dmsDocumentLohnRemove;
        drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemovePersonalakteDatei, lohnRequestDmsDocument);
        return true;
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
        // A missing document, or one with an empty Guid, disables saving.
        if (ParentPage?.MyViewer?.DmsDocumentBase is not privoRo.Lohn.DataDmsDocumentBase dataDmsDocumentBase || dataDmsDocumentBase.Id == System.Guid.Empty)
        {
            ParentPage.BtnSpeichern.IsEnabled = false;
            return;
        }
        // Saving is enabled only when the category key is above 0 and DatumDokument is not
        // MinValue. For example, key 0 with a valid date keeps the button disabled.
        bool kategoryFulfilled = LohnPersonalakteStichwortPostartLfdNr > 0 && DatumDokument != System.DateTime.MinValue;
        ParentPage.BtnSpeichern.IsEnabled = kategoryFulfilled;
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
            // KategorieVisibility is passed along because its value depends on Kategorie.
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
            // along, and WriteVisibility and ReadOnlyVisibility are raised as well because they
            // derive from the same field.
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
            // Visible only when Kategorie has non-blank text and the document is writable.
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
    /// WriteVisibility and ReadOnlyVisibility are always opposite to each other.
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
    /// Category key of the document. A value below 1 means no category, which makes SelectDocument
    /// set the model to read-only and keeps the save button disabled.
    /// </summary>
    public int LohnPersonalakteStichwortPostartLfdNr { get; set; }
    public bool IsClipboardPasteVisible { get; set; }
    public bool IsClipboardCopyVisible { get; set; }
    /// <summary>
    /// Assigned by the owning dialog. SelectDocument, UpdateProperties, DeleteOnAbbrechen and
    /// CheckButtons check it for null, but OnSaveFile does not.
    /// </summary>
    public drateTro.LohnPersonalaktePages.DlgPersonalakteEditDocument ParentPage;
    private bool _isDokumentWirdEditiert;
    private bool _isFestgeschrieben { get; set; }
}
} // namespace drateTro.LohnPersonalakteModel
