/*
 * Holds a record of three int keys, a Verzeichnis string and an IsVerzeichnisAbgeschlossen flag,
 * plus a Client subclass that adds Vorname, Nachname and Mitarbeiternummer. The base keeps a
 * private ClearThis so that its constructor can reset fields without calling the virtual Clear.
 * The subclass overrides Clear to reset its own three fields after the base ones. Both classes
 * copy from a single record or from the first list element, and clear instead when given null or
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingPersonalakteMitarbeiter : BindableBase
    {
        private int _bridalorOnboardingPersonalakteMitarbeiter;
        private int _fkMandantLfdNr ;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private string _verzeichnis = "";
        private bool _isVerzeichnisAbgeschlossen;

        /// <summary>
        /// Calls the private ClearThis rather than the virtual Clear. This way, building the base
        /// part never dispatches into a subclass's Clear before that subclass's own constructor has
        /// run.
        /// </summary>
        public DataBridalorOnboardingPersonalakteMitarbeiter()
        {
            ClearThis();
        }

        /// <summary>
        /// Virtual so that CopyFrom's null path, which calls Clear, also resets the subclass fields
        /// when the object is a Client.
        /// </summary>
        public virtual void Clear()
        {
            ClearThis();
        }

        private void ClearThis()
        {
            BridalorOnboardingPersonalakteMitarbeiter = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;

            Verzeichnis = "";
            IsVerzeichnisAbgeschlossen = false;
        }

        /// <summary>
        /// When this is called on a Client variable with an argument typed as the base class,
        /// overload resolution lands here. Only the five base properties are copied, and the
        /// Client's own three fields keep their old values.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingPersonalakteMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorOnboardingPersonalakteMitarbeiter = source.BridalorOnboardingPersonalakteMitarbeiter;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;

            Verzeichnis = source.Verzeichnis;
            IsVerzeichnisAbgeschlossen = source.IsVerzeichnisAbgeschlossen;
        }

        public void CopyFrom(List<DataBridalorOnboardingPersonalakteMitarbeiter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorOnboardingPersonalakteMitarbeiter
        {
            get
            {
                return _bridalorOnboardingPersonalakteMitarbeiter;
            }
            set
            {
                SetProperty(ref _bridalorOnboardingPersonalakteMitarbeiter, value);
            }
        }

        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get
            {
                return _fkInternetMandantLohnMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Verzeichnis
        {
            get
            {
                return _verzeichnis;
            }
            set
            {
                SetProperty(ref _verzeichnis, value);
            }
        }

        public bool IsVerzeichnisAbgeschlossen
        {
            get
            {
                return _isVerzeichnisAbgeschlossen;
            }
            set
            {
                SetProperty(ref _isVerzeichnisAbgeschlossen, value);
            }
        }
    }

    /// <summary>
    /// The three added fields have no initial values and no JsonProperty attributes, so they are
    /// empty strings only because the constructor runs Clear.
    /// </summary>
    public class DataBridalorOnboardingPersonalakteMitarbeiterClient: DataBridalorOnboardingPersonalakteMitarbeiter
    {
        private string _vorname ;
        private string _nachname ;
        private int _mitarbeiternummer;

        public DataBridalorOnboardingPersonalakteMitarbeiterClient()
        {
            // By this point the base constructor has already run ClearThis. The override runs it
            // again through base.Clear and then resets the three Client fields, so the base fields
            // are cleared twice, with no effect beyond the repeated SetProperty calls.
            Clear();
        }

        /// <summary>
        /// Overrides the virtual base Clear, resetting the inherited folder fields and then the
        /// three client fields.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Mitarbeiternummer = 0;

            Vorname = "";
            Nachname = "";
        }

        public void CopyFrom(DataBridalorOnboardingPersonalakteMitarbeiterClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom handles the five inherited properties. The source is already known to
            // be non-null here, so the base null branch is not taken.
            base.CopyFrom(source);
            Mitarbeiternummer = source.Mitarbeiternummer;

            Vorname = source.Vorname;
            Nachname = source.Nachname;
        }

        public void CopyFrom(List<DataBridalorOnboardingPersonalakteMitarbeiterClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // liste[0] is typed as Client, so this binds to the Client overload above and copies
            // all eight properties.
            CopyFrom(liste[0]);
        }


		public string Vorname
        {
            get
            {
                return _vorname;
            }
            set
            {
                SetProperty(ref _vorname, value);
            }
        }

		public string Nachname
        {
            get
            {
                return _nachname;
            }
            set
            {
                SetProperty(ref _nachname, value);
            }
        }

		public int Mitarbeiternummer
        {
            get
            {
                return _mitarbeiternummer;
            }
            set
            {
                SetProperty(ref _mitarbeiternummer, value);
            }
        }
    }
}
