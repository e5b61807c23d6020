/*
 * Holds one shift booking as bindable properties: its own LfdNr and three Fk numbers, a date,
 * shift, core time and booking-permission bounds as decimals, up to three pauses each with begin,
 * end and kind, plus Sollzeit and ProzentKurzarbeit. Clear, which the constructor runs, sets every
 * stored value to zero, empty text, DateTime.MinValue or an Unbekannt/Tag enum member. CopyFrom
 * copies all stored values from another instance or from the first entry of a list. Two flags,
 * IsFestgeschrieben and IsZugriffReadOnly, feed the computed IsReadOnly and ImageNameDelete, which
 * are marked JsonIgnore.
 */
using privoRo.Global;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungSchichtBuchungManuell : BindableBase, IZeiterfassungSchicht
    {
        /// <summary>
        /// Calling Clear makes the text properties start as empty strings, DatumVon as
        /// DateTime.MinValue, and ArtSchicht and the pause kinds as Unbekannt rather than their raw
        /// defaults.
        /// </summary>
        public DataZeiterfassungSchichtBuchungManuell()
        {
            Clear();
        }

        /// <summary>
        /// Resets every stored property. Both read-only flags become false, so afterwards
        /// IsReadOnly is false and ImageNameDelete returns delete16.
        /// </summary>
        public void Clear()
        {
            ZeiterfassungSchichtBuchungManuellLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkZeiterfassungBerechnungsparametergruppeTagLfdNr = 0;
            ArtBuchung = eArtBuchung.Tag;
            ArtSchicht = MyGlobalEnums.eArtZeiterfassungSchicht.Unbekannt;
            Bemerkung = "";
            BezeichnungMitarbeiter = "";
            BuchungserlaubnisBis = decimal.Zero;
            BuchungserlaubnisVon = decimal.Zero;
            // A cleared booking carries DateTime.MinValue rather than a real date, so any check
            // for an unset date has to compare against that value.
            DatumVon = DateTime.MinValue;
            IsFestgeschrieben = false;
            IsZugriffReadOnly = false;
            KernzeitBeginn = decimal.Zero;
            KernzeitEnde = decimal.Zero;
            // Each of the three pause slots is cleared to kind Unbekannt with begin and end at
            // zero, the state an unused slot has after construction.
            Pause1Art = MyGlobalEnums.eArtZeiterfassungPause.Unbekannt;
            Pause1Beginn = decimal.Zero;
            Pause1Ende = decimal.Zero;
            Pause2Art = MyGlobalEnums.eArtZeiterfassungPause.Unbekannt;
            Pause2Beginn = decimal.Zero;
            Pause2Ende = decimal.Zero;
            Pause3Art = MyGlobalEnums.eArtZeiterfassungPause.Unbekannt;
            Pause3Beginn = decimal.Zero;
            Pause3Ende = decimal.Zero;
            SchichtBeginn = decimal.Zero;
            SchichtEnde = decimal.Zero;
            Sollzeit = decimal.Zero;
            ProzentKurzarbeit = decimal.Zero;
        }

        /// <summary>
        /// Copies every stored property, including ZeiterfassungSchichtBuchungManuellLfdNr and the
        /// three Fk numbers, so the target afterwards carries the same record numbers. A null
        /// source clears the object instead. IsReadOnly and ImageNameDelete are not copied; they
        /// follow from the two copied flags.
        /// </summary>
        public void CopyFrom(DataZeiterfassungSchichtBuchungManuell source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            ZeiterfassungSchichtBuchungManuellLfdNr = source.ZeiterfassungSchichtBuchungManuellLfdNr;
            FkZeiterfassungBerechnungsparametergruppeTagLfdNr = source.FkZeiterfassungBerechnungsparametergruppeTagLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            ArtBuchung = source.ArtBuchung;
            ArtSchicht = source.ArtSchicht;
            Bemerkung = source.Bemerkung;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            BuchungserlaubnisBis = source.BuchungserlaubnisBis;
            BuchungserlaubnisVon = source.BuchungserlaubnisVon;
            DatumVon = source.DatumVon;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            KernzeitBeginn = source.KernzeitBeginn;
            KernzeitEnde = source.KernzeitEnde;
            Pause1Art = source.Pause1Art;
            Pause1Beginn = source.Pause1Beginn;
            Pause1Ende = source.Pause1Ende;
            Pause2Art = source.Pause2Art;
            Pause2Beginn = source.Pause2Beginn;
            Pause2Ende = source.Pause2Ende;
            Pause3Art = source.Pause3Art;
            Pause3Beginn = source.Pause3Beginn;
            Pause3Ende = source.Pause3Ende;
            SchichtBeginn = source.SchichtBeginn;
            SchichtEnde = source.SchichtEnde;
            Sollzeit = source.Sollzeit;
            ProzentKurzarbeit = source.ProzentKurzarbeit;
        }

        /// <summary>
        /// Loads this object from the first entry of a list. With isClearOnEmpty left at true, null
        /// or an empty list clears the object. With false, the object keeps its current values, so
        /// a caller can prefill it and have it overwritten only when the list holds a row.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataZeiterfassungSchichtBuchungManuell> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                }
                return;
            }

            // Later entries are ignored, so for a list of two bookings only liste[0] is copied.
            CopyFrom(liste[0]);
        }



        private int _zeiterfassungSchichtBuchungManuellLfdNr;
        public int ZeiterfassungSchichtBuchungManuellLfdNr
        {
            get
            {
                return _zeiterfassungSchichtBuchungManuellLfdNr;
            }
            set
            {
                SetProperty(ref _zeiterfassungSchichtBuchungManuellLfdNr, value);
            }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }


        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get
            {
                return _fkInternetMandantMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
            }
        }


        private int _fkZeiterfassungBerechnungsparametergruppeTagLfdNr;
        public int FkZeiterfassungBerechnungsparametergruppeTagLfdNr
        {
            get
            {
                return _fkZeiterfassungBerechnungsparametergruppeTagLfdNr;
            }
            set
            {
                SetProperty(ref _fkZeiterfassungBerechnungsparametergruppeTagLfdNr, value);
            }
        }

        /// <summary>
        /// Tag is the only member and has the value 0, which is also the enum's default, so an
        /// unset ArtBuchung already equals Tag.
        /// </summary>
        public enum eArtBuchung
        {
            Tag = 0
        }

        private eArtBuchung _artBuchung;
        public eArtBuchung ArtBuchung
        {
            get
            {
                return _artBuchung;
            }
            set
            {
                SetProperty(ref _artBuchung, value);
            }
        }


        private MyGlobalEnums.eArtZeiterfassungSchicht _artSchicht;
        public MyGlobalEnums.eArtZeiterfassungSchicht ArtSchicht
        {
            get
            {
                return _artSchicht;
            }
            set
            {
                SetProperty(ref _artSchicht, value);
            }
        }


        private DateTime _datumVon;

        /// <summary>
        /// Datum für die die Zeigerfassung gilt
        /// </summary>
        public DateTime DatumVon
        {
            get
            {
                return _datumVon;
            }
            set
            {
                SetProperty(ref _datumVon, value);
            }
        }


        private string _bemerkung;
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        /// <summary>
        /// BuchungserlaubnisVon and BuchungserlaubnisBis are decimals like the shift, core and
        /// pause times. This class stores them exactly as given.
        /// </summary>
        private decimal _buchungserlaubnisVon;
        public decimal BuchungserlaubnisVon
        {
            get
            {
                return _buchungserlaubnisVon;
            }
            set
            {
                SetProperty(ref _buchungserlaubnisVon, value);
            }
        }

        private decimal _buchungserlaubnisBis;
        public decimal BuchungserlaubnisBis
        {
            get
            {
                return _buchungserlaubnisBis;
            }
            set
            {
                SetProperty(ref _buchungserlaubnisBis, value);
            }
        }

        private decimal _schichtBeginn;
        public decimal SchichtBeginn
        {
            get
            {
                return _schichtBeginn;
            }
            set
            {
                SetProperty(ref _schichtBeginn, value);
            }
        }

        private decimal _schichtEnde;
        public decimal SchichtEnde
        {
            get
            {
                return _schichtEnde;
            }
            set
            {
                SetProperty(ref _schichtEnde, value);
            }
        }

        private decimal _kernzeitBeginn;
        public decimal KernzeitBeginn
        {
            get
            {
                return _kernzeitBeginn;
            }
            set
            {
                SetProperty(ref _kernzeitBeginn, value);
            }
        }

        private decimal _kernzeitEnde;
        public decimal KernzeitEnde
        {
            get
            {
                return _kernzeitEnde;
            }
            set
            {
                SetProperty(ref _kernzeitEnde, value);
            }
        }

        /// <summary>
        /// The three pauses are kept as three flat groups of Beginn, Ende and Art rather than as a
        /// collection. Adding a fourth pause therefore needs new properties plus matching lines in
        /// Clear and CopyFrom.
        /// </summary>
        private decimal _pause1Beginn;
        public decimal Pause1Beginn
        {
            get
            {
                return _pause1Beginn;
            }
            set
            {
                SetProperty(ref _pause1Beginn, value);
            }
        }

        private decimal _pause1Ende;
        public decimal Pause1Ende
        {
            get
            {
                return _pause1Ende;
            }
            set
            {
                SetProperty(ref _pause1Ende, value);
            }
        }

        private MyGlobalEnums.eArtZeiterfassungPause _pause1Art;
        public MyGlobalEnums.eArtZeiterfassungPause Pause1Art
        {
            get
            {
                return _pause1Art;
            }
            set
            {
                SetProperty(ref _pause1Art, value);
            }
        }

        private decimal _pause2Beginn;
        public decimal Pause2Beginn
        {
            get
            {
                return _pause2Beginn;
            }
            set
            {
                SetProperty(ref _pause2Beginn, value);
            }
        }

        private decimal _pause2Ende;
        public decimal Pause2Ende
        {
            get
            {
                return _pause2Ende;
            }
            set
            {
                SetProperty(ref _pause2Ende, value);
            }
        }

        private MyGlobalEnums.eArtZeiterfassungPause _pause2Art;
        public MyGlobalEnums.eArtZeiterfassungPause Pause2Art
        {
            get
            {
                return _pause2Art;
            }
            set
            {
                SetProperty(ref _pause2Art, value);
            }
        }

        private decimal _pause3Beginn;
        public decimal Pause3Beginn
        {
            get
            {
                return _pause3Beginn;
            }
            set
            {
                SetProperty(ref _pause3Beginn, value);
            }
        }

        private decimal _pause3Ende;
        public decimal Pause3Ende
        {
            get
            {
                return _pause3Ende;
            }
            set
            {
                SetProperty(ref _pause3Ende, value);
            }
        }

        private MyGlobalEnums.eArtZeiterfassungPause _pause3Art;
        public MyGlobalEnums.eArtZeiterfassungPause Pause3Art
        {
            get
            {
                return _pause3Art;
            }
            set
            {
                SetProperty(ref _pause3Art, value);
            }
        }

        private decimal _sollzeit;
        public decimal Sollzeit
        {
            get
            {
                return _sollzeit;
            }
            set
            {
                SetProperty(ref _sollzeit, value);
            }
        }

        private decimal _prozentKurzarbeit;
        public decimal ProzentKurzarbeit
        {
            get
            {
                return _prozentKurzarbeit;
            }
            set
            {
                SetProperty(ref _prozentKurzarbeit, value);
            }
        }

        /// <summary>
        /// Uses SetPropertyEx and passes the names IsReadOnly and ImageNameDelete, the two computed
        /// properties below whose values read this flag.
        /// </summary>
        private bool _isZugriffReadOnly;
        public bool IsZugriffReadOnly
        {
            get
            {
                return _isZugriffReadOnly;
            }
            set
            {
                SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "ImageNameDelete");
            }
        }

        /// <summary>
        /// Works like IsZugriffReadOnly. Either flag alone makes the booking read-only, so both
        /// setters pass the same two dependent property names.
        /// </summary>
        private bool _isFestgeschrieben;
        public bool IsFestgeschrieben
        {
            get
            {
                return _isFestgeschrieben;
            }
            set
            {
                SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "ImageNameDelete");
            }
        }

        private string _bezeichnungMitarbeiter;
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }

        /// <summary>
        /// Returns the delete icon name only for editable bookings. For example, IsFestgeschrieben
        /// true and IsZugriffReadOnly false make IsReadOnly true, so the result is an empty string,
        /// while both flags false give delete16. JsonIgnore keeps it out of Newtonsoft
        /// serialization.
        /// </summary>
        [JsonIgnore]
        public string ImageNameDelete
        {
            get
            {
                return IsReadOnly ? "" : "delete16";
            }
        }

        /// <summary>
        /// True as soon as either flag is set, so clearing one flag does not make the booking
        /// editable while the other is still true.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly
        {
            get
            {
                return IsFestgeschrieben || IsZugriffReadOnly;
            }
        }

        /// <summary>
        /// Builds a new single-entry list on every read, pairing eArtBuchung.Tag with the text key
        /// Combobox-TageText. Each caller gets a fresh list, so changes made to it are not kept.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtBuchung>> TableArtBuchung
        {
            get
            {
                return new List<DataCombobox<eArtBuchung>>() { new DataCombobox<eArtBuchung>() { Wert = eArtBuchung.Tag, BezeichnungKey = "Combobox-TageText" } };
            }
        }
    }
}
