/*
 * Holds the state of one login session: user flags, login name, session id, language, an access
 * login number and a dictionary of SessionDataMandant entries keyed by integer. CopyFrom fills it
 * from another instance or from the first element of a list. On null or empty input it falls back
 * to Clear. The scalar properties raise change notifications; the dictionary does not.
 */
using System;
using System.Collections.Generic;
using privoRo.Session;

namespace privoRo.Global
{

    public class DataLohnSessionMain : BindableBase
    {

        private bool _isMitarbeiter;
        private bool _isSuperuser;
        private bool _isTestserver;
        private string _loginName = "";
        private Guid _sessionId;
        private MyGlobal.eSprache _sprache;
        private int _zugriffLoginLfdNr;

        public DataLohnSessionMain()
        {
            // The dictionary must exist before Clear runs, because Clear empties it and would fail
            // on null.
            this.Mandanten = new Dictionary<int, SessionDataMandant>();
            this.Clear();
        }

        public void Clear()
        {
            this.IsMitarbeiter = false;
            this.IsSuperuser = false;
            this.IsTestserver = false;
            this.LoginName = "";
            this.SessionId = Guid.Empty;
            this.Sprache = MyGlobal.eSprache.deutsch;
            this.ZugriffLoginLfdNr = 0;
            this.Mandanten.Clear();
        }

        public void CopyFrom(DataLohnSessionMain source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.IsMitarbeiter = source.IsMitarbeiter;
            this.IsSuperuser = source.IsSuperuser;
            this.IsTestserver = source.IsTestserver;
            this.LoginName = source.LoginName;
            this.SessionId = source.SessionId;
            this.Sprache = source.Sprache;
            this.ZugriffLoginLfdNr = source.ZugriffLoginLfdNr;

            // Emptied first so entries from an earlier session do not survive. Each pair is then
            // added as it stands, without any copy method being called on the SessionDataMandant
            // values.
            this.Mandanten.Clear();
            foreach (KeyValuePair<int, SessionDataMandant> kvp in source.Mandanten)
            {
                this.Mandanten.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Only the first element is used and any further ones are ignored. A null or empty list
        /// resets the session through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnSessionMain> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        public bool IsMitarbeiter
        {
            get { return this._isMitarbeiter; }
            set { SetProperty(ref this._isMitarbeiter, value); }
        }

        public bool IsSuperuser
        {
            get { return this._isSuperuser; }
            set { SetProperty(ref this._isSuperuser, value); }
        }

        public bool IsTestserver
        {
            get { return this._isTestserver; }
            set { SetProperty(ref this._isTestserver, value); }
        }

        public string LoginName
        {
            get { return this._loginName; }
            set { SetProperty(ref this._loginName, value); }
        }

        public Guid SessionId
        {
            get { return this._sessionId; }
            set { SetProperty(ref this._sessionId, value); }
        }

        public MyGlobal.eSprache Sprache
        {
            get { return this._sprache; }
            set { SetProperty(ref this._sprache, value); }
        }

        public int ZugriffLoginLfdNr
        {
            get { return this._zugriffLoginLfdNr; }
            set { SetProperty(ref this._zugriffLoginLfdNr, value); }
        }

        public Dictionary<int, SessionDataMandant> Mandanten { get; set; }

    }

}
