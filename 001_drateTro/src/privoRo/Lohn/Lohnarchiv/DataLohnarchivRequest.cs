/*
 * Holds the settings of a payroll archive query: a year, the flags IsAlleVkzAnzeigen and
 * IsAlleJahreAnzeigen, and two sort keys. A static property supplies the sort choices for a
 * combobox. The instance follows the same Clear and CopyFrom pattern as the other archive data
 * classes, and Clear sets the year from the local clock.
 */
using System;
using System.Collections.Generic;

using privoRo.Global;
using Newtonsoft.Json;


namespace privoRo.Lohn.Lohnarchiv
{
    public class DataLohnarchivRequest : BindableBase
    {
        #region Publics
        /// <summary>
        /// Values are numbered explicitly. Json.NET stores enums as these numbers by default, so
        /// renumbering would change the meaning of saved requests.
        /// </summary>
        public enum eSortierung
        {
            Standard = 0,
            NameVorname = 1,
            VornameName = 2,
            Mitarbeiternummer = 3,
            Dokumenttyp = 4,
            Abteilung = 5,
            Kostenstelle = 6,
            Zeitraum = 7
        }
        #endregion
        #region Properties (Json-serialisierbar)
        public int Jahr
        {
            get { return _jahr; }
            set { this.SetProperty(ref _jahr, value); }
        }
        private int _jahr;

        public bool IsAlleVkzAnzeigen
        {
            get { return _isAlleVkzAnzeigen; }
            set { this.SetProperty(ref _isAlleVkzAnzeigen, value); }
        }
        private bool _isAlleVkzAnzeigen;

        public bool IsAlleJahreAnzeigen
        {
            get { return _isAlleJahreAnzeigen; }
            set { this.SetProperty(ref _isAlleJahreAnzeigen, value); }
        }
        private bool _isAlleJahreAnzeigen;

        public eSortierung Sortierung1
        {
            get { return _sortierung1; }
            set { this.SetProperty(ref _sortierung1, value); }
        }
        private eSortierung _sortierung1;

        public eSortierung Sortierung2
        {
            get { return _sortierung2; }
            set { this.SetProperty(ref _sortierung2, value); }
        }
        private eSortierung _sortierung2;
        #endregion

        #region Publics
        /// <summary>
        /// Each get builds a new list, so a caller can edit or reorder it without affecting other
        /// callers. It offers seven of the eight keys, with no entry for Zeitraum. Standard comes
        /// first and the rest follow in alphabetical order of their key strings.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSortierung>> TableSortierung
        {
            get
            {
                var liste = new List<DataCombobox<eSortierung>>
                    {
                        new DataCombobox<eSortierung>{ Wert = eSortierung.Standard, BezeichnungKey = "Combobox-Standard"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.Abteilung, BezeichnungKey = "Combobox-Abteilung"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.Dokumenttyp, BezeichnungKey = "Combobox-Dokumenttyp"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.Kostenstelle, BezeichnungKey = "Combobox-Kostenstelle"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.Mitarbeiternummer, BezeichnungKey = "Combobox-Mitarbeiternummer"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.NameVorname, BezeichnungKey = "Combobox-NameVorname"},
                        new DataCombobox<eSortierung>{ Wert = eSortierung.VornameName, BezeichnungKey = "Combobox-VornameName"},
                    };
                return liste;
            }
        }

        public DataLohnarchivRequest()
        {
            Clear();
        }
        public void Clear()
        {
            // Reads the local clock, so clearing a request in a new year sets it to that year.
            // Both sort keys fall back to Standard.
            Jahr = DateTime.Now.Year;
            IsAlleVkzAnzeigen = false;
            IsAlleJahreAnzeigen = false;
            Sortierung1 = eSortierung.Standard;
            Sortierung2 = eSortierung.Standard;
        }
        public void CopyFrom(DataLohnarchivRequest source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Jahr = source.Jahr;
            IsAlleVkzAnzeigen = source.IsAlleVkzAnzeigen;
            IsAlleJahreAnzeigen = source.IsAlleJahreAnzeigen;
            Sortierung1 = source.Sortierung1;
            Sortierung2 = source.Sortierung2;
        }
        /// <summary>
        /// Takes only the first element; null or an empty list clears the request.
        /// </summary>
        public void CopyFrom(List<DataLohnarchivRequest> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
    }
}
