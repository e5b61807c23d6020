/*
 * Holds one group of portal document types, keyed by its own number and a FkMandantLfdNr key, with
 * a label in five languages. A private snapshot of the last loaded state lets IsModified tell
 * whether any of the seven stored fields has changed since then. The snapshot is taken either by
 * CopyFrom or, after deserialization, by OnDeserializedMethod; until one of these has run,
 * IsModified reports false. BezeichnungGlobal has no storage of its own and is picked from the
 * language fields by the current global language, so each language setter also announces a change
 * to it.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnMitarbeiterportalDokumenttypGruppe : BindableBase, IDataStammdaten<DataLohnMitarbeiterportalDokumenttypGruppe>
    {
        /// <summary>
        /// Snapshot of the values last loaded. It stays null until CopyFrom or deserialization
        /// runs, and the snapshot object never gets a snapshot of its own.
        /// </summary>
        [JsonIgnore()]
        private DataLohnMitarbeiterportalDokumenttypGruppe _shadowCopy;

        public DataLohnMitarbeiterportalDokumenttypGruppe()
        {
            Clear();
        }

        /// <summary>
        /// Resets all seven stored fields but leaves the snapshot alone. After a load, calling
        /// Clear therefore makes IsModified true for any field that was not already zero or empty.
        /// </summary>
        public void Clear()
        {
            LohnMitarbeiterportalDokumenttypGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        /// <summary>
        /// Maps the generic key onto the group's own number; setting it goes through that
        /// property's setter and raises its change notice.
        /// </summary>
        [JsonIgnore()]
        public int PrimaryKey
        {
            get { return LohnMitarbeiterportalDokumenttypGruppeLfdNr; }
            set { LohnMitarbeiterportalDokumenttypGruppeLfdNr = value; }
        }

        /// <summary>
        /// Maps the generic foreign key onto FkMandantLfdNr.
        /// </summary>
        [JsonIgnore()]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }

            set { FkMandantLfdNr = value; }
        }

        /// <summary>
        /// Loads the values from source, which must not be null. This object and the snapshot both
        /// receive the same values, so IsModified is false right after the call.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterportalDokumenttypGruppe source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnMitarbeiterportalDokumenttypGruppe();

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Compares each of the seven stored fields with the snapshot. Strings compare by value, so
        /// null and "" count as different.
        /// </summary>
        [JsonIgnore()]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                return (LohnMitarbeiterportalDokumenttypGruppeLfdNr != _shadowCopy.LohnMitarbeiterportalDokumenttypGruppeLfdNr
                    || FkMandantLfdNr != _shadowCopy.FkMandantLfdNr
                    || BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch
                    || BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch
                    || BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch
                    || BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch
                    || BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch
                );
            }
        }

        /// <summary>
        /// Newtonsoft.Json calls this after it has filled the properties, so the snapshot holds the
        /// deserialized values and IsModified starts out false.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnMitarbeiterportalDokumenttypGruppe();

            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies the seven stored fields one by one. Each assignment goes through the target's
        /// setters and so may raise change notices on the target.
        /// </summary>
        private void Copy(DataLohnMitarbeiterportalDokumenttypGruppe target, DataLohnMitarbeiterportalDokumenttypGruppe source)
        {
            target.LohnMitarbeiterportalDokumenttypGruppeLfdNr = source.LohnMitarbeiterportalDokumenttypGruppeLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
        }

        private int lohnMitarbeiterportalDokumenttypGruppeLfdNr;
        public int LohnMitarbeiterportalDokumenttypGruppeLfdNr
        {
            get { return lohnMitarbeiterportalDokumenttypGruppeLfdNr; }
            set { SetProperty(ref lohnMitarbeiterportalDokumenttypGruppeLfdNr, value); }
        }

        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value); }
        }

        private string bezeichnungDeutsch;
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            set 
            {
                // Any language field may be the one that BezeichnungGlobal returns, so its change
                // is announced for BezeichnungGlobal as well, even when that language is not the
                // current one.
                if(SetProperty(ref bezeichnungDeutsch, value))
                {
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        private string bezeichnungEnglisch;
        public string BezeichnungEnglisch
        {
            get { return bezeichnungEnglisch; }
            set
            {
                if (SetProperty(ref bezeichnungEnglisch, value))
                {
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        private string bezeichnungNiederlaendisch;
        public string BezeichnungNiederlaendisch
        {
            get { return bezeichnungNiederlaendisch; }
            set
            {
                if (SetProperty(ref bezeichnungNiederlaendisch, value))
                {
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        private string bezeichnungFranzoesisch;
        public string BezeichnungFranzoesisch
        {
            get { return bezeichnungFranzoesisch; }
            set
            {
                if (SetProperty(ref bezeichnungFranzoesisch, value))
                {
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        private string bezeichnungItalienisch;
        public string BezeichnungItalienisch
        {
            get { return bezeichnungItalienisch; }
            set
            {
                if (SetProperty(ref bezeichnungItalienisch, value))
                {
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        /// <summary>
        /// Derived label that is not serialized: it is the field matching MyGlobal.Sprache. For
        /// example, englischUS gives BezeichnungEnglisch, just as englisch does.
        /// </summary>
        [JsonIgnore()]
        public string BezeichnungGlobal
        {
            get 
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;
                    // Any language value not listed above falls back to the German label.
                    default:
                        return BezeichnungDeutsch;
                }
            }
            // Assignments are ignored; the label changes only through the five language fields.
            set
            { 
            }
        }
    }
}
