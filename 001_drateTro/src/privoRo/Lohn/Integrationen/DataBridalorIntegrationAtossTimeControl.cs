/*
 * Holds connection settings for one service: the User, Password and EndPoint strings, the record's
 * own LfdNr, FkBridalorMandantGruppeLfdNr and the inherited Bezeichnung part. The constructor runs
 * Clear, which sets the ints to 0 and the strings to the empty string. CopyFrom takes another
 * record or the first list entry, and falls back to Clear on null or empty input. The strings
 * carry Newtonsoft.Json attributes, so they are written out even when empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationAtossTimeControl : Global.BindableBaseBezeichnung
    {
        public DataBridalorIntegrationAtossTimeControl()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();

            BridalorIntegrationAtossTimeControlLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            // Clear writes empty strings rather than null, so a cleared record holds the same
            // values as the field initializers and the declared DefaultValue.
            User = "";
            Password = "";
            EndPoint = "";
        }

        public void CopyFrom(DataBridalorIntegrationAtossTimeControl source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The strings are copied by reference. .NET strings are immutable, so later changes to
            // source cannot alter this record's values.
            base.CopyFrom(source);
            BridalorIntegrationAtossTimeControlLfdNr = source.BridalorIntegrationAtossTimeControlLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            User = source.User;
            Password = source.Password;
            EndPoint = source.EndPoint;
        }

        public void CopyFrom(List<DataBridalorIntegrationAtossTimeControl> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // A null entry at index 0 reaches the single-record overload and clears this record.
            CopyFrom(liste[0]);
        }

        private int _bridalorIntegrationAtossTimeControlLfdNr;
        public int BridalorIntegrationAtossTimeControlLfdNr
        {
            get { return _bridalorIntegrationAtossTimeControlLfdNr; }
            set { SetProperty(ref _bridalorIntegrationAtossTimeControlLfdNr, value, "BridalorIntegrationAtossTimeControlLfdNr"); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the property even when it
        /// equals its DefaultValue of "", so an empty User still appears in the JSON output. The
        /// setting has no effect when reading JSON.
        /// </summary>
        private string _user = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string User
        {
            get { return _user; }
            set { SetProperty(ref _user, value, "User"); }
        }

        private string _password = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, "Password"); }
        }

        private string _endPoint = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string EndPoint
        {
            get { return _endPoint; }
            set { SetProperty(ref _endPoint, value, "EndPoint"); }
        }
    }
}
