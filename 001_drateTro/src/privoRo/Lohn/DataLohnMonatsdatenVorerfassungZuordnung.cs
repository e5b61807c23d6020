/*
 * Holds one entry of kind eArt with a number and a label, plus the key numbers that link it. The
 * constructor resets everything through Clear. CopyFrom copies from a single instance or from the
 * first item of a list, and a missing source falls back to Clear. TableAbrechnungsart supplies the
 * kinds as combobox entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnMonatsdatenVorerfassungZuordnung : BindableBase
    {
        #region Member
        private int _lohnMonatsdatenVorerfassungZuordnungLfdNr;
        private int _fkLohnMonatsdatenVorerfassungStammLfdNr;
        private int _fkMandantLfdNr;
        private eArt _art;
        private string _nummer;
        /// <summary>
        /// _nummer and _bezeichnung have no initializer, and the constructor's Clear sets them to
        /// empty strings.
        /// </summary>
        private string _bezeichnung;
        #endregion

        #region Konstruktor
        public DataLohnMonatsdatenVorerfassungZuordnung()
        {
            Clear();
        }

        #endregion

        #region Methoden
        public void Clear()
        {
            LohnMonatsdatenVorerfassungZuordnungLfdNr = 0;
            FkLohnMonatsdatenVorerfassungStammLfdNr = 0;
            FkMandantLfdNr = 0;
            Art = eArt.Alle;
            Nummer = "";
            Bezeichnung = "";
        }
        /// <summary>
        /// A null source resets this instance instead of copying. The six copied values are ints,
        /// an enum and strings, so later changes to either instance do not reach the other.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungZuordnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            LohnMonatsdatenVorerfassungZuordnungLfdNr = source.LohnMonatsdatenVorerfassungZuordnungLfdNr;
            FkLohnMonatsdatenVorerfassungStammLfdNr = source.FkLohnMonatsdatenVorerfassungStammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Art = source.Art;
            Nummer = source.Nummer;
            Bezeichnung = source.Bezeichnung;
        }
        /// <summary>
        /// Only the first item is used. A null or empty list, or a null first item, ends in Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungZuordnung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties
        public int LohnMonatsdatenVorerfassungZuordnungLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungZuordnungLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungZuordnungLfdNr, value); }
        }
        public int FkLohnMonatsdatenVorerfassungStammLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungStammLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungStammLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        public eArt Art
        {
            get { return _art; }
            set { SetProperty(ref _art, value); }
        }

        public string Nummer
        {
            get { return _nummer; }
            set { SetProperty(ref _nummer, value); }
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        #endregion

        #region Funktionen
        /// <summary>
        /// Expression-bodied, so every read builds a new collection, and items added to or removed
        /// from one result do not appear on the next read. Entries follow the enum order, and each
        /// BezeichnungKey is the member name prefixed with "Combobox-".
        /// </summary>
        public static ObservableCollection<DataCombobox<eArt>> TableAbrechnungsart => new()
        {
            new DataCombobox<eArt>() { Wert = eArt.Alle, BezeichnungKey = "Combobox-Alle" },
            new DataCombobox<eArt>() { Wert = eArt.DatevMitarbeitergruppe, BezeichnungKey = "Combobox-DatevMitarbeitergruppe" },
            new DataCombobox<eArt>() { Wert = eArt.DatevAbteilung, BezeichnungKey = "Combobox-DatevAbteilung" },
            new DataCombobox<eArt>() { Wert = eArt.DatevGruppe1, BezeichnungKey = "Combobox-DatevGruppe1" },
            new DataCombobox<eArt>() { Wert = eArt.DatevGruppe2, BezeichnungKey = "Combobox-DatevGruppe2" },
            new DataCombobox<eArt>() { Wert = eArt.Mitarbeiter, BezeichnungKey = "Combobox-Mitarbeiter" },
        };
        #endregion

        #region ENums
        /// <summary>
        /// Without explicit numbers the members count from 0, so Alle is 0 and equals
        /// default(eArt). Inserting or reordering members shifts the numbers of those that follow.
        /// </summary>
        public enum eArt
        {
            Alle,
            DatevMitarbeitergruppe,
            DatevAbteilung,
            DatevGruppe1,
            DatevGruppe2,
            Mitarbeiter
        }

        #endregion
    }


}
