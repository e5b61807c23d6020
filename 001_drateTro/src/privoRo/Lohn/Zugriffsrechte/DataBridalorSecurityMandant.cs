/*
 * Holds one Mandant's password and one-time-password settings as bindable properties and turns the
 * chosen mode into yes/no answers for callers. The enum eEinmalpasswort selects the mode. The
 * read-only Is... properties test Einmalpasswort against fixed sets of its members, so all of them
 * change whenever Einmalpasswort changes. Clear sets the defaults, CopyFrom copies the nine stored
 * settings from an instance or from the first list element, and TableEinmalpasswort supplies the
 * mode choices for a combobox.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Zugriffsrechte
{    
    public class DataBridalorSecurityMandant : BindableBase
    {
        /// <summary>
        /// The numeric values 0 to 4 matter: IsPasswortPruefen and IsPasswortSmsMoeglich compare
        /// against the literal 0, which is TotpOhneKennwortSmsMitKennwort, so renumbering that
        /// member changes their results.
        /// </summary>
        public enum eEinmalpasswort
        {
            /// <summary>
            /// Passwort-Abfrage mit TOTP-App (Time-based One-Time-Password) per default
            /// </summary>
            TotpOhneKennwortSmsMitKennwort = 0,

            /// <summary>
            /// Zusätzlich Passwort-Abfrage mit TOTP-App (Time-based One-Time-Password)
            /// </summary>
            TotpMitKennwort = 1,

            /// <summary>
            /// Zusätzlich Passwort-Abfrage per SMS
            /// </summary>
            SmsMitKennwort = 2,

            /// <summary>
            /// Passwort-Abfrage mit TOTP-App (Time-based One-Time-Password), wenn keine Handynummer vorhanden, sonst mit SMS
            /// </summary>
            TotpWennKeineHandynummerSonstSmsMitKennwort = 3,

            /// <summary>
            /// Passwortabfrage ist inaktiv
            /// </summary>
            Inaktiv = 4,
        }

        private int _bridalorSecurityMandantLfdNr;
        private bool _isFreischaltungMobileBarcodes;
        private bool _isWennVorhandenEmailAlsBenutzerkennung;
        private bool _isPasswortErforderlichWennKeineBiometrischeHandysperre;
        private bool _isPasswortErforderlichWennKeineHandysperre;
        private int _fkMandantLfdNr;
        private int _zugriffsrechtegruppeMitarbeiterportalDefault;
        private decimal _gueltigkeitCodePasswortAendern;
        private eEinmalpasswort _einmalpasswort;

        public DataBridalorSecurityMandant()
        {
            Clear();
        }

        /// <summary>
        /// Sets the starting values. The mode is TotpOhneKennwortSmsMitKennwort (0), both
        /// Handysperre flags and IsFreischaltungMobileBarcodes are false,
        /// GueltigkeitCodePasswortAendern is 1 and the numbers are 0.
        /// IsWennVorhandenEmailAlsBenutzerkennung is the only flag that defaults to true.
        /// </summary>
        public virtual void Clear()
        {
            BridalorSecurityMandantLfdNr = 0;
            FkMandantLfdNr = 0;
            IsFreischaltungMobileBarcodes = false;
            Einmalpasswort = eEinmalpasswort.TotpOhneKennwortSmsMitKennwort;
            ZugriffsrechtegruppeMitarbeiterportalDefault = 0;
            IsWennVorhandenEmailAlsBenutzerkennung = true;
            IsPasswortErforderlichWennKeineHandysperre = false;
            IsPasswortErforderlichWennKeineBiometrischeHandysperre = false;
            GueltigkeitCodePasswortAendern = 1;
        }

        /// <summary>
        /// Copies all nine stored settings; the Is... properties need no copying because they are
        /// computed from Einmalpasswort. A null source resets to the Clear defaults rather than to
        /// zeros, so GueltigkeitCodePasswortAendern becomes 1.
        /// </summary>
        public void CopyFrom(DataBridalorSecurityMandant source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorSecurityMandantLfdNr = source.BridalorSecurityMandantLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsFreischaltungMobileBarcodes = source.IsFreischaltungMobileBarcodes;
            Einmalpasswort = source.Einmalpasswort;
            ZugriffsrechtegruppeMitarbeiterportalDefault = source.ZugriffsrechtegruppeMitarbeiterportalDefault;
            IsWennVorhandenEmailAlsBenutzerkennung = source.IsWennVorhandenEmailAlsBenutzerkennung;
            IsPasswortErforderlichWennKeineHandysperre = source.IsPasswortErforderlichWennKeineHandysperre;
            IsPasswortErforderlichWennKeineBiometrischeHandysperre = source.IsPasswortErforderlichWennKeineBiometrischeHandysperre;
            GueltigkeitCodePasswortAendern = source.GueltigkeitCodePasswortAendern;
        }

        /// <summary>
        /// Uses only the first element. A null or empty list, or a null first element, yields the
        /// Clear defaults.
        /// </summary>
        public void CopyFrom(List<DataBridalorSecurityMandant> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        //#####################################################
        //Properties
        public int BridalorSecurityMandantLfdNr
        {
            get { return _bridalorSecurityMandantLfdNr; }
            set { SetProperty(ref _bridalorSecurityMandantLfdNr, value); }
        }

        public bool IsFreischaltungMobileBarcodes
        {
            get { return _isFreischaltungMobileBarcodes; }
            set { SetProperty(ref _isFreischaltungMobileBarcodes, value); }
        }

        public bool IsWennVorhandenEmailAlsBenutzerkennung
        {
            get { return _isWennVorhandenEmailAlsBenutzerkennung; }
            set { SetProperty(ref _isWennVorhandenEmailAlsBenutzerkennung, value); }
        }

        public bool IsPasswortErforderlichWennKeineBiometrischeHandysperre
        {
            get { return _isPasswortErforderlichWennKeineBiometrischeHandysperre; }
            set { SetProperty(ref _isPasswortErforderlichWennKeineBiometrischeHandysperre, value); }
        }

        public bool IsPasswortErforderlichWennKeineHandysperre
        {
            get { return _isPasswortErforderlichWennKeineHandysperre; }
            set { SetProperty(ref _isPasswortErforderlichWennKeineHandysperre, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// Rollennummer als Standard zur Nutzung des Mitarbeiter-Portals
        /// </summary>
        public int ZugriffsrechtegruppeMitarbeiterportalDefault
        {
            get { return _zugriffsrechtegruppeMitarbeiterportalDefault; }
            set { SetProperty(ref _zugriffsrechtegruppeMitarbeiterportalDefault, value); }
        }

        /// <summary>
        /// Bezeichnung: $SETTINGS:APP_LoginOnetimepasswordActivConfig
        /// </summary>
        public eEinmalpasswort Einmalpasswort
        {
            get { return _einmalpasswort; }
            set { SetProperty(ref _einmalpasswort, value); }
        }

        /// <summary>
        /// aus $SETTINGS:APP_LoginOnetimepasswordValidDays
        /// </summary>
        public decimal GueltigkeitCodePasswortAendern
        {
            get { return _gueltigkeitCodePasswortAendern; }
            set { SetProperty(ref _gueltigkeitCodePasswortAendern, value); }
        }

        public bool IsEinmalpasswortAktiv
        {
            // True for every value except Inaktiv, including an integer cast to the enum that has
            // no named member.
            get { return Einmalpasswort != eEinmalpasswort.Inaktiv; }
        }

        //#########################################
        //Hilfsfunktionen
        public bool IsPasswortPruefen
        {
            // Covers four of the five members, so for the named values it matches
            // IsEinmalpasswortAktiv: 0, 1, 2 and 3 give true and Inaktiv (4) gives false. The two
            // differ only for unnamed values such as 7, where this returns false and
            // IsEinmalpasswortAktiv returns true.
            get { return Einmalpasswort == 0 || Einmalpasswort == eEinmalpasswort.SmsMitKennwort || Einmalpasswort == eEinmalpasswort.TotpMitKennwort || Einmalpasswort == eEinmalpasswort.TotpWennKeineHandynummerSonstSmsMitKennwort; }
        }

        public bool IsPasswortErforderlich
        {
            // Matches IsPasswortPruefen without TotpOhneKennwortSmsMitKennwort: it is true for 1,
            // 2 and 3 and false for 0 and Inaktiv. An instance fresh from Clear therefore gives
            // IsPasswortPruefen true but this false.
            get { return Einmalpasswort == eEinmalpasswort.TotpMitKennwort || Einmalpasswort == eEinmalpasswort.SmsMitKennwort || Einmalpasswort == eEinmalpasswort.TotpWennKeineHandynummerSonstSmsMitKennwort; }
        }

        public bool IsPasswortSmsMoeglich
        {
            // True for 0, SmsMitKennwort (2) and TotpWennKeineHandynummerSonstSmsMitKennwort (3).
            // TotpMitKennwort (1) and Inaktiv give false.
            get { return Einmalpasswort == 0 || Einmalpasswort == eEinmalpasswort.SmsMitKennwort || Einmalpasswort == eEinmalpasswort.TotpWennKeineHandynummerSonstSmsMitKennwort; }
        }

        public bool IsPasswortTotpOhneKennwort
        {
            // True only for mode 0. That is the one value for which IsPasswortPruefen is true and
            // IsPasswortErforderlich is false.
            get { return Einmalpasswort == eEinmalpasswort.TotpOhneKennwortSmsMitKennwort; }
        }


        public static List<DataCombobox<eEinmalpasswort>> TableEinmalpasswort
        {
            get
            {
                // Builds a new list on every read, so a caller may sort or change it without
                // affecting other callers. Inaktiv comes first, then the other four in enum order.
                // Each BezeichnungKey is "Combobox-" plus the member name, for example
                // "Combobox-SmsMitKennwort", so renaming a member changes its key.
                return new List<DataCombobox<eEinmalpasswort>>()
                {
                    new DataCombobox<eEinmalpasswort>()
                    {
                        Wert = eEinmalpasswort.Inaktiv,
                        BezeichnungKey = "Combobox-"+eEinmalpasswort.Inaktiv
                    },
                    new DataCombobox<eEinmalpasswort>()
                    {
                        Wert = eEinmalpasswort.TotpOhneKennwortSmsMitKennwort,
                        BezeichnungKey = "Combobox-"+eEinmalpasswort.TotpOhneKennwortSmsMitKennwort
                    },
                    new DataCombobox<eEinmalpasswort>()
                    {
                        Wert = eEinmalpasswort.TotpMitKennwort,
                        BezeichnungKey = "Combobox-"+eEinmalpasswort.TotpMitKennwort
                    },
                    new DataCombobox<eEinmalpasswort>()
                    {
                        Wert = eEinmalpasswort.SmsMitKennwort,
                        BezeichnungKey = "Combobox-"+eEinmalpasswort.SmsMitKennwort
                    },
                    new DataCombobox<eEinmalpasswort>()
                    {
                        Wert = eEinmalpasswort.TotpWennKeineHandynummerSonstSmsMitKennwort,
                        BezeichnungKey = "Combobox-"+eEinmalpasswort.TotpWennKeineHandynummerSonstSmsMitKennwort
                    },
                };
            }
        }
    }
}
