/*
 * Holds the settings for one client group: four pairs of balance labels, each pairing a Gfos-side
 * name with a Bridalor-side name, plus a list of absence-matrix rules of the nested
 * DataFehlzeitMatrixZuordnung type. Each rule holds two absence master numbers, one under Alt and
 * one under Neu, and an action from eAktionZeiterfassung. The outer and the nested type follow the
 * same pattern: the constructor calls Clear, Clear resets every value, and CopyFrom copies field
 * by field. The list overload of CopyFrom uses only the first element. Copying the outer object
 * builds fresh rule instances rather than sharing them.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataBridalorIntegrationGfosEinstellungen : BindableBaseBezeichnung
    {
        #region --- Felder ---

        private int _bridalorIntegrationGfosEinstellungenLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Label fields start as empty strings, the same value Clear assigns, so a new instance
        /// never holds null here.
        /// </summary>
        private string _bezeichnungSaldo1Gfos = "";
        private string _bezeichnungSaldo1Bridalor = "";
        private string _bezeichnungSaldo2Gfos = "";
        private string _bezeichnungSaldo2Bridalor = "";
        private string _bezeichnungSaldo3Gfos = "";
        private string _bezeichnungSaldo3Bridalor = "";
        private string _bezeichnungSaldo4Gfos = "";
        private string _bezeichnungSaldo4Bridalor = "";

        #endregion

        #region --- Konstruktor ---

        public DataBridalorIntegrationGfosEinstellungen()
        {
            // The list has to exist before Clear runs, because Clear empties it through List.Clear
            // and would throw on null.
            this.FehlzeitMatrixZuordnung = new List<DataFehlzeitMatrixZuordnung>();

            this.Clear();
        }

        #endregion

        #region --- Methoden ---

        /// <summary>
        /// Clear empties the rule list in place instead of replacing it, so any code holding a
        /// reference to that list sees it become empty.
        /// </summary>
        public void Clear()
        {
            this.ClearBezeichnung();

            this.BridalorIntegrationGfosEinstellungenLfdNr = 0;
            this.FkBridalorMandantGruppeLfdNr = 0;
            this.BezeichnungSaldo1Gfos = "";
            this.BezeichnungSaldo1Bridalor = "";
            this.BezeichnungSaldo2Gfos = "";
            this.BezeichnungSaldo2Bridalor = "";
            this.BezeichnungSaldo3Gfos = "";
            this.BezeichnungSaldo3Bridalor = "";
            this.BezeichnungSaldo4Gfos = "";
            this.BezeichnungSaldo4Bridalor = "";

            //(Liste)
            this.FehlzeitMatrixZuordnung.Clear();
        }

        /// <summary>
        /// A null source resets this object. Otherwise the base call copies the inherited part
        /// first, then the numbers and labels follow; strings are immutable, so sharing them
        /// between objects is harmless. The rule list is emptied and refilled, which needs
        /// source.FehlzeitMatrixZuordnung to be non-null, because Select throws on a null sequence.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationGfosEinstellungen source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            base.CopyFrom(source);

            this.BridalorIntegrationGfosEinstellungenLfdNr = source.BridalorIntegrationGfosEinstellungenLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            this.BezeichnungSaldo1Gfos = source.BezeichnungSaldo1Gfos;
            this.BezeichnungSaldo1Bridalor = source.BezeichnungSaldo1Bridalor;
            this.BezeichnungSaldo2Gfos = source.BezeichnungSaldo2Gfos;
            this.BezeichnungSaldo2Bridalor = source.BezeichnungSaldo2Bridalor;
            this.BezeichnungSaldo3Gfos = source.BezeichnungSaldo3Gfos;
            this.BezeichnungSaldo3Bridalor = source.BezeichnungSaldo3Bridalor;
            this.BezeichnungSaldo4Gfos = source.BezeichnungSaldo4Gfos;
            this.BezeichnungSaldo4Bridalor = source.BezeichnungSaldo4Bridalor;

            //(Liste)
            this.FehlzeitMatrixZuordnung.Clear();
            // Each rule entry is copied into a new DataFehlzeitMatrixZuordnung instance, so editing
            // an entry through one object does not show up in the other.
            this.FehlzeitMatrixZuordnung.AddRange(source.FehlzeitMatrixZuordnung.Select(z =>
            {
                // Each new entry starts cleared by its constructor and is then overwritten by the
                // nested CopyFrom. With two source rules, the list ends with two independent
                // copies.
                var kopie = new DataFehlzeitMatrixZuordnung();
                kopie.CopyFrom(z);
                return kopie;
            }));
        }

        /// <summary>
        /// Only liste[0] is copied, so later elements are ignored; a null or empty list clears this
        /// object.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationGfosEinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }
            this.CopyFrom(liste[0]);
        }

        #endregion

        #region --- Eigenschaften ---

        public int BridalorIntegrationGfosEinstellungenLfdNr
        {
            get
            { return _bridalorIntegrationGfosEinstellungenLfdNr; }
            set
            {
                SetProperty(ref _bridalorIntegrationGfosEinstellungenLfdNr, value);
            }
        }
        
        public int FkBridalorMandantGruppeLfdNr
        {
            get
            { return _fkBridalorMandantGruppeLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            }
        }

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json writes this property even when it
        /// equals its declared default "", so an empty label still appears in the JSON output. The
        /// same pair of attributes sits on each of the eight label properties.
        /// </summary>
        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo1Gfos
        {
            get
            { return _bezeichnungSaldo1Gfos; }
            set
            {
                SetProperty(ref _bezeichnungSaldo1Gfos, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo1Bridalor
        {
            get
            { return _bezeichnungSaldo1Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo1Bridalor, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo2Gfos
        {
            get
            { return _bezeichnungSaldo2Gfos; }
            set
            {
                SetProperty(ref _bezeichnungSaldo2Gfos, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo2Bridalor
        {
            get
            { return _bezeichnungSaldo2Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo2Bridalor, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo3Gfos
        {
            get
            { return _bezeichnungSaldo3Gfos; }
            set
            {
                SetProperty(ref _bezeichnungSaldo3Gfos, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo3Bridalor
        {
            get
            { return _bezeichnungSaldo3Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo3Bridalor, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo4Gfos
        {
            get
            { return _bezeichnungSaldo4Gfos; }
            set
            {
                SetProperty(ref _bezeichnungSaldo4Gfos, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BezeichnungSaldo4Bridalor
        {
            get
            { return _bezeichnungSaldo4Bridalor; }
            set
            {
                SetProperty(ref _bezeichnungSaldo4Bridalor, value);
            }
        }

        //(Liste)
        public List<DataFehlzeitMatrixZuordnung> FehlzeitMatrixZuordnung
        { get; set; }

        #endregion

        #region --- Hilfsklassen ---

        /// <summary>
        /// Derives from BindableBase rather than BindableBaseBezeichnung, so it has no inherited
        /// part to clear or copy. Clear and CopyFrom handle its three fields alone.
        /// </summary>
        public class DataFehlzeitMatrixZuordnung : BindableBase
        {
            #region --- Felder ---

            private MyGlobalEnums.eAktionZeiterfassung _aktion;
            private int _fkBridalorIntegrationGfosStammFehlzeitAltLfdNr;
            private int _fkBridalorIntegrationGfosStammFehlzeitNeuLfdNr;

            #endregion

            #region --- Konstruktor ---

            public DataFehlzeitMatrixZuordnung()
            {
                this.Clear();
            }

            #endregion

            #region --- Methoden ---

            /// <summary>
            /// The action resets to Keine and both numbers reset to 0. The constructor relies on
            /// this call for the starting state, since these fields carry no initializers.
            /// </summary>
            public void Clear()
            {
                this.FkBridalorIntegrationGfosStammFehlzeitAltLfdNr = 0;
                this.FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr = 0;
                this.Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine;
            }

            public void CopyFrom(DataBridalorIntegrationGfosEinstellungen.DataFehlzeitMatrixZuordnung source)
            {
                if (source == null)
                {
                    this.Clear();
                    return;
                }

                this.FkBridalorIntegrationGfosStammFehlzeitAltLfdNr = source.FkBridalorIntegrationGfosStammFehlzeitAltLfdNr;
                this.FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr = source.FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr;
                this.Aktion = source.Aktion;
            }

            /// <summary>
            /// Uses the same first-element rule as the outer list overload: null or empty input
            /// clears, otherwise only liste[0] is copied.
            /// </summary>
            public void CopyFrom(List<DataBridalorIntegrationGfosEinstellungen.DataFehlzeitMatrixZuordnung> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    this.Clear();
                    return;
                }
                this.CopyFrom(liste[0]);
            }

            #endregion

            #region Eigenschaften ---

            public int FkBridalorIntegrationGfosStammFehlzeitAltLfdNr
            {
                get
                { return _fkBridalorIntegrationGfosStammFehlzeitAltLfdNr; }
                set
                {
                    SetProperty(ref _fkBridalorIntegrationGfosStammFehlzeitAltLfdNr, value);
                }
            }
            public int FkBridalorIntegrationGfosStammFehlzeitNeuLfdNr
            {
                get
                { return _fkBridalorIntegrationGfosStammFehlzeitNeuLfdNr; }
                set
                {
                    SetProperty(ref _fkBridalorIntegrationGfosStammFehlzeitNeuLfdNr, value);
                }
            }
            public MyGlobalEnums.eAktionZeiterfassung Aktion
            {
                get
                { return _aktion; }
                set
                {
                    SetProperty(ref _aktion, value);
                }
            }

            #endregion
        }

        #endregion
    }
}
