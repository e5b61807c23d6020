/*
 * Holds one history entry, with an id, a description, an action text, a login name, an assigned
 * month and a change date, plus a FeldStatus that the IFeldStatus part turns into an image name.
 * Clear resets all seven values, and CopyFrom copies them from one entry or from the first entry
 * of a list. FeldStatus changes go through SetPropertyEx with the name of the derived
 * ImageNameFeldStatus, which is computed on each read and kept out of the JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungHistory : Global.BindableBase, Global.IFeldStatus
    {
        public DataLohnMonatsdatenVorerfassungHistory()
        {
            Clear();
        }

        public void Clear()
        {
            this.Id = Guid.Empty;
            this.Beschreibung = "";
            this.Zuordnungsmonat = DateTime.MinValue;
            this.LoginName = "";
            this.Aktion = "";
            this.DatumAenderung = DateTime.MinValue;
            this.FeldStatus = Global.MyGlobalEnums.eFeldStatus.Unbekannt;

        }
        public void CopyFrom(DataLohnMonatsdatenVorerfassungHistory source)
        {
            // A null source resets the entry; otherwise every field, FeldStatus included, is
            // copied.
            if (source == null)
            {
                Clear();
                return;
            }
            this.Id = source.Id;
            this.Beschreibung = source.Beschreibung;
            this.Aktion = source.Aktion;
            this.Zuordnungsmonat = source.Zuordnungsmonat;
            this.LoginName = source.LoginName;
            this.DatumAenderung = source.DatumAenderung;
            this.FeldStatus = source.FeldStatus;
        }
        /// <summary>
        /// Only liste[0] is copied; a null or empty list resets the entry through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungHistory> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region IFeldStatus

        private Global.MyGlobalEnums.eFeldStatus _feldStatus;
        public Global.MyGlobalEnums.eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            // ImageNameFeldStatus is passed along because that image name is computed from this
            // status.
            set { SetPropertyEx(ref _feldStatus, value, "ImageNameFeldStatus"); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                // Each listed status maps to its own image name; Unbekannt and any value outside
                // the listed cases, such as an out-of-range number cast to the enum, fall back to
                // "blank16".
                switch (FeldStatus)
                {
                    case Global.MyGlobalEnums.eFeldStatus.Fehlerhaft: return "error16";
                    case Global.MyGlobalEnums.eFeldStatus.Freigegeben: return "bullet_ball_green16";
                    case Global.MyGlobalEnums.eFeldStatus.NichtFreigegeben: return "bullet_ball_red16";
                    case Global.MyGlobalEnums.eFeldStatus.Unbekannt: return "blank16";
                    case Global.MyGlobalEnums.eFeldStatus.Verarbeitet: return "check16";
                    default: return "blank16";
                }

            }
        }

        #endregion


        #region Properties

        private Guid _id;
        private string _beschreibung="";
        private string _loginName="";
        private DateTime _zuordnungsmonat;
        private string _aktion="";
        private DateTime _datumAenderung;

        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }
        /// <summary>
        /// DefaultValueHandling.Include makes this string and LoginName appear in the JSON even
        /// when they are empty.
        /// </summary>
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }
        public DateTime Zuordnungsmonat
        {
            get { return _zuordnungsmonat; }
            set { SetProperty(ref _zuordnungsmonat, value); }
        }
        /// <summary>
        /// Unlike Beschreibung and LoginName, Aktion carries no DefaultValue or JsonProperty
        /// attribute, so its JSON handling follows the serializer settings.
        /// </summary>
        public string Aktion
        {
            get { return _aktion; }
            set { SetProperty(ref _aktion, value); }
        }
        public DateTime DatumAenderung
        {
            get { return _datumAenderung; }
            set { SetProperty(ref _datumAenderung, value); }
        }

        #endregion
    }
}
