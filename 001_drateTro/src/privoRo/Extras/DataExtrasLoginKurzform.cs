/*
 * Carries a short form of a login entry as bindable properties for display and JSON: its running
 * number, login name, staff name, email and salutation. The constructor calls Clear, so a new
 * instance starts with 0 and empty strings rather than nulls. CopyFrom takes the values field by
 * field from another instance, or from the first item of a list. When the source is null or the
 * list is empty, it resets to the cleared state instead.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    public class DataExtrasLoginKurzform : Global.BindableBase
    {
        private string _loginName = "";
        private string _mitarbeitername = "";
        private string _email = "";
        private string _anrede = "";
        private int _zugriffLoginLfdNr;

        public DataExtrasLoginKurzform()
        {
            Clear();
        }

        public void Clear()
        {
            ZugriffLoginLfdNr = 0;
            LoginName = "";
            Mitarbeitername = "";
            Email = "";
            Anrede = "";
        }

        /// <summary>
        /// The values go through the property setters rather than the backing fields, so each
        /// assignment runs through SetProperty just like any other edit.
        /// </summary>
        public void CopyFrom(DataExtrasLoginKurzform source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            ZugriffLoginLfdNr = source.ZugriffLoginLfdNr;
            LoginName = source.LoginName;
            Mitarbeitername = source.Mitarbeitername;
            Email = source.Email;
            Anrede = source.Anrede;
        }

        public void CopyFrom(List<DataExtrasLoginKurzform> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // A list with several entries yields only its first element.
            CopyFrom(liste[0]);
        }


        public int ZugriffLoginLfdNr
        {
            get { return _zugriffLoginLfdNr; }
            set { SetProperty(ref _zugriffLoginLfdNr, value); }
        }

        /// <summary>
        /// Populate makes Json.NET fill in the declared empty default when the key is missing,
        /// which keeps the string non-null after reading JSON.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Email
        {
            get { return _email; }
            set { SetProperty(ref _email, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Anrede
        {
            get { return _anrede; }
            set { SetProperty(ref _anrede, value); }
        }

    }
}
