/*
 * Holds the state behind the Arbeitsunfaehigkeit dialog without a document: the current row,
 * additional info, absence keys, the employee list and the visibility and question flags the page
 * binds to. Select only copies the given row locally. BeginRefresh then sends that row to the web
 * API, and EndRefresh copies the answer back, fills the lists, takes the read-only flag from the
 * row and may preselect the only key in the page's combo box. CheckButtons switches the date and
 * question fields by row kind and enables saving, and InsertUpdate stores the row.
 */
using System;
using System.Linq;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;
using Telerik.Windows.Data;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnMitarbeiterportalModel
{
  /// <summary>
  /// Ohne Dokument
  /// </summary>
  public class ModelMitarbeiterportalArbeitsunfaehigOhneDokument : BindableBase, IMyModelBackgroundWorker
  {
    /// <summary>
    /// Always null, so this property never reports an error text.
    /// </summary>
    public string Error
    {
      get { return null; }
    }

    /// <summary>
    /// Filled by BeginRefresh and read by EndRefresh; reset to null at the start of every
    /// BeginRefresh.
    /// </summary>
    private LohnResult result = null;

    public bool IsReadOnly
    {
      get
      {
        return IsReadOnly1;
      }
      set
      {
        // Also notifies IsReadWrite, which is computed from the same field.
        SetPropertyEx(ref IsReadOnly1, value, "IsReadWrite");
      }
    }
    public bool IsReadWrite
    {
      get
      {
        return !IsReadOnly1;
      }
    }
    public bool IsVertretungAbfragen
    {
      get
      {
        return IsVertretungAbfragen1;
      }
      set
      {
        SetProperty(ref IsVertretungAbfragen1, value);
      }
    }
    /// <summary>
    /// These visibility and question flags start false and are switched by CheckButtons according
    /// to the row kind.
    /// </summary>
    public bool IsEauRueckmeldungVisible
    {
      get
      {
        return IsEauRueckmeldungVisible1;
      }
      set
      {
        SetProperty(ref IsEauRueckmeldungVisible1, value);
      }
    }
    public bool DatumVonIstVisible
    {
      get
      {
        return DatumVonIstVisible1;
      }
      set
      {
        SetProperty(ref DatumVonIstVisible1, value);
      }
    }
    public bool DatumBisIstVisible
    {
      get
      {
        return DatumBisIstVisible1;
      }
      set
      {
        SetProperty(ref DatumBisIstVisible1, value);
      }
    }
    public bool DatumSollVisible
    {
      get
      {
        return DatumSollVisible1;
      }
      set
      {
        SetProperty(ref DatumSollVisible1, value);
      }
    }
    public bool IsSpeichernEnabled
    {
      get
      {
        return IsSpeichernEnabled1;
      }
      set
      {
        SetProperty(ref IsSpeichernEnabled1, value);
      }
    }
    public bool IsGrundAbfragen
    {
      get
      {
        return IsGrundAbfragen1;
      }
      set
      {
        SetProperty(ref IsGrundAbfragen1, value);
      }
    }
    public bool IsKategorieAbfragen
    {
      get
      {
        return IsKategorieAbfragen1;
      }
      set
      {
        SetProperty(ref IsKategorieAbfragen1, value);
      }
    }
    public string Header
    {
      get
      {
        return Header1;
      }
      set
      {
        SetProperty(ref Header1, value);
      }
    }
    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

    public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }
    public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

    /// <summary>
    /// Created once on first access and reused afterwards; its handler ExecuteKategorieClick has an
    /// empty body.
    /// </summary>
    public DelegateCommand CmdKategorie
    {
      get
      {
        if (cmdKategorie == null)
        {
          cmdKategorie = new DelegateCommand(ExecuteKategorieClick);
        }
        return cmdKategorie;
      }
    }

    public DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument ParentPage { get; set; }
    private DelegateCommand cmdKategorie = null;
    private bool IsSpeichernEnabled1;
    private bool IsVertretungAbfragen1 = false;
    private bool IsReadOnly1;
    private bool IsKategorieAbfragen1 = false;
    private bool IsGrundAbfragen1 = false;

    private bool DatumVonIstVisible1 = false;
    private bool DatumBisIstVisible1 = false;
    private bool DatumSollVisible1 = false;
    private bool IsEauRueckmeldungVisible1 = false;

    private void ExecuteKategorieClick(object obj)
    {
    }
    private string Header1;

    public ModelMitarbeiterportalArbeitsunfaehigOhneDokument()
    {
      TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();

      AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
      AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
      // New rows default to today for both planned dates, while the document variant defaults the
      // actual dates; MySession.AktMandant must already be set.
      AktArbeitsunfaehigkeitZeile.DatumVonSoll = DateTime.Now.Date;
      AktArbeitsunfaehigkeitZeile.DatumBisSoll = DateTime.Now.Date;
      AktArbeitsunfaehigkeitZeile.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
      IsReadOnly = false;
      IsSpeichernEnabled = true;

      IsEauRueckmeldungVisible = false;

      // Planned dates start visible and actual dates hidden, matching the default branch of
      // CheckButtons.
      DatumSollVisible = true;
      DatumVonIstVisible = false;
      DatumBisIstVisible = false;

      result = null;
    }
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      result = null;
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        LohnRequest request = new LohnRequest() { };
        // The current row is the request key, so Select must copy the wanted row in before the
        // refresh runs.
        request.FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile;
        result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalArbeitsunfaehigkeitZeile, request);
      }
    }
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        // Copies the server row over the local one with the flag false, whereas the document
        // variant passes true.
        AktArbeitsunfaehigkeitZeile.CopyFrom(result?.FehlzeitenArbeitsunfaehigZeileClient, false);
        AktZusatzinfo.CopyFrom(result?.FehlzeitenArbeitsunfaehigZusatzinfo);
        // Only Arbeitsunfaehigkeit keys are offered here, whatever the row kind.
        TableAusfallschluessel.Replace(result?.FehlzeitenStammAusfallschluessel?.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.Arbeitsunfaehigkeit));
        TableMitarbeiter.Replace(result?.MitarbeiterlisteEnterprise);
        // Looks up the display text for the row's GrundAbfrage value in TableGrundAbfrage.
        AktArbeitsunfaehigkeitZeile.GrundAbfrageText = DataComboboxExtension<DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage>.GetBezeichnungGlobal(DataFehlzeitenArbeitsunfaehigZeile.TableGrundAbfrage, AktArbeitsunfaehigkeitZeile.GrundAbfrage);
        IsReadOnly = AktArbeitsunfaehigkeitZeile.IsReadOnly;
        // Preselects the only key by setting the combo box index instead of the row field;
        // ParentPage must be set here or this line throws.
        if (!IsReadOnly && TableAusfallschluessel.Count == 1)
        {
          ParentPage.CbAusfallschluessel.SelectedIndex = 0;
        }
        CheckButtons();
      }
    }
    /// <summary>
    /// Makes no server call; the copied row is sent as the key by the next BeginRefresh.
    /// </summary>
    public void Select(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
      AktArbeitsunfaehigkeitZeile.CopyFrom(data);
    }
    public void MitarbeiterAuswaehlen()
    {
      DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter);
      dlg.ShowDialog();

      if (dlg.Auswahl != null)
      {
        AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
        AktArbeitsunfaehigkeitZeile.BezeichnungVertretung = dlg.Auswahl.Kurzname2;
      }
      CheckButtons();
    }

    public void InsertUpdate()
    {
      LohnRequest request = new LohnRequest() { };
      request.FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile;
      // A sequence number below 1 means the row is not stored yet and is inserted; otherwise it is
      // updated, and the server result is not read.
      if (AktArbeitsunfaehigkeitZeile.FehlzeitenArbeitsunfaehigZeileLfdNr < 1)
      {
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalArbeitsunfaehigkeit, request);
      }
      else
      {
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalArbeitsunfaehigkeit, request);
      }
    }
    public void CheckButtons() 
    {
      bool enabled = true;
      // KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung rows ask for a key category and show the
      // actual dates; every other kind asks for a reason and shows the planned dates.
      if (AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile == DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung)
      {
        IsGrundAbfragen = false;
        IsKategorieAbfragen = true;

        DatumBisIstVisible = true;
        DatumVonIstVisible = true;
        DatumSollVisible = false;
      }
      else
      {
        IsGrundAbfragen = true;
        IsKategorieAbfragen = false;

        DatumVonIstVisible = false;
        DatumBisIstVisible = false;
        DatumSollVisible = true;
      }
      // Only ElektronischeArbeitsunfaehigkeitsbescheinigung rows show the feedback area and call
      // ParentPage.MyResize with 1400 and 800, so ParentPage must be set for them.
      if (AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile == DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung)
      {
        ParentPage.MyResize(1400, 800);
        IsEauRueckmeldungVisible = true;
      }
      else
      {
        IsEauRueckmeldungVisible = false;
      }
      // A missing key blocks saving only where the category is asked for.
      if (IsKategorieAbfragen && AktArbeitsunfaehigkeitZeile.FkFehlzeitenStammAusfallschluesselLfdNr < 1)
      {
        enabled = false;
      }
      int tage = 0;
      // Working-day count: it starts at ArbeitsunfaehigSeit, or at DatumVon when that is MinValue.
      // Sundays and non-working Saturdays are offset by a decrement, and counting ends at 200.
      // Example: Saturday to Wednesday gives 3 with Saturday off, or 4 with Saturday as a working
      // day.
      for (DateTime adatum = AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue ? AktArbeitsunfaehigkeitZeile.DatumVon.Date : AktZusatzinfo.ArbeitsunfaehigSeit.Date; tage < 200 && adatum.Date <= AktArbeitsunfaehigkeitZeile.DatumBis; tage++, adatum = adatum.AddDays(1))
      {
        if (adatum.DayOfWeek == DayOfWeek.Sunday)
        {
          tage--;
        }
        else if (adatum.DayOfWeek == DayOfWeek.Saturday && AktZusatzinfo.IsSamstagArbeitstag == false)
        {
          tage--;
        }
      }
      IsVertretungAbfragen = AktArbeitsunfaehigkeitZeile.DatumBis.Date >= DateTime.Now.Date && tage >= AktZusatzinfo.VertretungErforderlichNachTagen || AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr > 0;
      if (IsVertretungAbfragen && AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr < 1)
      {
        enabled = false;
      }
      // A start before Eintritt, DatumBis before DatumVon, or an end after a set Austritt each
      // block saving; MinValue in Austritt means no exit.
      if (AktArbeitsunfaehigkeitZeile.DatumVon.Date < AktZusatzinfo.Eintritt.Date)
      {
        enabled = false;
      }
      if (AktArbeitsunfaehigkeitZeile.DatumBis < AktArbeitsunfaehigkeitZeile.DatumVon)
      {
        enabled = false;
      }
      if (AktArbeitsunfaehigkeitZeile.DatumBis.Date > AktZusatzinfo.Austritt.Date && AktZusatzinfo.Austritt != DateTime.MinValue)
      {
        enabled = false;
      }

      // IsSpeichernEnabled is left unchanged here; the page's button itself is enabled or disabled
      // when the page exposes it.
      if (ParentPage?.BtnSpeichern != null)
      {
        ParentPage.BtnSpeichern.IsEnabled = enabled;
      }
    }
  }
}
