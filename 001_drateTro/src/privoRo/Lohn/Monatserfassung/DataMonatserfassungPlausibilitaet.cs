/*
 * Holds one plausibility row of monthly entry: two foreign-key numbers, the employee's number and
 * name, a category and a remark. The three strings start as "" at declaration and Clear resets
 * them to "", so they are non-null unless set to null from outside. CopyFrom copies each field
 * from a source or clears on a null source. The list overload uses only the first element.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Monatserfassung
{
    public class DataMonatserfassungPlausibilitaet : Global.BindableBase
    {
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        /// <summary>
        /// Mitarbeiternummer is a plain number next to the foreign key
        /// FkInternetMandantMitarbeiterLfdNr; the two are set and copied independently and nothing
        /// here keeps them consistent.
        /// </summary>
        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set => SetProperty(ref _mitarbeiternummer, value);
        }

        private string _mitarbeitername = "";
        public string Mitarbeitername
        {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        private string _kategorie = "";
        public string Kategorie
        {
            get => _kategorie;
            set => SetProperty(ref _kategorie, value);
        }

        private string _bemerkung = "";
        public string Bemerkung
        {
            get => _bemerkung;
            set => SetProperty(ref _bemerkung, value);
        }

        public DataMonatserfassungPlausibilitaet()
        {
            Clear();
        }

        public void Clear()
        {
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Mitarbeiternummer = 0;
            Mitarbeitername = "";
            Kategorie = "";
            Bemerkung = "";
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataMonatserfassungPlausibilitaet source)
        {
            // A null source resets all six fields to 0 or "" instead of leaving the previous row
            // in place.
            if (source == null)
            {
                Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Mitarbeitername = source.Mitarbeitername;
            Kategorie = source.Kategorie;
            Bemerkung = source.Bemerkung;
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataMonatserfassungPlausibilitaet> liste)
        {
            // Null or empty list clears; a list of several rows copies only row 0.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
