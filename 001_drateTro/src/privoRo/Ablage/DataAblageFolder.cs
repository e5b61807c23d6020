/*
 * Describes one folder in the document store: its own and parent ids, its area and type, month and
 * year, two integer lists for read and write roles, and a name in five languages. Clear, run by
 * the constructor, zeroes the ids and sets the names to empty strings, and CopyFrom copies another
 * folder's values while filling the existing role lists in place. Equals checks whether the folder
 * matches a DataAblageFolderTemplate by names, area and type. BezeichnungGlobal reads or writes
 * the one name chosen by the shared MyGlobal.Sprache setting, and two static properties build
 * combobox lists of area and type choices.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace privoRo.Ablage
{
    public class DataAblageFolder
    {
        /// <summary>
        /// Calling Clear makes both role lists non-null from construction, which CopyFrom needs.
        /// </summary>
        public DataAblageFolder()
        {
            Clear();
        }

        /// <summary>
        /// Gives each instance new empty role lists, so lists shared with other objects are
        /// detached rather than emptied; names become "" so Equals can call ToLower on them.
        /// </summary>
        public void Clear()
        {
            AblageFolderLfdNr = 0;
            FkMandantLfdNr = 0;
            FkMandantMitarbeiterLfdNr = 0;
            FkAblageFolderParentLfdNr = 0;
            FkAblageFolderTemplateLfdNr = 0;
            FolderBereich = eFolderBereich.Unbekannt;
            FolderType = eFolderType.Unbekannt;
            IsManuellAngelegt = false;
            Monat = 0;
            Jahr = 0;
            ZugriffRollenLeserechte = new List<int>();
            ZugriffRollenSchreibrechte = new List<int>();

            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            BezeichnungNiederlaendisch = "";
        }

        /// <summary>
        /// A null source resets this folder. Otherwise scalar values and the five names are copied,
        /// and each role list is cleared and refilled so this folder keeps its own list objects;
        /// with [1, 2] here and [3] in the source the result is [3]. A null role list in the source
        /// throws at AddRange after the other values are set.
        /// </summary>
        public void CopyFrom(DataAblageFolder source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            this.AblageFolderLfdNr = source.AblageFolderLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkMandantMitarbeiterLfdNr = source.FkMandantMitarbeiterLfdNr;
            this.FkAblageFolderParentLfdNr = source.FkAblageFolderParentLfdNr;
            this.FkAblageFolderTemplateLfdNr = source.FkAblageFolderTemplateLfdNr;
            this.FolderBereich = source.FolderBereich;
            this.FolderType = source.FolderType;
            this.IsManuellAngelegt = source.IsManuellAngelegt;
            this.Monat = source.Monat;
            this.Jahr = source.Jahr;

            this.BezeichnungDeutsch = source.BezeichnungDeutsch;
            this.BezeichnungEnglisch = source.BezeichnungEnglisch;
            this.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            this.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            this.BezeichnungItalienisch = source.BezeichnungItalienisch;

            ZugriffRollenLeserechte.Clear();
            ZugriffRollenLeserechte.AddRange(source.ZugriffRollenLeserechte);
            ZugriffRollenSchreibrechte.Clear();
            ZugriffRollenSchreibrechte.AddRange(source.ZugriffRollenSchreibrechte);
        }

        /// <summary>
        /// Overload taking a template, not an override of object.Equals, so collections and == do
        /// not use it. Names compare after lower-casing and trimming, so " Lohn " matches "lohn";
        /// ids, Monat, Jahr, IsManuellAngelegt and role lists are ignored. A null template or a
        /// null name on either side throws NullReferenceException.
        /// </summary>
        public bool Equals(DataAblageFolderTemplate template)
        {
            if (this.BezeichnungDeutsch.ToLower().Trim() != template.BezeichnungDeutsch.ToLower().Trim()) { return false; }
            if (this.BezeichnungEnglisch.ToLower().Trim() != template.BezeichnungEnglisch.ToLower().Trim()) { return false; }
            if (this.BezeichnungFranzoesisch.ToLower().Trim() != template.BezeichnungFranzoesisch.ToLower().Trim()) { return false; }
            if (this.BezeichnungItalienisch.ToLower().Trim() != template.BezeichnungItalienisch.ToLower().Trim()) { return false; }
            if (this.BezeichnungNiederlaendisch.ToLower().Trim() != template.BezeichnungNiederlaendisch.ToLower().Trim()) { return false; }
            if (this.FolderBereich != template.FolderBereich) { return false; }
            if (this.FolderType != template.FolderType) { return false; }

            return true;
        }

        /// <summary>
        /// Clear sets Unbekannt; TableFolderBereich lists ten of these thirteen members and leaves
        /// out Misnet, Posteingang and Postausgang.
        /// </summary>
        public enum eFolderBereich
        {
            Unbekannt,
            MitarbeiterPersonalakte,
            Lohn,
            Fibu,
            Einkommensteuer,
            JahresabschlussSteuern,
            Sonstiges,
            Vorlagen,
            Privat,
            Misnet,
            Posteingang,
            Postausgang,
            Dauerakte,
        }

        /// <summary>
        /// TableFolderType offers seven of these nine members; LohnMonatsdaten and LohnReisekosten
        /// are not among its choices.
        /// </summary>
        public enum eFolderType
        {
            Unbekannt,
            MitarbeiterPersonalakteKrankenschein,
            FibuBeleg,
            LohnFormulare,
            LohnInformationen,
            FibuInformationen,
            OhneSonderfunktion,
            LohnMonatsdaten,
            LohnReisekosten,
        }

        public int AblageFolderLfdNr { get; set; }

        public int FkMandantLfdNr { get; set; }

        public int FkMandantMitarbeiterLfdNr { get; set; }

        public int FkAblageFolderParentLfdNr { get; set; }

        public int FkAblageFolderTemplateLfdNr { get; set; }

        public eFolderBereich FolderBereich { get; set; }

        public eFolderType FolderType { get; set; }

        public bool IsManuellAngelegt { get; set; }

        public int Monat { get; set; }

        public int Jahr { get; set; }

        /// <summary>
        /// Filled in place by CopyFrom, so a reference held elsewhere follows later copies.
        /// </summary>
        public List<int> ZugriffRollenLeserechte { get; set; }

        public List<int> ZugriffRollenSchreibrechte { get; set; }

        public string BezeichnungDeutsch { get; set; }

        public string BezeichnungNiederlaendisch { get; set; }

        public string BezeichnungEnglisch { get; set; }

        public string BezeichnungFranzoesisch { get; set; }

        public string BezeichnungItalienisch { get; set; }

        /// <summary>
        /// Hidden from JSON because it only forwards to one of the five stored names.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            // Selection depends on MyGlobal.Sprache at call time, not on this folder, so the same
            // object can return different text after the shared language changes. Both English
            // variants read BezeichnungEnglisch, and any unlisted language falls back to German.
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
                    default:
                        return BezeichnungDeutsch;
                }
            }
            // Writes only the field picked by the current language; with Sprache set to
            // franzoesisch, assigning "Salaires" changes BezeichnungFranzoesisch and leaves the
            // other four names as they were.
            set
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        this.BezeichnungDeutsch = value;
                        break;
                    case MyGlobal.eSprache.englisch:
                        this.BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.englischUS:
                        this.BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.franzoesisch:
                        this.BezeichnungFranzoesisch = value;
                        break;
                    case MyGlobal.eSprache.italienisch:
                        this.BezeichnungItalienisch = value;
                        break;
                    case MyGlobal.eSprache.niederlaendisch:
                        this.BezeichnungNiederlaendisch = value;
                        break;
                    default:
                        this.BezeichnungDeutsch = value;
                        break;
                }
            }
        }

        /// <summary>
        /// A new collection per read; Dauerakte is placed second, right after Unbekannt, unlike its
        /// position in the enum.
        /// </summary>
        public static ObservableCollection<DataCombobox<eFolderBereich>> TableFolderBereich
        {
            get
            {
                return new ObservableCollection<DataCombobox<eFolderBereich>>
                {
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Dauerakte, BezeichnungKey = "Combobox-Dauerakte" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.MitarbeiterPersonalakte, BezeichnungKey = "Combobox-MitarbeiterPersonalakte" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Lohn, BezeichnungKey = "Combobox-Lohn" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Fibu, BezeichnungKey = "Combobox-Fibu" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Einkommensteuer, BezeichnungKey = "Combobox-Einkommensteuer" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.JahresabschlussSteuern, BezeichnungKey = "Combobox-JahresabschlussSteuern" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Sonstiges, BezeichnungKey = "Combobox-Sonstiges" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Vorlagen, BezeichnungKey = "Combobox-Vorlagen" },
                    new DataCombobox<eFolderBereich>() { Wert = eFolderBereich.Privat, BezeichnungKey = "Combobox-Privat" },
                };
            }
        }

        /// <summary>
        /// Also rebuilt on each read, with entries in enum declaration order.
        /// </summary>
        public static ObservableCollection<DataCombobox<eFolderType>> TableFolderType
        {
            get
            {
                return new ObservableCollection<DataCombobox<eFolderType>>
                {
                    new DataCombobox<eFolderType>() { Wert = eFolderType.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.MitarbeiterPersonalakteKrankenschein, BezeichnungKey = "Combobox-MitarbeiterPersonalakteKrankenschein" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.FibuBeleg, BezeichnungKey = "Combobox-FibuBeleg" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.LohnFormulare, BezeichnungKey = "Combobox-LohnFormulare" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.LohnInformationen, BezeichnungKey = "Combobox-LohnInformationen" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.FibuInformationen, BezeichnungKey = "Combobox-FibuInformationen" },
                    new DataCombobox<eFolderType>() { Wert = eFolderType.OhneSonderfunktion, BezeichnungKey = "Combobox-OhneSonderfunktion" },
                };
            }
        }
    }
}
