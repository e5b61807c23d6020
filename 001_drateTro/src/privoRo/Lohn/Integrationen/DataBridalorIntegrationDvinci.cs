/*
 * Laid out like DataBridalorIntegrationAtossTimeControl, but with a Token string in place of
 * Password. It holds User, Token and EndPoint, plus its own LfdNr, FkBridalorMandantGruppeLfdNr
 * and the inherited Bezeichnung part. Clear sets the ints to 0 and the strings to "". CopyFrom
 * takes another record or liste[0] and clears on null or empty input.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationDvinci : Global.BindableBaseBezeichnung
    {
        public DataBridalorIntegrationDvinci()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();

            BridalorIntegrationDvinciLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            // Every string is reset to "", so a cleared instance serializes the same way as a new
            // one.
            User = "";
            Token = "";
            EndPoint = "";
        }

        public void CopyFrom(DataBridalorIntegrationDvinci source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom runs only after the null check. For a non-null source the inherited
            // part is copied first, then this class's own five properties.
            base.CopyFrom(source);
            BridalorIntegrationDvinciLfdNr = source.BridalorIntegrationDvinciLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            User = source.User;
            Token = source.Token;
            EndPoint = source.EndPoint;
        }

        /// <summary>
        /// Any entries after index 0 are ignored, and a null or empty list clears this record.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationDvinci> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        private int _bridalorIntegrationDvinciLfdNr;
        public int BridalorIntegrationDvinciLfdNr
        {
            get { return _bridalorIntegrationDvinciLfdNr; }
            set { SetProperty(ref _bridalorIntegrationDvinciLfdNr, value, "BridalorIntegrationDvinciLfdNr"); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        private string _user = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string User
        {
            get { return _user; }
            set { SetProperty(ref _user, value, "User"); }
        }

        private string _token = "";
        /// <summary>
        /// Like User and EndPoint, Token keeps an empty value in the JSON output because of
        /// DefaultValueHandling.Include, instead of being left out.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Token
        {
            get { return _token; }
            set { SetProperty(ref _token, value, "Token"); }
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
