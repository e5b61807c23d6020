/*
 * Backs a dialog for editing an employee's master data during monthly payroll entry. BeginRefresh
 * fetches one server response into _result along with access rights, and EndRefresh spreads that
 * response over three data objects, the field layout and the page's child controls. The bindable
 * properties mirror selected fields of those data objects. Each setter writes the value through
 * and re-runs validation over the whole form, and the results are published through
 * INotifyDataErrorInfo. OnSave sends the edited data objects back, but only when the loaded rights
 * allow writing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatsdatenPages;
using drateTro.ValidationFunctions;
using drateTro.WebApi;
using privoRo;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace drateTro.LohnMonatsdatenModel
{
    public class ModelLohnMonatsdatenEditStammdaten : BindableBase, IMyModelBackgroundWorker, INotifyDataErrorInfo
    {
        /// <summary>
        /// Must be assigned before EndRefresh runs, because EndRefresh dereferences it without a
        /// null check.
        /// </summary>
        public DlgLohnMonatsdatenEditStammdaten ParentPage;

        /// <summary>
        /// Key sent with the load request only; OnSave does not send it.
        /// </summary>
        public int InternetMandantMitarbeiterLfdNr { get; set; }
        public int LohnMonatsdatenVorerfassungMainLfdNr { get; set; }

        /// <summary>
        /// The constructor creates each of these objects once, and EndRefresh then overwrites their
        /// contents through CopyFrom.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm AktMitarbeiter { get; set; }
        /// <summary>
        /// The constructor subscribes to this instance's PropertyChanged, so replacing it through
        /// the public setter would leave that handler attached to the old object.
        /// </summary>
        public DataLohnMandantMitarbeiterDatevStamm AktMitarbeiterDatev { get; set; }
        public DataLohnMandantMitarbeiterStammClient AktMitarbeiterClient { get; set; }
        public ModelBridalorFelder AktModelFelder { get; set; }

        // Validation
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();

        private string _bankverbindungIban;
        public string BankverbindungIban
        {
            get => _bankverbindungIban;
            set
            {
                // SetProperty's result is ignored, so the write-through and the revalidation run
                // even when the value is unchanged.
                SetProperty(ref _bankverbindungIban, value);
                AktMitarbeiterDatev.BankverbindungIban = value;
                // Revalidates every field, not just this one, because rules such as the social
                // insurance check depend on several values at once.
                InvalidateFormErrors();
            }
        }

        private string _bankname;
        public string Bankname
        {
            get => _bankname;
            // Not written back to any data object; it is only derived from the BIC in
            // AktMitarbeiterDatev_PropertyChanged.
            set => SetProperty(ref _bankname, value);
        }

        private DateTime _endeProbezeit;
        public DateTime EndeProbezeit
        {
            get => _endeProbezeit;
            set
            {
                SetProperty(ref _endeProbezeit, value);
                // Written to the base record, not the Datev record, yet validated against
                // AktMitarbeiterDatev.Eintritt.
                AktMitarbeiter.EndeProbezeit = value;
                InvalidateFormErrors();
            }
        }

        private string _plz;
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
                AktMitarbeiterDatev.GeschlechtLfdNr = value;
                InvalidateFormErrors();
            }
        }

        private bool _isStatusDerAushilfeVisible;
        public bool IsStatusDerAushilfeVisible
        {
            get => _isStatusDerAushilfeVisible;
            set => SetProperty(ref _isStatusDerAushilfeVisible, value);
        }

        private bool _isPersonengruppen109110;
        public bool IsPersonengruppen109110
        {
            get => _isPersonengruppen109110;
            set => SetProperty(ref _isPersonengruppen109110, value);
        }

        /// <summary>
        /// Last load response, filled by BeginRefresh and consumed by EndRefresh, so the two must
        /// run in that order.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Filled from the same load response; OnSave consults it, so a save attempted before any
        /// load depends on its initial state.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        public ModelLohnMonatsdatenEditStammdaten()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            AktMitarbeiter = new DataLohnMandantMitarbeiterStamm();
            AktMitarbeiterClient = new DataLohnMandantMitarbeiterStammClient();
            AktMitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
            AktModelFelder = new ModelBridalorFelder();

            // Catches changes made on the data object itself rather than through this model's
            // setters, such as birth date or BIC.
            AktMitarbeiterDatev.PropertyChanged += AktMitarbeiterDatev_PropertyChanged;
        }

        private void AktMitarbeiterDatev_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Both values feed the social insurance number check, so a change to either must
                // re-run validation.
                case nameof(AktMitarbeiterDatev.Geburtsdatum):
                case nameof(AktMitarbeiterDatev.GeschlechtLfdNr):
                    InvalidateFormErrors();
                    break;

                case nameof(AktMitarbeiterDatev.BankverbindungBic):
                    // Takes the first bank whose Wert equals the BIC, and yields null when there
                    // is no client, no list or no match.
                    Bankname = AktMitarbeiterClient?.ListeBanken?.FirstOrDefault(a => a.Wert.Equals(AktMitarbeiterDatev.BankverbindungBic))?.Bezeichnung;
                    break;

                case nameof(AktMitarbeiterDatev.Personengruppenschluessel):
                    // Key 110 sets both flags and key 109 sets only IsPersonengruppen109110; any
                    // other key clears both.
                    IsStatusDerAushilfeVisible = (AktMitarbeiterDatev.Personengruppenschluessel == 110);
                    IsPersonengruppen109110 = (AktMitarbeiterDatev.Personengruppenschluessel == 109 || AktMitarbeiterDatev.Personengruppenschluessel == 110);

                    // The two rows get height 35 for keys 109 and 110 and height 0 otherwise.
                    AktModelFelder[privoRo.Global.MyGlobalEnums.eFeldStammdaten.ArtKrankenversicherung].Hoehe = IsPersonengruppen109110 ? 35 : 0;
                    AktModelFelder[privoRo.Global.MyGlobalEnums.eFeldStammdaten.KrankenkasseHauptversicherungBetriebsnummer].Hoehe = IsPersonengruppen109110 ? 35 : 0;
                    break;
            }
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
                request.LohnMonatsdatenVorerfassungMainLfdNr = LohnMonatsdatenVorerfassungMainLfdNr;

                // Synchronous call whose response is stored for EndRefresh.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeite1, request);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                // The field layout is initialised before any values are copied, and OnLoaded runs
                // last, after the controls are refreshed.
                AktModelFelder.Init(_result);
                AktMitarbeiter.CopyFrom(_result?.MandantMitarbeiterStamm);
                AktMitarbeiterClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
                AktMitarbeiterDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);

                // Re-assigning through the setters fills the bindable properties and triggers
                // validation once per line. Errors raised by the earlier lines can rest on values
                // not yet loaded; the state is consistent only after the last assignment.
                BankverbindungIban = AktMitarbeiterDatev.BankverbindungIban;

                EndeProbezeit = AktMitarbeiter.EndeProbezeit;
                Plz = AktMitarbeiterDatev.Postleitzahl;
                City = AktMitarbeiterDatev.Ort;
                Strasse = AktMitarbeiterDatev.StrassePostfach;
                Hausnummer = AktMitarbeiterDatev.Hausnummer;

                Sozialversicherungsnummer = AktMitarbeiterDatev.Sozialversicherungsnummer;
                Identifikationsnummer = AktMitarbeiterDatev.Identifikationsnummer;
                GeschlechtLfdNr = AktMitarbeiterDatev.GeschlechtLfdNr;

                // Each child control receives the same response, in the order written here.
                ParentPage.Ux1.Refresh(_result);
                ParentPage.Ux2.Refresh(_result);
                ParentPage.Ux7.Refresh(_result);
                ParentPage.Ux3.Refresh(_result);
                ParentPage.Ux4.Refresh(_result);
                AktModelFelder.OnLoaded();
            }
        }

        public void OnSave()
        {
            // Without the write right nothing is sent and no feedback is given; the result of the
            // update call is discarded.
            if (_zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiterstammdaten#Schreiben"))
            {
                LohnRequest request = new LohnRequest();

                // The request references the model's own objects; AktMitarbeiterClient is not
                // sent.
                request.MandantMitarbeiterStamm = AktMitarbeiter;
                request.MandantMitarbeiterStammDatev = AktMitarbeiterDatev;
                request.LohnMonatsdatenVorerfassungMainLfdNr = LohnMonatsdatenVorerfassungMainLfdNr;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeite1, request);
            }
        }

        /// <summary>
        /// Clears all nine properties first, so messages from an earlier run never linger, then
        /// adds fresh ones. ErrorsChanged fires once per cleared key and again per added error. The
        /// return value is ignored by every caller in this class.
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

            // An empty IBAN counts as invalid, which makes the field required.
            if (string.IsNullOrWhiteSpace(BankverbindungIban) ||
                !ValidationHelper.IbanChecksumCheck(BankverbindungIban))
            {
                AddError(nameof(BankverbindungIban), MyGlobal.GetTranslation("GlobalHeader-IbanUngueltig"));
            }

            // DateTime.MinValue means no date was entered and is exempt; an end date equal to the
            // entry date is rejected just like an earlier one.
            if (EndeProbezeit <= AktMitarbeiterDatev.Eintritt && EndeProbezeit != DateTime.MinValue)
            {
                AddError(nameof(EndeProbezeit), MyGlobal.GetTranslation("GlobalHeader-ProbezeitNachEintritt"));
            }

            // isoNation stays null when there is no client object or no nation matches
            // WohnortLandLfdNr, and that null is passed on to the postcode check.
            string isoNation = AktMitarbeiterClient == null ? null : ValidationHelper.GetDatevNationForWohnortLandLfdNr(AktMitarbeiterClient.ListeDatevNationen, AktMitarbeiterDatev.WohnortLandLfdNr)?.Iso3166Kz;

            if (!ValidationHelper.IsPlzValid(Plz, isoNation))
            {
                AddError(nameof(Plz), MyGlobal.GetTranslation("GlobalValidation-PLZUngueltig"));
            }

            (bool isCityValid, string cityError) = ValidationHelper.IsCityValid(City);
            if (!isCityValid)
            {
                AddError(nameof(City), cityError);
            }

            (bool isHausnummerValid, string hausnummerError) = ValidationHelper.IsHausnummerValid(Hausnummer);
            if (!isHausnummerValid)
            {
                AddError(nameof(Hausnummer), hausnummerError);
            }

            (bool isStrasseValid, string strasseError) = ValidationHelper.IsStrasseValid(Strasse);
            if (!isStrasseValid)
            {
                AddError(nameof(Strasse), strasseError);
            }

            // Only negative values fail, so 0 passes this check.
            if (GeschlechtLfdNr < 0)
            {
                AddError(nameof(GeschlechtLfdNr), MyGlobal.GetTranslation("GlobalValidation-Geschlecht"));
            }

            ValidationRVNummer validationRVNummer = new ValidationRVNummer();
            // Reads gender and birth date from the Datev record, not from the GeschlechtLfdNr
            // property. The birth date is formatted as two-digit day, month and year, always six
            // characters.
            if (!validationRVNummer.IsValid(Sozialversicherungsnummer, AktMitarbeiterDatev.GeschlechtLfdNr, AktMitarbeiterDatev.Geburtsdatum.ToString("ddMMyy")))
            {
                // Uses the list overload, so every message the validator returns is appended.
                AddError(nameof(Sozialversicherungsnummer), validationRVNummer.GetErrors());
            }

            ValidationIdentifikationsNummer validationIdentNummer = new ValidationIdentifikationsNummer();
            if (!validationIdentNummer.IsValid(Identifikationsnummer))
            {
                AddError(nameof(Identifikationsnummer), validationIdentNummer.GetErrors());
            }

            return HasErrors;
        }

        #region INotifyDataErrorInfo Members

        public bool HasErrors => _errorsByPropertyName.Any();

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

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
        /// Returns null for a null or empty name, so errors concerning the whole object are never
        /// reported, and also when the property has no entry.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !HasErrors)
            {
                return null;
            }

            if (!_errorsByPropertyName.ContainsKey(propertyName))
            {
                return null;
            }

            return _errorsByPropertyName[propertyName];
        }

        /// <summary>
        /// Appends every message, duplicates included, and raises ErrorsChanged even when the list
        /// is empty. A key is created even for an empty list, which still makes HasErrors true.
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
        /// Skips a message already present for that property, and raises ErrorsChanged only when
        /// something was actually added.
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

        #endregion
    }
}
