/*
 * Loads one employee's master data for a workflow task from the payroll web API, lets it be
 * edited, checks it, and sends it back either as an update or as a removal. The page's worker
 * drives the flow in pairs: `BeginRefresh` runs the web call for an action and keeps the response
 * in `_result`, then `EndRefresh` applies that response to the model and the page. Address, bank,
 * social-security, tax-id, gender and probation fields each have a wrapper property. Every wrapper
 * setter writes through to the employee objects and re-runs the whole validation, which is
 * reported through `INotifyDataErrorInfo`. Customer-defined extra fields are turned into
 * `DynamicControl` entries, spread over three columns, and written back to the employee object
 * before saving.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.LohnPersonalakteModel;
using drateTro.ValidationFunctions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.ZeiterfassungGateway;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Data;
using static drateTro.LohnPersonalakteModel.ModelPersonalakteStammdatenSeite1;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnAufgabenModel;

/// <summary>
/// View model for the task page: holds the loaded employee records, the editable wrapper
/// properties, per-property validation errors and the three dynamic-field columns, and relies on
/// the base class for confirm, cancel and refresh handling.
/// </summary>
public class ModelWorkflowPersonalfragebogenAusgefuelltStammdaten : ModelLohnAufgabenBase, INotifyDataErrorInfo
{
  #region Felder
  /// <summary>
  /// Response of the most recent web call; `BeginRefresh` fills it and `EndRefresh` of the same
  /// action reads it, so the two must run in that order for each action.
  /// </summary>
  private LohnResult _result;
  /// <summary>
  /// Backing fields of the validated wrapper properties below; each one mirrors a field of
  /// `AktMitarbeiterDatev` or `AktMitarbeiter` and is kept apart so the bound value and its errors
  /// can be handled on the model.
  /// </summary>
  private string _bankverbindungIban;
  private DateTime _endeProbezeit;
  private int _geschlechtLfdNr;
  private string _plz;
  private string _city;
  private string _hausnummer;
  private string _strasse;
  private string _sozialversicherungsnummer;
  private string _identifikationsnummer;
  private string _bankname;
  /// <summary>
  /// Both flags are derived from the person-group key in the change handler and are not set
  /// anywhere else in this class.
  /// </summary>
  private bool _isStatusDerAushilfeVisible;
  private bool _isPersonengruppen109110;
  #endregion

  #region Konstruktor
  /// <summary>
  /// All employee objects, field settings and column collections are created here, so property
  /// setters and validation never see a null `AktMitarbeiterDatev` or `AktMitarbeiter` before the
  /// first load.
  /// </summary>
  public ModelWorkflowPersonalfragebogenAusgefuelltStammdaten(DataWorkflowAufgabeClient aufgabe) : base(
    aufgabe)
  {
    AktModelFelder = new Global.ModelBridalorFelder();
    AktMitarbeiter = new DataLohnMandantMitarbeiterStamm();
    AktMitarbeiterClient = new DataLohnMandantMitarbeiterStammClient();
    AktMitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
    DynamicsControlsSpalte1 = new RadObservableCollection<DynamicControl>();
    DynamicsControlsSpalte2 = new RadObservableCollection<DynamicControl>();
    DynamicsControlsSpalte3 = new RadObservableCollection<DynamicControl>();
    TableMitarbeiterstammRemote = new RadObservableCollection<DataZeiterfassungMitarbeiterStamm>();

    // The handler is attached to this one instance; loading uses `CopyFrom` on it rather than
    // assigning a new object, so the subscription keeps working after every load, but assigning a
    // new object to the public setter would leave it on the old one.
    AktMitarbeiterDatev.PropertyChanged += AktMitarbeiterDatev_PropertyChanged;
  }

  // Handler für Änderungen in AktMitarbeiterDatev
  private void AktMitarbeiterDatev_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // Reacts to changes made directly on the DATEV employee record; property names not listed here
    // are ignored.
    switch (e.PropertyName)
    {
      // Birth date and gender feed the social-security number check, so a change to either must
      // re-run validation even though neither is a wrapper property here.
      case nameof(AktMitarbeiterDatev.Geburtsdatum):
      case nameof(AktMitarbeiterDatev.GeschlechtLfdNr):
        InvalidateFormErrors();
        break;
      // Looks up the bank whose `Wert` equals the new BIC and shows its `Bezeichnung`; when the
      // list is missing or no entry matches, `Bankname` becomes null.
      case nameof(AktMitarbeiterDatev.BankverbindungBic):
        Bankname = AktMitarbeiterClient?.ListeBanken?.FirstOrDefault(a => a.Wert.Equals(AktMitarbeiterDatev.BankverbindungBic))?.Bezeichnung;
        break;
      // Example: key 110 sets both flags to true, key 109 sets only `IsPersonengruppen109110`, and
      // any other key clears both.
      case nameof(AktMitarbeiterDatev.Personengruppenschluessel):
        IsStatusDerAushilfeVisible = AktMitarbeiterDatev.Personengruppenschluessel == 110;
        IsPersonengruppen109110 = AktMitarbeiterDatev.Personengruppenschluessel == 109 || AktMitarbeiterDatev.Personengruppenschluessel == 110;
        // Height 35 shows the health-insurance type and main-insurer number fields for groups 109
        // and 110, and height 0 collapses them for every other group.
        AktModelFelder[eFeldStammdaten.ArtKrankenversicherung].Hoehe = IsPersonengruppen109110 ? 35 : 0;
        AktModelFelder[eFeldStammdaten.KrankenkasseHauptversicherungBetriebsnummer].Hoehe = IsPersonengruppen109110 ? 35 : 0;
        break;

    }
  }

  #endregion

  #region methoden

  /// <summary>
  /// Confirm first runs the base handling, then starts the save round trip; the save's `EndRefresh`
  /// then asks for the task list to be refreshed.
  /// </summary>
  public override void OnConfirm()
  {
    base.OnConfirm();
    RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
  }

  /// <summary>
  /// Cancel runs the base handling, then asks the server to remove the task, sending the current
  /// employee objects along with it.
  /// </summary>
  public override void OnCancel()
  {
    base.OnCancel();
    RefreshData(MyPageBackgroundWorker.eAction.DeleteAufgabe);
  }

  /// <summary>
  /// Runs the web call for the action and stores its response in `_result`; any action without a
  /// case here leaves `_result` as it was for the matching `EndRefresh`.
  /// </summary>
  public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
  {
    base.BeginRefresh(action);

    switch (action)
    {
      // Loading needs only the task itself; the server returns the employee records, field
      // settings and extra-field settings that `EndRefresh` applies.
      case MyPageBackgroundWorker.eAction.LoadAufgabe:
        LohnRequest lreq = new();
        lreq.WorkflowAufgabe = AktAufgabe;
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowPersonalfragebogenAusgefuelltStammdaten, lreq);
        break;
      case MyPageBackgroundWorker.eAction.SaveAufgabe:
        // Extra-field values live only in the column controls until this step copies them into
        // `AktMitarbeiter`, so it has to run before `AktMitarbeiter` is put into the request.
        SaveExtrasEinstellungen();
        LohnRequest lrsave = new();
        lrsave.WorkflowAufgabe = AktAufgabe;
        lrsave.MandantMitarbeiterStamm = AktMitarbeiter;
        lrsave.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenAusgefuelltStammdaten, lrsave);
        break;
      // Removal sends the same three objects as the save, but the extra-field values are not
      // copied back first.
      case MyPageBackgroundWorker.eAction.DeleteAufgabe:
        LohnRequest lrremove = new();
        lrremove.WorkflowAufgabe = AktAufgabe;
        lrremove.MandantMitarbeiterStamm = AktMitarbeiter;
        lrremove.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveWorkflowPersonalfragebogenAusgefuelltStammdaten, lrremove);
        break;
    }
  }

  /// <summary>
  /// Applies the response stored by `BeginRefresh` for the same action; it touches `ParentPage`, so
  /// that property must be set before a load finishes.
  /// </summary>
  public override void EndRefresh(MyPageBackgroundWorker.eAction action)
  {
    base.EndRefresh(action);

    switch (action)
    {
      case MyPageBackgroundWorker.eAction.LoadAufgabe:
        // The task is taken over only when the response carries at least one entry; an empty or
        // missing list keeps the current task data.
        if (_result?.WorkflowAufgabe?.Count > 0)
        {
          AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
        }

        // Field settings and the page sections are refreshed from the response before the employee
        // data is copied in, so they see the new response before any wrapper setter runs
        // validation.
        AktModelFelder.Init(_result);
        ParentPage.Ux1.Refresh(_result);
        ParentPage.Ux2.Refresh(_result);
        ParentPage.Ux4.Refresh(_result);
        ParentPage.Ux6.Refresh(_result);
        ParentPage.Ux7.Refresh(_result);
        // The three objects are filled in place with `CopyFrom` rather than replaced, which keeps
        // the DATEV change handler attached.
        AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
        AktMitarbeiterClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
        AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
        // Each assignment goes through a wrapper setter that writes the value back and re-runs the
        // full validation, so validation runs nine times here. Checks made midway can see wrapper
        // fields that have not been loaded yet, and only the errors after `GeschlechtLfdNr`
        // reflect the complete record.
        BankverbindungIban = AktMitarbeiterDatev.BankverbindungIban;
        EndeProbezeit = AktMitarbeiter.EndeProbezeit;
        Plz = AktMitarbeiterDatev.Postleitzahl;
        City = AktMitarbeiterDatev.Ort;
        Strasse = AktMitarbeiterDatev.StrassePostfach;
        Hausnummer = AktMitarbeiterDatev.Hausnummer;
        Sozialversicherungsnummer = AktMitarbeiterDatev.Sozialversicherungsnummer;
        Identifikationsnummer = AktMitarbeiterDatev.Identifikationsnummer;
        GeschlechtLfdNr = AktMitarbeiterDatev.GeschlechtLfdNr;
        // Must come after `AktMitarbeiter.CopyFrom`, because the dynamic controls take their
        // starting values from the employee's extra-field properties.
        InitExtraEinstellungen();

        // Called last, once the employee data, wrappers and dynamic columns are in place.
        AktModelFelder.OnLoaded();
        break;
      // After a save or a removal, the page goes on to refresh the task list instead of reloading
      // this task.
      case MyPageBackgroundWorker.eAction.SaveAufgabe:
      case MyPageBackgroundWorker.eAction.DeleteAufgabe:
        RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        break;
    }
  }

  #endregion

  #region Validation
  /// <summary>
  /// Raised once for each property name whose error list is removed, created or extended, so bound
  /// controls can ask `GetErrors` again.
  /// </summary>
  public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
  /// <summary>
  /// Error messages keyed by wrapper property name; a key that is present counts as an error for
  /// `HasErrors`, even when its list is empty.
  /// </summary>
  private readonly Dictionary<string, List<string>> _errorsByPropertyName =
    new Dictionary<string, List<string>>();

  /// <summary>
  /// Rebuilds all errors from scratch: the nine keys are cleared first and then every check runs
  /// again on the current values, so an error disappears only because its check now passes. A
  /// property that stays invalid raises `ErrorsChanged` twice, once when it is cleared and once
  /// when its error is added again. Returns whether any error remains.
  /// </summary>
  private bool InvalidateFormErrors()
  {
    ClearErrors(nameof(BankverbindungIban));
    ClearErrors(nameof(EndeProbezeit));
    ClearErrors(nameof(Strasse));
    ClearErrors(nameof(Hausnummer));
    ClearErrors(nameof(Plz));
    ClearErrors(nameof(City));
    ClearErrors(nameof(Sozialversicherungsnummer));
    ClearErrors(nameof(Identifikationsnummer));
    ClearErrors(nameof(GeschlechtLfdNr));

    // IBAN prüfen
    if (string.IsNullOrWhiteSpace(BankverbindungIban) ||
        !ValidationHelper.IbanChecksumCheck(BankverbindungIban))
    {
      // An empty or whitespace IBAN fails just like one whose checksum does not pass.
      AddError(nameof(BankverbindungIban), Global.MyGlobal.GetTranslation("GlobalHeader-IbanUngueltig"));
    }

    // Ende Probezeit prüfen
    if (EndeProbezeit <= AktMitarbeiterDatev.Eintritt && EndeProbezeit != DateTime.MinValue)
    {
      // The end of probation must be later than the entry date; an end date equal to the entry
      // date fails. `DateTime.MinValue` counts as no end date set and is never reported.
      AddError(nameof(EndeProbezeit), Global.MyGlobal.GetTranslation("GlobalHeader-ProbezeitNachEintritt"));
    }

    //PLZ prüfen in Abhängigkeit zum Wohnort
    var wohnortRegionCode = AktMitarbeiterClient?.ListeDatevNationen.GetDatevNationForWohnortLandLfdNr(AktMitarbeiterDatev.WohnortLandLfdNr)?.Iso3166Kz;
    // The postcode is checked against the ISO country code of the residence country taken from the
    // nation list; when that lookup finds nothing, a null code is passed on to the helper.
    if (!ValidationHelper.IsPlzValid(Plz, wohnortRegionCode))
    {
      AddError(nameof(Plz), Global.MyGlobal.GetTranslation("GlobalValidation-PLZUngueltig"));
    }
    // Ort
    var (isCityValid, cityError) = ValidationHelper.IsCityValid(City);
    // City, house number and street helpers each return a pass flag together with the message to
    // show, so the text shown comes from the helper and not from a translation key here.
    if (!isCityValid)
    {
      AddError(nameof(City), cityError);
    }
    // Hausnummer
    var (isHausnummerValid, hausnummerError) = ValidationHelper.IsHausnummerValid(Hausnummer);
    if (!isHausnummerValid)
    {
      AddError(nameof(Hausnummer), hausnummerError);
    }
    // Strasse
    var (isStrasseValid, strasseError) = ValidationHelper.IsStrasseValid(Strasse);
    if (!isStrasseValid)
    {
      AddError(nameof(Strasse), strasseError);
    }
    // GeschlechtLfN prüfen
    if (GeschlechtLfdNr < 0)
    {
      // Any negative gender number is treated as no selection; zero and above pass this check.
      AddError(nameof(GeschlechtLfdNr), Global.MyGlobal.GetTranslation("GlobalValidation-Geschlecht"));
    }
    // SVN pruefen
    var validationRVNummer = new ValidationRVNummer();
    // The social-security number is checked together with the gender and the birth date as six
    // digits, day, month and two-digit year. Both are read from `AktMitarbeiterDatev`, which the
    // `GeschlechtLfdNr` setter keeps in step with the wrapper.
    if (!validationRVNummer.IsValid(
      Sozialversicherungsnummer, AktMitarbeiterDatev.GeschlechtLfdNr,
      AktMitarbeiterDatev.Geburtsdatum.ToString("ddMMyy")))
    {
      // The validator's message list is appended as it is; this overload does not drop messages
      // that are already present.
      AddError(nameof(Sozialversicherungsnummer), validationRVNummer.GetErrors());
    }
    // IdNr pruefen
    var validationIdnr = new ValidationIdentifikationsNummer();
    // A fresh validator is built for each check, so its error list only holds the messages from
    // this call.
    if (!validationIdnr.IsValid(Identifikationsnummer))
    {
      AddError(nameof(Identifikationsnummer), validationIdnr.GetErrors());
    }

    // True if any property still has an entry, including keys kept by error lists that were added
    // empty.
    return HasErrors;
  }
      
  /// <summary>
  /// Removes the whole entry for one property and raises the change event only when there was
  /// something to remove.
  /// </summary>
  private void ClearErrors(string propertyName)
  {
    if (_errorsByPropertyName.ContainsKey(propertyName))
    {
      _errorsByPropertyName.Remove(propertyName);
      OnErrorsChanged(propertyName);
    }
  }

  /// <summary>
  /// Returns null for a null or empty property name instead of errors for the whole object, and
  /// also returns null when the form has no errors at all or when this property has none.
  /// </summary>
  public IEnumerable GetErrors(string propertyName)
  {
    if (string.IsNullOrEmpty(propertyName) ||
        !HasErrors) return null;

    return _errorsByPropertyName.ContainsKey(propertyName) ? 
      _errorsByPropertyName[propertyName] : null;
  }

  /// <summary>
  /// Builds the dynamic extra-field controls from the customer's settings in `_result` and the
  /// employee's current values, then spreads them over three columns.
  /// </summary>
  private void InitExtraEinstellungen()
  {
    // The columns are emptied first, so when the response has no extra-field settings, no controls
    // are shown.
    DynamicsControlsSpalte1.Clear();
    DynamicsControlsSpalte2.Clear();
    DynamicsControlsSpalte3.Clear();

    if (_result?.ExtrasEinstellungenLohnMandant != null)
    {
      var einstellungenLohnMandant = _result.ExtrasEinstellungenLohnMandant;
      // There are 45 definitions: ten yes/no, ten text, five date and twenty decimal fields.
      // `FeldName` holds the name of the settings label property and serves as the key that
      // `SaveExtrasEinstellungen` uses to find the matching employee property. Yes/no, text and
      // date fields get a fixed display type, while each decimal field takes its unit from the
      // settings.
      var listAlle = new List<DynamicControl>()
      {
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool01Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool01Bezeichnung, PropValueBool = AktMitarbeiter.WertBool01, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool01},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool02Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool02Bezeichnung, PropValueBool = AktMitarbeiter.WertBool02, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool02},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool03Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool03Bezeichnung, PropValueBool = AktMitarbeiter.WertBool03, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool03},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool04Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool04Bezeichnung, PropValueBool = AktMitarbeiter.WertBool04, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool04},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool05Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool05Bezeichnung, PropValueBool = AktMitarbeiter.WertBool05, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool05},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool06Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool06Bezeichnung, PropValueBool = AktMitarbeiter.WertBool06, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool06},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool07Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool07Bezeichnung, PropValueBool = AktMitarbeiter.WertBool07, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool07},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool08Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool08Bezeichnung, PropValueBool = AktMitarbeiter.WertBool08, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool08},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool09Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool09Bezeichnung, PropValueBool = AktMitarbeiter.WertBool09, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool09},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertBool10Bezeichnung), Einheit = eSpalteFormatierung.JaNein, Bezeichnung = einstellungenLohnMandant.WertBool10Bezeichnung, PropValueBool = AktMitarbeiter.WertBool10, Reihenfolge = einstellungenLohnMandant.ReihenfolgeBool10},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString01Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString01Bezeichnung, PropValueString = AktMitarbeiter.WertString01, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString01},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString02Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString02Bezeichnung, PropValueString = AktMitarbeiter.WertString02, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString02},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString03Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString03Bezeichnung, PropValueString = AktMitarbeiter.WertString03, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString03},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString04Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString04Bezeichnung, PropValueString = AktMitarbeiter.WertString04, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString04},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString05Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString05Bezeichnung, PropValueString = AktMitarbeiter.WertString05, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString05},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString06Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString06Bezeichnung, PropValueString = AktMitarbeiter.WertString06, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString06},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString07Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString07Bezeichnung, PropValueString = AktMitarbeiter.WertString07, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString07},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString08Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString08Bezeichnung, PropValueString = AktMitarbeiter.WertString08, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString08},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString09Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString09Bezeichnung, PropValueString = AktMitarbeiter.WertString09, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString09},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertString10Bezeichnung), Einheit = eSpalteFormatierung.Text, Bezeichnung = einstellungenLohnMandant.WertString10Bezeichnung, PropValueString = AktMitarbeiter.WertString10, Reihenfolge = einstellungenLohnMandant.ReihenfolgeString10},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDateTime01Bezeichnung), Einheit = eSpalteFormatierung.Datum, Bezeichnung = einstellungenLohnMandant.WertDateTime01Bezeichnung, PropValueDateTime = AktMitarbeiter.WertDateTime01, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDate01},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDateTime02Bezeichnung), Einheit = eSpalteFormatierung.Datum, Bezeichnung = einstellungenLohnMandant.WertDateTime02Bezeichnung, PropValueDateTime = AktMitarbeiter.WertDateTime02, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDate02},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDateTime03Bezeichnung), Einheit = eSpalteFormatierung.Datum, Bezeichnung = einstellungenLohnMandant.WertDateTime03Bezeichnung, PropValueDateTime = AktMitarbeiter.WertDateTime03, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDate03},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDateTime04Bezeichnung), Einheit = eSpalteFormatierung.Datum, Bezeichnung = einstellungenLohnMandant.WertDateTime04Bezeichnung, PropValueDateTime = AktMitarbeiter.WertDateTime04, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDate04},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDateTime05Bezeichnung), Einheit = eSpalteFormatierung.Datum, Bezeichnung = einstellungenLohnMandant.WertDateTime05Bezeichnung, PropValueDateTime = AktMitarbeiter.WertDateTime05, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDate05},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal01Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal01Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal01Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal01, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal01},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal02Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal02Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal02Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal02, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal02},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal03Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal03Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal03Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal03, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal03},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal04Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal04Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal04Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal04, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal04},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal05Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal05Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal05Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal05, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal05},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal06Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal06Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal06Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal06, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal06},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal07Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal07Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal07Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal07, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal07},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal08Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal08Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal08Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal08, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal08},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal09Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal09Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal09Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal09, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal09},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal10Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal10Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal10Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal10, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal10},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal11Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal11Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal11Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal11, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal11},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal12Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal12Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal12Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal12, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal12},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal13Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal13Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal13Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal13, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal13},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal14Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal14Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal14Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal14, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal14},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal15Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal15Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal15Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal15, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal15},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal16Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal16Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal16Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal16, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal16},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal17Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal17Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal17Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal17, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal17},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal18Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal18Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal18Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal18, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal18},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal19Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal19Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal19Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal19, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal19},
        new DynamicControl() {FeldName = nameof(DataExtrasEinstellungenLohnMandant.WertDecimal20Bezeichnung), Einheit = einstellungenLohnMandant.WertDecimal20Einheit, Bezeichnung = einstellungenLohnMandant.WertDecimal20Bezeichnung, PropValueDecimal = AktMitarbeiter.WertDecimal20, Reihenfolge = einstellungenLohnMandant.ReihenfolgeDecimal20},
      };

      var listFiltered = new List<DynamicControl>();
      foreach (var definition in listAlle)
      {
        // A field is shown only when the customer has given it a label and its display type is not
        // `Keine`.
        if (!string.IsNullOrEmpty(definition.Bezeichnung) && definition.Einheit != eSpalteFormatierung.Keine)
        {
          listFiltered.Add(definition);
        }
      }
      // Sorted by the configured order number; `OrderBy` is stable, so fields with the same number
      // keep the order of the list above.
      listFiltered = listFiltered.OrderBy(a => a.Reihenfolge).ToList();

      // Fills the columns from left to right using the rounded-up third. Example: 7 fields give 3
      // per column, so the columns hold 3, 3 and 1. With 4 fields they hold 2, 2 and 0, and with
      // none all three stay empty.
      var anzahlProSpalte = Math.Ceiling((decimal) listFiltered.Count / 3);
      DynamicsControlsSpalte1.AddRange(listFiltered.Take((int) anzahlProSpalte));
      DynamicsControlsSpalte2.AddRange(listFiltered.Skip((int) anzahlProSpalte).Take((int) anzahlProSpalte));
      // The third column takes what is left, which is never more than the per-column count.
      DynamicsControlsSpalte3.AddRange(listFiltered.Skip((int) anzahlProSpalte * 2).Take(1000));
    }
  }

  /// <summary>
  /// Writes the values edited in the dynamic controls back to the matching `AktMitarbeiter`
  /// properties before a save. Fields that were filtered out at load have no control, so their
  /// stored values are sent back unchanged.
  /// </summary>
  private void SaveExtrasEinstellungen()
  {
    // Column order does not matter here, because each control is matched by `FeldName` and not by
    // its position.
    var collection = new List<DynamicControl>();
    collection.AddRange(DynamicsControlsSpalte1);
    collection.AddRange(DynamicsControlsSpalte2);
    collection.AddRange(DynamicsControlsSpalte3);

    foreach (var definition in collection)
    {
      // Each case must use the same `nameof` key as the definition in `InitExtraEinstellungen`; a
      // control whose `FeldName` has no case is skipped without an error.
      switch (definition.FeldName)
      {
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool01Bezeichnung):
          AktMitarbeiter.WertBool01 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool02Bezeichnung):
          AktMitarbeiter.WertBool02 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool03Bezeichnung):
          AktMitarbeiter.WertBool03 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool04Bezeichnung):
          AktMitarbeiter.WertBool04 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool05Bezeichnung):
          AktMitarbeiter.WertBool05 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool06Bezeichnung):
          AktMitarbeiter.WertBool06 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool07Bezeichnung):
          AktMitarbeiter.WertBool07 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool08Bezeichnung):
          AktMitarbeiter.WertBool08 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool09Bezeichnung):
          AktMitarbeiter.WertBool09 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertBool10Bezeichnung):
          AktMitarbeiter.WertBool10 = definition.PropValueBool;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString01Bezeichnung):
          AktMitarbeiter.WertString01 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString02Bezeichnung):
          AktMitarbeiter.WertString02 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString03Bezeichnung):
          AktMitarbeiter.WertString03 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString04Bezeichnung):
          AktMitarbeiter.WertString04 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString05Bezeichnung):
          AktMitarbeiter.WertString05 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString06Bezeichnung):
          AktMitarbeiter.WertString06 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString07Bezeichnung):
          AktMitarbeiter.WertString07 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString08Bezeichnung):
          AktMitarbeiter.WertString08 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString09Bezeichnung):
          AktMitarbeiter.WertString09 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertString10Bezeichnung):
          AktMitarbeiter.WertString10 = definition.PropValueString;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDateTime01Bezeichnung):
          AktMitarbeiter.WertDateTime01 = definition.PropValueDateTime;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDateTime02Bezeichnung):
          AktMitarbeiter.WertDateTime02 = definition.PropValueDateTime;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDateTime03Bezeichnung):
          AktMitarbeiter.WertDateTime03 = definition.PropValueDateTime;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDateTime04Bezeichnung):
          AktMitarbeiter.WertDateTime04 = definition.PropValueDateTime;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDateTime05Bezeichnung):
          AktMitarbeiter.WertDateTime05 = definition.PropValueDateTime;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal01Bezeichnung):
          AktMitarbeiter.WertDecimal01 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal02Bezeichnung):
          AktMitarbeiter.WertDecimal02 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal03Bezeichnung):
          AktMitarbeiter.WertDecimal03 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal04Bezeichnung):
          AktMitarbeiter.WertDecimal04 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal05Bezeichnung):
          AktMitarbeiter.WertDecimal05 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal06Bezeichnung):
          AktMitarbeiter.WertDecimal06 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal07Bezeichnung):
          AktMitarbeiter.WertDecimal07 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal08Bezeichnung):
          AktMitarbeiter.WertDecimal08 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal09Bezeichnung):
          AktMitarbeiter.WertDecimal09 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal10Bezeichnung):
          AktMitarbeiter.WertDecimal10 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal11Bezeichnung):
          AktMitarbeiter.WertDecimal11 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal12Bezeichnung):
          AktMitarbeiter.WertDecimal12 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal13Bezeichnung):
          AktMitarbeiter.WertDecimal13 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal14Bezeichnung):
          AktMitarbeiter.WertDecimal14 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal15Bezeichnung):
          AktMitarbeiter.WertDecimal15 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal16Bezeichnung):
          AktMitarbeiter.WertDecimal16 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal17Bezeichnung):
          AktMitarbeiter.WertDecimal17 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal18Bezeichnung):
          AktMitarbeiter.WertDecimal18 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal19Bezeichnung):
          AktMitarbeiter.WertDecimal19 = definition.PropValueDecimal;
          break;
        case nameof(DataExtrasEinstellungenLohnMandant.WertDecimal20Bezeichnung):
          AktMitarbeiter.WertDecimal20 = definition.PropValueDecimal;
          break;
      }
    }
  }

  /// <summary>
  /// Raises `ErrorsChanged` for one property; the event is skipped when nobody is subscribed.
  /// </summary>
  private void OnErrorsChanged(string propertyName)
  {
    ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
  }

  /// <summary>
  /// Appends all given messages, even duplicates, and raises the change event every time, even for
  /// an empty list; the empty list still creates a key that counts for `HasErrors`.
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
  /// A message that is already stored for the property is not added again, and in that case no
  /// change event is raised.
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
  /// Any key makes the form invalid, whatever its list holds.
  /// </summary>
  public bool HasErrors => _errorsByPropertyName.Any();
  #endregion
  #region Eigenschaften
  /// <summary>
  /// The hosting page whose sections are refreshed after a load; it is set from inside the
  /// assembly, and `EndRefresh` for a load uses it without a null check.
  /// </summary>
  public UXWorkflowMitarbeiterStammdatenAusgefuellt ParentPage { get; internal set; }
  /// <summary>
  /// Employee record sent with save and removal; it receives the probation end date and the
  /// extra-field values.
  /// </summary>
  public DataLohnMandantMitarbeiterStamm AktMitarbeiter { get; set; }
  /// <summary>
  /// DATEV employee record; most wrapper setters write into it, and its own changes reach this
  /// model through the handler attached in the constructor.
  /// </summary>
  public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }
  /// <summary>
  /// Supplies the bank and nation lists used for the bank-name lookup and the postcode's country
  /// code.
  /// </summary>
  public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }
  /// <summary>
  /// Field settings initialised from the load response; the person-group handler changes the height
  /// of two of its entries.
  /// </summary>
  public Global.ModelBridalorFelder AktModelFelder { get; set; }
  /// <summary>
  /// Pattern for all validated wrappers: store the value, copy it into the employee object that is
  /// sent to the server, then re-validate the whole form. The copy is what makes an edit reach the
  /// save request.
  /// </summary>
  public string BankverbindungIban
  {
    get => _bankverbindungIban;
    set
    {
      SetProperty(ref _bankverbindungIban, value);
      AktMitarbeiterDatev.BankverbindungIban = value;
      InvalidateFormErrors();
    }
  }

  /// <summary>
  /// Display only; it is filled by the BIC lookup and is not written back to any employee object.
  /// </summary>
  public string Bankname
  {
    get => _bankname;
    set => SetProperty(ref _bankname, value);
  }

  /// <summary>
  /// Writes to `AktMitarbeiter` rather than the DATEV record, but is still compared with the DATEV
  /// entry date during validation.
  /// </summary>
  public DateTime EndeProbezeit
  {
    get => _endeProbezeit;
    set
    {
      SetProperty(ref _endeProbezeit, value);
      AktMitarbeiter.EndeProbezeit = value;
      InvalidateFormErrors();
    }
  }
  /// <summary>
  /// A postcode change re-runs every check, including the country-dependent postcode check against
  /// the residence country.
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
  public string Sozialversicherungsnummer
  {
    get => _sozialversicherungsnummer;
    set
    {
      SetProperty(ref _sozialversicherungsnummer, value);
      AktMitarbeiterDatev.Sozialversicherungsnummer = value;
      InvalidateFormErrors();
    }
  }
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
  /// <summary>
  /// Setting this also updates the DATEV record, whose own change handler then runs validation
  /// again.
  /// </summary>
  public int GeschlechtLfdNr
  {
    get => _geschlechtLfdNr;
    set
    {
      SetProperty(ref _geschlechtLfdNr, value);
      AktMitarbeiterDatev.GeschlechtLfdNr = value;
      InvalidateFormErrors();
    }
  }
  /// <summary>
  /// True only for person-group key 110.
  /// </summary>
  public bool IsStatusDerAushilfeVisible
  {
    get => _isStatusDerAushilfeVisible;
    set => SetProperty(ref _isStatusDerAushilfeVisible, value);
  }
  /// <summary>
  /// True for person-group keys 109 and 110; it also controls the two insurance field heights.
  /// </summary>
  public bool IsPersonengruppen109110
  {
    get => _isPersonengruppen109110;
    set => SetProperty(ref _isPersonengruppen109110, value);
  }
  #endregion

  #region DynamicsControls

  private RadObservableCollection<DynamicControl> _dynamicsControlsSpalte1;
  /// <summary>
  /// The three columns are filled by `InitExtraEinstellungen` and read back in column order by
  /// `SaveExtrasEinstellungen`.
  /// </summary>
  public RadObservableCollection<DynamicControl> DynamicsControlsSpalte1
  {
    get => _dynamicsControlsSpalte1;
    set => SetProperty(ref _dynamicsControlsSpalte1, value);
  }
  private RadObservableCollection<DynamicControl> _dynamicsControlsSpalte2;
  public RadObservableCollection<DynamicControl> DynamicsControlsSpalte2
  {
    get => _dynamicsControlsSpalte2;
    set => SetProperty(ref _dynamicsControlsSpalte2, value);
  }
  private RadObservableCollection<DynamicControl> _dynamicsControlsSpalte3;
  public RadObservableCollection<DynamicControl> DynamicsControlsSpalte3
  {
    get => _dynamicsControlsSpalte3;
    set => SetProperty(ref _dynamicsControlsSpalte3, value);
  }

  #endregion
  #region Eigenschaften Zeiterfassung

  /// <summary>
  /// Starts as an empty collection created in the constructor.
  /// </summary>
  public RadObservableCollection<DataZeiterfassungMitarbeiterStamm> TableMitarbeiterstammRemote { get; set; }

  #endregion
}
