/*
 * Holds the connection settings for one Tempvision integration record: two integer keys, a client
 * id and secret, a resource, an endpoint and a grant type, on top of the name fields inherited
 * from BindableBaseBezeichnung. The constructor calls Clear, so a new object starts with zeros,
 * empty strings and the None grant type rather than nulls. CopyFrom overwrites every field from
 * another instance or from the first entry of a list, and falls back to Clear when there is
 * nothing to copy. Each property stores its value in its backing field through SetProperty from
 * the base class.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Enthält die Zugangsdaten zur Tempvision-API
    /// </summary>
    public class DataBridalorIntegrationTempvision : BindableBaseBezeichnung
    {
        private int _bridalorIntegrationTempvisionLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _clientId;
        private string _clientSecret;
        private string _resource;
        private string _endPoint;
        private DataCredentialsTempvision.eGrantType _grantType;

        public DataBridalorIntegrationTempvision()
        {
            Clear();
        }

        /// <summary>
        /// Resets the inherited name fields first and then each own property, so a cleared object
        /// matches the values declared in the DefaultValue attributes below.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            BridalorIntegrationTempvisionLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ClientId = "";
            ClientSecret = "";
            Resource = "";
            EndPoint = "";
            GrantType = DataCredentialsTempvision.eGrantType.None;
        }

        /// <summary>
        /// A null source gives a cleared object instead of an exception, so a missing record leaves
        /// this instance in its default state rather than holding stale values.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationTempvision source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            BridalorIntegrationTempvisionLfdNr = source.BridalorIntegrationTempvisionLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ClientId = source.ClientId;
            ClientSecret = source.ClientSecret;
            Resource = source.Resource;
            EndPoint = source.EndPoint;
            GrantType = source.GrantType;
        }

        /// <summary>
        /// Only liste[0] is copied and later entries are ignored, while a null or empty list clears
        /// the object; for example, a list of two records copies the first and discards the second.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationTempvision> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationTempvisionLfdNr
        {
            get => _bridalorIntegrationTempvisionLfdNr;
            set => SetProperty(ref _bridalorIntegrationTempvisionLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it equals the
        /// declared empty-string default, so the key is always present in serialized output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientId
        {
            get => _clientId;
            set => SetProperty(ref _clientId, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientSecret
        {
            get => _clientSecret;
            set => SetProperty(ref _clientSecret, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Resource
        {
            get => _resource;
            set => SetProperty(ref _resource, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EndPoint
        {
            get => _endPoint;
            set => SetProperty(ref _endPoint, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(DataCredentialsTempvision.eGrantType.None)]
        public DataCredentialsTempvision.eGrantType GrantType
        {
            get => _grantType;
            set => SetProperty(ref _grantType, value);
        }
    }
}
