/*
 * Holds one row of an absence evaluation from time recording. The row has the day, the employee's
 * number and name, key numbers and key strings for a morning and an afternoon absence, and two
 * absence labels. Clear resets all ten fields and runs from the constructor. CopyFrom copies all
 * ten from another instance or from the first list entry, and clears on null or empty input.
 * Strings start as empty strings rather than null, both in their field initializers and in Clear.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using privoRo.Global;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataZeiterfassungFehlzeitenAuswertung : BindableBase
	{
        private DateTime _tag;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselVormittagsLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselNachmittagsLfdNr;
        private int _mitarbeiternummer;
        private string _bezeichnungMitarbeiter = "";
        private string _bezeichnungFehlzeit1 = "";
        private string _bezeichnungFehlzeit2 = "";
        private string _schluesselFehlzeitVormittags = "";
        private string _schluesselFehlzeitNachmittags = "";

        public DataZeiterfassungFehlzeitenAuswertung() => Clear();

        /// <summary>
        /// The reset order differs from the declaration order, but each of the ten fields is set
        /// once: numbers to 0, Tag to DateTime.MinValue and the five strings to empty.
        /// </summary>
        public void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Tag = DateTime.MinValue;
            FkFehlzeitenStammAusfallschluesselVormittagsLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselNachmittagsLfdNr = 0;
            Mitarbeiternummer = 0;
            SchluesselFehlzeitVormittags = "";
            SchluesselFehlzeitNachmittags = "";
            BezeichnungFehlzeit1 = "";
            BezeichnungFehlzeit2 = "";
            BezeichnungMitarbeiter = "";
        }

        /// <summary>
        /// Copies the morning and afternoon numbers and keys as separate pairs. A row can therefore
        /// hold an absence for only one half of the day, with the other half left at 0 and empty.
        /// </summary>
        public void CopyFrom(DataZeiterfassungFehlzeitenAuswertung source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Tag = source.Tag;
            FkFehlzeitenStammAusfallschluesselVormittagsLfdNr = source.FkFehlzeitenStammAusfallschluesselVormittagsLfdNr;
            FkFehlzeitenStammAusfallschluesselNachmittagsLfdNr = source.FkFehlzeitenStammAusfallschluesselNachmittagsLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            SchluesselFehlzeitVormittags = source.SchluesselFehlzeitVormittags;
            SchluesselFehlzeitNachmittags = source.SchluesselFehlzeitNachmittags;
            BezeichnungFehlzeit1 = source.BezeichnungFehlzeit1;
            BezeichnungFehlzeit2 = source.BezeichnungFehlzeit2;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
        }

        /// <summary>
        /// For a list of several rows for different days, this keeps only liste[0]. A null element
        /// at index 0 also leads to Clear through CopyFrom.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungFehlzeitenAuswertung> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public DateTime Tag { get => _tag; set => SetProperty(ref _tag, value); }
        public int FkInternetMandantLohnMitarbeiterLfdNr { get => _fkInternetMandantLohnMitarbeiterLfdNr; set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        public int FkFehlzeitenStammAusfallschluesselVormittagsLfdNr { get => _fkFehlzeitenStammAusfallschluesselVormittagsLfdNr; set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselVormittagsLfdNr, value); }
        public int FkFehlzeitenStammAusfallschluesselNachmittagsLfdNr { get => _fkFehlzeitenStammAusfallschluesselNachmittagsLfdNr; set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselNachmittagsLfdNr, value); }
        public int Mitarbeiternummer { get => _mitarbeiternummer; set => SetProperty(ref _mitarbeiternummer, value); }
        public string BezeichnungMitarbeiter { get => _bezeichnungMitarbeiter; set => SetProperty(ref _bezeichnungMitarbeiter, value); }
        /// <summary>
        /// BezeichnungFehlzeit1 and BezeichnungFehlzeit2 are plain strings that Clear and CopyFrom
        /// handle like the key strings. Nothing in this class fills them from the key numbers.
        /// </summary>
        public string BezeichnungFehlzeit1 { get => _bezeichnungFehlzeit1; set => SetProperty(ref _bezeichnungFehlzeit1, value); }
        public string BezeichnungFehlzeit2 { get => _bezeichnungFehlzeit2; set => SetProperty(ref _bezeichnungFehlzeit2, value); }
        public string SchluesselFehlzeitVormittags { get => _schluesselFehlzeitVormittags; set => SetProperty(ref _schluesselFehlzeitVormittags, value); }
        public string SchluesselFehlzeitNachmittags { get => _schluesselFehlzeitNachmittags; set => SetProperty(ref _schluesselFehlzeitNachmittags, value); }
	}
}
