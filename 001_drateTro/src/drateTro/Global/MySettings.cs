/*
 * Persists per-user settings as JSON, encrypted with a fixed key through MyEncryption, in a file
 * under the local application-data folder. Load returns defaults when the file is missing or
 * unreadable, cannot be decrypted or is not valid JSON. Save swallows every exception, so callers
 * get no signal of a failed write.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace drateTro.Global
{
    public class MySettings
    {
        [JsonIgnore()]
        const string _password = "SETTINGS_KEY_PLACEHOLDER";
        /// <summary>
        /// Starts with a backslash because it is appended to the folder path by plain string
        /// concatenation.
        /// </summary>
        [JsonIgnore()]
        const string _dateiname = "\\bridalor.config";

        public MySettings()
        {
            Benutzername = "";
            PfadDatenexportLohnFibu = "";
            PfadDatenexportLohnFibuPdf = "";
            PfadAblageSpeichern = "";
            WebApiBaseAdresse = "http://localhost:5000/";
            IntranetAdresse = "localhost";
        }

        public static MySettings Load()
        {
            try
            {
                string s = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + _dateiname);
                s = MyEncryption.DecryptString(s, _password);
                // Json.NET runs the parameterless constructor first, so properties absent from the
                // file keep the constructor defaults.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<MySettings>(s);
            }
            catch
            {
                return new MySettings();
            }
        }

        public static void Save(MySettings data)
        {
            try
            {
                string dateiname = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + _dateiname;
                string s = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                s = MyEncryption.EncryptString(s, _password);
                File.WriteAllText(dateiname, s);
            }
            catch
            {
            }
        }


        public string Benutzername { get; set; }
        public string PfadDatenexportLohnFibu { get; set; }
        public string PfadDatenexportLohnFibuPdf { get; set; }
        public string PfadAblageSpeichern { get; set; }
        /// <summary>
        /// Address of the web API the session talks to; by default the server on this machine.
        /// </summary>
        public string WebApiBaseAdresse { get; set; }
        /// <summary>
        /// Host that answers a ping only inside the office network; by default this machine.
        /// </summary>
        public string IntranetAdresse { get; set; }
        /// <summary>
        /// Always false, whatever the file holds.
        /// </summary>
        [JsonIgnore()]
        public static bool IsUseBetrieblichePersonalnummer
        {
            get
            {
                return false;
            }
        }
    }
}
