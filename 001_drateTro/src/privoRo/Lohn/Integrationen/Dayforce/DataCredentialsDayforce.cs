/*
 * Holds the credentials for the Dayforce connection as six strings: three for the API login and
 * three for an SFTP server, each starting empty. Clear and both CopyFrom overloads write through
 * the public setters, so every change reaches SetProperty of BindableBase with its property name.
 * The JSON attributes keep all six values in the serialized form even when they are empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
    public class DataCredentialsDayforce : BindableBase
    {
        private string _clientNamespace = "";
        private string _username = "";
        private string _password = "";
        private string _sftpHost = "";
        private string _sftpUser = "";
        private string _sftpPassword = "";

        /// <summary>
        /// Goes through Clear so the initial values take the same setter path as any later reset.
        /// </summary>
        public DataCredentialsDayforce() { Clear(); }

        public void Clear()
        {
            ClientNamespace = "";
            Username = "";
            Password = "";
            SftpHost = "";
            SftpUser = "";
            SftpPassword = "";
        }

        /// <summary>
        /// Copies all six values one by one; a null source resets this object instead of leaving
        /// old values in place.
        /// </summary>
        public void CopyFrom(DataCredentialsDayforce source)
        {
            if (source == null) { Clear(); return; }
            ClientNamespace = source.ClientNamespace;
            Username        = source.Username;
            Password        = source.Password;
            SftpHost        = source.SftpHost;
            SftpUser        = source.SftpUser;
            SftpPassword    = source.SftpPassword;
        }

        /// <summary>
        /// Only the first list entry is used: for a list of three entries, liste[0] is copied and
        /// the other two are ignored. A null or empty list, or a null first entry, ends in Clear.
        /// </summary>
        public void CopyFrom(List<DataCredentialsDayforce> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// DefaultValueHandling.Include together with a default of "" makes Newtonsoft.Json write
        /// the property even when it holds that empty default, so an empty value still appears in
        /// the JSON rather than being dropped under default-value omission settings; every property
        /// below carries the same pair.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientNamespace
        {
            get { return _clientNamespace; }
            set { SetProperty(ref _clientNamespace, value, "ClientNamespace"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Username
        {
            get { return _username; }
            set { SetProperty(ref _username, value, "Username"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, "Password"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpHost
        {
            get { return _sftpHost; }
            set { SetProperty(ref _sftpHost, value, "SftpHost"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpUser
        {
            get { return _sftpUser; }
            set { SetProperty(ref _sftpUser, value, "SftpUser"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpPassword
        {
            get { return _sftpPassword; }
            set { SetProperty(ref _sftpPassword, value, "SftpPassword"); }
        }
    }
}
