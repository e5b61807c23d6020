/*
 * Holds one FeldUeberleitung record as bindable properties: a record number, two more numbers, and
 * an int and a string for each of the Bridalor and Personio sides. The constructor runs Clear, so
 * ints start at 0 and strings at "". CopyFrom copies the seven values through the setters and
 * clears for a null source. The list overload uses only the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    public class DataBridalorIntegrationPersonioFeldUeberleitung : BindableBase
    {
   
        private int _bridalorIntegrationPersonioFeldUeberleitungLfdNr;
        /// <summary>
        /// Only FkBridalorIntegrationPersonioFeldLfdNr reads and writes this field, and Clear and
        /// CopyFrom reach it through that property. No property in this class carries the field's
        /// own name.
        /// </summary>
        private int _fkBridalorIntegrationPersonioLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Each side has an int slot and a string slot. Clear zeroes both ints and empties both
        /// strings, so a record that fills only the strings still reads 0 for BridalorInt and
        /// PersonioInt.
        /// </summary>
        private int _bridalorInt;
        private int _personioInt;
        private string _bridalorString;
        private string _personioString;

        public DataBridalorIntegrationPersonioFeldUeberleitung()
        {
            Clear();
        }
     

        public void Clear()
        {
            BridalorIntegrationPersonioFeldUeberleitungLfdNr = 0;
            FkBridalorIntegrationPersonioFeldLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            BridalorInt = 0;
            PersonioInt = 0;
            BridalorString = "";
            PersonioString = "";
        }

        public void CopyFrom(DataBridalorIntegrationPersonioFeldUeberleitung source)
        {
            // A null source clears every value instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorIntegrationPersonioFeldUeberleitungLfdNr = source.BridalorIntegrationPersonioFeldUeberleitungLfdNr;
            FkBridalorIntegrationPersonioFeldLfdNr = source.FkBridalorIntegrationPersonioFeldLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            BridalorInt = source.BridalorInt;
            PersonioInt = source.PersonioInt;
            BridalorString = source.BridalorString;
            PersonioString = source.PersonioString;
        }

        /// <summary>
        /// Only liste[0] is copied, so the order of the list decides which record wins. A null or
        /// empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationPersonioFeldUeberleitung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationPersonioFeldUeberleitungLfdNr
        {
            get { return _bridalorIntegrationPersonioFeldUeberleitungLfdNr; }
            set { SetProperty(ref _bridalorIntegrationPersonioFeldUeberleitungLfdNr, value); }
        }

        /// <summary>
        /// The property's name points to a Feld record, but its backing field is
        /// _fkBridalorIntegrationPersonioLfdNr.
        /// </summary>
        public int FkBridalorIntegrationPersonioFeldLfdNr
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
        /// BridalorInt and PersonioInt have no JsonProperty attribute, unlike the string slots, so
        /// the serializer settings decide whether a 0 is written.
        /// </summary>
        public int BridalorInt
        {
            get { return _bridalorInt; }
            set { SetProperty(ref _bridalorInt, value); }
        }


        /// <summary>
        /// Include makes Newtonsoft.Json write this string even when it is the default "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BridalorString
        {
            get { return _bridalorString; }
            set
            {
                SetProperty(ref _bridalorString, value);
            }
        }


        public int PersonioInt
        {
            get { return _personioInt; }
            set { SetProperty(ref _personioInt, value); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string PersonioString
        {
            get { return _personioString; }
            set
            {
                SetProperty(ref _personioString, value);
            }
        }
    }
}
