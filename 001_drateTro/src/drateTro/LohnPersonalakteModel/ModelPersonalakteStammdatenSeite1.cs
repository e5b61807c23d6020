/*
 * Backs the first master-data page of an employee record: it loads the selected employee from the
 * payroll web API, exposes the values for binding, validates address, bank and identity fields,
 * and writes changes back. BeginRefresh fetches into the shared aResult field, and the matching
 * EndRefresh copies that result into AktMitarbeiter, AktMitarbeiterDatev, AktMitarbeiterClient and
 * the bound wrapper properties. EndRefresh also builds the configurable extra fields into three
 * columns and sets the toolbar buttons by access right. Wrapper setters such as Plz or
 * BankverbindungIban write through to AktMitarbeiterDatev and rerun InvalidateFormErrors, which
 * feeds INotifyDataErrorInfo. OnSave copies the extra fields back and sends the update; commands
 * that open dialogs save first and request RefreshDetails afterwards.
 */
#pragma warning disable 1591

using privoRo.Extras;
using ReactiveUI;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using Global;
  using privoRo.Global;
  using privoRo.Lohn;
  using privoRo.Lohn.Monatsdaten;
  using privoRo.Lohn.Personalstammdaten;
  using privoRo.Lohn.ZeiterfassungGateway;
  using GlobalPages;
  using LohnPersonalaktePages;
  using LohnPersonalaktePages.Onboarding;
  using Session;
  using TelerikExtensions;
  using UserControls;
  using ValidationFunctions;
  using WebApi;
  using MyGlobal = drateTro.Global.MyGlobal;

  /// <summary>
  /// Implements INotifyDataErrorInfo over _errorsByPropertyName: HasErrors, GetErrors and
  /// ErrorsChanged read and signal that dictionary. ClearErrors and AddError, the only methods that
  /// change it, are called only from InvalidateFormErrors, so the error state always reflects the
  /// last full validation run over the nine checked properties.
  /// </summary>
  public class ModelPersonalakteStammdatenSeite1 : ModelPersonalakteBase, INotifyDataErrorInfo
  {

    /// <summary>
    /// Must be set before EndRefresh, OnPageExit or any command runs. Those paths reach
    /// ParentPage.MainPage and its toolbar without a null check, and the lazily built toolbar
    /// button properties read the toolbar on their first access.
    /// </summary>
    public LohnPersonalaktePages.PageLohnPersonalakteStammdaten1 ParentPage;

    #region private properties
    /// <summary>
    /// Result of the last fetch in BeginRefresh. EndRefresh, InitOptionaleFelder,
    /// InitExtraEinstellungen and both field factories read it, so it must hold the data of the
    /// current employee before EndRefresh runs. It stays null until the first RefreshChildPage or
    /// RefreshDetails fetch; OnDebug uses its own local result and leaves this field alone.
    /// </summary>
    private LohnResult aResult = null;
    /// <summary>
    /// Access rights, re-initialised from each fetched result in BeginRefresh, so every IsAccess
    /// check in this class reads the rights delivered with the last fetch.
    /// </summary>
    private readonly Global.MyZugriffsrechte _zugriffsrechte;

    /// <summary>
    /// Validation messages per property name. ClearErrors removes a property's whole entry, so
    /// after InvalidateFormErrors an entry exists only for properties that failed a check in that
    /// run.
    /// </summary>
    private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();

    #endregion

    #region properties

    /// <summary>
    /// True as soon as the dictionary holds any entry. The list overload of AddError creates an
    /// entry even when it is given no messages, so such an entry also counts here.
    /// </summary>
    public bool HasErrors
    {
      get { return _errorsByPropertyName.Any(); }
    }

    private string _bankverbindungIban;

    /// <summary>
    /// Every assignment writes the IBAN through to AktMitarbeiterDatev and revalidates the whole
    /// form, including the assignment made by EndRefresh, so an empty or bad IBAN loaded from the
    /// server is flagged as soon as the page is filled.
    /// </summary>
    public string BankverbindungIban
    {
      get => _bankverbindungIban;
      set
      {
        SetProperty(ref _bankverbindungIban, value);
        // Set
        AktMitarbeiterDatev.BankverbindungIban = value;
        InvalidateFormErrors();
      }
    }

    private string _bankname;

    /// <summary>
    /// Display-only bank name. It is set from the BIC lookup in AktMitarbeiterDatev_PropertyChanged
    /// and is not written into any data object, so OnSave does not send it.
    /// </summary>
    public string Bankname
    {
      get => _bankname;
      set => SetProperty(ref _bankname, value);
    }

    /// <summary>
    /// Tooltip texts rebuilt together by UpdateSchwerbehinderungTooltipValues from
    /// AktMitarbeiterDatev; the label is null when no group matches, and the two date texts hold a
    /// formatted date or a dash.
    /// </summary>
    private string _schwerbehinderungPgsBezeichnung;
    public string SchwerbehinderungPgsBezeichnung { get => _schwerbehinderungPgsBezeichnung; set => SetProperty(ref _schwerbehinderungPgsBezeichnung, value); }

    private string _schwerbehinderungGueltigAbText;
    public string SchwerbehinderungGueltigAbText { get => _schwerbehinderungGueltigAbText; set => SetProperty(ref _schwerbehinderungGueltigAbText, value); }

    private string _schwerbehinderungGueltigBisText;
    public string SchwerbehinderungGueltigBisText { get => _schwerbehinderungGueltigBisText; set => SetProperty(ref _schwerbehinderungGueltigBisText, value); }

    private DateTime _endeProbezeit;

    /// <summary>
    /// Unlike the other validated wrappers this one writes to AktMitarbeiter, not
    /// AktMitarbeiterDatev, yet InvalidateFormErrors checks it against
    /// AktMitarbeiterDatev.Eintritt, so both objects must be loaded before this property is set.
    /// </summary>
    public DateTime EndeProbezeit
    {
      get => _endeProbezeit;
      set
      {
        SetProperty(ref _endeProbezeit, value, nameof(EndeProbezeit));
        // Set
        AktMitarbeiter.EndeProbezeit = value;
        InvalidateFormErrors();
      }
    }

    private bool _isArbeitszeitZeileEnabled;
    /// <summary>
    /// Whether the working-time row can be edited. It starts true in the constructor and is then
    /// driven by the AktMitarbeiter change handler together with IsArbeitszeitHistorieVisible.
    /// </summary>
    public bool IsArbeitszeitZeileEnabled
    {
      get => _isArbeitszeitZeileEnabled;
      set => SetProperty(ref _isArbeitszeitZeileEnabled, value);
    }
    private DataLohnMandantMitarbeiterStamm _aktMitarbeiter;

    /// <summary>
    /// Within this class it is assigned only in the constructor; refreshes fill the same instance
    /// with CopyFrom, which keeps the PropertyChanged handler attached in the constructor working
    /// for every later load.
    /// </summary>
    public DataLohnMandantMitarbeiterStamm AktMitarbeiter
    {
      get => _aktMitarbeiter;
      set => SetProperty(ref _aktMitarbeiter, value);
    }

    /// <summary>
    /// Also created once in the constructor and refreshed with CopyFrom, so
    /// AktMitarbeiterDatev_PropertyChanged keeps receiving its changes. Assigning a new instance
    /// from outside would leave that handler on the old object and stop the derived values from
    /// updating.
    /// </summary>
    public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }

    /// <summary>
    /// Holds the lookup lists used here for the bank name, the nation code of the postcode check
    /// and the disability group label. Only a RefreshChildPage load copies into it; RefreshDetails
    /// leaves it as it was.
    /// </summary>
    public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }

    /// <summary>
    /// Reference to Model. This Object stores all volatile Flags for visability, enable, etc.
    /// </summary>
    public ModelBridalorFelder AktModelFelder { get; set; }

    /// <summary>
    /// Arbeitszeiten des Mitarbeiters.
    /// </summary>
    public List<DataInternetMandantLohnMitarbeiterArbeitszeitClient> TableArbeitszeiten { get; private set; }

    /// <summary>
    /// Tabelle aller Mitarbeiter-Kostenstellen mandantenübergreifend aus der Zeiterfassung
    /// </summary>
    public RadObservableCollection<DataZeiterfassungMitarbeiterStamm> TableMitarbeiterstammRemote { get; set; }

    /// <summary>
    /// The three column collections the visible extra fields are dealt into by
    /// InitExtraEinstellungen. SaveExtrasEinstellungen reads all three back, so a field that is not
    /// in any column is never written to AktMitarbeiter.
    /// </summary>
    public RadObservableCollection<DynamicControl> DynamicsControlsSpalte1 { get; set; }

    public RadObservableCollection<DynamicControl> DynamicsControlsSpalte2 { get; set; }

    public RadObservableCollection<DynamicControl> DynamicsControlsSpalte3 { get; set; }
    /// <summary>
    /// Raised by OnErrorsChanged with the affected property name whenever an entry is removed or a
    /// message is added.
    /// </summary>
    public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    #endregion

    #region constructors
    /// <summary>
    /// Creates empty data objects first, so bindings and the handlers attached below have targets
    /// before any refresh. Both change handlers are bound to these particular instances and stay
    /// valid because later loads use CopyFrom instead of replacing them.
    /// </summary>
    public ModelPersonalakteStammdatenSeite1()
    {
      this._zugriffsrechte = new Global.MyZugriffsrechte();

      this.AktMitarbeiter = new DataLohnMandantMitarbeiterStamm();
      this.AktMitarbeiterClient = new DataLohnMandantMitarbeiterStammClient();
      this.AktMitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
      this.AktModelFelder = new ModelBridalorFelder();
      this.DynamicsControlsSpalte1 = new RadObservableCollection<DynamicControl>();
      this.DynamicsControlsSpalte2 = new RadObservableCollection<DynamicControl>();
      this.DynamicsControlsSpalte3 = new RadObservableCollection<DynamicControl>();
      this.AktMitarbeiterDatev.PropertyChanged += AktMitarbeiterDatev_PropertyChanged;
      this.TableMitarbeiterstammRemote = new RadObservableCollection<DataZeiterfassungMitarbeiterStamm>();
      // State before any data arrives: the working-time row is editable and the history link
      // hidden.
      this.IsArbeitszeitZeileEnabled = true;
      this.IsArbeitszeitHistorieVisible = false;
      // The restart entry is added once here; the rights-based entries are added in EndRefresh
      // because they need the access rights of a fetched result. Reading SubActionsMitarbeiterNeu
      // and CommandRestartOnboarding here creates both lazily.
      SubActionsMitarbeiterNeu.Add(new SubAction
      {
        Bezeichnung = Global.MyGlobal.GetTranslation("GlobalHeader-OnboardingNeustarten"),
        IconUnicode = "play",
        Command = CommandRestartOnboarding
      });

      // Saves pending edits first so the dialog and the server work on stored values, then opens
      // the cost-centre distribution dialog with the current distribution name from
      // AktMitarbeiterDatev.
      this.CommandOpenKostenstellenVerteilung = ReactiveCommand.Create(() =>
      {
        OnSave();

        var aDlg = new DlgLohnPersonalakteKostenstellenVerteilung(AktMitarbeiterDatev.Kostenstellenverteilungsbezeichnung);
        aDlg.ShowDialog();

        //damit auch die Stammdaten Model nach einer Änderung der Kostenstellenverteilung aktualisiert wird
        ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
      });

      // Same save, dialog and reload sequence for the working-time history; the RefreshDetails
      // request re-reads the employee record once the modal dialog has closed.
      this.CommandOpenArbeitszeitenHistorie = ReactiveCommand.Create(() =>
      {
        OnSave();
        var aDlg = new DlgLohnPersonalakteArbeitszeitHistorieUebersicht();
        aDlg.ShowDialog();

        ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
      });

    // Recomputes the working-time row state when the employee number or status changes, which
    // includes the changes raised by CopyFrom during a refresh.
    this.AktMitarbeiter.PropertyChanged += (sender, e) =>
      {
        if (e.PropertyName == nameof(this.AktMitarbeiter.FkInternetMandantMitarbeiterLfdNr) || e.PropertyName == nameof(this.AktMitarbeiter.StatusMitarbeiter))
        {
          // Without the working-time right the row stays editable and the history link hidden,
          // whatever the table holds.
          if (!this._zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Arbeitszeit"))
          {
            this.IsArbeitszeitHistorieVisible = false;
            this.IsArbeitszeitZeileEnabled = true;
          }
          else if (this.AktMitarbeiter.StatusMitarbeiter == DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.OnboardingGesperrt)
          {
            // A locked onboarding employee gets the same state as a user without the right:
            // editable row, no history link.
            this.IsArbeitszeitZeileEnabled = true;
            this.IsArbeitszeitHistorieVisible = false;
          }
          else
          {
            // Null-lifted comparisons: with 3 entries the history shows and the row is locked;
            // with 0 entries the row is editable and the history hidden; with a null table both
            // comparisons are false, so the history is hidden and the row disabled. RefreshDetails
            // does not reassign TableArbeitszeiten, so after such a reload this reads the table of
            // the last RefreshChildPage load.
            this.IsArbeitszeitHistorieVisible = this.TableArbeitszeiten?.Count > 0;
            this.IsArbeitszeitZeileEnabled = this.TableArbeitszeiten?.Count == 0;
          }
        }
      };
    }


    /// <summary>
    /// Reacts to changes on AktMitarbeiterDatev, both those raised by CopyFrom during a refresh and
    /// those caused by the write-through setters of this class, and keeps the derived display
    /// values, field heights and validation errors in step with the data object.
    /// </summary>
    private void AktMitarbeiterDatev_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        // Birth date and gender feed the social insurance number check in InvalidateFormErrors, so
        // a change to either reruns the whole validation.
        case nameof(DataLohnMandantMitarbeiterDatevStamm.Geburtsdatum):
        case nameof(DataLohnMandantMitarbeiterDatevStamm.GeschlechtLfdNr):
          // ensure the form is valid
          InvalidateFormErrors();
          break;
        case nameof(DataLohnMandantMitarbeiterDatevStamm.BankverbindungBic):
          // Finds the bank whose Wert equals the BIC; Bankname becomes null when
          // AktMitarbeiterClient, its bank list or a matching entry is missing.
          Bankname = AktMitarbeiterClient?.ListeBanken?.FirstOrDefault(a => a.Wert.Equals(AktMitarbeiterDatev.BankverbindungBic))?.Bezeichnung;
          break;
        case nameof(DataLohnMandantMitarbeiterDatevStamm.SchwerbehinderungPgs):
        case nameof(DataLohnMandantMitarbeiterDatevStamm.SchwerbehinderungGueltigAb):
        case nameof(DataLohnMandantMitarbeiterDatevStamm.SchwerbehinderungGueltigBis):
          // A change to any of the three disability values rebuilds all three tooltip texts at
          // once.
          UpdateSchwerbehinderungTooltipValues();
          break;
        case nameof(DataLohnMandantMitarbeiterDatevStamm.Personengruppenschluessel):
          // Key 110 shows the status field; key 109 or 110 gives the two health-insurance fields a
          // height of 35, and any other key collapses both to 0.
          this.IsStatusDerAushilfeVisible = (AktMitarbeiterDatev.Personengruppenschluessel == 110);
          this.IsPersonengruppen109110 = (AktMitarbeiterDatev.Personengruppenschluessel == 109) || (AktMitarbeiterDatev.Personengruppenschluessel == 110);
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.ArtKrankenversicherung].Hoehe = (this.IsPersonengruppen109110 ? 35 : 0);
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.KrankenkasseHauptversicherungBetriebsnummer].Hoehe = (this.IsPersonengruppen109110 ? 35 : 0);
          break;
        case nameof(DataLohnMandantMitarbeiterDatevStamm.Sozialversicherungsnummer):
          // Copies the number upper-cased into the wrapper property, whose setter writes it back
          // into AktMitarbeiterDatev and revalidates; an entry of "ab" is thus stored as "AB", and
          // null stays null.
          Sozialversicherungsnummer = AktMitarbeiterDatev.Sozialversicherungsnummer?.ToUpper();
          break;
      }
    }

    #endregion

    #region methods

    /// <summary>
    /// Only fetches. Both handled actions send the same select request for the session's current
    /// employee, store the result in aResult and re-initialise the access rights; any other action
    /// leaves aResult unchanged. EndRefresh consumes aResult afterwards, so the two calls must run
    /// in pairs with the same action.
    /// </summary>
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        // get selected Mitarbeiter
        LohnRequest aRequest = new LohnRequest();
        aRequest.InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
        this.aResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, aRequest);

        this._zugriffsrechte.Init(this.aResult);
      }
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        // get selected Mitarbeiter
        LohnRequest aRequest = new LohnRequest();
        aRequest.InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
        this.aResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, aRequest);

        this._zugriffsrechte.Init(this.aResult);
      }
    }

    /// <summary>
    /// Applies the result fetched by BeginRefresh. RefreshChildPage is the full load: field model,
    /// working times, all three data objects, wrappers, extra-field columns, child controls,
    /// toolbar and onboarding entries. RefreshDetails reloads the field model, optional fields, the
    /// two stored objects, the wrappers and the basic toolbar buttons, and leaves
    /// AktMitarbeiterClient, the working times, the extra-field columns and the sub-actions as they
    /// were.
    /// </summary>
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        this.AktModelFelder.Init(aResult);
        // Assigned before AktMitarbeiter.CopyFrom so the constructor's change handler, which may
        // fire during that copy, already sees the new working-time table.
        this.TableArbeitszeiten = this.aResult?.InternetMandantLohnMitarbeiterArbeitszeitClient;
        this.AktMitarbeiter.CopyFrom(aResult?.MandantMitarbeiterStamm);
        this.AktMitarbeiterClient.CopyFrom(aResult?.MandantMitarbeiterStammClient);
        // All three objects are filled before the wrapper properties below, because each wrapper
        // setter revalidates and the checks read AktMitarbeiterDatev.Eintritt, Geburtsdatum and
        // WohnortLandLfdNr and the nation list of AktMitarbeiterClient.
        this.AktMitarbeiterDatev.CopyFrom(aResult?.MandantMitarbeiterStammDatev);

        // Mirrors the loaded values into the bound wrappers. Each setter writes the same value
        // back into its data object and reruns the full validation, so this block validates the
        // form nine times and the errors of the last run are the ones that stay.
        this.BankverbindungIban = AktMitarbeiterDatev.BankverbindungIban;
        this.EndeProbezeit = AktMitarbeiter.EndeProbezeit;
        this.Plz = AktMitarbeiterDatev.Postleitzahl;
        this.City = AktMitarbeiterDatev.Ort;
        this.Strasse = AktMitarbeiterDatev.StrassePostfach;
        this.Hausnummer = AktMitarbeiterDatev.Hausnummer;
        this.Sozialversicherungsnummer = AktMitarbeiterDatev.Sozialversicherungsnummer;
        this.Identifikationsnummer = AktMitarbeiterDatev.Identifikationsnummer;
        this.GeschlechtLfdNr = AktMitarbeiterDatev.GeschlechtLfdNr;

        // Called explicitly so the texts are rebuilt even when CopyFrom raises no change event for
        // the three disability values, and after AktMitarbeiterClient already holds the new group
        // list.
        UpdateSchwerbehinderungTooltipValues();

        //Extra Einstellungen
        this.InitExtraEinstellungen();
        // Applies the client's optional-field switches on top of the field model initialised at
        // the start of this branch; switched-off fields get height 0.
        InitOptionaleFelder();

        // Passes the same fetched result to five controls of the parent page so each loads its own
        // part from it.
        this.ParentPage.Ux1.Refresh(aResult);
        this.ParentPage.Ux2.Refresh(aResult);
        this.ParentPage.Ux4.Refresh(aResult);
        this.ParentPage.Ux6.Refresh(aResult);
        this.ParentPage.Ux7.Refresh(aResult);
        this.AktModelFelder.OnLoaded();

        // Right flags read once for the toolbar decisions below.
        bool aEntwicklung = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Entwicklung");
        bool aNeuerMitarbeiter = _zugriffsrechte.IsAccess("Lohn#Personalakte#NeuerMitarbeiter");
        bool aMitarbeiterLoeschen = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Loeschen");

        // OnPageExit sets the left margin back to 150 when the page is left.
        if (ParentPage?.MainPage?.globalToolbar != null)
        {
          var margin = ParentPage.MainPage.globalToolbar.Margin;
          // zweite Toolbar-Zeile starten wir weiter links
          margin.Left = 330;
          ParentPage.MainPage.globalToolbar.Margin = margin;
        }

        // The debug button is shown only with the development right.
        ParentPage.MainPage.ToolbarItems.BtnDebug.Visibility = aEntwicklung ? Visibility.Visible : Visibility.Collapsed;
        //neuen Mitarbeiter anlegen
        ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte = MyBridalorSplitButton;
        // Assigning the lazily built split button puts this model's commands and sub-actions on
        // the toolbar; its visibility follows the new-employee right.
        ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte.Visibility = aNeuerMitarbeiter ? Visibility.Visible : Visibility.Collapsed;
        //Mitarbeiter löschen
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte = ButtonRemoveUserPersonalakte;
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte.Visibility = aMitarbeiterLoeschen ? Visibility.Visible : Visibility.Collapsed;
        // Deletion stays disabled while AktMitarbeiterDatev.IsMitarbeiterInDatevVorhanden is true,
        // independent of the delete right that controls visibility.
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte.IsEnabled = !AktMitarbeiterDatev.IsMitarbeiterInDatevVorhanden;

        // Button für Schreibrechte aktivieren/deaktivieren
        var aSchreibrechte = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#SchreibenAktivieren");
        // Edit toggle, shown only to users with the toggle right; the lazy property binds it to
        // CommandEditSeite1 on first access.
        ParentPage.MainPage.ToolbarItems.BtnEditSeite1 = BtnEditSeite1;
        ParentPage.MainPage.ToolbarItems.BtnEditSeite1.Visibility = (aSchreibrechte ? Visibility.Visible : Visibility.Collapsed);

        // Berechtigungen für lesen und schreiben unterscheiden
        if (aSchreibrechte == true)
        {
          // With the toggle right the page starts locked; the user unlocks it through the toggle,
          // which calls EnableSeite1, and switching it off locks and saves again. Without that
          // right the controls keep the state set up by the field model.
          this.AktModelFelder.LockAllControls();
        }

        // Each onboarding entry below is added only for its own right and is wired to a lazily
        // created command; the execute methods of some of them check the same right again.
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Batch"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = "Onboarding Batch",
            IconUnicode = "play",
            Command = CommandOnboardingBatch
          });
        }

        // The barcode entry uses a translated label and the envelope icon.
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#BarcodeVerschicken"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-BarcodeVerschicken"),
            IconUnicode = MyLBImageButtonIconType.Envelope,
            Command = CommandOnboardingBarcodeVerschicken
          });
        }
        // The remaining import entries follow the same pattern with a translated label and the
        // database icon.
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Dvinci"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-OnboardingDVinci"),
            IconUnicode = MyLBImageButtonIconType.Database,
            Command = CommandOnboardingDVinci
          });
        }
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Recruitee"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-OnboardingRecruitee"),
            IconUnicode = MyLBImageButtonIconType.Database,
            Command = CommandOnboardingRecruitee
          });
        }
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Dayforce"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-OnboardingDayforce"),
            IconUnicode = MyLBImageButtonIconType.Database,
            Command = CommandOnboardingDayforce
          });
        }
        if (_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Personio"))
        {
          SubActionsMitarbeiterNeu.Add(new SubAction
          {
            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-OnboardingPersonio"),
            IconUnicode = MyLBImageButtonIconType.Database,
            Command = CommandOnboardingOnboardingPersonio
          });
        }
      }

      // Lighter reload after dialogs or saves. The extra-field columns keep the controls built by
      // the last full load, so the next OnSave copies their current values into the freshly loaded
      // AktMitarbeiter.
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        this.AktModelFelder.Init(aResult);
        // Here InitOptionaleFelder runs before the CopyFrom calls; it reads only aResult and the
        // field model, so the order does not matter for it.
        InitOptionaleFelder();
        this.AktMitarbeiter.CopyFrom(aResult?.MandantMitarbeiterStamm);
        this.AktMitarbeiterDatev.CopyFrom(aResult?.MandantMitarbeiterStammDatev);

        this.BankverbindungIban = AktMitarbeiterDatev.BankverbindungIban;
        this.EndeProbezeit = AktMitarbeiter.EndeProbezeit;
        this.Plz = AktMitarbeiterDatev.Postleitzahl;
        this.City = AktMitarbeiterDatev.Ort;
        this.Strasse = AktMitarbeiterDatev.StrassePostfach;
        this.Hausnummer = AktMitarbeiterDatev.Hausnummer;
        this.Sozialversicherungsnummer = AktMitarbeiterDatev.Sozialversicherungsnummer;
        this.Identifikationsnummer = AktMitarbeiterDatev.Identifikationsnummer;
        this.GeschlechtLfdNr = AktMitarbeiterDatev.GeschlechtLfdNr;

        UpdateSchwerbehinderungTooltipValues();

        // Same toolbar rules as the full load, without the edit toggle, the margin change and the
        // onboarding entries.
        var aEntwicklung = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Entwicklung");
        var aNeuerMitarbeiter = _zugriffsrechte.IsAccess("Lohn#Personalakte#NeuerMitarbeiter");
        var aMitarbeiterLoeschen = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Loeschen");

        ParentPage.MainPage.ToolbarItems.BtnDebug.Visibility = aEntwicklung ? Visibility.Visible : Visibility.Collapsed;
        //neuen Mitarbeiter anlegen
        ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte = MyBridalorSplitButton;
        ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte.Visibility = aNeuerMitarbeiter ? Visibility.Visible : Visibility.Collapsed;
        //Mitarbeiter löschen
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte = ButtonRemoveUserPersonalakte;
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte.Visibility = aMitarbeiterLoeschen ? Visibility.Visible : Visibility.Collapsed;
        ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte.IsEnabled = !AktMitarbeiterDatev.IsMitarbeiterInDatevVorhanden;
      }
    }

    /// <summary>
    /// The group label is found by matching Wert to SchwerbehinderungPgs and is null when the
    /// client object, its list or a match is missing; both dates go through FormatTooltipDate.
    /// </summary>
    private void UpdateSchwerbehinderungTooltipValues()
    {
      SchwerbehinderungPgsBezeichnung = AktMitarbeiterClient?.ListeSchwerbehinderungPersonengruppe?.FirstOrDefault(a => a.Wert == AktMitarbeiterDatev.SchwerbehinderungPgs)?.Bezeichnung;
      SchwerbehinderungGueltigAbText = FormatTooltipDate(AktMitarbeiterDatev.SchwerbehinderungGueltigAb);
      SchwerbehinderungGueltigBisText = FormatTooltipDate(AktMitarbeiterDatev.SchwerbehinderungGueltigBis);
    }

    /// <summary>
    /// Returns the short date pattern in MyGlobal.MyCultureInfo, or a dash for DateTime.MinValue
    /// and DateTime.MaxValue, which the code treats as no date; for example MinValue gives "-".
    /// </summary>
    private static string FormatTooltipDate(DateTime date)
    {
      var isValidDate = (date > DateTime.MinValue && date < DateTime.MaxValue);
      return isValidDate ? date.ToString("d", MyGlobal.MyCultureInfo) : "-";
    }

    /// <summary>
    /// Collapses optional fields the client settings switch off by setting their height to 0;
    /// fields switched on keep the height from the field model. Without settings in the result
    /// nothing is changed.
    /// </summary>
    private void InitOptionaleFelder()
    {
      if (aResult?.ExtrasEinstellungenLohnMandant != null)
      {
        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldMitarbeitergruppe ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.Mitarbeitergruppennnummer].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldArbeitserlaubnisBis ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.ArbeitserlaubnisBis].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldAufenthaltserlaubnisBis ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.AufenthaltserlaubnisBis].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldKostenstelle ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.Stammkostenstellennummer].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldKostentraeger ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.Stammkostentraegernummer].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldKostenstellenverteilung ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.Kostenstellenverteilungsbezeichnung].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldFibuGruppe ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.FibuGruppe].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldStudienbescheinigungBis ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.StudienbescheinigungBis].Hoehe = 0;

        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldTodestag ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.Todestag].Hoehe = 0;

        // The Gefahrentarifstelle switch controls the field keyed
        // BerufsgenossenschaftStrukturschluessel1.
        if (!(aResult?.ExtrasEinstellungenLohnMandant.IsPersonalakteFeldGefahrentarifstelle ?? false))
          this.AktModelFelder[MyGlobalEnums.eFeldStammdaten.BerufsgenossenschaftStrukturschluessel1].Hoehe = 0;
      }
    }

    /// <summary>
    /// Lock first, then save: turning the edit toggle off stores whatever was entered while the
    /// page was unlocked.
    /// </summary>
    private void DisableSeite1()
    {
      this.AktModelFelder.LockAllControls();
      OnSave();
    }

    /// <summary>
    /// Lifts the locks applied by LockAllControls so the fields can be edited again.
    /// </summary>
    private void EnableSeite1()
    {
      this.AktModelFelder.ResetLock();
    }

    /// <summary>
    /// Rebuilds the three columns of extra fields from the client settings. The columns are emptied
    /// first, so with no settings in the result they stay empty. One control is built for each of
    /// the 55 value slots and 10 group slots; those with a label, a format and a non-collapsed
    /// state are kept, ordered by Reihenfolge and dealt into the columns.
    /// </summary>
    private void InitExtraEinstellungen()
    {
      this.DynamicsControlsSpalte1.Clear();
      this.DynamicsControlsSpalte2.Clear();
      this.DynamicsControlsSpalte3.Clear();
      if (aResult?.ExtrasEinstellungenLohnMandant != null)
      {
        DataExtrasEinstellungenLohnMandant aEinstellungen = aResult.ExtrasEinstellungenLohnMandant;

        List<DynamicControl> aFelder = new List<DynamicControl>();

        // Receives only the fields that pass the visibility filter in the loop below.
        List<DynamicControl> listSichtbarkeit = new List<DynamicControl>();

        // Slot names must match the case labels in CreateIndividuellesFeld and
        // SaveExtrasEinstellungen; a name the switch does not know yields a control with an empty
        // label, which is collapsed and filtered out.
        aFelder.Add(CreateIndividuellesFeld("WertBool01Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool02Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool03Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool04Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool05Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool06Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool07Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool08Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool09Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertBool10Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString01Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString02Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString03Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString04Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString05Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString06Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString07Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString08Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString09Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString10Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString11Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString12Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString13Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString14Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString15Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString16Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString17Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString18Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString19Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertString20Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDateTime01Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDateTime02Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDateTime03Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDateTime04Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDateTime05Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal01Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal02Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal03Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal04Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal05Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal06Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal07Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal08Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal09Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal10Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal11Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal12Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal13Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal14Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal15Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal16Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal17Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal18Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal19Bezeichnung", aEinstellungen));
        aFelder.Add(CreateIndividuellesFeld("WertDecimal20Bezeichnung", aEinstellungen));
        // Group drop-downs read their selected value from the current AktMitarbeiter, which is why
        // it is passed in.
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe01, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe02, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe03, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe04, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe05, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe06, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe07, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe08, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe09, aEinstellungen, AktMitarbeiter));
        aFelder.Add(CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten.Gruppe10, aEinstellungen, AktMitarbeiter));

        // Applies the label, format and visibility conditions again on top of the factories' own
        // VisibilityStatus, plus the null check for group slots.
        foreach (DynamicControl feld in aFelder)
        {
          // CreateIndividuellesAuswahlfeld returns null for a Gruppe field without a FeldZugriff
          // entry; such a field is skipped.
          if (feld != null && !String.IsNullOrEmpty(feld.Bezeichnung) && feld.Einheit != MyGlobalEnums.eSpalteFormatierung.Keine && feld.VisibilityStatus != Visibility.Collapsed)
            listSichtbarkeit.Add(feld);
        }

        // OrderBy is a stable sort, so fields with equal Reihenfolge keep the sequence of the Add
        // calls above.
        listSichtbarkeit = listSichtbarkeit.OrderBy(a => a.Reihenfolge).ToList();

        // Column size rounds up: 7 visible fields give ceiling(7/3) = 3, so the columns get 3, 3
        // and 1; 0 fields give 0 and all three columns stay empty.
        decimal anzahlProSpalte = Math.Ceiling(listSichtbarkeit.Count() / (decimal)3);

        this.DynamicsControlsSpalte1.AddRange(listSichtbarkeit.Take((int)anzahlProSpalte));
        this.DynamicsControlsSpalte2.AddRange(listSichtbarkeit.Skip((int)anzahlProSpalte).Take((int)anzahlProSpalte));
        // The third column takes everything after the first two, up to 1000 entries.
        this.DynamicsControlsSpalte3.AddRange(listSichtbarkeit.Skip((int)anzahlProSpalte * 2).Take(1000));
      }
    }

    /// <summary>
    /// Maps a slot name to a new control: the switch fills the field name, format, label, current
    /// value from AktMitarbeiter and order from the settings, and picks the matching
    /// eFeldStammdaten key. Read/write state and visibility then come from aResult.LohnFeldZugriff,
    /// which must be present when this runs.
    /// </summary>
    private DynamicControl CreateIndividuellesFeld(string property, DataExtrasEinstellungenLohnMandant einstellungen)
    {
      DynamicControl newControl = new DynamicControl();
      // Stays Unbekannt for a name the switch does not handle; the label then stays empty and the
      // control is collapsed.
      MyGlobalEnums.eFeldStammdaten eStammdaten = MyGlobalEnums.eFeldStammdaten.Unbekannt;

      switch (property)
      {
        case "WertBool01Bezeichnung":
          {
            newControl.FeldName = "WertBool01Bezeichnung";
            // Boolean slots always use the yes/no format and carry their value in PropValueBool.
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool01Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool01;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool01;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool01;
          }
          break;
        case "WertBool02Bezeichnung":
          {
            newControl.FeldName = "WertBool02Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool02Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool02;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool02;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool02;
          }
          break;
        case "WertBool03Bezeichnung":
          {
            newControl.FeldName = "WertBool03Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool03Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool03;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool03;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool03;
          }
          break;
        case "WertBool04Bezeichnung":
          {
            newControl.FeldName = "WertBool04Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool04Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool04;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool04;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool04;
          }
          break;
        case "WertBool05Bezeichnung":
          {
            newControl.FeldName = "WertBool05Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool05Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool05;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool05;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool05;
          }
          break;
        case "WertBool06Bezeichnung":
          {
            newControl.FeldName = "WertBool06Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool06Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool06;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool06;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool06;
          }
          break;
        case "WertBool07Bezeichnung":
          {
            newControl.FeldName = "WertBool07Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool07Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool07;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool07;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool07;
          }
          break;
        case "WertBool08Bezeichnung":
          {
            newControl.FeldName = "WertBool08Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool08Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool08;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool08;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool08;
          }
          break;
        case "WertBool09Bezeichnung":
          {
            newControl.FeldName = "WertBool09Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool09Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool09;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool09;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool09;
          }
          break;
        case "WertBool10Bezeichnung":
          {
            newControl.FeldName = "WertBool10Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
            newControl.Bezeichnung = einstellungen.WertBool10Bezeichnung;
            newControl.PropValueBool = AktMitarbeiter.WertBool10;
            newControl.Reihenfolge = einstellungen.ReihenfolgeBool10;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertBool10;
          }
          break;
        case "WertString01Bezeichnung":
          {
            newControl.FeldName = "WertString01Bezeichnung";
            // String slots always use the text format and carry their value in PropValueString.
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString01Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString01;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString01;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString01;
          }
          break;
        case "WertString02Bezeichnung":
          {
            newControl.FeldName = "WertString02Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString02Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString02;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString02;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString02;
          }
          break;
        case "WertString03Bezeichnung":
          {
            newControl.FeldName = "WertString03Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString03Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString03;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString03;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString03;
          }
          break;
        case "WertString04Bezeichnung":
          {
            newControl.FeldName = "WertString04Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString04Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString04;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString04;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString04;
          }
          break;
        case "WertString05Bezeichnung":
          {
            newControl.FeldName = "WertString05Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString05Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString05;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString05;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString05;
          }
          break;
        case "WertString06Bezeichnung":
          {
            newControl.FeldName = "WertString06Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString06Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString06;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString06;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString06;
          }
          break;
        case "WertString07Bezeichnung":
          {
            newControl.FeldName = "WertString07Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString07Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString07;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString07;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString07;
          }
          break;
        case "WertString08Bezeichnung":
          {
            newControl.FeldName = "WertString08Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString08Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString08;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString08;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString08;
          }
          break;
        case "WertString09Bezeichnung":
          {
            newControl.FeldName = "WertString09Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString09Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString09;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString09;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString09;
          }
          break;
        case "WertString10Bezeichnung":
          {
            newControl.FeldName = "WertString10Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString10Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString10;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString10;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString10;
          }
          break;
        case "WertString11Bezeichnung":
          {
            newControl.FeldName = "WertString11Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString11Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString11;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString11;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString11;
          }
          break;
        case "WertString12Bezeichnung":
          {
            newControl.FeldName = "WertString12Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString12Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString12;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString12;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString12;
          }
          break;
        case "WertString13Bezeichnung":
          {
            newControl.FeldName = "WertString13Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString13Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString13;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString13;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString13;
          }
          break;
        case "WertString14Bezeichnung":
          {
            newControl.FeldName = "WertString14Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString14Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString14;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString14;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString14;
          }
          break;
        case "WertString15Bezeichnung":
          {
            newControl.FeldName = "WertString15Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString15Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString15;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString15;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString15;
          }
          break;
        case "WertString16Bezeichnung":
          {
            newControl.FeldName = "WertString16Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString16Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString16;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString16;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString16;
          }
          break;
        case "WertString17Bezeichnung":
          {
            newControl.FeldName = "WertString17Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString17Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString17;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString17;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString17;
          }
          break;
        case "WertString18Bezeichnung":
          {
            newControl.FeldName = "WertString18Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString18Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString18;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString18;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString18;
          }
          break;
        case "WertString19Bezeichnung":
          {
            newControl.FeldName = "WertString19Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString19Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString19;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString19;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString19;
          }
          break;
        case "WertString20Bezeichnung":
          {
            newControl.FeldName = "WertString20Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
            newControl.Bezeichnung = einstellungen.WertString20Bezeichnung;
            newControl.PropValueString = AktMitarbeiter.WertString20;
            newControl.Reihenfolge = einstellungen.ReihenfolgeString20;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertString20;
          }
          break;
        case "WertDateTime01Bezeichnung":
          {
            newControl.FeldName = "WertDateTime01Bezeichnung";
            // Date slots always use the date format; note that their order comes from the
            // ReihenfolgeDate settings.
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Datum;
            newControl.Bezeichnung = einstellungen.WertDateTime01Bezeichnung;
            newControl.PropValueDateTime = AktMitarbeiter.WertDateTime01;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDate01;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDateTime01;
          }
          break;
        case "WertDateTime02Bezeichnung":
          {
            newControl.FeldName = "WertDateTime02Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Datum;
            newControl.Bezeichnung = einstellungen.WertDateTime02Bezeichnung;
            newControl.PropValueDateTime = AktMitarbeiter.WertDateTime02;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDate02;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDateTime02;
          }
          break;
        case "WertDateTime03Bezeichnung":
          {
            newControl.FeldName = "WertDateTime03Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Datum;
            newControl.Bezeichnung = einstellungen.WertDateTime03Bezeichnung;
            newControl.PropValueDateTime = AktMitarbeiter.WertDateTime03;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDate03;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDateTime03;
          }
          break;
        case "WertDateTime04Bezeichnung":
          {
            newControl.FeldName = "WertDateTime04Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Datum;
            newControl.Bezeichnung = einstellungen.WertDateTime04Bezeichnung;
            newControl.PropValueDateTime = AktMitarbeiter.WertDateTime04;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDate04;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDateTime04;
          }
          break;
        case "WertDateTime05Bezeichnung":
          {
            newControl.FeldName = "WertDateTime05Bezeichnung";
            newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Datum;
            newControl.Bezeichnung = einstellungen.WertDateTime05Bezeichnung;
            newControl.PropValueDateTime = AktMitarbeiter.WertDateTime05;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDate05;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDateTime05;
          }
          break;
        case "WertDecimal01Bezeichnung":
          {
            newControl.FeldName = "WertDecimal01Bezeichnung";
            // Decimal slots take their format from the settings, so a decimal slot whose unit is
            // Keine is collapsed below and filtered out of the columns even when it has a label.
            newControl.Einheit = einstellungen.WertDecimal01Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal01Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal01;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal01;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal01;
          }
          break;
        case "WertDecimal02Bezeichnung":
          {
            newControl.FeldName = "WertDecimal02Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal02Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal02Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal02;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal02;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal02;
          }
          break;
        case "WertDecimal03Bezeichnung":
          {
            newControl.FeldName = "WertDecimal03Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal03Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal03Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal03;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal03;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal03;
          }
          break;
        case "WertDecimal04Bezeichnung":
          {
            newControl.FeldName = "WertDecimal04Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal04Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal04Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal04;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal04;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal04;
          }
          break;
        case "WertDecimal05Bezeichnung":
          {
            newControl.FeldName = "WertDecimal05Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal05Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal05Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal05;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal05;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal05;
          }
          break;
        case "WertDecimal06Bezeichnung":
          {
            newControl.FeldName = "WertDecimal06Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal06Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal06Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal06;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal06;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal06;
          }
          break;
        case "WertDecimal07Bezeichnung":
          {
            newControl.FeldName = "WertDecimal07Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal07Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal07Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal07;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal07;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal07;
          }
          break;
        case "WertDecimal08Bezeichnung":
          {
            newControl.FeldName = "WertDecimal08Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal08Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal08Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal08;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal08;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal08;
          }
          break;
        case "WertDecimal09Bezeichnung":
          {
            newControl.FeldName = "WertDecimal09Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal09Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal09Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal09;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal09;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal09;
          }
          break;
        case "WertDecimal10Bezeichnung":
          {
            newControl.FeldName = "WertDecimal10Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal10Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal10Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal10;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal10;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal10;
          }
          break;
        case "WertDecimal11Bezeichnung":
          {
            newControl.FeldName = "WertDecimal11Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal11Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal11Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal11;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal11;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal11;
          }
          break;
        case "WertDecimal12Bezeichnung":
          {
            newControl.FeldName = "WertDecimal12Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal12Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal12Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal12;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal12;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal12;
          }
          break;
        case "WertDecimal13Bezeichnung":
          {
            newControl.FeldName = "WertDecimal13Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal13Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal13Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal13;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal13;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal13;
          }
          break;
        case "WertDecimal14Bezeichnung":
          {
            newControl.FeldName = "WertDecimal14Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal14Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal14Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal14;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal14;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal14;
          }
          break;
        case "WertDecimal15Bezeichnung":
          {
            newControl.FeldName = "WertDecimal15Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal15Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal15Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal15;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal15;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal15;
          }
          break;
        case "WertDecimal16Bezeichnung":
          {
            newControl.FeldName = "WertDecimal16Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal16Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal16Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal16;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal16;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal16;
          }
          break;
        case "WertDecimal17Bezeichnung":
          {
            newControl.FeldName = "WertDecimal17Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal17Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal17Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal17;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal17;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal17;
          }
          break;
        case "WertDecimal18Bezeichnung":
          {
            newControl.FeldName = "WertDecimal18Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal18Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal18Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal18;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal18;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal18;
          }
          break;
        case "WertDecimal19Bezeichnung":
          {
            newControl.FeldName = "WertDecimal19Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal19Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal19Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal19;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal19;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal19;
          }
          break;
        case "WertDecimal20Bezeichnung":
          {
            newControl.FeldName = "WertDecimal20Bezeichnung";
            newControl.Einheit = einstellungen.WertDecimal20Einheit;
            newControl.Bezeichnung = einstellungen.WertDecimal20Bezeichnung;
            newControl.PropValueDecimal = AktMitarbeiter.WertDecimal20;
            newControl.Reihenfolge = einstellungen.ReihenfolgeDecimal20;
            eStammdaten = MyGlobalEnums.eFeldStammdaten.WertDecimal20;
          }
          break;
      }

      // Writable only when FeldZugriff lists the key with Write access; a missing key or any other
      // access level gives a read-only control.
      newControl.IsReadWrite = this.aResult.LohnFeldZugriff.FeldZugriff.ContainsKey(eStammdaten) ? this.aResult.LohnFeldZugriff.FeldZugriff[eStammdaten] == MyGlobalEnums.eZugriff.Write : false;
      // Visible only when FeldHeight has the key, its height is non-zero and the label is set; a
      // height of 0, a missing key or an empty label collapses the control.
      newControl.VisibilityStatus = this.aResult.LohnFeldZugriff.FeldHeight.ContainsKey(eStammdaten) ? (this.aResult.LohnFeldZugriff.FeldHeight[eStammdaten] != 0 && !string.IsNullOrEmpty(newControl.Bezeichnung) ? Visibility.Visible : Visibility.Collapsed) : Visibility.Collapsed;

      // The format check runs after the height rule, so a control with format Keine is collapsed
      // whatever FeldHeight says.
      if (string.IsNullOrEmpty(newControl.Bezeichnung) || newControl.Einheit == MyGlobalEnums.eSpalteFormatierung.Keine)
      {
        newControl.VisibilityStatus = Visibility.Collapsed;
      }
      return newControl;
    }

    /// <summary>
    /// Builds a drop-down control for one of the ten group slots, filled from the settings and the
    /// given employee. Besides a missing FeldZugriff entry, a null aResult or LohnFeldZugriff also
    /// makes it return null.
    /// </summary>
    private DynamicControl CreateIndividuellesAuswahlfeld(MyGlobalEnums.eFeldStammdaten eStammdaten, DataExtrasEinstellungenLohnMandant einstellungen, DataLohnMandantMitarbeiterStamm aktMitarbeiter)
    {
      if (this.aResult == null || this.aResult.LohnFeldZugriff == null || !this.aResult.LohnFeldZugriff.FeldZugriff.ContainsKey(eStammdaten))
        return null;

      DynamicControl newControl = new DynamicControl();
      // Every group control uses the selection format, so only the label and FeldHeight decide its
      // visibility.
      newControl.Einheit = MyGlobalEnums.eSpalteFormatierung.Auswahl;
      switch (eStammdaten)
      {
        case MyGlobalEnums.eFeldStammdaten.Gruppe01:
            // The label is entry 1 of BezeichnungGruppe once its _werte holds at least one item,
            // otherwise empty, which collapses the control; each GruppeN below reads entry N once
            // _werte holds at least N items.
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 0 ? einstellungen.BezeichnungGruppe[1].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe01;
            newControl.FeldName = "Gruppe01";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe01;
            newControl.PropValueString = aktMitarbeiter.Gruppe01;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe02:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 1 ? einstellungen.BezeichnungGruppe[2].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe02;
            newControl.FeldName = "Gruppe02";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe02;
            newControl.PropValueString = aktMitarbeiter.Gruppe02;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe03:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 2 ? einstellungen.BezeichnungGruppe[3].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe03;
            newControl.FeldName = "Gruppe03";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe03;
            newControl.PropValueString = aktMitarbeiter.Gruppe03;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe04:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 3 ? einstellungen.BezeichnungGruppe[4].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe04;
            newControl.FeldName = "Gruppe04";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe04;
            newControl.PropValueString = aktMitarbeiter.Gruppe04;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe05:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 4 ? einstellungen.BezeichnungGruppe[5].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe05;
            newControl.FeldName = "Gruppe05";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe05;
            newControl.PropValueString = aktMitarbeiter.Gruppe05;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe06:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 5 ? einstellungen.BezeichnungGruppe[6].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe06;
            newControl.FeldName = "Gruppe06";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe06;
            newControl.PropValueString = aktMitarbeiter.Gruppe06;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe07:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 6 ? einstellungen.BezeichnungGruppe[7].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe07;
            newControl.FeldName = "Gruppe07";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe07;
            newControl.PropValueString = aktMitarbeiter.Gruppe07;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe08:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 7 ? einstellungen.BezeichnungGruppe[8].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe08;
            newControl.FeldName = "Gruppe08";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe08;
            newControl.PropValueString = aktMitarbeiter.Gruppe08;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe09:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 8 ? einstellungen.BezeichnungGruppe[9].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe09;
            newControl.FeldName = "Gruppe09";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe09;
            newControl.PropValueString = aktMitarbeiter.Gruppe09;
          break;
        case MyGlobalEnums.eFeldStammdaten.Gruppe10:
            newControl.Bezeichnung = einstellungen.BezeichnungGruppe?._werte.Count > 9 ? einstellungen.BezeichnungGruppe[10].Wert : string.Empty;
            newControl.ItemsSourceString = einstellungen.ListeGruppe10;
            newControl.FeldName = "Gruppe10";
            newControl.Reihenfolge = einstellungen.ReihenfolgeGruppe10;
            newControl.PropValueString = aktMitarbeiter.Gruppe10;
          break;
      }

      // The guard above ensures FeldZugriff has the key; FeldHeight is indexed directly and so
      // must hold the same key.
      newControl.IsReadWrite = this.aResult.LohnFeldZugriff.FeldZugriff[eStammdaten] == MyGlobalEnums.eZugriff.Write;
      newControl.VisibilityStatus = (this.aResult.LohnFeldZugriff.FeldHeight[eStammdaten] != 0 && !string.IsNullOrEmpty(newControl.Bezeichnung)) ? Visibility.Visible : Visibility.Collapsed;

      return newControl;
    }


    /// <summary>
    /// Copies the values edited in the column controls back into AktMitarbeiter by FeldName,
    /// reading the value property that matches the field type. Only controls present in the three
    /// columns are written; slots that were filtered out keep what AktMitarbeiter already holds.
    /// OnSave calls this right before sending AktMitarbeiter.
    /// </summary>
    private void SaveExtrasEinstellungen()
    {
      List<DynamicControl> aFelder = new List<DynamicControl>();
      aFelder.AddRange(DynamicsControlsSpalte1);
      aFelder.AddRange(DynamicsControlsSpalte2);
      aFelder.AddRange(DynamicsControlsSpalte3);
      foreach (DynamicControl feld in aFelder)
      {
        switch (feld.FeldName)
        {
          // Bool slots are read from PropValueBool.
          case "WertBool01Bezeichnung":           
              this.AktMitarbeiter.WertBool01 = feld.PropValueBool;
            
            break;
          case "WertBool02Bezeichnung":
            
              this.AktMitarbeiter.WertBool02 = feld.PropValueBool;
             
            break;
          case "WertBool03Bezeichnung":
           
              this.AktMitarbeiter.WertBool03 = feld.PropValueBool;
          
            break;
          case "WertBool04Bezeichnung":
           
              this.AktMitarbeiter.WertBool04 = feld.PropValueBool;
          
            break;
          case "WertBool05Bezeichnung":
           
              this.AktMitarbeiter.WertBool05 = feld.PropValueBool;
             
            break;
          case "WertBool06Bezeichnung":
           
              this.AktMitarbeiter.WertBool06 = feld.PropValueBool;
         
            break;
          case "WertBool07Bezeichnung":
          
              this.AktMitarbeiter.WertBool07 = feld.PropValueBool;
           
            break;
          case "WertBool08Bezeichnung":
            
              this.AktMitarbeiter.WertBool08 = feld.PropValueBool;
           
            break;
          case "WertBool09Bezeichnung":
         
              this.AktMitarbeiter.WertBool09 = feld.PropValueBool;
           
            break;
          case "WertBool10Bezeichnung":
            
              this.AktMitarbeiter.WertBool10 = feld.PropValueBool;
      
            break;
          // String slots are read from PropValueString.
          case "WertString01Bezeichnung":
           
              this.AktMitarbeiter.WertString01 = feld.PropValueString;
        
            break;
          case "WertString02Bezeichnung":
            
              this.AktMitarbeiter.WertString02 = feld.PropValueString;
           
            break;
          case "WertString03Bezeichnung":
            
              this.AktMitarbeiter.WertString03 = feld.PropValueString;
           
            break;
          case "WertString04Bezeichnung":
          
              this.AktMitarbeiter.WertString04 = feld.PropValueString;
          
            break;
          case "WertString05Bezeichnung":
          
              this.AktMitarbeiter.WertString05 = feld.PropValueString;
          
            break;
          case "WertString06Bezeichnung":
            
              this.AktMitarbeiter.WertString06 = feld.PropValueString;
          
            break;
          case "WertString07Bezeichnung":
            
              this.AktMitarbeiter.WertString07 = feld.PropValueString;
           
            break;
          case "WertString08Bezeichnung":
            
              this.AktMitarbeiter.WertString08 = feld.PropValueString;
           
            break;
          case "WertString09Bezeichnung":
           
              this.AktMitarbeiter.WertString09 = feld.PropValueString;
        
            break;
          case "WertString10Bezeichnung":
       
              this.AktMitarbeiter.WertString10 = feld.PropValueString;
           
            break;
          case "WertString11Bezeichnung":
        
              this.AktMitarbeiter.WertString11 = feld.PropValueString;
       
            break;
          case "WertString12Bezeichnung":
           
              this.AktMitarbeiter.WertString12 = feld.PropValueString;
         
            break;
          case "WertString13Bezeichnung":
            
              this.AktMitarbeiter.WertString13 = feld.PropValueString;
         
            break;
          case "WertString14Bezeichnung":
            
              this.AktMitarbeiter.WertString14 = feld.PropValueString;
          
            break;
          case "WertString15Bezeichnung":
        
              this.AktMitarbeiter.WertString15 = feld.PropValueString;
         
            break;
          case "WertString16Bezeichnung":
           
              this.AktMitarbeiter.WertString16 = feld.PropValueString;
           
            break;
          case "WertString17Bezeichnung":
          
              this.AktMitarbeiter.WertString17 = feld.PropValueString;
            
            break;
          case "WertString18Bezeichnung":
          
              this.AktMitarbeiter.WertString18 = feld.PropValueString;
          
            break;
          case "WertString19Bezeichnung":
            
              this.AktMitarbeiter.WertString19 = feld.PropValueString;
           
            break;
          case "WertString20Bezeichnung":
        
              this.AktMitarbeiter.WertString20 = feld.PropValueString;
         
            break;
          // Date slots are read from PropValueDateTime.
          case "WertDateTime01Bezeichnung":
       
              this.AktMitarbeiter.WertDateTime01 = feld.PropValueDateTime;
        
            break;
          case "WertDateTime02Bezeichnung":
            
              this.AktMitarbeiter.WertDateTime02 = feld.PropValueDateTime;
         
            break;
          case "WertDateTime03Bezeichnung":
           
              this.AktMitarbeiter.WertDateTime03 = feld.PropValueDateTime;
         
            break;
          case "WertDateTime04Bezeichnung":
         
              this.AktMitarbeiter.WertDateTime04 = feld.PropValueDateTime;
         
            break;
          case "WertDateTime05Bezeichnung":
         
              this.AktMitarbeiter.WertDateTime05 = feld.PropValueDateTime;
         
            break;
          // Decimal slots are read from PropValueDecimal.
          case "WertDecimal01Bezeichnung":
        
              this.AktMitarbeiter.WertDecimal01 = feld.PropValueDecimal;
       
            break;
          case "WertDecimal02Bezeichnung":
        
              this.AktMitarbeiter.WertDecimal02 = feld.PropValueDecimal;
         
            break;
          case "WertDecimal03Bezeichnung":
         
              this.AktMitarbeiter.WertDecimal03 = feld.PropValueDecimal;
        
            break;
          case "WertDecimal04Bezeichnung":
           
              this.AktMitarbeiter.WertDecimal04 = feld.PropValueDecimal;
        
            break;
          case "WertDecimal05Bezeichnung":
         
              this.AktMitarbeiter.WertDecimal05 = feld.PropValueDecimal;
         
            break;
          case "WertDecimal06Bezeichnung":
       
              this.AktMitarbeiter.WertDecimal06 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal07Bezeichnung":
           
              this.AktMitarbeiter.WertDecimal07 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal08Bezeichnung":
       
              this.AktMitarbeiter.WertDecimal08 = feld.PropValueDecimal;
           
            break;
          case "WertDecimal09Bezeichnung":
            
              this.AktMitarbeiter.WertDecimal09 = feld.PropValueDecimal;
           
            break;
          case "WertDecimal10Bezeichnung":
           
              this.AktMitarbeiter.WertDecimal10 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal11Bezeichnung":
         
              this.AktMitarbeiter.WertDecimal11 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal12Bezeichnung":
      
              this.AktMitarbeiter.WertDecimal12 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal13Bezeichnung":
   
              this.AktMitarbeiter.WertDecimal13 = feld.PropValueDecimal;
        
            break;
          case "WertDecimal14Bezeichnung":
           
              this.AktMitarbeiter.WertDecimal14 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal15Bezeichnung":
          
              this.AktMitarbeiter.WertDecimal15 = feld.PropValueDecimal;
         
            break;
          case "WertDecimal16Bezeichnung":
         
              this.AktMitarbeiter.WertDecimal16 = feld.PropValueDecimal;
           
            break;
          case "WertDecimal17Bezeichnung":
          
              this.AktMitarbeiter.WertDecimal17 = feld.PropValueDecimal;
         
            break;
          case "WertDecimal18Bezeichnung":
          
              this.AktMitarbeiter.WertDecimal18 = feld.PropValueDecimal;
          
            break;
          case "WertDecimal19Bezeichnung":
         
              this.AktMitarbeiter.WertDecimal19 = feld.PropValueDecimal;
        
            break;
          case "WertDecimal20Bezeichnung":
          
              this.AktMitarbeiter.WertDecimal20 = feld.PropValueDecimal;
          
            break;
          // Group drop-downs keep their selection in PropValueString; these names are the short
          // FeldName values set in CreateIndividuellesAuswahlfeld, not the slot names used above.
          case "Gruppe01":
            this.AktMitarbeiter.Gruppe01 = feld.PropValueString;
            break;
          case "Gruppe02":
            this.AktMitarbeiter.Gruppe02 = feld.PropValueString;
            break;
          case "Gruppe03":
            this.AktMitarbeiter.Gruppe03 = feld.PropValueString;
            break;
          case "Gruppe04":
            this.AktMitarbeiter.Gruppe04 = feld.PropValueString;
            break;
          case "Gruppe05":
            this.AktMitarbeiter.Gruppe05 = feld.PropValueString;
            break;
          case "Gruppe06":
            this.AktMitarbeiter.Gruppe06 = feld.PropValueString;
            break;
          case "Gruppe07":
            this.AktMitarbeiter.Gruppe07 = feld.PropValueString;
            break;
          case "Gruppe08":
            this.AktMitarbeiter.Gruppe08 = feld.PropValueString;
            break;
          case "Gruppe09":
            this.AktMitarbeiter.Gruppe09 = feld.PropValueString;
            break;
          case "Gruppe10":
            this.AktMitarbeiter.Gruppe10 = feld.PropValueString;
            break;
        }
      }
    }

    /// <summary>
    /// Holt die Werte erneut aus der Datenbank Tabelle
    /// </summary>
    public override void OnDebug()
    {
      // Saves pending edits before the developer dialog opens, as the other dialog commands do.
      this.OnSave();

      DlgEntwicklerfunktionen dlg = new DlgEntwicklerfunktionen();
      dlg.ShowDialog();

      LohnRequest aRequest = new LohnRequest();
      aRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

      // This local aResult hides the field of the same name, so the data fetched here reaches only
      // AktMitarbeiter and AktMitarbeiterDatev; the field itself is refreshed by the
      // RefreshDetails cycle requested below.
      LohnResult aResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, aRequest);
      this.AktMitarbeiter.CopyFrom(aResult?.MandantMitarbeiterStamm);
      this.AktMitarbeiterDatev.CopyFrom(aResult?.MandantMitarbeiterStammDatev);

      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    /// <summary>
    /// Saves, runs the new-employee dialog and, when that dialog's employee has FkMandantLfdNr
    /// above 0, may show the registration dialog, then clears the current data, selects the new
    /// employee and makes sure it appears in the lookup. The closing RefreshDetails request runs
    /// whether or not an employee was created.
    /// </summary>
    public override void OnNewMitarbeiter()
    {
      OnSave();
      DlgLohnPersonalakteNeuerMitarbeiter dlg = new DlgLohnPersonalakteNeuerMitarbeiter();
      dlg.ShowDialog();

      // FkMandantLfdNr above 0 on the dialog's employee is the only condition checked; otherwise
      // just the final refresh runs.
      if (dlg.MainModel.AktMitarbeiter.FkMandantLfdNr > 0)
      {
        DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate aTemplate = dlg.MainModel.AktTemplate;
        // Both flags come from the dialog model; when both are false no registration dialog is
        // shown.
        Boolean aIsNeueinstellung = dlg.MainModel.IsNeueinstellung;
        Boolean aIsWiedereintritt = dlg.MainModel.IsWiedereintritt;
        // Starting number for the selection; either registration dialog below replaces it with its
        // own InternetMandantLohnMitarbeiterLfdNr.
        int aInternetMandantLohnMitarbeiterLfdNr = dlg.MainModel.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

        //neue Mitarbeiter Registrierung nur im Falle einer Neueinstellung
        if (aIsNeueinstellung == true)
        {
          // A new hire gets the registration dialog when the template shows a barcode or an SMS
          // registration.
          if (aTemplate.IsRegistrierungBarcodeAnzeigen || aTemplate.IsRegistrierungSmsAnzeigen)
          {
            var dlg2 = new DlgLohnPersonalakteNeuerMitarbeiterRegistrierung(dlg.MainModel);
            dlg2.ShowDialog();
            aInternetMandantLohnMitarbeiterLfdNr = dlg2.InternetMandantLohnMitarbeiterLfdNr;
          }
        }

        //neue Mitarbeiter Registrierung im Falle eines Wiedereintritts nur wenn der Barcode angezeigt wird
        if (aIsWiedereintritt == true)
        {
          // A returning employee gets it only for barcode registration, not for SMS alone.
          if (aTemplate.IsRegistrierungBarcodeAnzeigen == true)
          {
            var dlg2 = new DlgLohnPersonalakteNeuerMitarbeiterRegistrierung(dlg.MainModel);
            dlg2.ShowDialog();
            aInternetMandantLohnMitarbeiterLfdNr = dlg2.InternetMandantLohnMitarbeiterLfdNr;
          }
        }

        // Clears the previous employee's values from both objects and the session's initialised
        // state before the new employee is selected.
        this.AktMitarbeiter.Clear();
        this.AktMitarbeiterDatev.Clear();
        MySession.ClearMitarbeiterInitialisiert();
        MyPageFactory.OnSelectMitarbeiter(aInternetMandantLohnMitarbeiterLfdNr);
        // Adds the new employee to the lookup, built from the dialog data and the number that may
        // have been replaced by the registration dialog.
        MyPageFactory.EnsureMitarbeiterImLookup(ToMitarbeiterlisteEnterprise(dlg.MainModel.AktMitarbeiter, aInternetMandantLohnMitarbeiterLfdNr));
      }
      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    /// <summary>
    /// Builds the lookup entry from the onboarding data and the given number; a null input gives
    /// null, which the callers pass on to EnsureMitarbeiterImLookup as is.
    /// </summary>
    private static DataLohnMitarbeiterlisteEnterprise ToMitarbeiterlisteEnterprise(DataLohnMitarbeiterOnboarding onboarding, int internetMandantLohnMitarbeiterLfdNr)
    {
      if (onboarding == null)
      {
        return null;
      }

      return new DataLohnMitarbeiterlisteEnterprise
      {
        InternetMandantLohnMitarbeiterLfdNr = internetMandantLohnMitarbeiterLfdNr,
        FkMandantLfdNr = onboarding.FkMandantLfdNr,
        Vorname = onboarding.Vorname,
        Familienname = onboarding.Familienname,
        Mitarbeiternummer = onboarding.Mitarbeiternummer,
        Eintritt = onboarding.Eintritt,
        Austritt = onboarding.Austritt
      };
    }

    public override void CheckButtons()
    {
      base.CheckButtons();
    }

    /// <summary>
    /// Speichert die Änderungen.
    /// </summary>
    public override void OnPageExit()
    {
      // Hides all six toolbar buttons this page may have shown, so they do not remain on the
      // toolbar after leaving the page.
      ParentPage.MainPage.ToolbarItems.BtnDebug.Visibility = Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnNewUser.Visibility = Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte.Visibility = Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte.Visibility = Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnRemoveUser.Visibility = Visibility.Collapsed;
      ParentPage.MainPage.ToolbarItems.BtnEditSeite1.Visibility = Visibility.Collapsed;

      if (ParentPage?.MainPage?.globalToolbar != null)
      {
        var margin = ParentPage.MainPage.globalToolbar.Margin;
        // Restores the left margin that EndRefresh moved to 330.
        margin.Left = 150;
        ParentPage.MainPage.globalToolbar.Margin = margin;
      }

      // Berechtigungen für lesen und schreiben unterscheiden
      if (this._zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#SchreibenAktivieren"))
      {
        // With the toggle right, edits are saved only if the page is unlocked at exit, and the
        // toggle is switched off first. Without that right every exit calls OnSave, which still
        // requires the write right.
        if (ParentPage.MainPage.ToolbarItems.BtnEditSeite1.IsChecked == true)
        {
          ParentPage.MainPage.ToolbarItems.BtnEditSeite1.IsChecked = false;
          this.OnSave();
        }
      }
      else
      {
        this.OnSave();
      }

      // The base exit logic runs only after the save above.
      base.OnPageExit();
    }

    /// <summary>
    /// eigentlich ist die Methode für die Funktionalität des Speichers zuständig. Soll sich dann auch am OnSave orientieren.
    /// </summary>
    private void OnSave()
    {
      // Berechtigungen prüfen
      if (this._zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Schreiben"))
      {
        // Saving needs the write right and a stored employee number; a record whose
        // FkInternetMandantMitarbeiterLfdNr is 0 or less is not sent.
        if (this.AktMitarbeiterDatev.FkInternetMandantMitarbeiterLfdNr > 0)
        {
          // The extra-field values must be copied into AktMitarbeiter before it goes into the
          // request.
          SaveExtrasEinstellungen();

          LohnRequest aRequest = new LohnRequest();
          aRequest.MandantMitarbeiterStamm = AktMitarbeiter;
          aRequest.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;

          // No result is read back; the page reloads only where a caller requests RefreshDetails
          // afterwards.
          WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeite1, aRequest);
        }
      }
    }

    /// <summary>
    /// Checks the form content and manages the error provider.
    /// </summary>
    /// <returns><c>true</c> if the form has errors.</returns>
    private bool InvalidateFormErrors()
    {
      // Drops all nine entries first, so each run starts from no errors and only the problems of
      // the current values remain; ErrorsChanged fires for each property that had errors.
      ClearErrors(nameof(BankverbindungIban));
      ClearErrors(nameof(EndeProbezeit));
      ClearErrors(nameof(Strasse));
      ClearErrors(nameof(Hausnummer));
      ClearErrors(nameof(Plz));
      ClearErrors(nameof(City));
      ClearErrors(nameof(Sozialversicherungsnummer));
      ClearErrors(nameof(Identifikationsnummer));
      ClearErrors(nameof(GeschlechtLfdNr));

      // An empty or blank IBAN counts as invalid, as does one that fails the checksum.
      if (string.IsNullOrWhiteSpace(BankverbindungIban) || !ValidationHelper.IbanChecksumCheck(BankverbindungIban))
      {
        AddError(nameof(BankverbindungIban), MyGlobal.GetTranslation("GlobalHeader-IbanUngueltig"));
      }

      // The end of probation must lie after the entry date: an end on the entry day itself is an
      // error, one day later passes. DateTime.MinValue means no date and always passes.
      if (EndeProbezeit <= AktMitarbeiterDatev.Eintritt && EndeProbezeit != DateTime.MinValue)
      {
        AddError(nameof(EndeProbezeit), MyGlobal.GetTranslation("GlobalHeader-ProbezeitNachEintritt"));
      }

      // The nation code for the postcode check comes from the client's nation list via
      // WohnortLandLfdNr; it is null when AktMitarbeiterClient is null or no nation matches, and
      // IsPlzValid then receives null.
      var datevNationLookup = AktMitarbeiterClient?.ListeDatevNationen;
      var iso3166Kz = AktMitarbeiterClient == null ? null : ValidationHelper.GetDatevNationForWohnortLandLfdNr(datevNationLookup, AktMitarbeiterDatev.WohnortLandLfdNr)?.Iso3166Kz;
      if (!ValidationHelper.IsPlzValid(Plz, iso3166Kz))
      {
        AddError(nameof(Plz), MyGlobal.GetTranslation("GlobalValidation-PLZUngueltig"));
      }

      // City, house number and street checks each return a success flag and a list of messages,
      // which are added through the list overload of AddError.
      var cityValidation = ValidationHelper.IsCityValid(City);
      var cityValidationSuccess = cityValidation.Item1;
      var cityValidationErrors = cityValidation.Item2;
      if(!cityValidationSuccess)
      {
        AddError(nameof(City), cityValidationErrors);
      }
      
      var houseNumberValidation = ValidationHelper.IsHausnummerValid(Hausnummer);
      var houseNumberValidationSuccess = houseNumberValidation.Item1;
      var houseNumberValidationErrors = houseNumberValidation.Item2;
      if(!houseNumberValidationSuccess)
      {
        AddError(nameof(Hausnummer), houseNumberValidationErrors);
      }
      
      var streetValidation = ValidationHelper.IsStrasseValid(Strasse);
      var streetValidationSuccess = streetValidation.Item1;
      var streetValidationErrors = streetValidation.Item2;
      if(!streetValidationSuccess)
      {
        AddError(nameof(Strasse), streetValidationErrors);
      }

      // Any negative gender number is an error; 0 and above pass this check.
      if (GeschlechtLfdNr < 0)
      {
        AddError(nameof(GeschlechtLfdNr), MyGlobal.GetTranslation("GlobalValidation-Geschlecht"));
      }
      
      var svnrValidation = new ValidationRVNummer();
      // The social insurance number is checked together with AktMitarbeiterDatev's gender and
      // birth date, the latter formatted as two-digit day, month and year; the GeschlechtLfdNr
      // setter keeps the data object equal to the wrapper.
      if(!svnrValidation.IsValid(Sozialversicherungsnummer, AktMitarbeiterDatev.GeschlechtLfdNr, AktMitarbeiterDatev.Geburtsdatum.ToString("ddMMyy")))
      {
        AddError(nameof(Sozialversicherungsnummer), svnrValidation.GetErrors());
      }

      var idValidation = new ValidationIdentifikationsNummer();
      if(!idValidation.IsValid(Identifikationsnummer))
      {
        AddError(nameof(Identifikationsnummer), idValidation.GetErrors());
      }

      // The callers in this class ignore this value and rely on ErrorsChanged for the display.
      return HasErrors;
    }

    /// <summary>
    /// Removes all messages of one property and signals only when there were any.
    /// </summary>
    private void ClearErrors(string propertyName)
    {
      if (_errorsByPropertyName.ContainsKey(propertyName))
      {
        _errorsByPropertyName.Remove(propertyName);
        OnErrorsChanged(propertyName);
      }
    }

    private void OnErrorsChanged(string propertyName)
    {
      ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// A null or empty name, no errors at all, or no entry for the name all give null; otherwise
    /// the live list stored for that property is returned.
    /// </summary>
    public IEnumerable GetErrors(string propertyName)
    {
      if (String.IsNullOrEmpty(propertyName) || !HasErrors)
        return null;

      if (!_errorsByPropertyName.ContainsKey(propertyName))
      {
        return null;
      }
      else
      {
        return _errorsByPropertyName[propertyName];
      }
    }

    /// <summary>
    /// Appends every message without checking for duplicates and always signals; an empty list
    /// still creates the entry, which makes HasErrors true.
    /// </summary>
    private void AddError(string propertyName, List<string> errors)
    {
      if (!_errorsByPropertyName.ContainsKey(propertyName))
      {
        _errorsByPropertyName[propertyName] = new List<string>();
      }

      _errorsByPropertyName[propertyName].AddRange(errors);
      OnErrorsChanged(propertyName);
    }

    /// <summary>
    /// Adds one message only if that exact text is not yet listed for the property, and signals
    /// only then.
    /// </summary>
    private void AddError(string propertyName, string error)
    {
      if (!_errorsByPropertyName.ContainsKey(propertyName))
      {
        _errorsByPropertyName[propertyName] = new List<string>();
      }

      if (!_errorsByPropertyName[propertyName].Contains(error))
      {
        _errorsByPropertyName[propertyName].Add(error);
        OnErrorsChanged(propertyName);
      }
    }

    /// <summary>
    /// Replaces the whole contents of TableMitarbeiterstammRemote with the list carried by the
    /// result.
    /// </summary>
    public void CallbackRefreshMitarbeiterStammRemote(LohnResultXamarin result)
    {
      this.TableMitarbeiterstammRemote.Replace(result?.ZeiterfassungMitarbeiterStamm);
    }

    /// <summary>
    /// Führt den Befehl zum Löschen den Mitanbeiter aus.
    /// </summary>
    /// <param name="obj"></param>
    private void ExecuteCommandRemoveMitarbeiter(object obj)
    {
      // Asks for confirmation first; cancelling returns before any request is sent.
      bool isOk = MyRadWindow.Confirm("GlobalHeader-MitarbeiterLoeschen");
      if (!isOk) return;
      LohnRequest aRequest = new LohnRequest();
      aRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
      aRequest.MandantMitarbeiterStammDatev = this.AktMitarbeiterDatev;

      // The request carries the session's current employee number and the current data object.
      LohnResult aResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteStammdatenSeite1, aRequest);

      // Any error code other than KeinFehler is shown as the "exists in DATEV" message, whatever
      // the actual cause.
      if (aResult.Fehlermeldung != privoRo.Lohn.LohnResultXamarin.eFehlermeldung.KeinFehler)
      {
        MyRadWindow.Alert("GlobalHeader-MitarbeiterInDatevVorhandenFehlermeldung");
      }
      else
      {
        MyRadWindow.Alert("GlobalHeader-MitarbeiterErfolgreichGeloescht");
        
        // After a successful delete another active employee of the same Mandant is selected: the
        // first active one if it is not the current employee, otherwise the second; if the current
        // employee is the only active entry, no new selection is made.
        List<privoRo.Session.SessionDataMandantMitarbeiter> aTempMandantMitarbeiter = MySession.AktMandant.Mitarbeiter.Where(x => x.IsAktiv).ToList();

        if (aTempMandantMitarbeiter?.Count > 0)
        {
          if (MySession.AktMitarbeiter.MandantMitarbeiterLfdNr != aTempMandantMitarbeiter[0].MandantMitarbeiterLfdNr)
          {
            MyPageFactory.OnSelectMitarbeiter(aTempMandantMitarbeiter[0].MandantMitarbeiterLfdNr);
          }
          else if(aTempMandantMitarbeiter.Count > 1)
          {
            MyPageFactory.OnSelectMitarbeiter(aTempMandantMitarbeiter[1].MandantMitarbeiterLfdNr);
          }
          
        }
        // The Mandant-level reload runs only on success; a failed delete leaves the page as it is.
        ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
      }

      
    }

    /// <summary>
    /// Führt den Befehl zur Neuanlage des Mitarbeiters aus.
    /// </summary>
    /// <param name="obj"></param>
    private void ExecuteNewUser(object obj)
    {
      // Primary command of the new-employee split button.
      OnNewMitarbeiter();
    }

    /// <summary>
    /// Führt den Befehl zum Onboarding-Neustart des Mitarbeiters aus.
    /// </summary>
    /// <param name="obj"></param>
    private void ExecuteRestartOnboarding(object obj)
    {
        // Shows the restart dialog without saving or reloading around it.
        new DlgLohnPersonalakteMitarbeiterOnboardingNeustarten().ShowDialog();
    }

    /// <summary>
    /// Führt den Befehl zum Onboarding-Batch aus.
    /// </summary>
    /// <param name="obj"></param>
    private void ExecuteOnboardingBatch(object obj)
    {
      // The right is checked again when the command runs, since the command object is public and
      // exists whether or not its menu entry was added.
      if (!_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#Batch"))
      {
        return;
      }

      new DlgLohnPersonalakteOnboardingBatch().ShowDialog();
    }

    private void ExecuteOnboardingBarcodeVerschicken(object obj)
    {
      if (!_zugriffsrechte.IsAccess("Lohn#Personalakte#Onboarding#BarcodeVerschicken"))
      {
        return;
      }

      // Sends the onboarding mail request for the session's current employee with the current data
      // object.
      LohnRequest aRequest = new LohnRequest();
      aRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
      aRequest.MandantMitarbeiterStammDatev = this.AktMitarbeiterDatev;

      LohnResult aResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecutePersonalakteOnboardingMail, aRequest);

      if(aResult.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
      {
        // The message key is built from the enum name, so an error value X looks up
        // "GlobalHeader-X"; an empty translation falls back to the plain enum name.
        var fehlermeldung = MyGlobal.GetTranslation($"GlobalHeader-{aResult.Fehlermeldung}");
        if(string.IsNullOrEmpty(fehlermeldung))
        {
          fehlermeldung = aResult.Fehlermeldung.ToString();
        }
        MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("GlobalHeader-Fehler"), fehlermeldung, ParentPage);
      } 
      else 
      {
        MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("GlobalHeader-Information"), MyGlobal.GetTranslation("GlobalHeader-EmailWurdeVerschickt"), ParentPage);
      }
    }

    /// <summary>
    /// Bindable model of one extra field. It has one value property per type; only the one matching
    /// the field's kind is filled and read back, and FeldName is the key SaveExtrasEinstellungen
    /// switches on, so a case string must match in both places for saving to work.
    /// </summary>
    public class DynamicControl : BindableBase
    {
      private string _bezeichnung;

      /// <summary>
      /// Label from the settings; an empty label collapses the field and keeps it out of the
      /// columns.
      /// </summary>
      public string Bezeichnung
      {
        get => this._bezeichnung;
        set => SetProperty(ref this._bezeichnung, value);
      }

      private string _feldName;

      public string FeldName
      {
        get => this._feldName;
        set => SetProperty(ref this._feldName, value);
      }

      private MyGlobalEnums.eSpalteFormatierung _einheit;

      /// <summary>
      /// Display format of the field; Keine hides it.
      /// </summary>
      public MyGlobalEnums.eSpalteFormatierung Einheit
      {
        get => this._einheit;
        set => SetProperty(ref this._einheit, value);
      }

      private string _propValueString;

      public string PropValueString
      {
        get => this._propValueString;
        set => SetProperty(ref this._propValueString, value);
      }

      private bool _propValueBool;

      public bool PropValueBool
      {
        get => this._propValueBool;
        set => SetProperty(ref this._propValueBool, value);
      }

      private decimal _propValueDecimal;

      public decimal PropValueDecimal
      {
        get => this._propValueDecimal;
        set => SetProperty(ref this._propValueDecimal, value);
      }

      private DateTime _propValueDateTime;

      public DateTime PropValueDateTime
      {
        get => this._propValueDateTime;
        set => SetProperty(ref this._propValueDateTime, value);
      }

      /// <summary>
      /// Sort key across the three columns, taken from the settings.
      /// </summary>
      private int _reihenfolge;

      public int Reihenfolge
      {
        get => this._reihenfolge;
        set => SetProperty(ref this._reihenfolge, value);
      }

      private List<DataCombobox<string>> _itemsSourceString;

      /// <summary>
      /// Choices for group drop-downs; value fields leave it unset.
      /// </summary>
      public List<DataCombobox<string>> ItemsSourceString
      {
        get => this._itemsSourceString;
        set => SetProperty(ref this._itemsSourceString, value);
      }

      private bool _isReadWrite;

      /// <summary>
      /// True only when FeldZugriff grants Write access for the field.
      /// </summary>
      public bool IsReadWrite
      {
        get => this._isReadWrite;
        set => SetProperty(ref this._isReadWrite, value);
      }

      private Visibility _visibilityStatus;

      /// <summary>
      /// Collapsed controls never reach the columns.
      /// </summary>
      public Visibility VisibilityStatus
      {
        get => this._visibilityStatus;
        set => SetProperty(ref this._visibilityStatus, value);
      }
    }
    
    private string _plz;

    /// <summary>
    /// Plz, City, Hausnummer, Strasse, Sozialversicherungsnummer, Identifikationsnummer and
    /// GeschlechtLfdNr share one pattern: store, write through to AktMitarbeiterDatev, revalidate
    /// the whole form. A new validated field needs such a setter plus a ClearErrors line and a
    /// check in InvalidateFormErrors.
    /// </summary>
    public string Plz
    {
      get => _plz;
      set
      {
        SetProperty(ref _plz, value);
        AktMitarbeiterDatev.Postleitzahl = value;
        InvalidateFormErrors();
      }
    }
    
    private string _city;

    public string City
    {
      get => _city;
      set
      {
        SetProperty(ref _city, value);
        AktMitarbeiterDatev.Ort = value;
        InvalidateFormErrors();
      }
    }
    
    private string _hausnummer;

    public string Hausnummer
    {
      get => _hausnummer;
      set
      {
        SetProperty(ref _hausnummer, value);
        AktMitarbeiterDatev.Hausnummer = value;
        InvalidateFormErrors();
      }
    }

    private string _strasse;

    public string Strasse
    {
      get => _strasse;
      set
      {
        SetProperty(ref _strasse, value);
        AktMitarbeiterDatev.StrassePostfach = value;
        InvalidateFormErrors();
      }
    }

    private string _sozialversicherungsnummer;

    public string Sozialversicherungsnummer
    {
      get => _sozialversicherungsnummer;
      set
      {
        SetProperty(ref _sozialversicherungsnummer, value);
        // If AktMitarbeiterDatev raises its change event for this write, its handler sets this
        // property again with the upper-cased value.
        AktMitarbeiterDatev.Sozialversicherungsnummer = value;
        InvalidateFormErrors();
      }
    }

    private string _identifikationsnummer;

    public string Identifikationsnummer
    {
      get => _identifikationsnummer;
      set
      {
        SetProperty(ref _identifikationsnummer, value);
        AktMitarbeiterDatev.Identifikationsnummer = value;
        InvalidateFormErrors();
      }
    }

    private int _geschlechtLfdNr;

    public int GeschlechtLfdNr
    {
      get => _geschlechtLfdNr;
      set
      {
        SetProperty(ref _geschlechtLfdNr, value);
        // If this write raises AktMitarbeiterDatev's gender change event, its handler reruns the
        // validation once more.
        AktMitarbeiterDatev.GeschlechtLfdNr = value;
        InvalidateFormErrors();
      }
    }

    private void ExecuteEditSeite1(object obj)
    {
      // Checked means unlocked: EnableSeite1 lifts the locks; unchecking calls DisableSeite1,
      // which locks and saves.
      if (this.BtnEditSeite1.IsChecked == true)
      {
        EnableSeite1();
      }
      else
      {
        DisableSeite1();
      }
    }

    private bool _isStatusDerAushilfeVisible = false;

    public bool IsStatusDerAushilfeVisible
    {
      get => _isStatusDerAushilfeVisible;
      set => SetProperty(ref this._isStatusDerAushilfeVisible, value);
    }

    private bool _isPersonengruppen109110;

    public bool IsPersonengruppen109110
    {
      get => _isPersonengruppen109110;
      set => SetProperty(ref this._isPersonengruppen109110, value);
    }

    private RadObservableCollection<UserControls.SubAction> _subActionsMitarbeiterNeu;

    // Menüpunkte im SplitButton "neuer Mitarbeiter"
    public RadObservableCollection<UserControls.SubAction> SubActionsMitarbeiterNeu
    {
      get
      {
        // Created on first access so the constructor can add to it through the property; the same
        // collection is handed to the split button as its sub-actions.
        if (_subActionsMitarbeiterNeu == null)
        {
          _subActionsMitarbeiterNeu = new RadObservableCollection<UserControls.SubAction>();
        }
        return _subActionsMitarbeiterNeu;
      }
    }

    private DelegateCommand _commandRestartOnboarding;

    /// <summary>
    /// Commands are created on first access and then reused, so the bindings and the SubAction
    /// entries all refer to one instance each.
    /// </summary>
    public DelegateCommand CommandRestartOnboarding
    {
      get
      {
        if (_commandRestartOnboarding == null)
        {
          _commandRestartOnboarding = new DelegateCommand(ExecuteRestartOnboarding);
        }
        return _commandRestartOnboarding;
      }
    }

    private DelegateCommand _commandOnboardingBatch;

    public DelegateCommand CommandOnboardingBatch 
    {
      get
      {
        if (_commandOnboardingBatch == null)
        {
          _commandOnboardingBatch = new DelegateCommand(ExecuteOnboardingBatch);
        }
        return _commandOnboardingBatch;
      }
    }

    private DelegateCommand _commandOnboardingBarcodeVerschicken;

    public DelegateCommand CommandOnboardingBarcodeVerschicken
    {
      get
      {
        if (_commandOnboardingBarcodeVerschicken == null) _commandOnboardingBarcodeVerschicken = new DelegateCommand(this.ExecuteOnboardingBarcodeVerschicken);
        return _commandOnboardingBarcodeVerschicken;
      }
    }



    private DelegateCommand _commandNewUser;
    private DelegateCommand _commandRemoveMitarbeiter;

    public DelegateCommand CommandNewUser
    {
      get
      {
        if (_commandNewUser == null)
        {
          _commandNewUser = new DelegateCommand(ExecuteNewUser);
        }

        return _commandNewUser;
      }
    }

    public DelegateCommand CommandEditSeite1
    {
      get
      {
        if (_commandEditSeite1 == null)
        {
          _commandEditSeite1 = new DelegateCommand(ExecuteEditSeite1);
        }

        return _commandEditSeite1;
      }
    }

    private DelegateCommand _commandOnboardingOnboardingDVinci;
    public DelegateCommand CommandOnboardingDVinci
    {
      get
      {
        if (_commandOnboardingOnboardingDVinci == null) _commandOnboardingOnboardingDVinci = _commandOnboardingOnboardingDVinci = new DelegateCommand(this.ExecuteCommandOnboardingDVinci);
        return _commandOnboardingOnboardingDVinci;
      }
    }

    private DelegateCommand _commandOnboardingOnboardingRecruitee;
    public DelegateCommand CommandOnboardingRecruitee
    {
      get
      {
        if (_commandOnboardingOnboardingRecruitee == null) _commandOnboardingOnboardingRecruitee = _commandOnboardingOnboardingRecruitee = new DelegateCommand(this.ExecuteCommandOnboardingRecruitee);
        return _commandOnboardingOnboardingRecruitee;
      }
    }

    private DelegateCommand _commandOnboardingOnboardingDayforce;
    public DelegateCommand CommandOnboardingDayforce
    {
      get
      {
        if (_commandOnboardingOnboardingDayforce == null) _commandOnboardingOnboardingDayforce = _commandOnboardingOnboardingDayforce = new DelegateCommand(this.ExecuteCommandOnboardingDayforce);
        return _commandOnboardingOnboardingDayforce;
      }
    }

    private DelegateCommand _commandOnboardingOnboardingPersonio;
    public DelegateCommand CommandOnboardingOnboardingPersonio
    {
      get
      {
        if (_commandOnboardingOnboardingPersonio == null) _commandOnboardingOnboardingPersonio = _commandOnboardingOnboardingPersonio = new DelegateCommand(this.ExecuteCommandOnboardingPersonio);
        return _commandOnboardingOnboardingPersonio;
      }
    }



    public DelegateCommand CommandRemoveMitarbeiter
    {
      get
      {
        if (_commandRemoveMitarbeiter == null)
        {
          _commandRemoveMitarbeiter = new DelegateCommand(ExecuteCommandRemoveMitarbeiter);
        }

        return _commandRemoveMitarbeiter;
      }
    }

    private void ExecuteCommandOnboardingPersonio(object obj)
    {
      MyRadWindow.AlertBridalorStyle("Not implemented", "Not implemented", ParentPage);
    }

    /// <summary>
    /// Import flow like OnNewMitarbeiter but without saving first: registration is offered when
    /// barcode or SMS is on, and the selection uses the number from the import dialog's model, not
    /// one from the registration dialog.
    /// </summary>
    private void ExecuteCommandOnboardingRecruitee(object obj)
    {
      DlgLohnPersonalakteOnboardingRecruitee dlg = new DlgLohnPersonalakteOnboardingRecruitee();
      dlg.ShowDialog();

      if (dlg.MainModel.AktMitarbeiter.FkMandantLfdNr > 0)
      {
        DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate aTemplate = dlg.MainModel.AktTemplate;
        int aInternetMandantLohnMitarbeiterLfdNr = dlg.MainModel.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

        if (aTemplate.IsRegistrierungBarcodeAnzeigen || aTemplate.IsRegistrierungSmsAnzeigen)
        {
          var dlg2 = new DlgLohnPersonalakteNeuerMitarbeiterRegistrierung(dlg.MainModel);
          dlg2.ShowDialog();
        }

        this.AktMitarbeiter.Clear();
        this.AktMitarbeiterDatev.Clear();
        MySession.ClearMitarbeiterInitialisiert();
        MyPageFactory.OnSelectMitarbeiter(aInternetMandantLohnMitarbeiterLfdNr);
        MyPageFactory.EnsureMitarbeiterImLookup(ToMitarbeiterlisteEnterprise(dlg.MainModel.AktMitarbeiter, aInternetMandantLohnMitarbeiterLfdNr));
      }
      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    /// <summary>
    /// Same flow as the import above with the other import dialog.
    /// </summary>
    private void ExecuteCommandOnboardingDayforce(object obj)
    {
      DlgLohnPersonalakteOnboardingDayforce dlg = new DlgLohnPersonalakteOnboardingDayforce();
      dlg.ShowDialog();

      if (dlg.MainModel.AktMitarbeiter.FkMandantLfdNr > 0)
      {
        DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate aTemplate = dlg.MainModel.AktTemplate;
        int aInternetMandantLohnMitarbeiterLfdNr = dlg.MainModel.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

        if (aTemplate.IsRegistrierungBarcodeAnzeigen || aTemplate.IsRegistrierungSmsAnzeigen)
        {
          var dlg2 = new DlgLohnPersonalakteNeuerMitarbeiterRegistrierung(dlg.MainModel);
          dlg2.ShowDialog();
        }

        this.AktMitarbeiter.Clear();
        this.AktMitarbeiterDatev.Clear();
        MySession.ClearMitarbeiterInitialisiert();
        MyPageFactory.OnSelectMitarbeiter(aInternetMandantLohnMitarbeiterLfdNr);
        MyPageFactory.EnsureMitarbeiterImLookup(ToMitarbeiterlisteEnterprise(dlg.MainModel.AktMitarbeiter, aInternetMandantLohnMitarbeiterLfdNr));
      }
      ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    private void ExecuteCommandOnboardingDVinci(object obj)
    {
      MyRadWindow.AlertBridalorStyle("Not implemented", "Not implemented", ParentPage);
    }

    /// <summary>
    /// Backing field shared with MyBridalorSplitButton; setting it before that property is first
    /// read skips its set-up block.
    /// </summary>
    private MyBridalorSplitButton _splitButtonMitarbeiterNeu;
    public MyBridalorSplitButton SplitButtonMitarbeiterNeu
    {
      get { return _splitButtonMitarbeiterNeu; }
      set { _splitButtonMitarbeiterNeu = value; }
    }

    /// <summary>
    /// Built once: reuses the toolbar's existing split button or creates one, binds it to this
    /// model and wires label, primary command and sub-actions. Needs ParentPage.MainPage on first
    /// access.
    /// </summary>
    public MyBridalorSplitButton MyBridalorSplitButton
    {
      get
      {
        if (this._splitButtonMitarbeiterNeu == null)
        {
          this._splitButtonMitarbeiterNeu = ParentPage.MainPage.ToolbarItems.BtnNewUserPersonalakte ?? new MyBridalorSplitButton();
          this._splitButtonMitarbeiterNeu.DataContext = this;
          this._splitButtonMitarbeiterNeu.PrimaryBezeichnung = MyGlobal.GetTranslation("GlobalHeader-NeuerMitarbeiter");
          this._splitButtonMitarbeiterNeu.PrimaryCommand = CommandNewUser;
          this._splitButtonMitarbeiterNeu.SubActions = SubActionsMitarbeiterNeu;
        }
        return this._splitButtonMitarbeiterNeu;
      }
    }

    private MyLBToolbarButton _buttonRemoveUserPersonalakte;
    /// <summary>
    /// Same reuse-or-create pattern for the delete button, wired to CommandRemoveMitarbeiter.
    /// </summary>
    public MyLBToolbarButton ButtonRemoveUserPersonalakte
    {
      get
      {
        if (_buttonRemoveUserPersonalakte == null)
        {
          _buttonRemoveUserPersonalakte = ParentPage.MainPage.ToolbarItems.BtnRemoveUserPersonalakte ?? new MyLBToolbarButton();

          _buttonRemoveUserPersonalakte.DataContext = this;
          _buttonRemoveUserPersonalakte.Command = this.CommandRemoveMitarbeiter;
        }

        return _buttonRemoveUserPersonalakte;
      }
    }

    private RadToggleSwitchButton _btnEditSeite1;
    /// <summary>
    /// Same pattern for the edit toggle; ExecuteEditSeite1 reads its IsChecked state to decide
    /// between unlocking and locking.
    /// </summary>
    public RadToggleSwitchButton BtnEditSeite1
    {
      get
      {
        if (_btnEditSeite1 == null)
        {
          _btnEditSeite1 = ParentPage.MainPage.ToolbarItems.BtnEditSeite1 ?? new RadToggleSwitchButton();
          _btnEditSeite1.DataContext = this;
          _btnEditSeite1.Command = this.CommandEditSeite1;
        }
        return _btnEditSeite1;
      }
    }

    private bool _isArbeitszeitHistorieVisible = false;
    public bool IsArbeitszeitHistorieVisible { get => _isArbeitszeitHistorieVisible; set => SetProperty(ref _isArbeitszeitHistorieVisible, value); }

    /// <summary>
    /// Created in the constructor with ReactiveCommand.Create; both commands save, open a dialog
    /// and then request RefreshDetails.
    /// </summary>
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandOpenKostenstellenVerteilung { get; }
    private DelegateCommand _commandEditSeite1;
    
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandOpenArbeitszeitenHistorie { get; }

    #endregion
  }
}
