/*
 * Holds one access entry that ties a role number (Rolle) to a client and to the record named by
 * FkBridalorAuswertungenEinstellungenLfdNr. It also carries texts for the role, an execute flag
 * and an access level of type MyGlobalEnums.eZugriff. The constructor runs Clear, which sets the
 * numbers to 0, the texts to empty strings, IsExec to false and Zugriff to None. CopyFrom copies
 * from another instance or from the first list item, and clears on null or empty input. RolleText
 * is computed from Rolle and is neither stored nor serialized.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenZugriffsrecht : BindableBase
    {

        private int _bridalorLoginGruppeAuswertungEinstellungenLfdNr;
        private int _rolle;
        private int _fkMandantLfdNr;
        private int _fkBridalorAuswertungenEinstellungenLfdNr;
        private bool _isExec;


        public DataLohnAuswertungEinstellungenZugriffsrecht()
        {
            Clear();
        }


        /// <summary>
        /// The base class is BindableBase, so there is no base data to clear. The two role texts
        /// are reset here even though their fields are declared further down the class.
        /// </summary>
        public void Clear()
        {
            BridalorLoginGruppeAuswertungEinstellungenLfdNr = 0;
            FkBridalorAuswertungenEinstellungenLfdNr = 0;
            FkMandantLfdNr = 0;
            Rolle = 0;
            BezeichnungRolle = "";
            BeschreibungRolle = "";
            IsExec = false;
            Zugriff = MyGlobalEnums.eZugriff.None;
        }


        /// <summary>
        /// Null clears the object. Otherwise all eight stored values are copied, Zugriff included.
        /// RolleText needs no copy because it is computed from Rolle.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenZugriffsrecht source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorLoginGruppeAuswertungEinstellungenLfdNr = source.BridalorLoginGruppeAuswertungEinstellungenLfdNr;
            FkBridalorAuswertungenEinstellungenLfdNr = source.FkBridalorAuswertungenEinstellungenLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Rolle = source.Rolle;
            BezeichnungRolle = source.BezeichnungRolle;
            BeschreibungRolle = source.BeschreibungRolle;
            IsExec = source.IsExec;
            Zugriff = source.Zugriff;
        }


        /// <summary>
        /// Only liste[0] is used, and a null or empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenZugriffsrecht> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        public int BridalorLoginGruppeAuswertungEinstellungenLfdNr
        {
            get { return _bridalorLoginGruppeAuswertungEinstellungenLfdNr; }
            set { SetProperty(ref _bridalorLoginGruppeAuswertungEinstellungenLfdNr, value); }
        }


        public int FkBridalorAuswertungenEinstellungenLfdNr
        {
            get { return _fkBridalorAuswertungenEinstellungenLfdNr; }
            set { SetProperty(ref _fkBridalorAuswertungenEinstellungenLfdNr, value); }
        }


        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }


        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// holds the empty default, instead of skipping it as a default value.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BezeichnungRolle
        {
            get { return _bezeichnungRolle; }
            set { SetProperty(ref _bezeichnungRolle, value); }
        }
        private string _bezeichnungRolle = "";


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BeschreibungRolle
        {
            get { return _beschreibungRolle; }
            set { SetProperty(ref _beschreibungRolle, value); }
        }
        private string _beschreibungRolle = "";


        /// <summary>
        /// SetPropertyEx also receives nameof(RolleText) because RolleText has no setter of its own
        /// and is computed from _rolle. Setting Rolle is the only way RolleText changes.
        /// </summary>
        public int Rolle
        {
            get { return _rolle; }
            set { SetPropertyEx(ref _rolle, value, nameof(RolleText)); }
        }


        /// <summary>
        /// The value is stored in _zugriff, which is declared just below, and Clear sets it to
        /// None.
        /// </summary>
        public MyGlobalEnums.eZugriff Zugriff
        {
            get { return _zugriff; }
            set { SetPropertyEx(ref _zugriff, value); }
        }
        private MyGlobalEnums.eZugriff _zugriff;


        /// <summary>
        /// Newtonsoft.Json leaves this computed property out. It is "G" followed by Rolle written
        /// with at least two digits, so 5 gives G05, 12 gives G12, 123 gives G123 and -3 gives
        /// G-03.
        /// </summary>
        [JsonIgnore]
        public string RolleText
        {
            get { return "G" + _rolle.ToString("00"); }
        }


        public bool IsExec
        {
            get { return _isExec; }
            set { SetProperty(ref _isExec, value); }
        }
    }
}
