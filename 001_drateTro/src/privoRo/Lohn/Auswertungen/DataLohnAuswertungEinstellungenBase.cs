/*
 * Holds the base settings of a report: its own LfdNr, two Fk numbers, an eAuswertung kind and one
 * label per language. Each of these is a property set through BindableBase.SetProperty or
 * SetPropertyEx. Clear resets everything to 0, Unbekannt and empty strings, and it is virtual so
 * that derived settings classes can reset their own fields as well. CopyFrom either copies every
 * field or, for a null source, falls back to that overridden Clear. BezeichnungGlobal and
 * GetBezeichnungGlobal pick one of the five labels by language, with German as the fallback.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenBase : BindableBase
    {
        #region ##### Fields #####
        int bridalorAuswertungenEinstellungenLfdNr;
        int fkMandantLfdNr;
        int fkBridalorMandantGruppeLfdNr;
        eAuswertung auswertung;
        String bezeichnungDeutsch;
        String bezeichnungNiederlaendisch;
        String bezeichnungEnglisch;
        String bezeichnungFranzoesisch;
        String bezeichnungItalienisch;
        #endregion

        #region ##### CTOR #####
        /// <summary>
        /// The constructor sets nothing, so on a bare base instance the label strings stay null and
        /// the numbers stay 0 until Clear or CopyFrom runs. The LordeNixUrlaub and
        /// ReisekostenAllgemein classes call Clear in their own constructors.
        /// </summary>
        public DataLohnAuswertungEinstellungenBase()
        {
        }
        #endregion

        #region ##### Methoden #####

        /// <summary>
        /// Virtual dispatch means CopyFrom(null) runs the derived override. On a
        /// ReisekostenAllgemein instance, a null source therefore also clears Art, the flags and
        /// the Kostenart list. Labels become empty strings rather than null, and Auswertung becomes
        /// Unbekannt (0).
        /// </summary>
        public virtual void Clear()
        {
            BridalorAuswertungenEinstellungenLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Auswertung = eAuswertung.Unbekannt;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }




        #endregion


        #region ##### Copy #####
        public void CopyFrom(DataLohnAuswertungEinstellungenBase source)
        {
            // A null source counts as a reset, not an error: the target ends in the Clear state
            // and does not keep its old values.
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies field by field through the property setters, so every value passes through
            // SetProperty or SetPropertyEx exactly as a direct assignment would. Strings are
            // copied by reference, which is enough because .NET strings are immutable.
            BridalorAuswertungenEinstellungenLfdNr = source.BridalorAuswertungenEinstellungenLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Auswertung = source.Auswertung;
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;

        }

        #endregion


        #region ##### PROPERTIES #####

        public int BridalorAuswertungenEinstellungenLfdNr
        {
            get { return this.bridalorAuswertungenEinstellungenLfdNr; }
            set { this.SetProperty(ref this.bridalorAuswertungenEinstellungenLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return this.fkMandantLfdNr; }
            set { this.SetProperty(ref this.fkMandantLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this.fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref this.fkBridalorMandantGruppeLfdNr, value); }
        }

        public eAuswertung Auswertung
        {
            get { return this.auswertung; }
            set { this.SetProperty(ref this.auswertung, value); }
        }

        /// <summary>
        /// The five label setters use SetPropertyEx and name BezeichnungGlobal, the derived
        /// property that reads these fields. The numeric and enum properties use plain SetProperty.
        /// </summary>
        public String BezeichnungDeutsch
        {
            get { return this.bezeichnungDeutsch; }
            set { this.SetPropertyEx(ref this.bezeichnungDeutsch, value, "BezeichnungGlobal", null, null); }
        }

        public String BezeichnungNiederlaendisch
        {
            get { return this.bezeichnungNiederlaendisch; }
            set { this.SetPropertyEx(ref this.bezeichnungNiederlaendisch, value, "BezeichnungGlobal", null, null); }
        }

        public String BezeichnungEnglisch
        {
            get { return this.bezeichnungEnglisch; }
            set { this.SetPropertyEx(ref this.bezeichnungEnglisch, value, "BezeichnungGlobal", null, null); }
        }
        public String BezeichnungFranzoesisch
        {
            get { return this.bezeichnungFranzoesisch; }
            set { this.SetPropertyEx(ref this.bezeichnungFranzoesisch, value, "BezeichnungGlobal", null, null); }
        }

        public String BezeichnungItalienisch
        {
            get { return this.bezeichnungItalienisch; }
            set { this.SetPropertyEx(ref this.bezeichnungItalienisch, value, "BezeichnungGlobal", null, null); }
        }


        /// <summary>
        /// JsonIgnore keeps this derived value out of Newtonsoft.Json output; the data lives in the
        /// five stored labels.
        /// </summary>
        [JsonIgnore]
        public String BezeichnungGlobal
        {
            get 
            {
                // Deutsch and any language without its own case fall to default and return
                // BezeichnungDeutsch. Englisch and englischUS both return BezeichnungEnglisch.
                // Example: Sprache = englischUS with BezeichnungEnglisch = "Sick days" returns
                // "Sick days". An empty label for the chosen language is returned as is, with no
                // fallback to German.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                    default:
                        return BezeichnungDeutsch;

                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;

                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;

                }
 
            }
            // Assigned values are discarded; the getter always derives the result from the stored
            // labels.
            set
            {
            }
        }


        /// <summary>
        /// Uses the same mapping as the BezeichnungGlobal getter, but for a language passed in
        /// rather than MyGlobal.Sprache, so a label can be read for a language other than the
        /// current one. Both switches need the same new case when a language is added.
        /// </summary>
        public String GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch:
                default:
                    return BezeichnungDeutsch;

                case MyGlobal.eSprache.englisch:
                    return BezeichnungEnglisch;

                case MyGlobal.eSprache.englischUS:
                    return BezeichnungEnglisch;
                case MyGlobal.eSprache.franzoesisch:
                    return BezeichnungFranzoesisch;
                case MyGlobal.eSprache.italienisch:
                    return BezeichnungItalienisch;
                case MyGlobal.eSprache.niederlaendisch:
                    return BezeichnungNiederlaendisch;

            }
        }




        #endregion

        #region #### Enums #####

        /// <summary>
        /// Report kinds carry explicit numbers. Unbekannt (0) is the value Clear assigns, and also
        /// the field's default before Clear runs.
        /// </summary>
        public enum eAuswertung
        {
            Unbekannt = 0,
            BetriebKrankheitstage = 1,
            BetriebMitarbeiterliste = 2,
            BetriebGrafikAlter = 3,
            BetriebGrafikBetriebszugehoerigkeit = 4,
            BetriebGrafikLohnentwicklung = 5,
            BetriebGrafikWohnort = 6,
            BetriebLohnentwicklung = 7,
            BetriebLohnExport = 8,
            BetriebUrlaubsliste = 9,
            BetriebMitarbeiterIndividuelleFelder = 10,
            BetriebLohnabweichung = 11,
            MitarbeiterLohnentwicklung = 12,
            BetriebLordeNixUrlaub = 13,
            BetriebLohnentwicklungPivot = 14,
            BetriebUrlaubsrueckstellung = 15,
            BetriebReisekostenAllgemein = 16
        }

        public enum eFilter
        {
            Alle = 0,
            Mitarbeiter = 1,
            Mitarbeitergruppen = 2,
            Abteilungen = 3
        }


        public enum eGruppierung
        {
            Keine = 0,
            Mitarbeitergruppen = 1,
            Abteilungen = 2,
            FibuGruppen = 3,
            Kostenstellen = 4
        }


        #endregion
    }
}
