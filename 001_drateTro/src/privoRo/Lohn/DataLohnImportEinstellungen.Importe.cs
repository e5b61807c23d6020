using Newtonsoft.Json;
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    /// <summary>
    /// The stored settings record of ModelStammdaten: keys, change tracking and the settings of
    /// the ObneLor and LordeNix imports. Unlike ImportJalneVia both blocks always exist, because
    /// their pages read and write them without a null check.
    /// </summary>
    public partial class DataLohnImportEinstellungen
    {
        private DataImportObneLor _importObneLor;
        private DataImportLordeNix _importLordeNix;

        /// <summary>
        /// JSON state of the last loaded or copied record; null until then, and while null the
        /// record reports no change.
        /// </summary>
        [JsonIgnore] private string _snapshot;

        [JsonIgnore] public int PrimaryKey { get => InternetLohnImportEinstellungLfdNr; set => InternetLohnImportEinstellungLfdNr = value; }
        [JsonIgnore] public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }

        [JsonIgnore] public bool IsModified => _snapshot != null && _snapshot != JsonConvert.SerializeObject(this);

        public DataImportObneLor ImportObneLor { get => _importObneLor; set => SetProperty(ref _importObneLor, value); }
        public DataImportLordeNix ImportLordeNix { get => _importLordeNix; set => SetProperty(ref _importLordeNix, value); }

        private void ClearImporte()
        {
            ImportObneLor = new DataImportObneLor();
            ImportLordeNix = new DataImportLordeNix();
        }

        private void CopyImporte(DataLohnImportEinstellungen source)
        {
            // Deep copies through JSON, so the lists of the two records are never shared.
            ImportObneLor = JsonConvert.DeserializeObject<DataImportObneLor>(JsonConvert.SerializeObject(source.ImportObneLor ?? new DataImportObneLor()));
            ImportLordeNix = JsonConvert.DeserializeObject<DataImportLordeNix>(JsonConvert.SerializeObject(source.ImportLordeNix ?? new DataImportLordeNix()));
            _snapshot = JsonConvert.SerializeObject(this);
        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            ImportObneLor ??= new DataImportObneLor();
            ImportLordeNix ??= new DataImportLordeNix();
            _snapshot = JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Settings of the ObneLor import: which individual fields hold the bonus, holiday pay,
        /// travel and fixed-wage codes, the wage types they are booked to, and which absence keys
        /// and wage types are carried over, paid a bonus or deleted.
        /// </summary>
        public class DataImportObneLor : BindableBase
        {
            private string _codeCheckboxPraemie = "";
            private string _codeUrlaubsgeldJeTag = "";
            private string _codeCheckboxFahrtkosten = "";
            private string _codeCheckboxFestlohn = "";
            private string _codeFahrtkostenMonatsbetrag = "";
            private int _lohnartUrlaubsgeld;
            private int _lohnartFahrtkostenTage;
            private int _lohnartFahrtkostenBetrag;

            public string CodeCheckboxPraemie { get => _codeCheckboxPraemie; set => SetProperty(ref _codeCheckboxPraemie, value); }
            public string CodeUrlaubsgeldJeTag { get => _codeUrlaubsgeldJeTag; set => SetProperty(ref _codeUrlaubsgeldJeTag, value); }
            public string CodeCheckboxFahrtkosten { get => _codeCheckboxFahrtkosten; set => SetProperty(ref _codeCheckboxFahrtkosten, value); }
            public string CodeCheckboxFestlohn { get => _codeCheckboxFestlohn; set => SetProperty(ref _codeCheckboxFestlohn, value); }
            public string CodeFahrtkostenMonatsbetrag { get => _codeFahrtkostenMonatsbetrag; set => SetProperty(ref _codeFahrtkostenMonatsbetrag, value); }
            public int LohnartUrlaubsgeld { get => _lohnartUrlaubsgeld; set => SetProperty(ref _lohnartUrlaubsgeld, value); }
            public int LohnartFahrtkostenTage { get => _lohnartFahrtkostenTage; set => SetProperty(ref _lohnartFahrtkostenTage, value); }
            public int LohnartFahrtkostenBetrag { get => _lohnartFahrtkostenBetrag; set => SetProperty(ref _lohnartFahrtkostenBetrag, value); }

            public List<DataLohnAusfallschluesselUeberleitungZeile> UeberleitungAusfallschlussel { get; set; } = [];
            public List<DataLohnLohnartenUeberleitungZeile> LohnartenPraemie { get; set; } = [];
            public List<DataString> AusfallschluesselPraemie { get; set; } = [];
            public List<DataString> AusfallschluesselUrlaubsgeld { get; set; } = [];
            public List<DataString> AusfallschluesselLoeschen { get; set; } = [];
            public List<DataInt> LohnartenOhneAusfallschluesselLoeschen { get; set; } = [];
        }

        /// <summary>
        /// Settings of the LordeNix import: the bonus wage type and amounts, the base wage factor
        /// of the bookings, and the document category that the time cards are filed under.
        /// </summary>
        public class DataImportLordeNix : BindableBase
        {
            private int _lohnartPraemie;
            private decimal _praemie;
            private decimal _kuerzungPraemie;
            private decimal _basisgrundlohn;
            private int _lohnPersonalakteStichwortPostartLfdNr;

            public int LohnartPraemie { get => _lohnartPraemie; set => SetProperty(ref _lohnartPraemie, value); }
            public decimal Praemie { get => _praemie; set => SetProperty(ref _praemie, value); }
            public decimal KuerzungPraemie { get => _kuerzungPraemie; set => SetProperty(ref _kuerzungPraemie, value); }
            public decimal Basisgrundlohn { get => _basisgrundlohn; set => SetProperty(ref _basisgrundlohn, value); }
            public int LohnPersonalakteStichwortPostartLfdNr { get => _lohnPersonalakteStichwortPostartLfdNr; set => SetProperty(ref _lohnPersonalakteStichwortPostartLfdNr, value); }
        }
    }
}
