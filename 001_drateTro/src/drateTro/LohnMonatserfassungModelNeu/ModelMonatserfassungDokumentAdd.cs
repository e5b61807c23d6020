/*
 * Holds the state of a dialog that either adds a new document to a monthly-entry container or
 * shows and edits one already stored. The constructor sets defaults for a new upload;
 * SelectDocument loads an existing document instead, sets the read-only and fixed flags from it
 * and marks the dialog as editing. OnSaveFile passes the current values to the file viewer
 * together with the insert and update commands. UpdateProperties sends the edited metadata to the
 * web API, and DeleteOnAbbrechen removes an unsaved upload when the dialog is cancelled.
 * ParentPage must be assigned before the save button can react, because CheckButtons returns early
 * without it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
namespace drateTro.LohnMonatserfassungModelNeu;

public class ModelMonatserfassungDokumentAdd : BindableBase
{
    /// <summary>
    /// The selected type drives two things: its BridalorDokumenttypLfdNr decides whether saving is
    /// allowed, and its FkLohnPersonalakteStichwortPostartLfdNr is sent as the document's category
    /// key, or -1 when no type is selected.
    /// </summary>
    private DataLohnBridalorDokumenttyp _selectedDokumentTyp;

    /// <summary>
    /// Sent as FkLohnMonatsdatenVorerfassungContainerLfdNr in OnSaveFile and not read anywhere else
    /// in this class.
    /// </summary>
    private int _lohnMonatsdatenVorerfassungContainerLfdNr;

    private bool _isReadOnly;

    private bool _isOpenVisible;

    private bool _isModifyVisible;

    private bool _isAlteVersion;

    private bool _isSchnellstmoeglichBearbeiten;

    /// <summary>
    /// Only SelectDocument sets this to true; while it is false, DeleteOnAbbrechen treats the
    /// viewer's document as a fresh upload that it may remove.
    /// </summary>
    private bool _isDokumentWirdEditiert;

    private string _bezeichnung;

    private string _mitarbeitername;

    private string _kategorie;

    private int _mandantMitarbeiterLfdNr;

    private DateTime _datumDokument;

    private DateTime _zeitraumDokument;

    private DataComboboxZeitraum _aktZeitraum;

    /// <summary>
    /// Gives access to the save button and the file viewer. CheckButtons, UpdateProperties and
    /// DeleteOnAbbrechen do nothing while it or its viewer is null, but OnSaveFile reads it without
    /// a check.
    /// </summary>
    public DlgLohnMonatserfassungNeuDokumentAdd ParentPage;

    public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }

    public DataDmsDocumentLohn DmsDocumentLohn { get; set; }

    public DataComboboxZeitraum AktZeitraum
    {
        get
        {
            return _aktZeitraum;
        }
        set
        {
            SetProperty(ref _aktZeitraum, value, "AktZeitraum");
        }
    }

    public string Bezeichnung
    {
        get
        {
            return _bezeichnung;
        }
        set
        {
            SetProperty(ref _bezeichnung, value, "Bezeichnung");
        }
    }

    public string Kategorie
    {
        get
        {
            return _kategorie;
        }
        set
        {
            // KategorieVisibility is passed along because it is computed from this text.
            SetPropertyEx(ref _kategorie, value, "KategorieVisibility", null, null, "Kategorie");
        }
    }

    public DateTime DatumDokument
    {
        get
        {
            return _datumDokument;
        }
        set
        {
            SetProperty(ref _datumDokument, value, "DatumDokument");
        }
    }

    public DateTime ZeitraumDokument
    {
        get
        {
            return _zeitraumDokument;
        }
        set
        {
            SetProperty(ref _zeitraumDokument, value, "ZeitraumDokument");
        }
    }

    public bool IsOpenVisible
    {
        get
        {
            return _isOpenVisible;
        }
        set
        {
            SetProperty(ref _isOpenVisible, value, "IsOpenVisible");
        }
    }

    public string Mitarbeitername
    {
        get
        {
            return _mitarbeitername;
        }
        set
        {
            SetProperty(ref _mitarbeitername, value, "Mitarbeitername");
        }
    }

    public bool IsModifyVisible
    {
        get
        {
            return _isModifyVisible;
        }
        set
        {
            SetProperty(ref _isModifyVisible, value, "IsModifyVisible");
        }
    }

    public bool IsAlteVersion
    {
        get
        {
            return _isAlteVersion;
        }
        set
        {
            SetProperty(ref _isAlteVersion, value, "IsAlteVersion");
        }
    }

    public bool IsSchnellstmoeglichBearbeiten
    {
        get
        {
            return _isSchnellstmoeglichBearbeiten;
        }
        set
        {
            SetProperty(ref _isSchnellstmoeglichBearbeiten, value, "IsSchnellstmoeglichBearbeiten");
        }
    }

    public int LohnMonatsdatenVorerfassungContainerLfdNr
    {
        get
        {
            return _lohnMonatsdatenVorerfassungContainerLfdNr;
        }
        set
        {
            SetProperty(ref _lohnMonatsdatenVorerfassungContainerLfdNr, value, "LohnMonatsdatenVorerfassungContainerLfdNr");
        }
    }

    public DataLohnBridalorDokumenttyp SelectedDokumentTyp
    {
        get
        {
            return _selectedDokumentTyp;
        }
        set
        {
            SetProperty(ref _selectedDokumentTyp, value, "SelectedDokumentTyp");
            // Re-evaluates the save button on every type change, because a document type with
            // BridalorDokumenttypLfdNr above 0 is required to save.
            CheckButtons();
        }
    }

    public int MandantMitarbeiterLfdNr
    {
        get
        {
            return _mandantMitarbeiterLfdNr;
        }
        set
        {
            SetProperty(ref _mandantMitarbeiterLfdNr, value, "MandantMitarbeiterLfdNr");
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return _isReadOnly;
        }
        set
        {
            // The names passed along are the derived read/write flags declared below, each of
            // which reads this field.
            SetPropertyEx(ref _isReadOnly, value, "IsReadWrite", "IsReadWriteFixed", "IsReadOnlyFixed", "IsReadWriteFestgeschrieben");
        }
    }

    /// <summary>
    /// Taken from the loaded document and combined with IsReadOnly in IsReadWriteFestgeschrieben,
    /// in the open and modify buttons and in the save parameters.
    /// </summary>
    private bool _isFestgeschrieben { get; set; }

    public bool IsReadOnlyFixed => _isReadOnly;

    public bool IsReadWrite => !_isReadOnly;

    public bool IsReadWriteFixed => !_isReadOnly;

    /// <summary>
    /// Editing is allowed only while the document is neither read-only nor fixed; for example, a
    /// writable but fixed document gives false.
    /// </summary>
    public bool IsReadWriteFestgeschrieben => !_isReadOnly && !_isFestgeschrieben;

    public Visibility KategorieVisibility
    {
        get
        {
            // The category is shown only when it has text and the dialog is writable.
            if (!string.IsNullOrWhiteSpace(_kategorie) && !_isReadOnly)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
    }

    public Visibility WriteVisibility
    {
        get
        {
            if (!_isReadOnly)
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
            if (!_isReadOnly)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public bool IsClipboardPasteVisible { get; set; }

    public bool IsClipboardCopyVisible { get; set; }

    public ModelMonatserfassungDokumentAdd(RadObservableCollection<DataLohnBridalorDokumenttyp> tableDokumenttyp)
    {
        IsOpenVisible = true;
        IsModifyVisible = true;
        IsClipboardCopyVisible = true;
        IsClipboardPasteVisible = true;
        AktZeitraum = new DataComboboxZeitraum();
        // A new document defaults to today's date, and its period is derived from that date
        // through BeginOfMonth.
        DatumDokument = DateTime.Now.Date;
        ZeitraumDokument = DatumDokument.BeginOfMonth();
        Bezeichnung = "";
        Kategorie = "";
        // This is the caller's collection; it also feeds the fallback search in UpdateProperties
        // and the save parameters.
        TableDokumenttyp = tableDokumenttyp;
        DmsDocumentLohn = null;
        IsReadOnly = false;
        IsAlteVersion = false;
        IsSchnellstmoeglichBearbeiten = false;
        _isFestgeschrieben = false;
        _isDokumentWirdEditiert = false;
    }

    /// <summary>
    /// Loads an existing document into the dialog, so dmsDocumentLohn must not be null. Afterwards
    /// the dialog counts as editing, which means cancelling no longer deletes the document.
    /// </summary>
    public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
        DmsDocumentLohn = dmsDocumentLohn;
        Bezeichnung = dmsDocumentLohn.Bemerkung;
        DatumDokument = dmsDocumentLohn.DatumDokument;
        IsAlteVersion = dmsDocumentLohn.IsAlteVersion;
        IsSchnellstmoeglichBearbeiten = dmsDocumentLohn.IsSchnellstmoeglichBearbeiten;
        // Maps the stored year and month to a period date: a year below 1 gives DateTime.MinValue,
        // a month below 1 gives January 1 of that year, and otherwise the result is the first day
        // of that month. UpdateProperties reverses this mapping, so a period loaded with Monat 0
        // is written back with Monat 1.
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
        // The document is read-only when its access is anything other than Write or it has no
        // category key; for example, Write access with key 0 still gives read-only.
        IsReadOnly = dmsDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write || dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;
        _isFestgeschrieben = dmsDocumentLohn.IsFestgeschrieben;
        if (IsReadOnly)
        {
            // With no selected type the comparison is made on null and is false. This branch
            // therefore runs only when a selected type has a key below 1.
            int? fkLohnPersonalakteStichwortPostartLfdNr = SelectedDokumentTyp?.FkLohnPersonalakteStichwortPostartLfdNr;
            int? num = fkLohnPersonalakteStichwortPostartLfdNr;
            if (num < 1)
            {
                // The display texts replace the description, and the save button is relabelled as
                // a back button.
                Kategorie = dmsDocumentLohn.TextBlau;
                Bezeichnung = dmsDocumentLohn.TextSchwarz;
                if (ParentPage?.BtnSpeichern?.Content != null)
                {
                    ParentPage.BtnSpeichern.Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
                }
            }
        }
        // Open and modify stay available only for a writable document that is not fixed.
        IsOpenVisible = !IsReadOnly && !_isFestgeschrieben;
        IsModifyVisible = !IsReadOnly && !_isFestgeschrieben;
        // Marks the dialog as editing a stored document, which stops DeleteOnAbbrechen from
        // removing that document on cancel.
        _isDokumentWirdEditiert = true;
        CheckButtons();
    }

    /// <summary>
    /// Builds the parameters for the file viewer's save. A missing type is sent as key -1, and a
    /// fixed document is passed as read-only even when its access would allow writing.
    /// </summary>
    public DataMySingleFileViewerLohn OnSaveFile()
    {
        return new DataMySingleFileViewerLohn
        {
            FkMandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr,
            AktPosteingang = null,
            TableDokumenttyp = TableDokumenttyp,
            Bezeichnung = Bezeichnung,
            ZeitraumMonatserfassung = AktZeitraum.DatumVon,
            ZeitraumDokument = ZeitraumDokument,
            DatumDokument = DatumDokument,
            LohnPersonalakteStichwortPostartLfdNr = ((SelectedDokumentTyp == null) ? (-1) : SelectedDokumentTyp.FkLohnPersonalakteStichwortPostartLfdNr),
            IsReadOnly = (IsReadOnly || _isFestgeschrieben),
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
        // Without a document in the viewer there is nothing to send.
        DataDmsDocumentBase myFileViewerPdfBase = ParentPage?.MyViewer?.DmsDocumentBase;
        if (myFileViewerPdfBase == null)
        {
            return;
        }
        DataDmsDocumentLohn docLohn = new DataDmsDocumentLohn();
        // Starts from the viewer's document data and then overlays the fields edited in the
        // dialog.
        docLohn.CopyFrom(myFileViewerPdfBase);
        docLohn.Bemerkung = Bezeichnung;
        docLohn.DatumDokument = DatumDokument;
        docLohn.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
        // DateTime.MinValue stands for "no period" and is sent as month 0 and year 0.
        docLohn.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
        docLohn.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
        docLohn.FkLohnPersonalakteStichwortPostartLfdNr = ((SelectedDokumentTyp == null) ? (-1) : SelectedDokumentTyp.FkLohnPersonalakteStichwortPostartLfdNr);
        docLohn.MandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr;
        docLohn.IsAlteVersion = IsAlteVersion;
        docLohn.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
        // When there is no category key, the loop takes one from the type table. Each match
        // overwrites the previous one, so for keys 0, 3 and 5 the result is 5.
        if (docLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1)
        {
            foreach (DataLohnBridalorDokumenttyp item in TableDokumenttyp)
            {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                {
                    docLohn.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                }
            }
        }
        LohnRequest request = new LohnRequest
        {
            LohnPersonalakteDatei = docLohn
        };
        // The result of the call is not evaluated here.
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungDateiProperties, request);
    }

    /// <summary>
    /// On cancel this removes the viewer's document, but only when the dialog was not opened
    /// through SelectDocument, so stored documents are kept.
    /// </summary>
    public void DeleteOnAbbrechen()
    {
        if (!_isDokumentWirdEditiert)
        {
            DataDmsDocumentBase myFileViewerPdfBase = ParentPage?.MyViewer?.DmsDocumentBase;
            if (myFileViewerPdfBase == null)
            {
                return;
            }
            DataDmsDocumentLohn docLohn = new DataDmsDocumentLohn();
            docLohn.CopyFrom(myFileViewerPdfBase);
            LohnRequest request = new LohnRequest
            {
                LohnPersonalakteDatei = docLohn
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungDatei, request);
        }
    }

    /// <summary>
    /// Saving needs an uploaded document with a non-empty Id, a selected type with
    /// BridalorDokumenttypLfdNr above 0, and a date other than DateTime.MinValue.
    /// </summary>
    public void CheckButtons()
    {
        // Until the dialog page and its viewer exist, the button state is left unchanged.
        if (ParentPage?.MyViewer == null)
        {
            return;
        }
        DataDmsDocumentBase dmsDocument = ParentPage?.MyViewer?.DmsDocumentBase;
        // A document with an empty Id counts as not yet stored, so saving stays disabled.
        if (dmsDocument == null || dmsDocument.Id == Guid.Empty)
        {
            ParentPage.BtnSpeichern.IsEnabled = false;
            return;
        }
        int? bridalorDokumenttypLfdNr = SelectedDokumentTyp?.BridalorDokumenttypLfdNr;
        int? num = bridalorDokumenttypLfdNr;
        // A null type makes the comparison false. For example, type number 4 with a set date
        // enables saving, while type 0 or no type disables it.
        bool isValid = num > 0 && DatumDokument != DateTime.MinValue;
        ParentPage.BtnSpeichern.IsEnabled = isValid;
    }
}
