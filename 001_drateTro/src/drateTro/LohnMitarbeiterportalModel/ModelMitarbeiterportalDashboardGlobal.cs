/*
 * Holds the state behind the employee portal dashboard: absences, workflow events and tasks, plus
 * flags that show or hide menu tiles. Refreshing happens in two steps. BeginRefresh, whose
 * signature matches a BackgroundWorker DoWork handler, fetches the main dashboard data and
 * initialises the access rights. EndRefresh then copies that stored `_result` into the bound
 * collections and derives the visibility flags, so both steps must run in that order with the same
 * `Action`. The remaining methods build a `LohnRequest` and navigate with `MyPageFactory.GoTo`, or
 * delete a trip and refresh the filter page.
 */
using System;
using System.ComponentModel;
using drateTro.Global;
using drateTro.LohnAufgabenPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Reisekosten;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using System.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnMitarbeiterportalModel
{
  public class ModelMitarbeiterportalDashboardGlobal : BindableBase
  {
    #region private

    private DateTime _vonDatum;

    private DateTime _bisDatum;

    private bool _isKrankmeldungVisible;

    private bool _isAufgabenVisible;

    private bool _isStammdatenVisible;
    private bool _isA1BescheinigungVisible;
    private bool _isUrlaubsantragVisible;

    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result;

    /// <summary>
    /// Current travel expense filter. SetParam and SelectReisen set it, the Header text is chosen
    /// from it, and SelectReisen passes it on to the filter page.
    /// </summary>
    private MyGlobalEnums.eFilterReisekosten _filterReisekosten = new MyGlobalEnums.eFilterReisekosten();

    private DataWorkflowAufgabeClient _selectedAufgabe;

    private DataFehlzeitenMitarbeiterAbwesend _selectedMitarbeiterAbwesend;

    #endregion //private

    #region Konstruktor

    /// <summary>
    /// The three dashboard collections are created once here; EndRefresh later fills them through
    /// Replace instead of assigning new instances.
    /// </summary>
    public ModelMitarbeiterportalDashboardGlobal()
    {
      _zugriffsrechte = new MyZugriffsrechte();
      TableMitarbeiterAbwesend = new RadObservableCollection<DataFehlzeitenMitarbeiterAbwesend>();
      TableAufgaben = new RadObservableCollection<DataWorkflowAufgabeClient>();
      TableEreignisse = new RadObservableCollection<DataWorkflowEreignisClient>();
    }

    #endregion //Konstruktor

    #region public

    /// <summary>
    /// `_result` is cleared first, so for any Action other than RefreshMandant the following
    /// EndRefresh finds no stale data from an earlier run; `sender` and `e` are not used.
    /// </summary>
    public void BeginRefresh(object sender, DoWorkEventArgs e)
    {
      _result = null;
      if (Action == ModelMitarbeiterportalDashboard.eAction.RefreshMandant)
      {
        LohnRequest lohnRequest = new LohnRequest();
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMainDashboard, lohnRequest);
        // The access rights must be initialised from the same result before EndRefresh calls
        // IsAccess on them.
        _zugriffsrechte.Init(_result);
      }
    }

    public void EndRefresh()
    {
      // This runs only for RefreshMandant, the same condition under which BeginRefresh filled
      // `_result`; the null-conditional reads pass null when no result was stored.
      if (Action == ModelMitarbeiterportalDashboard.eAction.RefreshMandant)
      {
         TableMitarbeiterAbwesend.Replace(_result?.FehlzeitenMitarbeiterAbwesend);

        TableEreignisse.Replace(_result?.WorkflowEreignis);

        TableAufgaben.Replace(_result?.WorkflowAufgabe);

        // The access keys are '#'-separated menu paths; each flag raises change notification
        // through its setter, so the tiles update immediately.
        IsKrankmeldungVisible = _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#Arbeitsunfaehigkeit");
        IsUrlaubsantragVisible = _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#Urlaubsantrag");
        IsStammdatenVisible    = _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal#Stammdaten");
      }
    }

    /// <summary>
    /// Takes the filter and date range from an incoming request; the date setters notify bindings,
    /// while the filter field is written directly.
    /// </summary>
    public void SetParam(LohnRequest param)
    {
      _filterReisekosten = param.QueryFilterReisekosten;

      VonDatum = param.DatumVon;
      BisDatum = param.DatumBis;
    }

    /// <summary>
    /// Guards come first. A null trip or a key below 1 means no stored trip. A trip with a fixed
    /// date only shows an alert. Otherwise the user must confirm before the remove command is sent
    /// by primary key.
    /// </summary>
    public void RemoveReise(DataReisekostenDashboardFilter aktReise)
    {
      if (aktReise == null || aktReise.ReisekostenReiseStammLfdNr < 1)
        return;

      // DateTime.MinValue marks "not fixed"; any later date, for example one day after MinValue,
      // already blocks deletion.
      if (aktReise.DatumFestgeschrieben > DateTime.MinValue)
      {
        MyRadWindow.AlertAsync("GlobalHeader-FehlerReiseFestgeschrieben");
        return;
      }

      if (!MyRadWindow.Confirm("GlobalHeader-ReiseLoeschen"))
        return;

      LohnRequest param = new LohnRequest();
      param.PrimaryKey = aktReise.ReisekostenReiseStammLfdNr;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenReise, param);

      // The refresh only happens when a filter page has been linked to this model; otherwise the
      // deletion is sent but nothing is reloaded.
      ReisekostenPage?.RefreshData(ModelMitarbeiterportalDashboard.eAction.RefreshFilter);
    }

    /// <summary>
    /// Stores the chosen filter and sends it to the filter page together with the current date
    /// range from `_vonDatum` and `_bisDatum`.
    /// </summary>
    public void SelectReisen(MyGlobalEnums.eFilterReisekosten filterReisekosten)
    {
      _filterReisekosten = filterReisekosten;

      LohnRequest param = new LohnRequest();
      param.QueryFilterReisekosten = _filterReisekosten;
      param.DatumVon = _vonDatum;
      param.DatumBis = _bisDatum;

      MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalDashboardFilter), param);
    }

    public void AufgabenClick()
    {
      LohnRequest param = new LohnRequest();
      MyPageFactory.GoTo(typeof(PageLohnAufgabenMaster), param);
    }

    public void KrankmeldungClick()
    {
      LohnRequest param = new LohnRequest();
      MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalArbeitsunfaehigkeit), param);
    }

    /// <summary>
    /// Unlike AufgabenClick, this passes the selected task as an extra navigation argument to the
    /// task page.
    /// </summary>
    internal void GoToAufgaben(DataWorkflowAufgabeClient aufgabe)
    {
      LohnRequest param = new LohnRequest();
      MyPageFactory.GoTo(typeof(PageLohnAufgabenMaster), param, aufgabe);
    }

    internal void GoToFehlzeiten(DataFehlzeitenMitarbeiterAbwesend fehlzeit)
    {
    }

    #endregion //public

    #region properties für Xaml-Bindings

    /// <summary>
    /// Maps the filter value to a translated heading; any value not listed falls back to the same
    /// text as ReisenAlle.
    /// </summary>
    public string Header
    {
      get
      {
        switch (_filterReisekosten)
        {
          case MyGlobalEnums.eFilterReisekosten.ReisenAlle:
            return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");

          case MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt:
            return MyGlobal.GetTranslation("GlobalHeader-AusgezahlteReisenAnzeigen");

          case MyGlobalEnums.eFilterReisekosten.ReisenEingereicht:
            return MyGlobal.GetTranslation("GlobalHeader-EingereichteReisenAnzeigen");

          case MyGlobalEnums.eFilterReisekosten.ReisenGeprueft:
            return MyGlobal.GetTranslation("GlobalHeader-GepruefteReisenAnzeigen");

          case MyGlobalEnums.eFilterReisekosten.ReisenOffen:
            return MyGlobal.GetTranslation("GlobalHeader-OffeneReisenAnzeigen");

          case MyGlobalEnums.eFilterReisekosten.ReisenUngeklaert:
            return MyGlobal.GetTranslation("GlobalHeader-UngeklaerteReisenAnzeigen");

          default:
            return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");

        }
      }
    }

    public bool IsKrankmeldungVisible
    {
      get
      {
        return _isKrankmeldungVisible;
      }
      set { SetProperty(ref _isKrankmeldungVisible, value); }
    }

    public bool IsAufgabenVisible
    {
      get
      {
        return _isAufgabenVisible;
      }
      set { SetProperty(ref _isAufgabenVisible, value); }
    }

    public bool IsStammdatenVisible
    {
      get
      {
        return _isStammdatenVisible;
      }
      set { SetProperty(ref _isStammdatenVisible, value); }
    }

    public bool IsA1BescheinigungVisible
    {
      get
      {
        return _isA1BescheinigungVisible;
      }
      set { SetProperty(ref _isA1BescheinigungVisible, value); }
    }

    public bool IsUrlaubsantragVisible
    {
      get
      {
        return _isUrlaubsantragVisible;
      }
      set { SetProperty(ref _isUrlaubsantragVisible, value); }
    }


    public DateTime VonDatum
    {
      get { return _vonDatum; }
      set { SetProperty(ref _vonDatum, value); }
    }

    public DateTime BisDatum
    {
      get { return _bisDatum; }
      set { SetProperty(ref _bisDatum, value); }
    }

    /// <summary>
    /// These auto-properties raise no change notification, and TableReisen and TableReisearten are
    /// not created in the constructor, so they stay null until assigned from outside.
    /// </summary>
    public DataReisekostenDashboardFilter AktReise { get; set; }

    public RadObservableCollection<DataReisekostenDashboardFilter> TableReisen { get; set; }

    public RadObservableCollection<DataReisekostenStammReiseart> TableReisearten { get; set; }

    public DataDashboardMain AktDashboard { get; set; }

    public RadObservableCollection<DataWorkflowAufgabeClient> TableAufgaben { get; set; }

    public RadObservableCollection<DataFehlzeitenMitarbeiterAbwesend> TableMitarbeiterAbwesend { get; set; }

    public RadObservableCollection<DataWorkflowEreignisClient> TableEreignisse { get; set; }


    /// <summary>
    /// The selection properties notify through SetProperty, so bound grids and the model stay in
    /// step.
    /// </summary>
    public DataWorkflowAufgabeClient SelectedAufgabe
    {
      get
      {
        return _selectedAufgabe;
      }
      set { SetProperty(ref _selectedAufgabe, value); }
    }
    public DataFehlzeitenMitarbeiterAbwesend SelectedMitarbeiterAbwesend
    {
      get
      {
        return _selectedMitarbeiterAbwesend;
      }
      set { SetProperty(ref _selectedMitarbeiterAbwesend, value); }
    }

    #endregion //properties für Xaml-Bindings

    #region Variablen für Page-Referenzen

    /// <summary>
    /// RemoveReise uses this reference to reload the trip list after a deletion.
    /// </summary>
    public PageLohnMitarbeiterportalDashboardFilter ReisekostenPage { get; set; }

    public PageLohnMitarbeiterportalDashboardGlobal DashboardPage { get; set; }

    /// <summary>
    /// Chooses what BeginRefresh and EndRefresh do; only RefreshMandant triggers any work in them.
    /// </summary>
    public ModelMitarbeiterportalDashboard.eAction Action { get; set; }


    #endregion //Variablen für Page-Referenzen

  }


}
