/*
 * Holds one absence key as a bindable record: integer links to its group, absence type, client
 * group and colour palette, three colour strings, four flags, two wage types, key strings, a note,
 * a sort number and three enums. Every property setter passes its backing field, the new value and
 * the property name to SetProperty from the base class. The constructor runs Clear, so a new
 * instance starts in the reset state. Both CopyFrom overloads fall back to Clear on missing input,
 * so missing input resets the values instead of keeping the old ones. TableFuehrendesSystem
 * supplies the choice list for the FuehrendesSystem enum.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluessel : BindableBaseBezeichnung
    {
        /// <summary>
        /// Runs Clear so that a new instance holds the same values as a reset one. Without it,
        /// FuehrendesSystem would keep its field default of 0, which is Keins, instead of Bridalor.
        /// </summary>
        public DataFehlzeitenStammAusfallschluessel()
        {
            Clear();
        }

        /// <summary>
        /// Resets every field to its empty state. FuehrendesSystem goes back to Bridalor, not
        /// Keins, so a reset key counts as led by Bridalor.
        /// </summary>
        public void Clear()
        {
            // Resets the inherited Bezeichnung part first, then each of the class's own
            // properties. Clear and CopyFrom touch the same set of properties, so a property added
            // to the class must be added to both.
            ClearBezeichnung();
            FehlzeitenStammAusfallschluesselLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorFarbePaletteLfdNr = 0;
            Farbe = "";
            FarbeDark = "";
            FarbeBuchstabe = "";
            IsMitarbeiterSelfService = false;
            IsInDatevKalenderUebernehmen = false;
            IsNurGenehmigteFehlzeitenInDatevUebernehmen = false;
            IsInFehlzeitenuebersichtAnzeigen = false;
            Lohnart = 0;
            LohnartGehalt = 0;
            Notiz = "";
            Schluessel = "";
            SchluesselExtern = "";
            Sortierung = 0;
            FilterKategorie = eKategorie.Keine;
            WorkflowArt = DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Unbekannt;
            FuehrendesSystem = eFuehrendesSystem.Bridalor;
        }

        /// <summary>
        /// Copies the inherited Bezeichnung part through base.CopyFrom, then every own property one
        /// by one, so this instance takes over the source's values but keeps no reference to the
        /// source. All own fields are ints, bools, enums or immutable strings, so later edits to
        /// the source do not show up here. A null source resets this instance instead of throwing.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammAusfallschluessel source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            FehlzeitenStammAusfallschluesselLfdNr = source.FehlzeitenStammAusfallschluesselLfdNr;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorFarbePaletteLfdNr = source.FkBridalorFarbePaletteLfdNr;
            Farbe = source.Farbe;
            FarbeDark = source.FarbeDark;
            FarbeBuchstabe = source.FarbeBuchstabe;
            IsMitarbeiterSelfService = source.IsMitarbeiterSelfService;
            IsInFehlzeitenuebersichtAnzeigen = source.IsInFehlzeitenuebersichtAnzeigen;
            IsInDatevKalenderUebernehmen = source.IsInDatevKalenderUebernehmen;
            IsNurGenehmigteFehlzeitenInDatevUebernehmen = source.IsNurGenehmigteFehlzeitenInDatevUebernehmen;
            Lohnart = source.Lohnart;
            LohnartGehalt = source.LohnartGehalt;
            Notiz = source.Notiz;
            Schluessel = source.Schluessel;
            SchluesselExtern = source.SchluesselExtern;
            Sortierung = source.Sortierung;
            WorkflowArt = source.WorkflowArt;
            FilterKategorie = source.FilterKategorie;
            FuehrendesSystem = source.FuehrendesSystem;
        }

        /// <summary>
        /// Takes only the first element of the list and ignores any further entries. With a list of
        /// three keys the result equals CopyFrom(liste[0]); with a null or empty list it equals
        /// Clear().
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammAusfallschluessel> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The Fk-prefixed properties below hold integer numbers named after other records; Clear
        /// resets each to 0.
        /// </summary>
        public int FehlzeitenStammAusfallschluesselLfdNr { get { return _fehlzeitenStammAusfallschluesselLfdNr; } set { SetProperty(ref _fehlzeitenStammAusfallschluesselLfdNr, value, "FehlzeitenStammAusfallschluesselLfdNr"); } }
        private int _fehlzeitenStammAusfallschluesselLfdNr;
        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr { get { return _fkFehlzeitenStammAusfallschluesselGruppeLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value, "FkFehlzeitenStammAusfallschluesselGruppeLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr { get { return _fkBridalorMandantGruppeLfdNr; } set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); } }
        private int _fkBridalorMandantGruppeLfdNr;
        public int FkFehlzeitenStammFehlzeitenartLfdNr { get { return _fkFehlzeitenStammFehlzeitenartLfdNr; } set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value, "FkFehlzeitenStammFehlzeitenartLfdNr"); } }
        private int _fkFehlzeitenStammFehlzeitenartLfdNr;
        public int FkBridalorFarbePaletteLfdNr { get { return _fkBridalorFarbePaletteLfdNr; } set { SetProperty(ref _fkBridalorFarbePaletteLfdNr, value, "FkBridalorFarbePaletteLfdNr"); } }
        private int _fkBridalorFarbePaletteLfdNr;
        public int Lohnart { get { return _lohnart; } set { SetProperty(ref _lohnart, value, "Lohnart"); } }
        private int _lohnart;
        public int LohnartGehalt { get { return _lohnartGehalt; } set { SetProperty(ref _lohnartGehalt, value, "LohnartGehalt"); } }
        private int _lohnartGehalt;
        public int Sortierung { get { return _sortierung; } set { SetProperty(ref _sortierung, value, "Sortierung"); } }
        private int _sortierung;
        public string Schluessel { get { return _schluessel; } set { SetProperty(ref _schluessel, value, "Schluessel"); } }
        /// <summary>
        /// Strings start as empty, not null, both through their field initialisers and through
        /// Clear.
        /// </summary>
        private string _schluessel = "";
        public string SchluesselExtern { get { return _schluesselExtern; } set { SetProperty(ref _schluesselExtern, value, "SchluesselExtern"); } }
        private string _schluesselExtern = "";
        public string Notiz { get { return _notiz; } set { SetProperty(ref _notiz, value, "Notiz"); } }
        private string _notiz = "";
        public string Farbe { get { return _farbe; } set { SetProperty(ref _farbe, value, "Farbe"); } }
        private string _farbe = "";
        public string FarbeDark { get { return _farbeDark; } set { SetProperty(ref _farbeDark, value, "FarbeDark"); } }
        private string _farbeDark = "";
        public string FarbeBuchstabe { get { return _farbeBuchstabe; } set { SetProperty(ref _farbeBuchstabe, value, "FarbeBuchstabe"); } }
        private string _farbeBuchstabe = "";
        public DataFehlzeitenStammFehlzeitenart.eWorkflowArt WorkflowArt { get { return _workflowArt; } set { SetProperty(ref _workflowArt, value, "WorkflowArt"); } }
        /// <summary>
        /// These enum fields have no initialiser; the constructor's Clear overwrites their zero
        /// defaults with Unbekannt for WorkflowArt and Bridalor for FuehrendesSystem.
        /// </summary>
        private DataFehlzeitenStammFehlzeitenart.eWorkflowArt _workflowArt;
        public eFuehrendesSystem FuehrendesSystem { get { return _fuehrendesSystem; } set { SetProperty(ref _fuehrendesSystem, value, "FuehrendesSystem"); } }
        private eFuehrendesSystem _fuehrendesSystem;
        public eKategorie FilterKategorie { get { return _filterKategorie; } set { SetProperty(ref _filterKategorie, value, "FilterKategorie"); } }
        private eKategorie _filterKategorie;
        public bool IsMitarbeiterSelfService { get { return _isMitarbeiterSelfService; } set { SetProperty(ref _isMitarbeiterSelfService, value, "IsMitarbeiterSelfService"); } }
        private bool _isMitarbeiterSelfService = false;
        public bool IsInFehlzeitenuebersichtAnzeigen { get { return _isInFehlzeitenuebersichtAnzeigen; } set { SetProperty(ref _isInFehlzeitenuebersichtAnzeigen, value, "IsInFehlzeitenuebersichtAnzeigen"); } }
        private bool _isInFehlzeitenuebersichtAnzeigen = false;
        public bool IsInDatevKalenderUebernehmen { get { return _isInDatevKalenderUebernehmen; } set { SetProperty(ref _isInDatevKalenderUebernehmen, value, "IsInDatevKalenderUebernehmen"); } }
        private bool _isInDatevKalenderUebernehmen = false;
        public bool IsNurGenehmigteFehlzeitenInDatevUebernehmen { get { return _isNurGenehmigteFehlzeitenInDatevUebernehmen; } set { SetProperty(ref _isNurGenehmigteFehlzeitenInDatevUebernehmen, value, "IsNurGenehmigteFehlzeitenInDatevUebernehmen"); } }
        private bool _isNurGenehmigteFehlzeitenInDatevUebernehmen = false;

        /// <summary>
        /// JsonIgnore marks this property as ignored by Newtonsoft.Json. Each get builds a new list
        /// of three entries, one per enum member in declaration order, each pairing a value with a
        /// BezeichnungKey string. Because the list is new each time, a caller that changes the
        /// returned list affects no other caller.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<eFuehrendesSystem>> TableFuehrendesSystem
        {
            get
            {
                return new List<DataCombobox<eFuehrendesSystem>>()
                {
                    new DataCombobox<eFuehrendesSystem>() {Wert = eFuehrendesSystem.Keins, BezeichnungKey = "Combobox-Keins" },
                    new DataCombobox<eFuehrendesSystem>() {Wert = eFuehrendesSystem.Bridalor, BezeichnungKey = "Combobox-Bridalor" },
                    new DataCombobox<eFuehrendesSystem>() {Wert = eFuehrendesSystem.Zeiterfassung, BezeichnungKey = "Combobox-Zeiterfassung" },
                };
            }
        }

        /// <summary>
        /// Explicit numbers fix the integer of each member, so adding or reordering members does
        /// not shift them. Keins is 0 and therefore the field default, which Clear replaces with
        /// Bridalor.
        /// </summary>
        public enum eFuehrendesSystem
        {
            Keins = 0,
            Bridalor = 1,
            Zeiterfassung = 2,
        }

        /// <summary>
        /// Keine is 0, matching both the field default and the value Clear sets, so a cleared key
        /// has no filter category.
        /// </summary>
        public enum eKategorie
        {
            Keine = 0,
            Arbeitsunfaehigkeit = 1,
            KindKrank = 2,
        }
    }
}
