using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Data;

namespace drateTro.Session
{
    /// <summary>
    /// The session of the signed-in user: the ids and keys the server gave at login, the companies
    /// the user may open, the current company and employee, and the settings kept per login.
    /// </summary>
    public static partial class MySession
    {
        private static readonly DataLohnSessionMain _session = new DataLohnSessionMain();
        private static readonly RadObservableCollection<SessionDataMandant> _listeMandanten = new RadObservableCollection<SessionDataMandant>();
        private static SessionDataMandant _aktMandant;
        private static DataUserLoginZusatzdaten _userLoginZusatzdaten;
        private static DataLohnBridalorZugriffLoginSettings _zugriffLoginSettings;
        private static string _webApiBaseAdresse;
        private static bool _isClosing;

        #region Login

        public static Guid SessionId => _session.SessionId;
        public static Guid EncryptionId { get; private set; }
        public static byte[] EncryptionKey { get; private set; }
        public static int ZugriffLoginLfdNr => _session.ZugriffLoginLfdNr;
        public static string CurrentUserName => _session.LoginName;
        public static bool IsSuperuser => _session.IsSuperuser;

        /// <summary>
        /// A login of the company itself; a staff member of the office (IsMitarbeiter at login) is
        /// not.
        /// </summary>
        public static bool IsUserMandantenkennung => _session.SessionId != Guid.Empty && !_session.IsMitarbeiter;

        /// <summary>
        /// The address of the web API, read from the user settings; it always ends with a slash so
        /// the relative routes of the requests are appended to it.
        /// </summary>
        public static string GetWebApiBaseAdresse
        {
            get
            {
                if (_webApiBaseAdresse == null)
                {
                    var adresse = MySettings.Load().WebApiBaseAdresse ?? "";
                    _webApiBaseAdresse = adresse.EndsWith("/") ? adresse : adresse + "/";
                }
                return _webApiBaseAdresse;
            }
        }

        /// <summary>
        /// Signs in with the dongle when it is present and may be used, otherwise with user name and
        /// password and, when the server asks for it, an SMS code or a one-time password. A failed
        /// attempt is reported and the password is asked again; false when the user cancels.
        /// </summary>
        public static bool Login(bool noDongle)
        {
            SessionResult result = null;
            if (!noDongle && MyMeldaviaDongle.UseDongleForLogin)
            {
                result = WebApiSession.LoginCryptobox();
            }

            while (!IsLoginOk(result))
            {
                if (result != null)
                {
                    MessageBox.Show(GetLoginFehler(result), "Anmeldung", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                var dlgLogin = new DlgLogin(DlgLogin.eArt.BenutzerPasswort);
                dlgLogin.ShowDialog();
                if (!dlgLogin.IsOk)
                {
                    return false;
                }

                string benutzer = dlgLogin.Benutzer;
                result = WebApiSession.Login(benutzer, dlgLogin.Passwort);

                if (result.ErrorCode == SessionResult.eErrorCode.None && (result.IsSmsRequired || result.IsTotpRequired))
                {
                    var dlgCode = new DlgLogin(result.IsSmsRequired ? DlgLogin.eArt.Sms : DlgLogin.eArt.Totp);
                    dlgCode.ShowDialog();
                    if (!dlgCode.IsOk)
                    {
                        return false;
                    }
                    string code = result.IsSmsRequired ? dlgCode.SmsPasswort : dlgCode.TotpPasswort;
                    result = WebApiSession.LoginSms(benutzer, code, result.SessionId);
                }
            }

            SetSession(result);
            WebApiSession.LogSessionData();
            return true;
        }

        /// <summary>
        /// Ends the session on the server and forgets it here; does nothing without a session.
        /// </summary>
        public static void Logout()
        {
            if (SessionId == Guid.Empty)
            {
                return;
            }

            // Set first, so an answer of an already expired session does not start the close.
            _isClosing = true;
            try
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.SessionLogout, new LohnRequest());
            }
            catch (Exception)
            {
                // The program ends anyway; a server that cannot be reached keeps nothing open.
            }
            ClearSession();
        }

