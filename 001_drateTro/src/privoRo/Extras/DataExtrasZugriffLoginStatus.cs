/*
 * Holds one user's registration and login state as a bindable object: each scalar property stores
 * its value through SetProperty from BindableBase, while roles and SMS history are plain lists.
 * The constructor creates both lists and then calls Clear, which resets every field to an empty
 * state. CopyFrom takes over another instance's values, or falls back to Clear for null input. Its
 * list overload uses only the first element and clears on a null or empty list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Extras
{
    public class DataExtrasZugriffLoginStatus : BindableBase
    {
        /// <summary>
        /// Backing fields; the string ones start empty, so they are never null even before Clear
        /// runs.
        /// </summary>
        DataExtrasZugriffLoginStatus.eStatus _status;

        DateTime _geburtsdatum;
        int _fehlerZaehler;
        int _fehlerZaehlerMobil;
        int _zugriffLoginRegisterLfdNr;
        int _zugriffLoginLfdNr;
        string _hinweise = "";
        string _statusAsText = "";
        string _smsFunktelefon = "";
        string _name = "";
        string _vorname = "";
        string _loginName = "";



        //--------------------------------------------------------------------------------------------------------------
        public class DataSmsVerlauf
        {
            /// <summary>
            /// An entry starts with MinValue as its time and empty strings instead of null.
            /// </summary>
            public DataSmsVerlauf()
            {
                DatumZeit = DateTime.MinValue;
                Adressat = "";
                Nachricht = "";
            }

            public DateTime DatumZeit { get; set; }
            public string Adressat { get; set; }
            public string Nachricht { get; set; }
        }

        /// <summary>
        /// Unbekannt is first, so it is the numeric 0 default and the value Clear sets.
        /// </summary>
        public enum eStatus
        {
            Unbekannt,
            RegistrierungNichtVorhanden,
            RegistrierungAktiv,
            RegistrierungZuVieleFehler,
            Registriert,
            RegistriertGesperrt,
            ZuVieleSmsAngefordert,
            RegistrierungAbgelaufen,
            BenutzerkennungGesperrt,
        }

        //-------------------------------------------------------------------------------
        public DataExtrasZugriffLoginStatus()
        {
            // Both lists must exist before Clear, which calls Clear on them; swapping these lines
            // would throw a NullReferenceException.
            Rollen = new List<DataExtrasRollenstammdaten>();
            SmsVerlauf = new List<DataSmsVerlauf>();
            Clear();
        }
        //-------------------------------------------------------------------------------
        public void Clear()
        {
            ZugriffLoginRegisterLfdNr = 0;
            ZugriffLoginLfdNr = 0;

            LoginName = "";
            Vorname = "";
            Name = "";
            SmsFunktelefon = "";
            FehlerZaehler = 0;
            FehlerZaehlerMobil = 0;
            Geburtsdatum = DateTime.MinValue;
            Status = eStatus.Unbekannt;
            StatusAsText = "";
            Hinweise = "";
            // The existing lists are emptied in place rather than replaced, so anyone holding a
            // reference to Rollen or SmsVerlauf sees them empty too.
            Rollen.Clear();
            SmsVerlauf.Clear();
        }



        //-------------------------------------------------------------------------------
        public void CopyFrom(DataExtrasZugriffLoginStatus source)
        {
            // A null source resets this instance instead of keeping old values.
            if (source == null)
            {
                Clear();
                return;
            }

            // Scalars are assigned through the properties, so each one passes through SetProperty
            // like any other change.
            ZugriffLoginRegisterLfdNr = source.ZugriffLoginRegisterLfdNr;
            ZugriffLoginLfdNr = source.ZugriffLoginLfdNr;
            LoginName = source.LoginName;
            Vorname = source.Vorname;
            Name = source.Name;
            SmsFunktelefon = source.SmsFunktelefon;
            FehlerZaehler = source.FehlerZaehler;
            FehlerZaehlerMobil = source.FehlerZaehlerMobil;
            Geburtsdatum = source.Geburtsdatum;
            Status = source.Status;
            StatusAsText = source.StatusAsText;
            Hinweise = source.Hinweise;

            // The lists are refilled in place; AddRange copies element references, so the
            // DataSmsVerlauf objects end up shared with the source rather than duplicated. A null
            // list on the source makes AddRange throw ArgumentNullException.
            Rollen.Clear();
            Rollen.AddRange(source.Rollen);

            SmsVerlauf.Clear();
            SmsVerlauf.AddRange(source.SmsVerlauf);
        }


        //-------------------------------------------------------------------------------
        public void CopyFrom(List<DataExtrasZugriffLoginStatus> liste)
        {
            // Null or empty input resets; otherwise only the first entry is copied, so with three
            // entries liste[1] and liste[2] are ignored.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



        //------------------------------------------------------------------------------------------------------
        public int ZugriffLoginRegisterLfdNr
        {
            get { return _zugriffLoginRegisterLfdNr; }
            set
            {
                SetProperty(ref _zugriffLoginRegisterLfdNr, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        public int ZugriffLoginLfdNr
        {
            get { return _zugriffLoginLfdNr; }
            set
            {
                SetProperty(ref _zugriffLoginLfdNr, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string LoginName
        {
            // DefaultValueHandling.Include with DefaultValue("") makes Newtonsoft write the
            // property even when it equals the empty default, so empty strings still appear in the
            // JSON; the other string properties carry the same pair.
            get { return _loginName; }
            set
            {
                SetProperty(ref _loginName, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set
            {
                SetProperty(ref _vorname, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SmsFunktelefon
        {
            get { return _smsFunktelefon; }
            set
            {
                SetProperty(ref _smsFunktelefon, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusAsText
        {
            get { return _statusAsText; }
            set
            {
                SetProperty(ref _statusAsText, value);
            }
        }

        //------------------------------------------------------------------------------------------------------
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Hinweise
        {
            get { return _hinweise; }
            set
            {
                SetProperty(ref _hinweise, value);
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        public int FehlerZaehlerMobil
        {
            // Numeric, date and enum properties carry no JSON attributes, so whether their default
            // values are written depends on the serializer settings.
            get { return _fehlerZaehlerMobil; }
            set { SetProperty(ref _fehlerZaehlerMobil, value); }
        }

        //--------------------------------------------------------------------------------------------------------------
        public int FehlerZaehler
        {
            get { return _fehlerZaehler; }
            set { SetProperty(ref _fehlerZaehler, value); }
        }

        //--------------------------------------------------------------------------------------------------------------
        public DateTime Geburtsdatum
        {
            // DateTime.MinValue is the value Clear uses when no birth date is known.
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }

        //--------------------------------------------------------------------------------------------------------------
        public eStatus Status
        {
            // Status and StatusAsText are separate fields; neither is derived from the other here,
            // so code that changes one must set the other itself.
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataExtrasRollenstammdaten> Rollen { get; set; }

        //--------------------------------------------------------------------------------------------------------------
        public List<DataSmsVerlauf> SmsVerlauf { get; set; }
    }
}
