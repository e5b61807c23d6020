/*
 * Holds one editable row that pairs a string number and label (FremdeLohnart...) with an integer
 * number and label (DatevLohnart...), together with a group key and a year. The constructor runs
 * Clear, so a new object starts out exactly like a cleared one: zeros and empty strings. CopyFrom
 * overwrites every property from another instance, or from the first element of a list. It falls
 * back to Clear when given null or an empty list. Every property stores its value through
 * SetProperty of the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;


namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingUeberleitungLohnart : Global.BindableBase
    {
        public DataBridalorOnboardingUeberleitungLohnart()
        {
            Clear();
        }

        /// <summary>
        /// Resets all seven properties. A property added to the class must also be reset here, or
        /// both new and cleared objects keep a stale value.
        /// </summary>
        public void Clear()
        {
            BridalorOnboardingUeberleitungLohnartLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Jahr = 0;
            FremdeLohnartNummer = "";
            FremdeLohnartBezeichnung = "";
            DatevLohnart = 0; 
            DatevLohnartBezeichnung = "";
        }


        /// <summary>
        /// Copies each property through its setter. A null source resets this object instead of
        /// throwing. A new property must be added here too, or copies silently keep this object's
        /// old value.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingUeberleitungLohnart source)
        {
            if (source == null) { Clear(); return; }

            BridalorOnboardingUeberleitungLohnartLfdNr = source.BridalorOnboardingUeberleitungLohnartLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Jahr = source.Jahr;
            FremdeLohnartNummer = source.FremdeLohnartNummer;
            FremdeLohnartBezeichnung = source.FremdeLohnartBezeichnung;
            DatevLohnart = source.DatevLohnart;
            DatevLohnartBezeichnung = source.DatevLohnartBezeichnung;
        }

        /// <summary>
        /// Takes only the first element: a list of three rows leaves this object equal to row 0.
        /// Null and empty lists both end in Clear, so afterwards the two cases look the same.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingUeberleitungLohnart> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

         public int BridalorOnboardingUeberleitungLohnartLfdNr
        {
            get { return _bridalorOnboardingUeberleitungLohnartLfdNr; }
            set { SetProperty<int>(ref _bridalorOnboardingUeberleitungLohnartLfdNr, value); }
        }
        private int _bridalorOnboardingUeberleitungLohnartLfdNr;


        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty<int>(ref _fkBridalorMandantGruppeLfdNr, value); }
        }
        private int _fkBridalorMandantGruppeLfdNr;

        public int Jahr
        {
            get { return _jahr; }
            set { SetProperty<int>(ref _jahr, value); }
        }
        private int _jahr;


        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals the declared default "", so an empty value still appears in the output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FremdeLohnartNummer
        {
            get { return _fremdeLohnartNummer; }
            set { SetProperty<string>(ref _fremdeLohnartNummer, value); }
        }
        private string _fremdeLohnartNummer = "";


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FremdeLohnartBezeichnung
        {
            get { return _fremdeLohnartBezeichnung; }
            set { SetProperty<string>(ref _fremdeLohnartBezeichnung, value); }
        }
        private string _fremdeLohnartBezeichnung = "";

        public int DatevLohnart
        {
            get { return _datevLohnart; }
            set { SetProperty<int>(ref _datevLohnart, value); }
        }
        private int _datevLohnart;


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevLohnartBezeichnung
        {
            get { return _datevLohnartBezeichnung; }
            set { SetProperty<string>(ref _datevLohnartBezeichnung, value); }
        }
        private string _datevLohnartBezeichnung = "";


     
    }

}
