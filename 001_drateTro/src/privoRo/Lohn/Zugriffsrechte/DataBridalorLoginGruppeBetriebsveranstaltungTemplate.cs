/*
 * Holds one access-right record as bindable properties: its own LfdNr, the template, Mandant and
 * role Fk numbers, a Rollennummer and an eZugriff level. The constructor resets the record through
 * Clear. CopyFrom overwrites every field from another instance or from the first element of a
 * list, and falls back to Clear when there is nothing to copy. ZugriffsrechtLfdNr gives code that
 * works through IDataLohnZugriffsrecht a second view of the template key.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Zugriffsrechte auf Betriebsveranstaltungstemplates
    /// </summary>
    public class DataBridalorLoginGruppeBetriebsveranstaltungTemplate : BindableBase, IDataLohnZugriffsrecht
    {
        private int _bridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr;
        private int _fkBridalorBetriebsveranstaltungStammTemplateLfdNr;
        private int _fkMandantLfdNr;
        private int _rollennummer;
        private int _fkBridalorZugriffRolleLfdNr;
        private MyGlobalEnums.eZugriff _zugriff;

        public DataBridalorLoginGruppeBetriebsveranstaltungTemplate()
        {
            // Clear is virtual, so an override in a derived class also runs here, before that
            // class's own constructor body has run.
            Clear();
        }

        /// <summary>
        /// Resets all six backing values, the integers to zero and Zugriff to eZugriff.None; both
        /// CopyFrom overloads reuse this as their result when input is missing.
        /// </summary>
        public virtual void Clear()
        {
            BridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr = 0;
            FkBridalorBetriebsveranstaltungStammTemplateLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorZugriffRolleLfdNr = 0;
            Rollennummer = 0;
            Zugriff = MyGlobalEnums.eZugriff.None;
        }

        /// <summary>
        /// Copies all six properties through their setters. A null source clears the instance
        /// instead, so after either branch no value from before the call remains.
        /// </summary>
        public void CopyFrom(DataBridalorLoginGruppeBetriebsveranstaltungTemplate source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr
                = source.BridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr;
            FkBridalorBetriebsveranstaltungStammTemplateLfdNr
                = source.FkBridalorBetriebsveranstaltungStammTemplateLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorZugriffRolleLfdNr = source.FkBridalorZugriffRolleLfdNr;
            Rollennummer = source.Rollennummer;
            Zugriff = source.Zugriff;
        }

        /// <summary>
        /// Takes only liste[0], so a list of three rows yields the first row's values and the other
        /// two are ignored. A null or empty list clears, and a null first element also ends in
        /// Clear through the single-instance overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorLoginGruppeBetriebsveranstaltungTemplate> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr
        {
            get { return _bridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr; }
            set { SetProperty(ref _bridalorLoginGruppeBetriebsveranstaltungTemplateLfdNr, value); }
        }

        public int FkBridalorBetriebsveranstaltungStammTemplateLfdNr
        {
            get { return _fkBridalorBetriebsveranstaltungStammTemplateLfdNr; }
            set { SetProperty(ref _fkBridalorBetriebsveranstaltungStammTemplateLfdNr, value); }
        }

        /// <summary>
        /// Alias for FkBridalorBetriebsveranstaltungStammTemplateLfdNr that satisfies
        /// IDataLohnZugriffsrecht. Both properties read and write the same field. JsonIgnore keeps
        /// the value from being serialized twice and from being applied twice on deserialization.
        /// </summary>
        [JsonIgnore]
        public int ZugriffsrechtLfdNr
        {
            get { return _fkBridalorBetriebsveranstaltungStammTemplateLfdNr; }
            set { SetProperty(ref _fkBridalorBetriebsveranstaltungStammTemplateLfdNr, value); }
        }

        public int FkMandantLfdNr 
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkBridalorZugriffRolleLfdNr
        {
            get { return _fkBridalorZugriffRolleLfdNr; }
            set { SetProperty(ref _fkBridalorZugriffRolleLfdNr, value); }
        }

        public int Rollennummer 
        {
            get { return _rollennummer; }
            set { SetProperty(ref _rollennummer, value); }
        }

        public MyGlobalEnums.eZugriff Zugriff 
        {
            get { return _zugriff; }
            set { SetProperty(ref _zugriff, value); }
        }
    }
}
