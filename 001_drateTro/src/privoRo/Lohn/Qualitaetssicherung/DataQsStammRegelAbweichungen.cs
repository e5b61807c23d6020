/*
 * Holds the settings of one rule entry as a bindable object: a number and name, a deviation kind
 * and basis, two month counts, a decimal value range, two flags, a hint text and a Guid link.
 * Every property setter goes through SetProperty inherited from BindableBase. Clear defines the
 * default state. The constructor calls Clear, and both CopyFrom overloads fall back to it when
 * there is nothing to copy. Two static tables pair each enum value with a text key, one list per
 * enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammRegelAbweichungen : BindableBase
    {
        /// <summary>
        /// Starting from Clear gives a new instance the same state as a reset one, including
        /// Unbekannt for both enums and Guid.Empty.
        /// </summary>
        public DataQsStammRegelAbweichungen()
        {
            Clear();
        }

        /// <summary>
        /// Resets each property through its setter: numbers to zero, strings to empty, both enums
        /// to Unbekannt, flags to false and the Guid to Guid.Empty.
        /// </summary>
        public void Clear()
        {
            Nummer = 0;
            Name = "";

            ArtAbweichung = eArtAbweichung.Unbekannt;
            BasisAbweichung = eBasisAbweichung.Unbekannt;

            DurchschnittAnzahlMonate = 0;
            DurchschnittVersatzMonate = 0;

            WertVon = 0;
            WertBis = 0;

            IsFehler = false;
            IsNurBeiWertenPruefen = false;

            Hinweistext = "";

            IdVorerfassungfeld = Guid.Empty;
        }

        /// <summary>
        /// Copies every property one by one from source. A null source resets this object through
        /// Clear instead of throwing. The strings are shared references, which is harmless because
        /// strings are immutable.
        /// </summary>
        public void CopyFrom(DataQsStammRegelAbweichungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Nummer = source.Nummer;
            Name = source.Name;

            ArtAbweichung = source.ArtAbweichung;
            BasisAbweichung = source.BasisAbweichung;

            DurchschnittAnzahlMonate = source.DurchschnittAnzahlMonate;
            DurchschnittVersatzMonate = source.DurchschnittVersatzMonate;

            WertVon = source.WertVon;
            WertBis = source.WertBis;

            IsFehler = source.IsFehler;
            IsNurBeiWertenPruefen = source.IsNurBeiWertenPruefen;

            Hinweistext = source.Hinweistext;

            IdVorerfassungfeld = source.IdVorerfassungfeld;
        }

        /// <summary>
        /// Uses only the first list element and ignores any later ones. For example, a list of
        /// three entries copies entry 0. With a null or empty list, the object is cleared when
        /// isClearOnEmpty is true, which is the default. Otherwise its current values stay
        /// untouched.
        /// </summary>
        public void CopyFrom(List<DataQsStammRegelAbweichungen> liste, bool isClearOnEmpty = true)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                if (isClearOnEmpty)
                    Clear();
                return;
            }

            // A null first element reaches the null branch of the single-object overload and
            // clears this object, even when isClearOnEmpty is false.
            CopyFrom(liste[0]);
        }

        public int Nummer
        {
            get { return _nummer; }
            set { SetProperty(ref _nummer, value); }
        }

        
        private int _nummer;
        /// <summary>
        /// Include makes Newtonsoft.Json write Name even when it equals the declared default of an
        /// empty string, so an empty name still appears in the output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }
        private string _name = "";

        /// <summary>
        /// There is no range check. Any int, including zero or a negative value, is stored as
        /// given.
        /// </summary>
        public int DurchschnittAnzahlMonate
        {
            get { return _durchschnittAnzahlMonate; }
            set { SetProperty(ref _durchschnittAnzahlMonate, value); }
        }
        private int _durchschnittAnzahlMonate;

        /// <summary>
        /// Like DurchschnittAnzahlMonate, this accepts any int without validation.
        /// </summary>
        public int DurchschnittVersatzMonate
        {
            get { return _durchschnittVersatzMonate; }
            set { SetProperty(ref _durchschnittVersatzMonate, value); }
        }
        private int _durchschnittVersatzMonate;

        

        

        public eBasisAbweichung BasisAbweichung
        {
            get { return _basisAbweichung; }
            set
            {
                SetProperty(ref _basisAbweichung, value);
             }
        }
        private eBasisAbweichung _basisAbweichung;

        public eArtAbweichung ArtAbweichung
        {
            get { return _artAbweichung; }
            set
            {
                SetProperty(ref _artAbweichung, value);
            }
        }
        private eArtAbweichung _artAbweichung;

        /// <summary>
        /// Nothing keeps WertVon at or below WertBis. Both bounds are stored exactly as assigned.
        /// </summary>
        public decimal WertVon
        {
            get { return _wertVon; }
            set { SetProperty(ref _wertVon, value); }
        }
        private decimal _wertVon;

        public decimal WertBis
        {
            get { return _wertBis; }
            set { SetProperty(ref _wertBis, value); }
        }
        private decimal _wertBis;

        public bool IsFehler
        {
            get { return _isFehler; }
            set { SetProperty(ref _isFehler, value); }
        }
        private bool _isFehler;

        public bool IsNurBeiWertenPruefen
        {
            get { return _isNurBeiWertenPruefen; }
            set { SetProperty(ref _isNurBeiWertenPruefen, value); }
        }
        private bool _isNurBeiWertenPruefen;

        /// <summary>
        /// This is serialized with the same Include setting as Name, so an empty hint text is still
        /// written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Hinweistext
        {
            get { return _hinweistext; }
            set { SetProperty(ref _hinweistext, value); }
        }
        private string _hinweistext = "";

        /// <summary>
        /// Guid.Empty is the value Clear assigns and stands for the reset state of this link.
        /// </summary>
        public Guid IdVorerfassungfeld
        {
            get { return _idVorerfassungFeld; }
            set { SetProperty(ref _idVorerfassungFeld, value); }
        }
        private Guid _idVorerfassungFeld;

        /// <summary>
        /// Builds a new list on every get, so a caller may change the returned list without
        /// affecting later callers. It lists all eight eBasisAbweichung members in enum order.
        /// </summary>
        public static List<DataCombobox<eBasisAbweichung>> TableBasisAbweichung
        {
            get
            {
                return new List<DataCombobox<eBasisAbweichung>>
                {
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Auszahlungsbetrag, BezeichnungKey = "Combobox-Auszahlungsbetrag"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Gesamtbrutto, BezeichnungKey = "Combobox-Gesamtbrutto"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Nettobetrag, BezeichnungKey = "Combobox-Nettobetrag"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Lohnart, BezeichnungKey = "Combobox-Lohnart"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Durchschnitt, BezeichnungKey = "Combobox-Durchschnitt"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Vorerfassungsfeld, BezeichnungKey = "Combobox-Vorerfassungsfeld"},
                    new DataCombobox<eBasisAbweichung>(){Wert = eBasisAbweichung.Reisekosten, BezeichnungKey = "Combobox-Reisekosten"},
                };
            }
        }

        /// <summary>
        /// Also builds a fresh list per call and covers all four eArtAbweichung members in enum
        /// order.
        /// </summary>
        public static List<DataCombobox<eArtAbweichung>> TableArtAbweichung
        {
            get
            {
                return new List<DataCombobox<eArtAbweichung>>
                {
                    new DataCombobox<eArtAbweichung>(){Wert = eArtAbweichung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eArtAbweichung>(){Wert = eArtAbweichung.Wert, BezeichnungKey = "Combobox-Wert"},
                    new DataCombobox<eArtAbweichung>(){Wert = eArtAbweichung.WertRelativ, BezeichnungKey = "Combobox-WertRelativ"},
                    new DataCombobox<eArtAbweichung>(){Wert = eArtAbweichung.WertProzentual, BezeichnungKey = "Combobox-WertProzentual"},
                };
            }
        }

        /// <summary>
        /// The numeric values are fixed explicitly. Unbekannt = 0 matches both the default of an
        /// unset field and what Clear assigns.
        /// </summary>
        public enum eArtAbweichung
        {
            Unbekannt = 0,
            Wert = 1,
            WertRelativ = 2,
            WertProzentual = 3,
        }

        /// <summary>
        /// Each member has one entry in TableBasisAbweichung. A new member needs its own entry
        /// there to appear in that list.
        /// </summary>
        public enum eBasisAbweichung
        {
            Unbekannt = 0,
            Auszahlungsbetrag = 1,
            Gesamtbrutto = 2,
            Nettobetrag = 3,
            Lohnart = 4,
            Durchschnitt = 5,
            Vorerfassungsfeld = 6,
            Reisekosten = 7,
        }
    }
}
