/*
 * Describes one absence type from the Gfos side. It holds its own number, links to a client group,
 * an integration and an absence type, a sort number, the Gfos key and label, two flags and a
 * special function from the nested eSonderfunktionFehlzeit enum. The constructor calls Clear to
 * set every value, and CopyFrom copies the inherited part and then each field of another instance.
 * The list overload takes only the first element. A static property supplies combobox entries, one
 * for each enum member.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataBridalorIntegrationGfosStammFehlzeit : BindableBaseBezeichnung
    {
        #region --- Felder ---

        private int _bridalorIntegrationGfosStammFehlzeitLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorIntegrationGfosLfdNr;
        private int _fkFehlzeitenStammFehlzeitenartLfdNr;
        private int _reihenfolge;
        private string _gfosSchluessel = "";
        private string _gfosBezeichnung = "";
        private bool _isToggle = false;
        private bool _isFehlzeitenmatrix = false;
        /// <summary>
        /// This initializer matches the value Clear assigns. The field therefore holds
        /// Abwesenheitsschluessel rather than the enum's zero value KommenGehen even before the
        /// constructor body runs.
        /// </summary>
        private eSonderfunktionFehlzeit _sonderfunktionFehlzeit = eSonderfunktionFehlzeit.Abwesenheitsschluessel;

        #endregion

        #region --- Konstruktor ---

        public DataBridalorIntegrationGfosStammFehlzeit()
        {
            this.Clear();
        }

        #endregion

        #region --- Methoden ---

        /// <summary>
        /// Every value here mirrors the field initializers, so a cleared instance and a freshly
        /// constructed one look the same.
        /// </summary>
        public void Clear()
        {
            this.ClearBezeichnung();

            this.BridalorIntegrationGfosStammFehlzeitLfdNr = 0;
            this.FkBridalorMandantGruppeLfdNr = 0;
            this.FkBridalorIntegrationGfosLfdNr = 0;
            this.FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            this.Reihenfolge = 0;
            this.GfosSchluessel = "";
            this.GfosBezeichnung = "";
            this.IsToggle = false;
            this.IsFehlzeitenmatrix = false;
            this.SonderfunktionFehlzeit = eSonderfunktionFehlzeit.Abwesenheitsschluessel;
        }

        /// <summary>
        /// A null source resets this instance instead of throwing. Otherwise the inherited part is
        /// copied through the base call before the fields of this class.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationGfosStammFehlzeit source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            base.CopyFrom(source);

            this.BridalorIntegrationGfosStammFehlzeitLfdNr = source.BridalorIntegrationGfosStammFehlzeitLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            this.FkBridalorIntegrationGfosLfdNr = source.FkBridalorIntegrationGfosLfdNr;
            this.FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            this.Reihenfolge = source.Reihenfolge;
            this.GfosSchluessel = source.GfosSchluessel;
            this.GfosBezeichnung = source.GfosBezeichnung;
            this.IsToggle = source.IsToggle;
            this.IsFehlzeitenmatrix = source.IsFehlzeitenmatrix;
            this.SonderfunktionFehlzeit = source.SonderfunktionFehlzeit;
        }

        /// <summary>
        /// Null or an empty list clears this instance; for a longer list only liste[0] is used.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationGfosStammFehlzeit> liste)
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

        public int BridalorIntegrationGfosStammFehlzeitLfdNr
        {
            get
            { return _bridalorIntegrationGfosStammFehlzeitLfdNr; }
            set
            {
                SetProperty(ref _bridalorIntegrationGfosStammFehlzeitLfdNr, value);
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

        public int FkBridalorIntegrationGfosLfdNr
        {
            get
            { return _fkBridalorIntegrationGfosLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorIntegrationGfosLfdNr, value);
            }
        }

        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get
            { return _fkFehlzeitenStammFehlzeitenartLfdNr; }
            set
            {
                SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value);
            }
        }

        public int Reihenfolge
        {
            get
            { return _reihenfolge; }
            set
            {
                SetProperty(ref _reihenfolge, value);
            }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the string even when it equals
        /// the declared default "", and the same applies to GfosBezeichnung below.
        /// </summary>
        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string GfosSchluessel
        {
            get
            { return _gfosSchluessel; }
            set
            {
                SetProperty(ref _gfosSchluessel, value);
            }
        }

        [DefaultValueAttribute("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string GfosBezeichnung
        {
            get
            { return _gfosBezeichnung; }
            set
            {
                SetProperty(ref _gfosBezeichnung, value);
            }
        }

        public bool IsToggle
        {
            get
            { return _isToggle; }
            set
            {
                SetProperty(ref _isToggle, value);
            }
        }

        public bool IsFehlzeitenmatrix
        {
            get
            { return _isFehlzeitenmatrix; }
            set
            {
                SetProperty(ref _isFehlzeitenmatrix, value);
            }
        }

        /// <summary>
        /// With DefaultValueHandling.Populate, Newtonsoft.Json assigns Abwesenheitsschluessel when
        /// this property is missing from the JSON. Because Ignore is not set, the value is still
        /// written when it equals that default.
        /// </summary>
        [DefaultValueAttribute(eSonderfunktionFehlzeit.Abwesenheitsschluessel)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public eSonderfunktionFehlzeit SonderfunktionFehlzeit
        {
            get
            { return _sonderfunktionFehlzeit; }
            set
            {
                SetProperty(ref _sonderfunktionFehlzeit, value);
            }
        }

        /// <summary>
        /// The getter builds a new list on every read, so a caller may sort or change the returned
        /// list without affecting later reads. It holds six entries, one per enum member, in
        /// declaration order, each pairing a Wert with a BezeichnungKey. A member added to the enum
        /// gets no entry until one is added here.
        /// </summary>
        public static List<DataCombobox<eSonderfunktionFehlzeit>> TableSonderfunktionFehlzeit
        {
            get
            {
                return new List<DataCombobox<eSonderfunktionFehlzeit>>()
                {
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.KommenGehen,
                        BezeichnungKey = "Combobox-KommenGehen",
                    },
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.Dienstgang,
                        BezeichnungKey = "Combobox-Dienstgang",
                    },
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.Homeoffice,
                        BezeichnungKey = "Combobox-Homeoffice",
                    },
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.Buchungsschluessel,
                        BezeichnungKey = "Combobox-Buchungsschluessel",
                    },
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.Abwesenheitsschluessel,
                        BezeichnungKey = "Combobox-Abwesenheitsschluessel",
                    },
                    new DataCombobox<eSonderfunktionFehlzeit>
                    {
                        Wert = eSonderfunktionFehlzeit.AuszahlungGleitzeit1,
                        BezeichnungKey = "Combobox-AuszahlungGleitzeit1",
                    }
                };
            }
        }

        #endregion

        #region --- Hilfstypen ---

        /// <summary>
        /// Members carry the implicit values 0 to 5 in declaration order, so KommenGehen is 0 and
        /// Abwesenheitsschluessel is 4. Inserting or reordering members shifts the number of every
        /// later member.
        /// </summary>
        public enum eSonderfunktionFehlzeit
        { 
            KommenGehen,
            Dienstgang,
            Homeoffice,
            Buchungsschluessel,
            Abwesenheitsschluessel,
            AuszahlungGleitzeit1
        }

        #endregion
    }

}