        /// <summary>
        /// Called when the server rejects the session (expired true) or cannot be reached (false):
        /// tells the user once and ends the program. Later calls while closing are ignored.
        /// </summary>
        public static void CloseOnSessionExpired(bool isSessionExpired)
        {
            if (_isClosing)
            {
                return;
            }
            _isClosing = true;

            var application = Application.Current;
            if (application == null)
            {
                return;
            }

            application.Dispatcher.BeginInvoke(new Action(() =>
            {
                string text = isSessionExpired
                    ? "Die Sitzung ist abgelaufen. Das Programm wird beendet."
                    : Global.MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer");
                MessageBox.Show(text, "drateTro", MessageBoxButton.OK, MessageBoxImage.Warning);
                // The server no longer knows the session, so no logout is sent on exit.
                ClearSession();
                application.Shutdown();
            }));
        }

        private static bool IsLoginOk(SessionResult result)
        {
            return result != null && result.ErrorCode == SessionResult.eErrorCode.None && result.SessionId != Guid.Empty
                && !result.IsSmsRequired && !result.IsTotpRequired;
        }

        private static string GetLoginFehler(SessionResult result)
        {
            switch (result.ErrorCode)
            {
                case SessionResult.eErrorCode.InvalidPassword:
                    return Global.MyGlobal.GetTranslation("GlobalMessage-InvalidPassword");
                case SessionResult.eErrorCode.TooManyIncorrectLogins:
                    return Global.MyGlobal.GetTranslation("GlobalMessage-TooManyIncorrectLogins");
                case SessionResult.eErrorCode.UserIsLocked:
                    return Global.MyGlobal.GetTranslation("GlobalHeader-BenutzerGesperrt");
                case SessionResult.eErrorCode.None:
                    return Global.MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer");
                default:
                    return result.ErrorCode.ToString();
            }
        }

        private static void SetSession(SessionResult result)
        {
            _session.Clear();
            _session.SessionId = result.SessionId;
            _session.LoginName = result.LoginName;
            _session.IsSuperuser = result.IsSuperuser;
            _session.IsMitarbeiter = result.IsMitarbeiter;
            _session.IsTestserver = result.IsTestserver;
            _session.ZugriffLoginLfdNr = result.ZugriffLoginLfdNr;
            _session.Sprache = result.Sprache;
            foreach (var kv in result.Mandanten ?? new Dictionary<int, SessionDataMandant>())
            {
                _session.Mandanten.Add(kv.Key, kv.Value);
            }
            EncryptionId = result.EncryptionId;
            EncryptionKey = result.EncryptionKey;

            _listeMandanten.Clear();
            _listeMandanten.AddRange(_session.Mandanten.Values.OrderBy(m => m.BezeichnungBetrieb));

            Global.MyGlobal.Sprache = result.Sprache;
            _isClosing = false;
        }

        private static void ClearSession()
        {
            _session.Clear();
            EncryptionId = Guid.Empty;
            EncryptionKey = null;
            _aktMandant = null;
            AktMitarbeiter = null;
            _userLoginZusatzdaten = null;
            _zugriffLoginSettings = null;
        }

        #endregion Login

        #region Mandant und Mitarbeiter

        public static RadObservableCollection<SessionDataMandant> ListeMandanten => _listeMandanten;

        /// <summary>
        /// The company the pages work on. Its employees are loaded when it becomes current, so the
        /// menus can pick the first employee right away.
        /// </summary>
        public static SessionDataMandant AktMandant
        {
            get => _aktMandant;
            set
            {
                _aktMandant = value;
                if (value != null && !value.IsMitarbeiterInitialisiert)
                {
                    LoadMitarbeiter(value);
                }
            }
        }

        public static SessionDataMandantMitarbeiter AktMitarbeiter { get; set; }

        /// <summary>
        /// The company with that number among those the user may open, or null.
        /// </summary>
        public static SessionDataMandant GetMandant(int mandantLfdNr)
        {
            return _listeMandanten.FirstOrDefault(m => m.MandantLfdNr == mandantLfdNr);
        }

