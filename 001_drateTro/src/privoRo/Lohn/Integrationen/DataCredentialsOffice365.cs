using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    /// <summary>
    /// Datenklasse für Anmeldedaten Office365 (gv³ Lohn-Cloud)
    /// </summary>
    public class DataCredentialsOffice365 : BindableBase
    {
        private string _password = "";
        private string _user = "";
        private string _clientId = "";
        private string _clientSecret = "";
        private string _tenant = "";
        private eGrantType _grantType;

        #region ConstructorAndMethods
        public DataCredentialsOffice365()
        {
            Clear();
        }

        public void Clear()
        {
            Password = "";
            User = "";
            ClientId = "";
            ClientSecret = "";
            Tenant = "";
            // None = 0 means no access method has been chosen yet. All the string fields are reset
            // to empty rather than null, matching their DefaultValue("").
            GrantType = eGrantType.None;
        }
        /// <summary>
        /// A null source clears every field, including the stored password and client secret.
        /// </summary>
        public void CopyFrom(DataCredentialsOffice365? source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                Password = source.Password;
                User = source.User;
                ClientId = source.ClientId;
                ClientSecret = source.ClientSecret;
                Tenant = source.Tenant;
                GrantType = source.GrantType;
            }
        }
        /// <summary>
        /// Only the first stored entry is used; a null or empty list clears the credentials.
        /// </summary>
        public void CopyFrom(List<DataCredentialsOffice365> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties-Password
        /// <summary>
        /// Das Passwort vom Benutzer
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }
        #endregion
        #region Properties-User
        /// <summary>
        /// Name des Benutzers
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string User
        {
            get => this._user;
            set => SetProperty(ref _user, value);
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
        /// Das von Microsft erhaltene API-Secret für die Microsft-Anwendungsregistrierung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientSecret
        {
            get => this._clientSecret;
            set => SetProperty(ref _clientSecret, value);
        }
        #endregion
        #region Properties-Tenant
        /// <summary>
        /// Die von Microsoft erhaltene TenantName für die Microsft-Anwendungsregistrierung zum Zugriff auf die gv³ Lohn-File-Cloud "gv3kLohnFiles"
        /// Zugriff nur möglich als App (ohne NutzerName und Passwort)
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Tenant
        {
            get => _tenant;
            set => SetProperty(ref _tenant, value);
        }
        #endregion

        #region Properties-GrantType
        /// <summary>
        /// Die Zugriffsart auf die O365-Cloud
        /// None = Noch keine Methode gewählt
        /// UserPassword = Zugriff über Benutzer und Kennwort
        /// ClientSecret = Zugriff als Anwendung ohne Benutzer und Kennwort
        /// </summary>
        public eGrantType GrantType
        {
            get { return _grantType; }
            set { SetProperty(ref _grantType, value); }
        }
        #endregion

        #region Enum.-eGrantType
        public enum eGrantType
        {
            None = 0,
            UserPassword = 1,
            ClientSecret = 2
        }
        #endregion
    }
}
