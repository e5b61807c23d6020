/*
 * Holds one dated trigger entry that links a DataBridalorTriggerStamm record with group, Mandant,
 * employee and file keys, a trigger kind and a date. The constructor calls Clear, so a new
 * instance has every key at 0, the kind Unbekannt and DateTime.MinValue as its date. CopyFrom
 * copies all nine values from another instance or clears on null, and the list overload takes only
 * the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Workflow
{
    public class DataBridalorTriggerDatum : BindableBase
    {
        #region Fields 

        private int _bridalorTriggerDatumLfdNr; //PK
        private int _fkBridalorTriggerStammLfdNr;

        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkInternetMandantLohnMitarbeiterStammKind;
        private int _fkAblageFile;
        /// <summary>
        /// The kind enum is declared inside DataBridalorTriggerStamm and shared with it.
        /// </summary>
        private DataBridalorTriggerStamm.eArtTriggerDatum _artTriggerDatum;
        private DateTime _datum;

        #endregion

        #region Constructor

        public DataBridalorTriggerDatum()
        {
            Clear();
        }

        #endregion

        #region Properties 
        public int BridalorTriggerDatumLfdNr { get => _bridalorTriggerDatumLfdNr; set => SetProperty(ref _bridalorTriggerDatumLfdNr, value); }
        public int FkBridalorTriggerStammLfdNr { get => _fkBridalorTriggerStammLfdNr; set => SetProperty(ref _fkBridalorTriggerStammLfdNr, value); }
        public int FkBridalorMandantGruppeLfdNr { get => _fkBridalorMandantGruppeLfdNr; set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set => SetProperty(ref _fkMandantLfdNr, value); }
        public int FkInternetMandantLohnMitarbeiterLfdNr { get => _fkInternetMandantLohnMitarbeiterLfdNr; set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        public int FkInternetMandantLohnMitarbeiterStammKind { get => _fkInternetMandantLohnMitarbeiterStammKind; set => SetProperty(ref _fkInternetMandantLohnMitarbeiterStammKind, value); }
        public int FkAblageFile { get => _fkAblageFile; set => SetProperty(ref _fkAblageFile, value); }
        /// <summary>
        /// Written as the member name. DefaultValueHandling.Ignore leaves the property out of the
        /// JSON when it holds the enum's zero value, so a reader that builds the object through the
        /// constructor keeps whatever Clear set there.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DataBridalorTriggerStamm.eArtTriggerDatum ArtTriggerDatum { get => _artTriggerDatum; set => SetProperty(ref _artTriggerDatum, value); }
        public DateTime Datum { get => _datum; set => SetProperty(ref _datum, value); }

        #endregion

        #region Methods 
        /// <summary>
        /// Resets every field. It is called by the constructor and by both CopyFrom overloads on
        /// null or empty input.
        /// </summary>
        public void Clear()
        {
            BridalorTriggerDatumLfdNr = 0;
            FkBridalorTriggerStammLfdNr = 0;

            FkBridalorMandantGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkInternetMandantLohnMitarbeiterStammKind = 0;
            FkAblageFile = 0;
              
            ArtTriggerDatum = DataBridalorTriggerStamm.eArtTriggerDatum.Unbekannt;
            Datum = DateTime.MinValue;
        }

        /// <summary>
        /// Copies all nine properties one by one, so a new property must be added both here and in
        /// Clear.
        /// </summary>
        public void CopyFrom(DataBridalorTriggerDatum? source)
        {
            if(source == null)
            {
                Clear();
                return;
            }

            BridalorTriggerDatumLfdNr = source.BridalorTriggerDatumLfdNr;
            FkBridalorTriggerStammLfdNr= source.FkBridalorTriggerStammLfdNr;

            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkMandantLfdNr= source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkInternetMandantLohnMitarbeiterStammKind = source.FkInternetMandantLohnMitarbeiterStammKind;
            FkAblageFile =  source.FkAblageFile;

            ArtTriggerDatum = source.ArtTriggerDatum;
            Datum = source.Datum;
        }

        /// <summary>
        /// Only the first element counts; any further entries are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorTriggerDatum>? liste)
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