        /// <summary>
        /// Makes the employee with that number current. An employee missing from the loaded list,
        /// such as one who has left, is looked up again after reloading the list.
        /// </summary>
        public static void SelectMitarbeiter(int mandantMitarbeiterLfdNr)
        {
            if (AktMandant == null)
            {
                return;
            }

            var mitarbeiter = FindMitarbeiter(mandantMitarbeiterLfdNr);
            if (mitarbeiter == null)
            {
                LoadMitarbeiter(AktMandant);
                mitarbeiter = FindMitarbeiter(mandantMitarbeiterLfdNr);
            }
            AktMitarbeiter = mitarbeiter ?? new SessionDataMandantMitarbeiter { MandantMitarbeiterLfdNr = mandantMitarbeiterLfdNr };
        }

        /// <summary>
        /// Called by a page that shows one employee: with a number that employee becomes current;
        /// without one the current employee is kept if it belongs to the company, else the first
        /// active employee by name is taken.
        /// </summary>
        public static void PruefeAktuellenMitarbeiter(string bezeichnungZugriffsrecht, int mandantMitarbeiterLfdNr = 0)
        {
            if (mandantMitarbeiterLfdNr > 0)
            {
                SelectMitarbeiter(mandantMitarbeiterLfdNr);
                return;
            }

            if (AktMitarbeiter != null && FindMitarbeiter(AktMitarbeiter.MandantMitarbeiterLfdNr) != null)
            {
                return;
            }

            AktMitarbeiter = GetListeMitarbeiter().FirstOrDefault();
        }

        /// <summary>
        /// The employees of the current company ordered by name; those who have left only when
        /// asked for. With a module, only the employees that the company's access to the module
        /// names (all, when it grants all employees; none, when the company lacks the module).
        /// </summary>
        public static List<SessionDataMandantMitarbeiter> GetListeMitarbeiter(privoRo.Global.MyGlobal.eModul modul = privoRo.Global.MyGlobal.eModul.Kein, bool isAlleAusgeschiedeneMitarbeiterAnzeigen = false)
        {
            if (AktMandant == null)
            {
                return new List<SessionDataMandantMitarbeiter>();
            }
            if (!AktMandant.IsMitarbeiterInitialisiert)
            {
                LoadMitarbeiter(AktMandant);
            }

            SessionDataMandantModul mandantModul = null;
            bool isAlleImModul = modul == privoRo.Global.MyGlobal.eModul.Kein;
            if (!isAlleImModul && AktMandant.Module.TryGetValue(modul, out mandantModul))
            {
                isAlleImModul = mandantModul.IsAlleMitarbeiter;
            }

            return AktMandant.Mitarbeiter
                .Where(m => isAlleAusgeschiedeneMitarbeiterAnzeigen || m.IsAktiv)
                .Where(m => isAlleImModul || (mandantModul != null && (mandantModul.MandantMitarbeiterLfdNr.Contains(m.MandantMitarbeiterLfdNr)
                    || mandantModul.Mitarbeiternummer.Contains(m.Mitarbeiternummer))))
                .OrderBy(m => m.Mitarbeitername)
                .ToList();
        }

        /// <summary>
        /// Marks the employee lists of all companies as outdated, so each is loaded again when used.
        /// </summary>
        public static void ClearMitarbeiterInitialisiert()
        {
            foreach (var mandant in _listeMandanten)
            {
                mandant.IsMitarbeiterInitialisiert = false;
            }
        }

        /// <summary>
        /// Loads the employees of the current company again and keeps the current employee.
        /// </summary>
        public static void ReloadMitarbeiter()
        {
            if (AktMandant == null)
            {
                return;
            }
            LoadMitarbeiter(AktMandant);
            if (AktMitarbeiter != null)
            {
                AktMitarbeiter = FindMitarbeiter(AktMitarbeiter.MandantMitarbeiterLfdNr) ?? AktMitarbeiter;
            }
        }

