/*
 * Holds four strings for one service, ClientId, ClientSecret, RedirectUri and Sender, along with
 * its own LfdNr, FkBridalorMandantGruppeLfdNr and the inherited Bezeichnung part. The constructor
 * runs Clear, which sets both ints to 0 and all four strings to "". CopyFrom takes another record
 * or the first list entry, and falls back to Clear on null or empty input. Each string is marked
 * so that Newtonsoft.Json writes it even when empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationGoogle : Global.BindableBaseBezeichnung
    {
        public DataBridalorIntegrationGoogle()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();

            BridalorIntegrationGoogleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            // Clear lists the strings in a different order from their declarations. The order has
            // no effect because the strings are independent, but all four must stay listed so that
            // a reset leaves none of them behind.
            ClientId = "";
            ClientSecret = "";
            RedirectUri = "";
            Sender = "";
        }

        public void CopyFrom(DataBridalorIntegrationGoogle source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The null check also guards base.CopyFrom. For a non-null source the inherited part
            // is taken first, then the two ints and the four strings.
            base.CopyFrom(source);
            BridalorIntegrationGoogleLfdNr = source.BridalorIntegrationGoogleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ClientId = source.ClientId;
            ClientSecret = source.ClientSecret;
            RedirectUri = source.RedirectUri;
            Sender = source.Sender;
        }

        /// <summary>
        /// Entries after index 0 are ignored, so for a two-entry list only the first record's
        /// values end up here.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationGoogle> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        private int _bridalorIntegrationGoogleLfdNr;
        public int BridalorIntegrationGoogleLfdNr
        {
            get { return _bridalorIntegrationGoogleLfdNr; }
            set { SetProperty(ref _bridalorIntegrationGoogleLfdNr, value, "BridalorIntegrationGoogleLfdNr"); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// RedirectUri is a plain string, so no URI format is checked on set or copy, and the empty
        /// value left by Clear is kept as is.
        /// </summary>
        private string _redirectUri = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string RedirectUri
        {
            get { return _redirectUri; }
            set { SetProperty(ref _redirectUri, value, "RedirectUri"); }
        }

        private string _clientId = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ClientId
        {
            get { return _clientId; }
            set { SetProperty(ref _clientId, value, "ClientId"); }
        }

        private string _sender = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Sender
        {
            get { return _sender; }
            set { SetProperty(ref _sender, value, "Sender"); }
        }

        /// <summary>
        /// ClientSecret follows the same Include rule as the other strings, so an empty value is
        /// written to JSON as "" rather than left out.
        /// </summary>
        private string _clientSecret = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ClientSecret
        {
            get { return _clientSecret; }
            set { SetProperty(ref _clientSecret, value, "ClientSecret"); }
        }
    }
}
