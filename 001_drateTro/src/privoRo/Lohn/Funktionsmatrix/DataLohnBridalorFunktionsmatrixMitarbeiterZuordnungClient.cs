/*
 * Client-side view of an employee assignment cell: keys for the employee, team, group column and
 * Mandant, a label, and three flags. The flags and the employee key together decide the text color
 * returned by TextBrush. Each setter whose value TextBrush reads passes "TextBrush" to
 * SetPropertyEx, while the other setters use plain SetProperty. Clear and CopyFrom handle all
 * eight stored fields, and JsonIgnore keeps TextBrush out of the JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient : BindableBase
    {
        private string _bezeichnung = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                SetProperty(ref _bezeichnung, value);
            }
        }
        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set
            {
                // Passes "TextBrush" because TextBrush compares this key with 0; the three flag
                // setters below do the same for the flags that TextBrush reads.
                SetPropertyEx(ref _fkInternetMandantMitarbeiterLfdNr, value, "TextBrush");
            }
        }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }
        private int _fkBridalorFunktionsmatrixGruppeSpalteLfdNr;
        public int FkBridalorFunktionsmatrixGruppeSpalteLfdNr
        {
            get { return _fkBridalorFunktionsmatrixGruppeSpalteLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixGruppeSpalteLfdNr, value);
            }
        }
        private int _fkBridalorFunktionsmatrixTeamLfdNr;
        public int FkBridalorFunktionsmatrixTeamLfdNr
        {
            get { return _fkBridalorFunktionsmatrixTeamLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixTeamLfdNr, value);
            }
        }

        private bool _isGruppenzuordnung;
        public bool IsGruppenzuordnung
        {
            get { return _isGruppenzuordnung; }
            set
            {
                SetPropertyEx(ref _isGruppenzuordnung, value, "TextBrush");
            }
        }

        private bool _isZugriffWrite;
        public bool IsZugriffWrite
        {
            get { return _isZugriffWrite; }
            set
            {
                SetPropertyEx(ref _isZugriffWrite, value, "TextBrush");
            }
        }
        private bool _isTeamFehlerhaft;
        public bool IsTeamFehlerhaft
        {
            get { return _isTeamFehlerhaft; }
            set
            {
                SetPropertyEx(ref _isTeamFehlerhaft, value, "TextBrush");
            }
        }
        /// <summary>
        /// The checks run in order and the first match wins. IsTeamFehlerhaft true gives "Red"
        /// whatever else is set. Write access, no group assignment and key 5 give "Black". Write
        /// access and key 0 give "Blue", even with IsGruppenzuordnung true. No write access and key
        /// 0 give "LightSteelBlue". Key 5 with write access and group assignment, or key 5 without
        /// write access, gives "Gray". A negative key fails both the &gt; 0 and the == 0 tests and
        /// also ends in "Gray".
        /// </summary>
        [JsonIgnore]
        public string TextBrush
        {
            get
            {
                if (this.IsTeamFehlerhaft)
                    return "Red";
                if (this.IsZugriffWrite && !this.IsGruppenzuordnung && this.FkInternetMandantMitarbeiterLfdNr > 0)
                    return "Black";
                if (this.IsZugriffWrite && this.FkInternetMandantMitarbeiterLfdNr == 0)
                    return "Blue";
                if (this.FkInternetMandantMitarbeiterLfdNr == 0)
                    return "LightSteelBlue";
                return "Gray";
            }
        }

        public DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient()
        {
            Clear();
        }

        /// <summary>
        /// After Clear all flags are false and the employee key is 0, so TextBrush returns
        /// "LightSteelBlue".
        /// </summary>
        public void Clear()
        {
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkBridalorFunktionsmatrixTeamLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeSpalteLfdNr = 0;
            FkMandantLfdNr = 0;
            IsGruppenzuordnung = false;
            IsZugriffWrite = false;
            IsTeamFehlerhaft = false;
            Bezeichnung = "";
        }
        /// <summary>
        /// A null source clears this instance. Otherwise all eight fields are copied, and TextBrush
        /// follows from the copied flags and key without being copied itself.
        /// </summary>
        public void CopyFrom(DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkBridalorFunktionsmatrixTeamLfdNr = source.FkBridalorFunktionsmatrixTeamLfdNr;
            FkBridalorFunktionsmatrixGruppeSpalteLfdNr = source.FkBridalorFunktionsmatrixGruppeSpalteLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsGruppenzuordnung = source.IsGruppenzuordnung;
            IsZugriffWrite = source.IsZugriffWrite;
            IsTeamFehlerhaft = source.IsTeamFehlerhaft;
            Bezeichnung = source.Bezeichnung;
        }

        /// <summary>
        /// Copies the first list entry only; a null or empty list clears this instance.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
    }
}
