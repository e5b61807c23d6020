/*
 * Holds one Compensation mapping record: three integers and five strings, each exposed as a
 * bindable property over a private field. The constructor calls Clear, so the numbers start at 0
 * and the strings at "". CopyFrom copies all eight values from another instance through the
 * setters and clears on a null source. The list overload copies only the first element.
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
    /// Maps one compensation type from the HR service, identified by PersonioKey and
    /// PersonioCategory, to a field of the program named by BridalorFeldName.
    /// </summary>
    public class DataBridalorIntegrationPersonioCompensation : BindableBase
    {
   
        /// <summary>
        /// Each backing field changes only through its property setter, which calls SetProperty of
        /// the base class.
        /// </summary>
        private int _bridalorIntegrationPersonioCompensationLfdNr;
        private int _fkBridalorIntegrationPersonioLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _bridalorFeldName;
        private string _personioKey;
        private string _beschreibungFeldPersonio;
        private string _beschreibungFeldBridalor;
        private string _personioCategory;

        public DataBridalorIntegrationPersonioCompensation()
        {
            // Without this call, the five string fields would start as null.
            Clear();
        }
     

        /// <summary>
        /// The cleared state uses empty strings, not null, which matches the DefaultValue("")
        /// attribute on each string property.
        /// </summary>
        public void Clear()
        {
            BridalorIntegrationPersonioCompensationLfdNr = 0;
            FkBridalorIntegrationPersonioLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            BeschreibungFeldBridalor = "";
            BeschreibungFeldPersonio = "";
            BridalorFeldName = "";
            PersonioKey = "";
            PersonioCategory = "";
        }

        public void CopyFrom(DataBridalorIntegrationPersonioCompensation source)
        {
            // A null source yields the same state as a fresh instance instead of an exception.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationPersonioCompensationLfdNr = source.BridalorIntegrationPersonioCompensationLfdNr;
            FkBridalorIntegrationPersonioLfdNr = source.FkBridalorIntegrationPersonioLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;
            BeschreibungFeldPersonio = source.BeschreibungFeldPersonio;
            BridalorFeldName = source.BridalorFeldName;
            PersonioKey = source.PersonioKey;
            PersonioCategory = source.PersonioCategory;
        }

        /// <summary>
        /// Only liste[0] is used: for [a, b] this object takes a's values and b is ignored. A null
        /// or empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationPersonioCompensation> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// With no JsonProperty attribute on the integer properties, whether 0 is written depends
        /// on the serializer settings in use.
        /// </summary>
        public int BridalorIntegrationPersonioCompensationLfdNr
        {
            get { return _bridalorIntegrationPersonioCompensationLfdNr; }
            set { SetProperty(ref _bridalorIntegrationPersonioCompensationLfdNr, value); }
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
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the property even when it is
        /// "", so an empty BridalorFeldName still appears in the JSON as an empty string.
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
        public string PersonioCategory
        {
            get { return _personioCategory; }
            set
            {
                SetProperty(ref _personioCategory, value);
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
