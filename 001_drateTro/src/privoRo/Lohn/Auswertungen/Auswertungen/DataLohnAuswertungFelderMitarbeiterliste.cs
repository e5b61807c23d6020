/*
 * Holds one row of an employee list evaluation: on top of the base employee fields it adds
 * current-year birthday and anniversary dates with their year counts, plus a template number and
 * description. Clear resets the base first and then these six values. The CopyFrom overloads pick
 * a path by the source's runtime type: a full row copies base and own fields, any other source
 * copies only base fields. A list copies only its first row. Every setter goes through the base
 * SetProperty, and five of the six properties carry the evaluation attribute that describes their
 * column.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using static privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public class DataLohnAuswertungFelderMitarbeiterliste : DataLohnAuswertungFelderMitarbeiterBase
    {
        /// <summary>
        /// Clear runs after the base constructor, so the six added values start from the same reset
        /// state as after an explicit Clear.
        /// </summary>
        public DataLohnAuswertungFelderMitarbeiterliste() : base() { Clear(); }

        /// <summary>
        /// Base fields are reset before the own fields, so an override further down can rely on
        /// both being cleared. Dates go to DateTime.MinValue, counts and the template number to 0,
        /// and the description to an empty string rather than null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            MitarbeiterjubilaeumAktjahrDatum        = DateTime.MinValue;
            GeburtstagAktjahrDatum                  = DateTime.MinValue;
            GeburtstagAktjahrJahre                  = 0;
            MitarbeiterjubilaeumAktjahrJahre        = 0;

            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr      = 0;
            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung   = string.Empty;
        }

        /// <summary>
        /// When the source is really a DataLohnAuswertungFelderMitarbeiterliste, the typed overload
        /// copies every field. Any other base instance only updates base fields, and the six added
        /// values keep what they held before. A null source also fails the cast and takes the base
        /// path.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            DataLohnAuswertungFelderMitarbeiterliste sourceT = source as DataLohnAuswertungFelderMitarbeiterliste;

            if (sourceT != null)
                CopyFrom(sourceT);
            else
                base.CopyFrom(source);
        }

        /// <summary>
        /// A null source clears this instance instead of leaving old values in place. The call to
        /// base.CopyFrom is non-virtual, so it copies only base fields and cannot re-enter the
        /// dispatching override above.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderMitarbeiterliste source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            MitarbeiterjubilaeumAktjahrDatum        = source.MitarbeiterjubilaeumAktjahrDatum;
            GeburtstagAktjahrDatum                  = source.GeburtstagAktjahrDatum;
            GeburtstagAktjahrJahre                  = source.GeburtstagAktjahrJahre;
            MitarbeiterjubilaeumAktjahrJahre        = source.MitarbeiterjubilaeumAktjahrJahre;

            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr      = source.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung   = source.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung;
        }

        /// <summary>
        /// A null or empty list clears the row. Otherwise only element 0 is copied and later rows
        /// are ignored; if element 0 is null, the typed overload clears the row as well.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderMitarbeiterliste> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// After Clear this holds DateTime.MinValue; the column is formatted as a date.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("GeburtstagAktjahrDatum", "GlobalHeader-GeburtstagAktjahrDatum", "Tooltip-GeburtstagAktjahrDatum",
                1800 / 15, 2400, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime GeburtstagAktjahrDatum
        {
            get { return _geburtstagAktjahrDatum; }
            set { SetProperty(ref _geburtstagAktjahrDatum, value); }
        }
        private DateTime _geburtstagAktjahrDatum;

        /// <summary>
        /// After Clear this holds 0; the column is formatted as an integer.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("GeburtstagAktjahrJahre", "GlobalHeader-GeburtstagAktjahrJahre", "Tooltip-GeburtstagAktjahrJahre",
                1800 / 15, 2400, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public int GeburtstagAktjahrJahre
        {
            get { return _geburtstagAktjahrJahre; }
            set { SetProperty(ref _geburtstagAktjahrJahre, value); }
        }
        private int _geburtstagAktjahrJahre;


        [DataLohnAuswertungAttributeAuswertung("LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung", "GlobalHeader-LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung", "Tooltip-LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung", 10 * 40, 100 * 80, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt,DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung, value); }
        }
        /// <summary>
        /// The initializer keeps the value non-null before the first Clear, although the setter
        /// still accepts null.
        /// </summary>
        private string _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateBezeichnung = "";

        /// <summary>
        /// Unlike the other added properties it has no evaluation attribute, but Clear and CopyFrom
        /// handle it the same way.
        /// </summary>
        public int LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr , value); }
        }
        private int _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;

        /// <summary>
        /// Set to DateTime.MinValue by Clear and copied only by the typed CopyFrom.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MitarbeiterjubilaeumAktjahrDatum", "GlobalHeader-MitarbeiterjubilaeumAktjahrDatum", "Tooltip-MitarbeiterjubilaeumAktjahrDatum",
                1800 / 15, 2400, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime MitarbeiterjubilaeumAktjahrDatum
        {
            get { return _mitarbeiterjubilaeumAktjahrDatum; }
            set { SetProperty(ref _mitarbeiterjubilaeumAktjahrDatum, value); }
        }
        private DateTime _mitarbeiterjubilaeumAktjahrDatum;

        /// <summary>
        /// Reset to 0 by Clear, matching the birthday year count above.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MitarbeiterjubilaeumAktjahrJahre", "GlobalHeader-MitarbeiterjubilaeumAktjahrJahre", "Tooltip-MitarbeiterjubilaeumAktjahrJahre",
                1800 / 15, 2400, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public int MitarbeiterjubilaeumAktjahrJahre
        {
            get { return _mitarbeiterjubilaeumAktjahrJahre; }
            set { SetProperty(ref _mitarbeiterjubilaeumAktjahrJahre, value); }
        }
        private int _mitarbeiterjubilaeumAktjahrJahre;
    }
}
