/*
 * Holds one Mappe record as a bindable object: numeric keys, a kind taken from eArtMappe, release
 * and lock dates with their login numbers, and a read-only flag. Every property setter goes
 * through the base class's SetProperty, and Clear and CopyFrom also assign through the properties
 * rather than the fields. Clear gives the reset state that the constructor relies on. CopyFrom
 * fills an instance from another instance, or from the first element of a list, and falls back to
 * Clear when there is nothing to copy. The static TableArtMappe turns the kinds into combobox
 * entries that carry a label key instead of display text.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Monatsdaten
{
    /// <summary>
    /// The class is used directly and as the base of the Client variant. That subclass reuses Clear
    /// and CopyFrom from here and then handles its own extra field.
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungMappe : BindableBase
    {
        /// <summary>
        /// The numbers are set explicitly because Newtonsoft writes enums as their integer by
        /// default. Renumbering or reordering members would therefore change the meaning of stored
        /// or transferred values.
        /// </summary>
        public enum eArtMappe
        {
            /// <summary>
            /// Zero is the default value of the enum. It is also the kind that Clear assigns, so a
            /// new or reset instance reports Unbekannt until a real kind is set.
            /// </summary>
            Unbekannt = 0,
            Dokumente = 1,
            DokumenteDringend = 2,
            VorerfassungBewegungsdatenStandard = 3,
            FehlzeitenStandard = 4,
            ImportFenbelio = 5,
            ImportAlsarel = 6,
            ImportCalvolix = 7,
            ImportDrareVo = 8,
            ImportBradetec = 9,
            Stammdatenuebergabe = 10,
            ImportLohnartWert = 11,
            ExportHinweistexte = 12,
            ImportZeiterfassungZeilenweise = 13,
            ImportWerteZeilenweise = 14,
            ImportZeitkarten = 15,
            UeberstundenCalvolix = 16,
            LohnUndGehaltImport = 17,
            Zeiterfassungskalender = 18,
            TelvibexKurzarbeit = 19,
            StundenloehneSollarbeitszeiten = 20,
            ImportPelrevex = 21,
            BradetecJahresplanung = 22,
            MelvonorPlanIstVergleich = 23,
            VorerfassungSonderzulagen = 24,
            VorerfassungSonderzahlung = 25
        }

        #region "Fields"

        /// <summary>
        /// The LfdNr fields hold integer keys. Clear sets each of them to 0, and 0 is the value a
        /// fresh instance carries until one is assigned.
        /// </summary>
        private int _fkMandantLfdNr;

        private int _lohnMonatsdatenVorerfassungMappeLfdNr;

        private int _fkLohnMonatsdatenVorerfassungMainLfdNr;

        private int _fkLohnMonatsdatenVorerfassungMappeTemplateLfdNr;

        /// <summary>
        /// Clear sets this flag back to false and CopyFrom takes it over from the source. No member
        /// in this class checks it before a setter runs.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// These login numbers are reset to 0 by Clear and are written only through the properties
        /// further down.
        /// </summary>
        private int _zugriffLoginLfdNrFreigegebenKunde;
        private int _zugriffLoginLfdNrFestgeschriebenKunde;
        private int _zugriffLoginLfdNrFestgeschriebenKanzlei;

        /// <summary>
        /// DateTime is a value type and cannot be null. DateTime.MinValue, which Clear assigns,
        /// therefore serves as the "no date" state.
        /// </summary>
        private DateTime _datumFreigegebenKunde;
        private DateTime _datumFestgeschriebenKunde;
        private DateTime _datumFestgeschriebenKanzlei;

        /// <summary>
        /// The default value is Unbekannt (0), matching what Clear sets.
        /// </summary>
        private eArtMappe _artMappe;

        #endregion

        #region "Constructor"

        /// <summary>
        /// The constructor runs Clear so that a new instance starts in exactly the same state as
        /// one that was reset later.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMappe()
        {
            Clear();
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Clear assigns through the properties, so every reset passes through SetProperty just
        /// like a normal edit. The dates and login numbers are reset through their Neu properties.
        /// </summary>
        public void Clear()
        {
            LohnMonatsdatenVorerfassungMappeLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMappeTemplateLfdNr = 0;
            FkMandantLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            ArtMappe = eArtMappe.Unbekannt;
            DatumFreigegebenKundeNeu = DateTime.MinValue;
            DatumFestgeschriebenKanzleiNeu = DateTime.MinValue;
            DatumFestgeschriebenKundeNeu = DateTime.MinValue;
            ZugriffLoginLfdNrFreigegebenKundeNeu = 0;
            ZugriffLoginLfdNrFestgeschriebenKundeNeu = 0;
            ZugriffLoginLfdNrFestgeschriebenKanzleiNeu = 0;
            IsReadOnly = false;
        }

        /// <summary>
        /// A null source does not throw. It resets this instance instead, so after the call the
        /// target either mirrors the source or is empty. Every copied member is an int, a bool, an
        /// enum or a DateTime, so nothing ends up shared by reference between the two instances.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMappe? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Assignments go through the properties in the same order that Clear uses. The dates
            // and login numbers are taken from the source's Neu properties.
            LohnMonatsdatenVorerfassungMappeLfdNr = source.LohnMonatsdatenVorerfassungMappeLfdNr;
            FkLohnMonatsdatenVorerfassungMappeTemplateLfdNr = source.FkLohnMonatsdatenVorerfassungMappeTemplateLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
            ArtMappe = source.ArtMappe;
            DatumFreigegebenKundeNeu = source.DatumFreigegebenKundeNeu;
            DatumFestgeschriebenKanzleiNeu = source.DatumFestgeschriebenKanzleiNeu;
            DatumFestgeschriebenKundeNeu = source.DatumFestgeschriebenKundeNeu;
            ZugriffLoginLfdNrFreigegebenKundeNeu = source.ZugriffLoginLfdNrFreigegebenKundeNeu;
            ZugriffLoginLfdNrFestgeschriebenKundeNeu = source.ZugriffLoginLfdNrFestgeschriebenKundeNeu;
            ZugriffLoginLfdNrFestgeschriebenKanzleiNeu = source.ZugriffLoginLfdNrFestgeschriebenKanzleiNeu;
            IsReadOnly = source.IsReadOnly;
        }

        /// <summary>
        /// Only the first element is used. For a list of three records, liste[0] is copied and the
        /// other two are ignored. A null list or an empty one (Count 0) resets this instance
        /// through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungMappe>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// This is the record's own key. Clear sets it to 0, and CopyFrom takes it over unchanged,
        /// so a copy carries the source's key.
        /// </summary>
        public int LohnMonatsdatenVorerfassungMappeLfdNr
        {
            get => _lohnMonatsdatenVorerfassungMappeLfdNr;
            set => SetProperty(ref _lohnMonatsdatenVorerfassungMappeLfdNr, value);
        }

        public int FkLohnMonatsdatenVorerfassungMappeTemplateLfdNr
        {
            get => _fkLohnMonatsdatenVorerfassungMappeTemplateLfdNr;
            set => SetProperty(ref _fkLohnMonatsdatenVorerfassungMappeTemplateLfdNr, value);
        }

        public int FkLohnMonatsdatenVorerfassungMainLfdNr
        {
            get => _fkLohnMonatsdatenVorerfassungMainLfdNr;
            set => SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        /// <summary>
        /// The value space is eArtMappe. Clear puts it back to Unbekannt, and TableArtMappe
        /// supplies the matching labels for selection.
        /// </summary>
        public eArtMappe ArtMappe
        {
            get => _artMappe;
            set => SetProperty(ref _artMappe, value);
        }

        /// <summary>
        /// wird beim Import aus der Cloud gefüllt - beim Export in die DB oder SQL ignorieren
        /// </summary>
        public DateTime DatumFestgeschriebenKunde
        {
            get => this._datumFestgeschriebenKunde;
            set => SetProperty(ref this._datumFestgeschriebenKunde, value);
        }

        /// <summary>
        /// wird beim Import aus der Cloud gefüllt - beim Export in die DB oder SQL ignorieren
        /// </summary>
        public DateTime DatumFestgeschriebenKanzlei
        {
            get => this._datumFestgeschriebenKunde;
            set => SetProperty(ref this._datumFestgeschriebenKunde, value);
        }

        /// <summary>
        /// wird im Programm gefüllt - beim Export in die Cloud oder in die DB ignorieren
        /// </summary>
        [JsonIgnore]
        public DateTime DatumFreigegebenKundeNeu
        {
            // Together with JsonIgnore, Newtonsoft neither writes nor reads this property. Its
            // value comes only from code: Clear, CopyFrom or a direct assignment.
            get => this._datumFreigegebenKunde;
            set => SetProperty(ref this._datumFreigegebenKunde, value);
        }

        /// <summary>
        /// JsonIgnore keeps this property out of Newtonsoft serialisation in both directions, as
        /// with DatumFreigegebenKundeNeu.
        /// </summary>
        [JsonIgnore]
        public DateTime DatumFestgeschriebenKundeNeu
        {
            get => this._datumFestgeschriebenKunde;
            set => SetProperty(ref this._datumFestgeschriebenKunde, value);
        }

        /// <summary>
        /// This property has no JsonIgnore attribute, so Newtonsoft writes and reads it under its
        /// own name.
        /// </summary>
        public DateTime DatumFestgeschriebenKanzleiNeu
        {
            get => this._datumFestgeschriebenKanzlei;
            set => SetProperty(ref this._datumFestgeschriebenKanzlei, value);
        }

        public int ZugriffLoginLfdNrFestgeschriebenKunde
        {
            get => _zugriffLoginLfdNrFreigegebenKunde;
            set => SetProperty(ref _zugriffLoginLfdNrFreigegebenKunde, value);
        }

        public int ZugriffLoginLfdNrFestgeschriebenKanzlei
        {
            get => _zugriffLoginLfdNrFestgeschriebenKunde;
            set => SetProperty(ref _zugriffLoginLfdNrFestgeschriebenKunde, value);
        }

        /// <summary>
        /// wird im Programm gefüllt - beim Export in die Cloud oder in die DB ignorieren
        /// </summary>
        [JsonIgnore]
        public int ZugriffLoginLfdNrFreigegebenKundeNeu
        {
            get => _zugriffLoginLfdNrFreigegebenKunde;
            set => SetProperty(ref _zugriffLoginLfdNrFreigegebenKunde, value);
        }

        /// <summary>
        /// Newtonsoft skips this property when writing and when reading. CopyFrom and Clear still
        /// handle it.
        /// </summary>
        [JsonIgnore]
        public int ZugriffLoginLfdNrFestgeschriebenKundeNeu
        {
            get => _zugriffLoginLfdNrFestgeschriebenKunde;
            set => SetProperty(ref _zugriffLoginLfdNrFestgeschriebenKunde, value);
        }

        /// <summary>
        /// This property has no JsonIgnore attribute, so it is serialised under its own name. Clear
        /// sets it to 0.
        /// </summary>
        public int ZugriffLoginLfdNrFestgeschriebenKanzleiNeu
        {
            get => _zugriffLoginLfdNrFestgeschriebenKanzlei;
            set => SetProperty(ref _zugriffLoginLfdNrFestgeschriebenKanzlei, value);
        }

        /// <summary>
        /// Newtonsoft serialises this flag. Clear sets it to false, and CopyFrom copies it along
        /// with the rest of the record.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }

        #endregion

        /// <summary>
        /// The getter builds a new list on every access. A caller can sort or filter the result
        /// without affecting other callers, but repeated reads allocate repeatedly. Each entry
        /// pairs an enum value with a label key of the form "Combobox-" plus the member name, and
        /// the entries follow the numeric order of the enum.
        /// </summary>
        public static List<DataCombobox<eArtMappe>> TableArtMappe
        {
            get
            {
                return new List<DataCombobox<eArtMappe>>
                {
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.Dokumente, BezeichnungKey = "Combobox-Dokumente" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.DokumenteDringend, BezeichnungKey = "Combobox-DokumenteDringend" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.VorerfassungBewegungsdatenStandard, BezeichnungKey = "Combobox-VorerfassungBewegungsdatenStandard" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.FehlzeitenStandard, BezeichnungKey = "Combobox-FehlzeitenStandard" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportFenbelio, BezeichnungKey = "Combobox-ImportFenbelio" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportAlsarel, BezeichnungKey = "Combobox-ImportAlsarel" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportCalvolix, BezeichnungKey = "Combobox-ImportCalvolix" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportDrareVo, BezeichnungKey = "Combobox-ImportDrareVo" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportBradetec, BezeichnungKey = "Combobox-ImportBradetec" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.Stammdatenuebergabe, BezeichnungKey = "Combobox-Stammdatenuebergabe" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportLohnartWert, BezeichnungKey = "Combobox-ImportLohnartWert" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ExportHinweistexte, BezeichnungKey = "Combobox-ExportHinweistexte" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportZeiterfassungZeilenweise, BezeichnungKey = "Combobox-ImportZeiterfassungZeilenweise" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportWerteZeilenweise, BezeichnungKey = "Combobox-ImportWerteZeilenweise" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportZeitkarten, BezeichnungKey = "Combobox-ImportZeitkarten" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.UeberstundenCalvolix, BezeichnungKey = "Combobox-UeberstundenCalvolix" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.LohnUndGehaltImport, BezeichnungKey = "Combobox-LohnUndGehaltImport" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.Zeiterfassungskalender, BezeichnungKey = "Combobox-Zeiterfassungskalender" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.TelvibexKurzarbeit, BezeichnungKey = "Combobox-TelvibexKurzarbeit" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.StundenloehneSollarbeitszeiten, BezeichnungKey = "Combobox-StundenloehneSollarbeitszeiten" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.ImportPelrevex, BezeichnungKey = "Combobox-ImportPelrevex" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.BradetecJahresplanung, BezeichnungKey = "Combobox-BradetecJahresplanung" },
                    new DataCombobox<eArtMappe> { Wert = eArtMappe.MelvonorPlanIstVergleich, BezeichnungKey = "Combobox-MelvonorPlanIstVergleich" }
                };
            }
        }

    }

}
