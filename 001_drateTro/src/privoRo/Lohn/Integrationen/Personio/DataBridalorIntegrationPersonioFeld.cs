/*
 * Holds one Feld mapping record with three integers and four strings as bindable properties. It
 * has the same shape as the Compensation record, except that it has no PersonioCategory. The
 * constructor calls Clear, so no string starts as null. CopyFrom copies the seven values through
 * the setters and clears on a null source. The list overload copies only the first entry.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    /// <summary>
    /// Maps one field of the HR service, named by PersonioKey, to a program field named by
    /// BridalorFeldName, with a description for each side.
    /// </summary>
    public class DataBridalorIntegrationPersonioFeld : BindableBase
    {
   
        /// <summary>
        /// Backing fields are assigned only through their properties, which call SetProperty of the
        /// base class.
        /// </summary>
        private int _bridalorIntegrationPersonioFeldLfdNr;
        private int _fkBridalorIntegrationPersonioLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _bridalorFeldName;
        private string _personioKey;
        private string _beschreibungFeldPersonio;
        private string _beschreibungFeldBridalor;

        public DataBridalorIntegrationPersonioFeld()
        {
            Clear();
        }
     

        /// <summary>
        /// Clear is the single reset path: the constructor uses it, and both CopyFrom overloads use
        /// it for null or empty input.
        /// </summary>
        public void Clear()
        {
            BridalorIntegrationPersonioFeldLfdNr = 0;
            FkBridalorIntegrationPersonioLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            BeschreibungFeldBridalor = "";
            BeschreibungFeldPersonio = "";
            BridalorFeldName = "";
            PersonioKey = "";
        }

        public void CopyFrom(DataBridalorIntegrationPersonioFeld source)
        {
            // Passing null clears this object rather than leaving its old values in place.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationPersonioFeldLfdNr = source.BridalorIntegrationPersonioFeldLfdNr;
            FkBridalorIntegrationPersonioLfdNr = source.FkBridalorIntegrationPersonioLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;
            BeschreibungFeldPersonio = source.BeschreibungFeldPersonio;
            BridalorFeldName = source.BridalorFeldName;
            PersonioKey = source.PersonioKey;
        }

        /// <summary>
        /// Example: with a list of two mappings, only the first one's values end up here. A null or
        /// empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationPersonioFeld> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The integer properties have no JsonProperty attribute, so the serializer's default-value
        /// setting decides whether a 0 is written.
        /// </summary>
        public int BridalorIntegrationPersonioFeldLfdNr
        {
            get { return _bridalorIntegrationPersonioFeldLfdNr; }
            set { SetProperty(ref _bridalorIntegrationPersonioFeldLfdNr, value); }
        }

        public int FkBridalorIntegrationPersonioLfdNr
        {
            get { return _fkBridalorIntegrationPersonioLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationPersonioLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include keeps empty strings in the JSON output even though "" is
        /// the declared default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BridalorFeldName
        {
            get { return _bridalorFeldName; }
            set
            {
                SetProperty(ref _bridalorFeldName, value);
            }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string PersonioKey
        {
            get { return _personioKey; }
            set
            {
                SetProperty(ref _personioKey, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BeschreibungFeldPersonio
        {
            get { return _beschreibungFeldPersonio; }
            set
            {
                SetProperty(ref _beschreibungFeldPersonio, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BeschreibungFeldBridalor
        {
            get { return _beschreibungFeldBridalor; }
            set
            {
                SetProperty(ref _beschreibungFeldBridalor, value);
            }
        }
    }
}
