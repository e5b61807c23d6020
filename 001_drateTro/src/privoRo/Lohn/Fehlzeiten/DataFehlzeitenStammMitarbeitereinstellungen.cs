/*
 * Holds a flat record of integer keys plus a start date, each exposed as a property whose setter
 * goes through SetProperty of the BindableBase base class. The constructor calls Clear, so a new
 * instance already carries the reset values: 0 for four keys, -1 for the other three and
 * DateTime.MinValue for the date. Both CopyFrom overloads overwrite every property from another
 * instance. When there is nothing to copy, both fall back to Clear rather than keep old values.
 * The three keys that reset to -1 also carry Newtonsoft attributes, so JSON input without them
 * yields -1 as well.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammMitarbeitereinstellungen : BindableBase
    {
        private DateTime _gueltigVon;

        private int _fehlzeitenStammInternetMandantMitarbeiterLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr;
        
        /// <summary>
        /// These three backing fields already start at -1 in their initializers, matching Clear and
        /// the DefaultValue attributes below, so construction, reset and JSON reading all give the
        /// same value.
        /// </summary>
        private int _fkFehlzeitenStammUrlaubseinstellungenLfdNr = -1;
        private int _fkFehlzeitenStammAllgemeineEinstellungenLfdNr = -1;
        private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr = -1;
        

        public DataFehlzeitenStammMitarbeitereinstellungen ()
        {
            Clear();
        }

        /// <summary>
        /// Assigns through the properties rather than the fields, so each reset passes SetProperty
        /// like any other assignment; the constructor relies on this method for the initial state.
        /// </summary>
        public void Clear()
        {
            FehlzeitenStammInternetMandantMitarbeiterLfdNr = 0;
            FkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkFehlzeitenStammAllgemeineEinstellungenLfdNr = -1;
            FkFehlzeitenStammUrlaubseinstellungenLfdNr = -1;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = -1;
            GueltigVon = DateTime.MinValue;
        }

        public void CopyFrom ( DataFehlzeitenStammMitarbeitereinstellungen source )
        {
            // A null source resets this object instead of failing on the first member access, so
            // passing null leaves the cleared state rather than raising NullReferenceException.
            if (source==null)
            {
                Clear();
                return;
            }

            FehlzeitenStammInternetMandantMitarbeiterLfdNr = source.FehlzeitenStammInternetMandantMitarbeiterLfdNr;
            FkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr = source.FkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkFehlzeitenStammAllgemeineEinstellungenLfdNr = source.FkFehlzeitenStammAllgemeineEinstellungenLfdNr;
            FkFehlzeitenStammUrlaubseinstellungenLfdNr = source.FkFehlzeitenStammUrlaubseinstellungenLfdNr;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
            GueltigVon = source.GueltigVon;
        }

        /// <summary>
        /// Copies only the first element: a list of three entries gives this object the values of
        /// liste[0] and ignores the other two, while null or an empty list resets it via Clear.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammMitarbeitereinstellungen> liste)
        {
            if (liste==null || liste.Count<1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FehlzeitenStammInternetMandantMitarbeiterLfdNr
        {
            get { return _fehlzeitenStammInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fehlzeitenStammInternetMandantMitarbeiterLfdNr, value);  }
        }

        public int FkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr
        {
            get { return _fkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr; }
            set { this.SetProperty(ref _fkFehlzeitenStammInternetMandantMitarbeiterMainLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// With Populate, Newtonsoft assigns the DefaultValue of -1 when the JSON has no such
        /// member, so an object read from {} has -1 here and not 0; the next two keys follow the
        /// same pattern.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkFehlzeitenStammAllgemeineEinstellungenLfdNr
        {
            get { return _fkFehlzeitenStammAllgemeineEinstellungenLfdNr; }
            set { this.SetProperty(ref _fkFehlzeitenStammAllgemeineEinstellungenLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkFehlzeitenStammUrlaubseinstellungenLfdNr
        {
            get { return _fkFehlzeitenStammUrlaubseinstellungenLfdNr; }
            set { this.SetProperty(ref _fkFehlzeitenStammUrlaubseinstellungenLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselGruppeLfdNr; }
            set { this.SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value); }
        }

        public DateTime GueltigVon { get { return _gueltigVon; } set { SetProperty(ref _gueltigVon, value); } }
    }
}
