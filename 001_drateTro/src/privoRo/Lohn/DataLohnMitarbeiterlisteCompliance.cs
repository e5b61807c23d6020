/*
 * Bindable row describing one employee for a compliance list: first and family name, employee
 * number, row and client keys, status, language and gender. Clear gives the defaults the
 * constructor starts with, and CopyFrom fills the row from a single entry or from the first entry
 * of a list, falling back to Clear when there is nothing to copy.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public class DataLohnMitarbeiterlisteCompliance : BindableBase
    {
        #region Properties

        private int _internetMandantLohnMitarbeiterLfdNr;
        public int InternetMandantLohnMitarbeiterLfdNr { get { return _internetMandantLohnMitarbeiterLfdNr; } set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value); } }

        /// <summary>
        /// Backs Vorname, declared further down; the attributes that follow belong to Familienname,
        /// which uses _familienname.
        /// </summary>
        private string _vorname;
        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json writes this name even when it equals
        /// the declared default of an empty string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Familienname { get { return _familienname; } set { SetProperty(ref _familienname, value); } }

        private string _familienname;
        /// <summary>
        /// Same Include handling for Vorname, so both names are written even when empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname { get { return _vorname; } set { SetProperty(ref _vorname, value); } }

        private int _mitarbeiternummer;
        public int Mitarbeiternummer { get { return _mitarbeiternummer; } set { SetProperty(ref _mitarbeiternummer, value); } }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty(ref _fkMandantLfdNr, value); } }

        private DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter _statusMitarbeiter;
        public DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter StatusMitarbeiter { get { return _statusMitarbeiter; } set { SetProperty(ref _statusMitarbeiter, value); } }

        private MyGlobal.eSprache _sprache;
        public MyGlobal.eSprache Sprache { get { return _sprache; } set { SetProperty(ref _sprache, value); } }

        private DataLohnMandantMitarbeiterStamm.eGeschlecht _geschlecht;
        public DataLohnMandantMitarbeiterStamm.eGeschlecht Geschlecht { get { return _geschlecht; } set { SetProperty(ref _geschlecht, value); } }

        #endregion

        #region Constructors
        public DataLohnMitarbeiterlisteCompliance()
        {
            Clear();
        }
        #endregion

        #region Clear / Copy / Compare / Load / Save

        /// <summary>
        /// Resets six fields; FkMandantLfdNr and Sprache keep their values, so a freshly
        /// constructed row has them at their default 0. The status default is AktiverMitarbeiter,
        /// not an unknown value.
        /// </summary>
        public void Clear()
        {
            Vorname = "";
            Familienname = "";
            Mitarbeiternummer = 0;
            InternetMandantLohnMitarbeiterLfdNr = 0;
            Geschlecht = DataLohnMandantMitarbeiterStamm.eGeschlecht.Unbekannt;
            StatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
        }

        /// <summary>
        /// Copies the same six fields Clear resets; FkMandantLfdNr and Sprache are not taken from
        /// source. A null source clears instead.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterlisteCompliance source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            this.Vorname = source.Vorname;
            this.Familienname = source.Familienname;
            this.Mitarbeiternummer = source.Mitarbeiternummer;
            this.InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;
            this.Geschlecht = source.Geschlecht;
            this.StatusMitarbeiter = source.StatusMitarbeiter;
        }

        /// <summary>
        /// Uses only the first list entry; for example a list of three rows copies row 0 and
        /// ignores the others. A null or empty list clears, and a null first entry clears through
        /// the single-entry overload.
        /// </summary>
        public void CopyFrom(List<DataLohnMitarbeiterlisteCompliance> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

    }

}