        /// <summary>
        /// A file name for a document of the employee: the name of the document type of the posting,
        /// led by the personnel number where the type asks for it. Empty when the type is unknown.
        /// </summary>
        public static string GetDateiname(int mandantMitarbeiterLfdNr, IEnumerable<DataLohnBridalorDokumenttyp> tableDokumenttyp, int lohnPersonalakteStichwortPostartLfdNr)
        {
            var dokumenttyp = tableDokumenttyp?.FirstOrDefault(d => d.FkLohnPersonalakteStichwortPostartLfdNr == lohnPersonalakteStichwortPostartLfdNr);
            if (dokumenttyp == null)
            {
                return "";
            }

            string dateiname = dokumenttyp.BezeichnungGlobal ?? "";
            var mitarbeiter = FindMitarbeiter(mandantMitarbeiterLfdNr);
            if (dokumenttyp.IsMitMitarbeiternummer && mitarbeiter != null)
            {
                dateiname = mitarbeiter.Mitarbeiternummer + " " + dateiname;
            }

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                dateiname = dateiname.Replace(c.ToString(), "");
            }
            return dateiname.Trim();
        }

        public static string LastPersonalakteChildPage { get; set; }

        private static SessionDataMandantMitarbeiter FindMitarbeiter(int mandantMitarbeiterLfdNr)
        {
            return AktMandant?.Mitarbeiter?.FirstOrDefault(m => m.MandantMitarbeiterLfdNr == mandantMitarbeiterLfdNr);
        }

        private static void LoadMitarbeiter(SessionDataMandant mandant)
        {
            var request = new LohnRequest { MandantLfdNr = mandant.MandantLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SessionLoadSessionMitarbeiter, request);
            if (result?.LohnSessionMain?.Mandanten != null && result.LohnSessionMain.Mandanten.TryGetValue(mandant.MandantLfdNr, out var geladen) && geladen.Mitarbeiter != null)
            {
                mandant.Mitarbeiter.Clear();
                foreach (var mitarbeiter in geladen.Mitarbeiter)
                {
                    mandant.Mitarbeiter.Add(mitarbeiter);
                }
                mandant.IsMitarbeiterInitialisiert = true;
            }
        }

        #endregion Mandant und Mitarbeiter

        #region Rechte

