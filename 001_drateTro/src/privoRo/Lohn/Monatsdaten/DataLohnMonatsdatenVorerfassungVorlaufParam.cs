/*
 * Carries the parameters for one Vorlauf run: two foreign-key numbers, an all-retrievals flag,
 * four export switches, an Abrechnungsart and two lists of ints. The constructor creates both
 * lists and then calls Clear, which resets every scalar to its default and empties the lists in
 * place. CopyFrom overwrites this instance from another one, or from the first item of a list, by
 * copying the scalars and replacing the list contents. Null or empty input clears instead.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungVorlaufParam : BindableBase
    {
        private int _fkLohnMonatsdatenVorerfassungMainLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private bool _isAlleAbrufe = false;
        private bool _isExportStammdaten = false;
        private bool _isExportBewegungsdaten2024 = false;
        private bool _isExportKalenderbuchungen2024 = false;
        private bool _isExportHinweistexte = false;
        private MyGlobalEnums.eAbrechnungsart _abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf1;

        public DataLohnMonatsdatenVorerfassungVorlaufParam()
        {
            // The lists must exist before Clear runs, because Clear calls Clear on each of them
            // and would throw on null.
            ListeMitarbeitergruppenDatev = new List<int>();
            ListeReisekostenReiseStammLfdNr = new List<int>();
            Clear();
        }


        public void Clear()
        {
            FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkMandantLfdNr = 0;
            IsAlleAbrufe = false;
            Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf1;
            IsExportStammdaten = false;
            IsExportBewegungsdaten2024 = false;
            IsExportKalenderbuchungen2024 = false;
            IsExportHinweistexte = false;
            ListeMitarbeitergruppenDatev.Clear();
            ListeReisekostenReiseStammLfdNr.Clear();
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungVorlaufParam source)
        {
            if (source == null)
            {
                Clear(); return;
            }

            FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsAlleAbrufe = source.IsAlleAbrufe;
            IsExportStammdaten = source.IsExportStammdaten;
            IsExportBewegungsdaten2024 = source.IsExportBewegungsdaten2024;
            IsExportKalenderbuchungen2024 = source.IsExportKalenderbuchungen2024;
            IsExportHinweistexte = source.IsExportHinweistexte;
            Abrechnungsart = source.Abrechnungsart;
            // Clearing before AddRange replaces the contents rather than appending, and the lists
            // stay this instance's own objects, so later edits to the source lists don't reach it.
            // Passing this instance as its own source empties both lists, since they are cleared
            // before being read.
            ListeMitarbeitergruppenDatev.Clear();
            ListeReisekostenReiseStammLfdNr.Clear();
            // AddRange throws ArgumentNullException if a source list is null.
            ListeMitarbeitergruppenDatev.AddRange(source.ListeMitarbeitergruppenDatev);
            ListeReisekostenReiseStammLfdNr.AddRange(source.ListeReisekostenReiseStammLfdNr);
        }


        /// <summary>
        /// Only liste[0] is used; a null or empty list resets to defaults.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungVorlaufParam> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear(); return;
            }

            CopyFrom(liste[0]);
        }


        public int FkLohnMonatsdatenVorerfassungMainLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMainLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public bool IsAlleAbrufe
        {
            get { return _isAlleAbrufe; }
            set { SetProperty(ref _isAlleAbrufe, value); }
        }

        public bool IsExportStammdaten
        {
            get { return _isExportStammdaten; }
            set { SetProperty(ref _isExportStammdaten, value); }
        }

        public bool IsExportBewegungsdaten2024
        {
            get { return _isExportBewegungsdaten2024; }
            set { SetProperty(ref _isExportBewegungsdaten2024, value); }
        }

        public bool IsExportKalenderbuchungen2024
        {
            get { return _isExportKalenderbuchungen2024; }
            set { SetProperty(ref _isExportKalenderbuchungen2024, value); }
        }

        public bool IsExportHinweistexte
        {
            get { return _isExportHinweistexte; }
            set { SetProperty(ref _isExportHinweistexte, value); }
        }

        /// <summary>
        /// Include writes Abrechnungsart to JSON even when it is the default Abruf1, which matches
        /// the field initializer and Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eAbrechnungsart.Abruf1)]
        public MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get { return _abrechnungsart; }
            set { SetProperty(ref _abrechnungsart, value); }
        }

        /// <summary>
        /// The setters allow replacing these lists, but Clear and CopyFrom call methods on them, so
        /// they must not be null when those run.
        /// </summary>
        public List<int> ListeMitarbeitergruppenDatev { get; set; }
        public List<int> ListeReisekostenReiseStammLfdNr { get; set; }
    }
}
