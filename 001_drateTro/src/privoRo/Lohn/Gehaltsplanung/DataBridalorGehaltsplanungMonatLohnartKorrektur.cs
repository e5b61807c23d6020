/*
 * Holds one bindable record that ties a client key and an employee key to two months, three
 * decimal amounts, an hours value, a Lohnartnummer with its text, and employee number and names.
 * Clear puts every member into an empty state: 0 for ints, 0M for decimals, "" for strings and
 * DateTime.MinValue for both dates. CopyFrom copies another record, or the first entry of a list,
 * member by member through setters that call the inherited SetProperty.
 */
using Newtonsoft.Json;
using privoRo.Global;

using System;
using System.ComponentModel;

namespace privoRo.Lohn.Gehaltsplanung
{
    public class DataBridalorGehaltsplanungMonatLohnartKorrektur : BindableBase
    {
        /// <summary>
        /// The constructor only calls Clear, so a fresh record and a cleared record look identical,
        /// with both dates at DateTime.MinValue.
        /// </summary>
        public DataBridalorGehaltsplanungMonatLohnartKorrektur()
        {
            this.Clear();
        }

        /// <summary>
        /// Clear resets all fourteen properties. The record has no nested reference members, so
        /// nothing needs to exist beforehand.
        /// </summary>
        public void Clear()
        {
            this.BridalorGehaltsplanungMonatLohnartKorrekturLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            // DateTime.MinValue serves as the empty value for both months, since a DateTime cannot
            // be null. Code that reads a cleared record sees 0001-01-01 in Abrechnungsmonat and
            // Zuordnungsmonat.
            this.Abrechnungsmonat = DateTime.MinValue;
            this.Zuordnungsmonat = DateTime.MinValue;
            this.BruttoBetrag = 0M;
            this.NettoBetrag = 0M;
            this.BetragVollerMonat = 0M;
            this.Lohnartnummer = 0;
            this.Stunden = 0M;
            this.Mitarbeiternummer = 0;
            this.Vorname = "";
            this.Name = "";
            this.Lohnartbezeichnung = "";
        }

        /// <summary>
        /// A null source resets this record through Clear. Otherwise every member is assigned from
        /// source, including the record's own key, so the copy has the same
        /// BridalorGehaltsplanungMonatLohnartKorrekturLfdNr. Dates and decimals are value types,
        /// and strings are assigned by reference.
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanungMonatLohnartKorrektur source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.BridalorGehaltsplanungMonatLohnartKorrekturLfdNr = source.BridalorGehaltsplanungMonatLohnartKorrekturLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.Abrechnungsmonat = source.Abrechnungsmonat;
            this.Zuordnungsmonat = source.Zuordnungsmonat;
            this.BruttoBetrag = source.BruttoBetrag;
            this.NettoBetrag = source.NettoBetrag;
            this.BetragVollerMonat = source.BetragVollerMonat;
            this.Lohnartnummer = source.Lohnartnummer;
            this.Stunden = source.Stunden;
            this.Mitarbeiternummer = source.Mitarbeiternummer;
            this.Vorname = source.Vorname;
            this.Name = source.Name;
            this.Lohnartbezeichnung = source.Lohnartbezeichnung;
        }

        /// <summary>
        /// Only the first list entry is used. For example, a list holding two records copies the
        /// first and ignores the second. A null list, an empty list or a null first entry ends in
        /// Clear.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataBridalorGehaltsplanungMonatLohnartKorrektur> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        private int _bridalorGehaltsplanungMonatLohnartKorrekturLfdNr;
        public int BridalorGehaltsplanungMonatLohnartKorrekturLfdNr
        {
            get { return _bridalorGehaltsplanungMonatLohnartKorrekturLfdNr; }
            set { this.SetProperty(ref _bridalorGehaltsplanungMonatLohnartKorrekturLfdNr, value, nameof(BridalorGehaltsplanungMonatLohnartKorrekturLfdNr)); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value, nameof(FkMandantLfdNr)); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(FkInternetMandantLohnMitarbeiterLfdNr)); }
        }

        /// <summary>
        /// Abrechnungsmonat and Zuordnungsmonat are separate values, and this class never compares
        /// or adjusts one against the other. Both carry no JSON attributes and use the serializer's
        /// default date handling.
        /// </summary>
        private DateTime _abrechnungsmonat;
        public DateTime Abrechnungsmonat
        {
            get { return _abrechnungsmonat; }
            set { this.SetProperty(ref _abrechnungsmonat, value, nameof(Abrechnungsmonat)); }
        }

        private DateTime _zuordnungsmonat;
        public DateTime Zuordnungsmonat
        {
            get { return _zuordnungsmonat; }
            set { this.SetProperty(ref _zuordnungsmonat, value, nameof(Zuordnungsmonat)); }
        }

        /// <summary>
        /// BruttoBetrag, NettoBetrag, BetragVollerMonat and Stunden are independent decimals.
        /// Nothing here derives one from another or limits their sign or range; they are only
        /// stored, reset to 0M and copied.
        /// </summary>
        private decimal _bruttoBetrag;
        public decimal BruttoBetrag
        {
            get { return _bruttoBetrag; }
            set { this.SetProperty(ref _bruttoBetrag, value, nameof(BruttoBetrag)); }
        }

        private decimal _nettoBetrag;
        public decimal NettoBetrag
        {
            get { return _nettoBetrag; }
            set { this.SetProperty(ref _nettoBetrag, value, nameof(NettoBetrag)); }
        }

        private decimal _betragVollerMonat;
        public decimal BetragVollerMonat
        {
            get { return _betragVollerMonat; }
            set { this.SetProperty(ref _betragVollerMonat, value, nameof(BetragVollerMonat)); }
        }

        private int _lohnartnummer;
        public int Lohnartnummer
        {
            get { return _lohnartnummer; }
            set { this.SetProperty(ref _lohnartnummer, value, nameof(Lohnartnummer)); }
        }

        private decimal _stunden;
        public decimal Stunden
        {
            get { return _stunden; }
            set { this.SetProperty(ref _stunden, value, nameof(Stunden)); }
        }

        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { this.SetProperty(ref _mitarbeiternummer, value, nameof(Mitarbeiternummer)); }
        }

        /// <summary>
        /// Vorname, Name and Lohnartbezeichnung are written by Newtonsoft.Json even when they hold
        /// the default "", because of DefaultValueHandling.Include with DefaultValue("").
        /// </summary>
        private string _vorname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { this.SetProperty(ref _vorname, value, nameof(Vorname)); }
        }

        private string _name = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Name
        {
            get { return _name; }
            set { this.SetProperty(ref _name, value, nameof(Name)); }
        }

        private string _lohnartbezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Lohnartbezeichnung
        {
            get { return _lohnartbezeichnung; }
            set { this.SetProperty(ref _lohnartbezeichnung, value, nameof(Lohnartbezeichnung)); }
        }
    }
}
