/*
 * Holds the credentials for client access: client id, secret, resource, endpoint and grant type,
 * in a bindable object whose setters all go through SetProperty of BindableBase. The constructor
 * calls Clear, so every string starts as "" and GrantType starts as None. CopyFrom overwrites all
 * five values from a source and clears them when the source is null. Its list overload uses only
 * the first element. The JsonProperty attributes with DefaultValueHandling.Include tell
 * Newtonsoft.Json to write each string even when it equals the "" default. TableGrantType pairs
 * each grant type with a text key for a combobox.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Datenklasse für Anmeldedaten in Tempvision (gv³ Lohn-Cloud)
    /// </summary>
    public class DataCredentialsTempvision : BindableBase
    {
        private string _clientId = "";
        private string _clientSecret = "";
        private string _resource = "";
        private string _endPoint = "";
        /// <summary>
        /// The explicit None matches the enum's zero value and the state that Clear sets.
        /// </summary>
        private eGrantType _grantType = eGrantType.None;

        #region ConstructorAndMethods
        public DataCredentialsTempvision()
        {
            Clear();
        }

        public void Clear()
        {
            ClientId = "";
            ClientSecret = "";
            Resource = "";
            EndPoint = "";
            GrantType = eGrantType.None;
        }
        /// <summary>
        /// A null source resets this object instead of leaving the old values in place, so after
        /// the call it never holds stale credentials.
        /// </summary>
        public void CopyFrom(DataCredentialsTempvision? source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                ClientId = source.ClientId;
                ClientSecret = source.ClientSecret;
                Resource = source.Resource;
                EndPoint = source.EndPoint;
                GrantType = source.GrantType;
            }
        }
        /// <summary>
        /// Only liste[0] is copied and any further elements are ignored. A null or empty list
        /// clears the object, the same as a null source.
        /// </summary>
        public void CopyFrom(List<DataCredentialsTempvision> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties-ClientId
        /// <summary>
        /// Die von Microsoft erhaltene Id für die Microsft-Anwendungsregistrierung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientId
        {
            get => this._clientId;
            set => SetProperty(ref _clientId, value);
        }
        #endregion
        #region Properties-ClientSecret
        /// <summary>
        /// Das von Microsoft erhaltene API-Secret für die Microsft-Anwendungsregistrierung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientSecret
        {
            get => this._clientSecret;
            set => SetProperty(ref _clientSecret, value);
        }
        #endregion
        #region Properties-Resource
        /// <summary>
        /// Die von Microsoft erhaltene Resource-URI für Tempvision
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Resource
        {
            get => this._resource;
            set => SetProperty(ref _resource, value);
        }
        #endregion
        #region Properties-EndPoint
        /// <summary>
        /// Die von Microsoft erhaltene EndPoidd-URI für Tempvision
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EndPoint
        {
            get => this._endPoint;
            set => SetProperty(ref _endPoint, value);
        }
        #endregion

        #region Properties-GrantType
        /// <summary>
        /// Die Zugriffsart auf Tempvision
        /// None = Noch keine Methode gewählt
        /// ClientCredentials = Client-ID und ClientSecret zum Zugriff
        /// </summary>
        public eGrantType GrantType
        {
            get => this._grantType;
            set => SetProperty(ref _grantType, value);
        }
        #endregion

        #region Enum.-eGrantType
        public enum eGrantType
        {
            /// <summary>
            /// None is 0, so a field that has never been set reads as None.
            /// </summary>
            None = 0,
            ClientCredentials = 1
        }
        #endregion

        #region List.-TableGrantType
        [JsonIgnore]
        public static List<DataCombobox<eGrantType>> TableGrantType
        {
            // The expression-bodied getter builds a new list on every access, so changes a caller
            // makes to the returned list are not seen by the next caller.
            get => new List<DataCombobox<eGrantType>>
            {
                new DataCombobox<eGrantType>{Wert = eGrantType.None,   BezeichnungKey="Combobox-Keine"},
                new DataCombobox<eGrantType>{Wert = eGrantType.ClientCredentials, BezeichnungKey="Combobox-ClientCredentials"}
            };
        }
        #endregion
    }
}