        /// <summary>
        /// The current company holds the debug module.
        /// </summary>
        public static bool IsAccessDebug => AktMandant?.Module != null && AktMandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.SonderfunktionenDebug);

        /// <summary>
        /// A developer login is one with the debug module, see IsAccessDebug.
        /// </summary>
        public static bool IsCurrentLoginDevoleper => IsAccessDebug;

        /// <summary>
        /// The role names of the company by role number, loaded from the server.
        /// </summary>
        public static Dictionary<int, string> GetRollen(int mandantLfdNr)
        {
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffsrechteRollen, new LohnRequest { MandantLfdNr = mandantLfdNr });
            return (result?.ExtrasRollenstammdaten ?? new List<privoRo.Extras.DataExtrasRollenstammdaten>()).ToDictionary(r => r.Nummer, r => r.Bezeichnung);
        }

        #endregion Rechte

        #region Einstellungen

        /// <summary>
        /// The payroll part of the global settings of the current company, or null.
        /// </summary>
        public static DataGlobalEinstellungen AktLohnEinstellungenGlobal
        {
            get => GetEinstellungen(DataGlobalEinstellungen.eAuswertung.Lohn);
            set => SetEinstellungen(DataGlobalEinstellungen.eAuswertung.Lohn, value);
        }

        /// <summary>
        /// The accounting part of the global settings of the current company, or null.
        /// </summary>
        public static DataGlobalEinstellungen AktFibuEinstellungenGlobal
        {
            get => GetEinstellungen(DataGlobalEinstellungen.eAuswertung.Fibu);
            set => SetEinstellungen(DataGlobalEinstellungen.eAuswertung.Fibu, value);
        }

        /// <summary>
        /// Stores the global settings on the server: new ones are inserted, known ones updated when
        /// they were changed.
        /// </summary>
        public static void SaveGlobalEinstellungen(DataGlobalEinstellungen einstellungen)
        {
            if (einstellungen == null || AktMandant == null)
            {
                return;
            }

            var model = new ModelStammdaten<DataGlobalEinstellungen>();
            if (einstellungen.InternetGlobalEinstellungLfdNr == 0)
            {
                model.Insert(einstellungen);
            }
            else
            {
                model.Update(einstellungen);
            }
        }

        /// <summary>
        /// Loads the DATEV master data of the current company once.
        /// </summary>
        public static void VerifyDatevLoaded()
        {
            if (AktMandant == null || AktMandant.DatevReweStamm != null)
            {
                return;
            }

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectDatevReweStamm);
            if (result?.DatevReweStamm != null)
            {
                AktMandant.DatevReweStamm = result.DatevReweStamm;
            }
        }

        /// <summary>
        /// The additional data of the login, loaded on first use and kept once loaded; a failed
        /// load gives empty data and is tried again on the next use. Extras sets the saved data.
        /// </summary>
        public static DataUserLoginZusatzdaten UserLoginZusatzdaten
        {
            get
            {
                if (_userLoginZusatzdaten == null)
                {
                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectUserLoginZusatzdaten, new LohnRequest());
                    if (result?.UserLoginZusatzdaten == null)
                    {
                        return new DataUserLoginZusatzdaten();
                    }
                    _userLoginZusatzdaten = result.UserLoginZusatzdaten;
                }
                return _userLoginZusatzdaten;
            }
            set => _userLoginZusatzdaten = value;
        }

        /// <summary>
        /// The payroll settings of the current company, loaded on its first use; null without a
        /// company or when the load failed.
        /// </summary>
        public static privoRo.Extras.DataExtrasEinstellungenLohnMandant AktEinstellungenLohnMandant
        {
            get
            {
                if (AktMandant != null && AktMandant.ExtrasEinstellungenLohnMandant == null)
                {
                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectEinstellungenBridalorSettings, new LohnRequest());
                    AktMandant.ExtrasEinstellungenLohnMandant = result?.ExtrasEinstellungenLohnMandant;
                }
                return AktMandant?.ExtrasEinstellungenLohnMandant;
            }
        }

        /// <summary>
        /// The scanner settings of the login, loaded on first use.
        /// </summary>
        public static DataLohnBridalorZugriffLoginSettings BridalorZugriffLoginSettings
        {
            get
            {
                if (_zugriffLoginSettings == null)
                {
                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorZugriffLoginSettings, new LohnRequest());
                    _zugriffLoginSettings = result?.BridalorZugriffLoginSettings ?? new DataLohnBridalorZugriffLoginSettings();
                }
                return _zugriffLoginSettings;
            }
        }

        /// <summary>
        /// Stores the scanner settings of the login on the server.
        /// </summary>
        public static void SaveZugriffLoginSettings()
        {
            var request = new LohnRequest { BridalorZugriffLoginSettings = BridalorZugriffLoginSettings };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorZugriffLoginSettings, request);
        }

        private static DataGlobalEinstellungen GetEinstellungen(DataGlobalEinstellungen.eAuswertung auswertung)
        {
            return AktMandant?.Einstellungen?.FirstOrDefault(e => e.Auswertung == auswertung);
        }

        private static void SetEinstellungen(DataGlobalEinstellungen.eAuswertung auswertung, DataGlobalEinstellungen einstellungen)
        {
            if (AktMandant == null || einstellungen == null)
            {
                return;
            }

            einstellungen.Auswertung = auswertung;
            einstellungen.FkMandantLfdNr = AktMandant.MandantLfdNr;
            AktMandant.Einstellungen.RemoveAll(e => e.Auswertung == auswertung && !ReferenceEquals(e, einstellungen));
            if (!AktMandant.Einstellungen.Contains(einstellungen))
            {
                AktMandant.Einstellungen.Add(einstellungen);
            }
        }

        #endregion Einstellungen
    }
}
