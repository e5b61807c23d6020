using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    /// The stored-record side of the absence sets, their categories and the monthly-entry
    /// retrieval assignments, as ModelStammdaten handles them: keys and change tracking against
    /// the JSON state of the last loaded or copied record (null until then, and while null the
    /// record reports no change).
    /// </summary>
    public partial class DataLohnFehlzeiten
    {
        private int _fkMandantLfdNr;
        [JsonIgnore] private string _snapshot;

        /// <summary>
        /// The client the set belongs to; 0 for the firm-wide default sets.
        /// </summary>
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        [JsonIgnore] public int PrimaryKey { get => DatevLohnFehlzeitenLfdNr; set => DatevLohnFehlzeitenLfdNr = value; }
        [JsonIgnore] public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }
        [JsonIgnore] public bool IsModified => _snapshot != null && _snapshot != JsonConvert.SerializeObject(this);

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context) => _snapshot = JsonConvert.SerializeObject(this);
    }

    public partial class DataLohnFehlzeitenKategorie
    {
        [JsonIgnore] private string _snapshot;

        [JsonIgnore] public int PrimaryKey { get => DatevLohnFehlzeitenKategorieLfdNr; set => DatevLohnFehlzeitenKategorieLfdNr = value; }
        [JsonIgnore] public int ForeignKey { get => FkDatevLohnFehlzeitenLfdNr; set => FkDatevLohnFehlzeitenLfdNr = value; }
        [JsonIgnore] public bool IsModified => _snapshot != null && _snapshot != JsonConvert.SerializeObject(this);

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context) => _snapshot = JsonConvert.SerializeObject(this);
    }

    public partial class DataLohnMonatsdatenVorerfassungAbrufZuordnung
    {
        [JsonIgnore] private string _snapshot;

        [JsonIgnore] public int PrimaryKey { get => LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr; set => LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = value; }
        [JsonIgnore] public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }
        [JsonIgnore] public bool IsModified => _snapshot != null && _snapshot != JsonConvert.SerializeObject(this);

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context) => _snapshot = JsonConvert.SerializeObject(this);
    }

    public partial class DataLohnFehlzeitenZeile
    {
        private int _nummerFehlzeit;

        /// <summary>
        /// Number of the absence key the row stands for, as the server sends it; the settings page
        /// replaces it with the number of the key its abbreviation names.
        /// </summary>
        public int NummerFehlzeit
        {
            get => _nummerFehlzeit;
            set => SetProperty(ref _nummerFehlzeit, value);
        }
    }
}
