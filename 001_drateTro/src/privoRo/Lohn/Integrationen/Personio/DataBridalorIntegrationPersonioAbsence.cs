/*
 * Holds one Absence mapping record as bindable properties: a record number, two more numbers, two
 * Ausfallschluessel numbers (one for the key, one for its group), and six strings for key,
 * category, unit, group name and both descriptions. The constructor runs Clear, so a new object
 * starts with every number at 0 and every string empty instead of null. CopyFrom copies all eleven
 * values through the property setters. Its list overload takes only the first entry and falls back
 * to Clear when there is nothing to copy.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    public class DataBridalorIntegrationPersonioAbsence : BindableBase
    {
   
        /// <summary>
        /// The backing fields are written only through their property setters, so each change
        /// passes through SetProperty of the base class.
        /// </summary>
        private int _bridalorIntegrationPersonioAbsenceLfdNr;
        private int _fkBridalorIntegrationPersonioLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
        private string _personioKey;
        private string _beschreibungAbwesenheitPersonio;
        private string _beschreibungAbwesenheitBridalor;
        private string _personioCategory;
        private string _personioUnit;
        private string _bezeichnungAusfallschluesselgruppe;

        public DataBridalorIntegrationPersonioAbsence()
        {
            // Clearing here replaces the null default of each string field with an empty string
            // before any caller reads it.
            Clear();
        }
     

        /// <summary>
        /// Resets all eleven values: the numbers go to 0 and the strings to "", which matches the
        /// DefaultValue attribute on each string property.
        /// </summary>
        public void Clear()
        {
            BridalorIntegrationPersonioAbsenceLfdNr = 0;
            FkBridalorIntegrationPersonioLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
            BeschreibungAbwesenheitBridalor = "";
            BeschreibungAbwesenheitPersonio = "";
            BezeichnungAusfallschluesselgruppe = "";
            PersonioKey = "";
            PersonioCategory = "";
            PersonioUnit = "";
        }

        public void CopyFrom(DataBridalorIntegrationPersonioAbsence source)
        {
            // A null source is treated as an empty record, so the target is cleared instead of a
            // NullReferenceException being thrown.
            if (source == null)
            {
                Clear();
                return;
            }

            // Values go through the setters one at a time; strings are immutable, so sharing the
            // source's references leaves the two objects independent.
            BridalorIntegrationPersonioAbsenceLfdNr = source.BridalorIntegrationPersonioAbsenceLfdNr;
            FkBridalorIntegrationPersonioLfdNr = source.FkBridalorIntegrationPersonioLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
            BeschreibungAbwesenheitBridalor = source.BeschreibungAbwesenheitBridalor;
            BeschreibungAbwesenheitPersonio = source.BeschreibungAbwesenheitPersonio;
            BezeichnungAusfallschluesselgruppe = source.BezeichnungAusfallschluesselgruppe;
            PersonioKey = source.PersonioKey;
            PersonioCategory = source.PersonioCategory;
            PersonioUnit = source.PersonioUnit;
        }

        /// <summary>
        /// Example: a list of three records copies liste[0] and ignores the other two, while a null
        /// or empty list gives the same result as CopyFrom(null).
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationPersonioAbsence> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The integer properties carry no JsonProperty attribute, so whether a value of 0 is
        /// serialized depends on the serializer's own DefaultValueHandling setting.
        /// </summary>
        public int BridalorIntegrationPersonioAbsenceLfdNr
        {
            get { return _bridalorIntegrationPersonioAbsenceLfdNr; }
            set { SetProperty(ref _bridalorIntegrationPersonioAbsenceLfdNr, value); }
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

        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value); }
        }

        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselGruppeLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value); }
        }

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json writes this property even when it
        /// equals the declared default "", so empty strings still appear in the JSON. All six
        /// string properties of this class carry the same pair of attributes.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungAusfallschluesselgruppe
        {
            get { return _bezeichnungAusfallschluesselgruppe; }
            set
            {
                SetProperty(ref _bezeichnungAusfallschluesselgruppe, value);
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
        public string PersonioUnit
        {
            get { return _personioUnit; }
            set
            {
                SetProperty(ref _personioUnit, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BeschreibungAbwesenheitPersonio
        {
            get { return _beschreibungAbwesenheitPersonio; }
            set
            {
                SetProperty(ref _beschreibungAbwesenheitPersonio, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BeschreibungAbwesenheitBridalor
        {
            get { return _beschreibungAbwesenheitBridalor; }
            set
            {
                SetProperty(ref _beschreibungAbwesenheitBridalor, value);
            }
        }
    }
}
