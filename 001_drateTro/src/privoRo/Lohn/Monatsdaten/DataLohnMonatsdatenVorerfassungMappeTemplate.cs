/*
 * Defines a Mappe template as a bindable object. On top of the label data inherited from
 * BindableBaseBezeichnung, it holds a kind from the Mappe's eArtMappe, a validity range, a default
 * field status, ordering and several keys. Clear resets the inherited label part first and then
 * every template value. The defaults set there match the field initialisers, and Newtonsoft
 * attributes make sure the default-valued properties are still written. CopyFrom mirrors Clear for
 * a single source or for the first element of a list. Two static tables turn the template's own
 * enums into combobox entries that carry label keys.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungMappeTemplate : BindableBaseBezeichnung
    {

        #region "Enums"
        /// <summary>
        /// The numbers are explicit because Newtonsoft stores enums as integers by default.
        /// Existing values must keep their numbers.
        /// </summary>
        public enum eRegelStammdatenuebergabe
        {
            Standard = 0,
            AktuellerAbrechnungsmonat = 1,
            AktuellerAbrechnungsmonatMitOnboarding = 2,
            AktuellerAbrechnungsmonatBisMitteFolgemonat = 3
        }

        /// <summary>
        /// Zero, KeinHinweistext, is both the enum default and the value that Clear assigns.
        /// </summary>
        public enum eArtHinweistextLohnabrechnung
        {
            KeinHinweistext = 0,
            Entgeltgruppe = 1,
            FirmenwagenStandard = 2
        }
        #endregion

        #region "Fields"

        private int _lohnMonatsdatenVorerfassungMappeTemplateLfdNr;

        private int _fkBridalorMandantGruppeLfdNr;

        /// <summary>
        /// The field reuses the enum from the Mappe class, so a template and the Mappe records
        /// share one list of kinds.
        /// </summary>
        private DataLohnMonatsdatenVorerfassungMappe.eArtMappe _artMappe;

        private eRegelStammdatenuebergabe _regelStammdatenuebergabe;

        /// <summary>
        /// The initialiser and Clear use the same date. Keep the two in step, and also the
        /// DefaultValue attribute on GueltigVon.
        /// </summary>
        private DateTime _gueltigVon = new DateTime(2000, 1, 1);

        /// <summary>
        /// The initialiser must match the date used in Clear and in the DefaultValue attribute on
        /// GueltigBis.
        /// </summary>
        private DateTime _gueltigBis = new DateTime(2099, 12, 31);

        private int _fkLodasBridalorLohnartUeberleitungLfdNr;

        private bool _isLodasBewegungsdatenBuchungStandard;

        /// <summary>
        /// A new template starts as Freigegeben. Clear and the JSON DefaultValue use the same
        /// value.
        /// </summary>
        private MyGlobalEnums.eFeldStatus _feldStatusDefault = MyGlobalEnums.eFeldStatus.Freigegeben;

        private int _fkZeiterfassungStammKalenderLfdNr;

        private int _reihenfolge;

        /// <summary>
        /// The field starts as an empty string rather than null, and Clear restores "" as well.
        /// </summary>
        private string _codeIndividuelleStammdatenTemplate = "";

        private eArtHinweistextLohnabrechnung _artHinweistextLohnabrechnung;

        #endregion

        #region "Constructor"

        /// <summary>
        /// The constructor calls Clear, which repeats the field initialisers and also resets the
        /// inherited label part.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMappeTemplate()
        {
            Clear();
        }

        #endregion

        #region "Methods"

        public void Clear()
        {
            // The inherited label data is reset first and the template values afterwards. The same
            // split shows up in CopyFrom through the base call.
            ClearBezeichnung();

            LohnMonatsdatenVorerfassungMappeTemplateLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ArtMappe = DataLohnMonatsdatenVorerfassungMappe.eArtMappe.Unbekannt;
            FeldStatusDefault = MyGlobalEnums.eFeldStatus.Freigegeben;
            RegelStammdatenuebergabe = eRegelStammdatenuebergabe.Standard;
            GueltigVon = new DateTime(2000, 1, 1);
            GueltigBis = new DateTime(2099, 12, 31);
            FkLodasBridalorLohnartUeberleitungLfdNr = 0;
            IsLodasBewegungsdatenBuchungStandard = false;
            FkZeiterfassungStammKalenderLfdNr = 0;
            Reihenfolge = 0;
            CodeIndividuelleStammdatenTemplate = "";
            ArtHinweistextLohnabrechnung = eArtHinweistextLohnabrechnung.KeinHinweistext;
        }


        /// <summary>
        /// A null source resets the instance instead of throwing. The cast pins the call to the
        /// base CopyFrom that takes a BindableBaseBezeichnung, so the inherited label part is
        /// copied before the template values.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMappeTemplate? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom((BindableBaseBezeichnung)source);
            LohnMonatsdatenVorerfassungMappeTemplateLfdNr = source.LohnMonatsdatenVorerfassungMappeTemplateLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ArtMappe = source.ArtMappe;
            FeldStatusDefault = source.FeldStatusDefault;
            RegelStammdatenuebergabe = source.RegelStammdatenuebergabe;
            // Both dates are plain assignments. Nothing here checks that GueltigVon lies before
            // GueltigBis.
            GueltigBis = source.GueltigBis;
            GueltigVon = source.GueltigVon;
            Reihenfolge = source.Reihenfolge;
            FkLodasBridalorLohnartUeberleitungLfdNr = source.FkLodasBridalorLohnartUeberleitungLfdNr;
            IsLodasBewegungsdatenBuchungStandard = source.IsLodasBewegungsdatenBuchungStandard;
            FkZeiterfassungStammKalenderLfdNr = source.FkZeiterfassungStammKalenderLfdNr;
            CodeIndividuelleStammdatenTemplate = source.CodeIndividuelleStammdatenTemplate;
            ArtHinweistextLohnabrechnung = source.ArtHinweistextLohnabrechnung;
        }

        /// <summary>
        /// Only liste[0] is copied, and a null or empty list falls back to Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungMappeTemplate>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion

        #region "Properties"

        public int LohnMonatsdatenVorerfassungMappeTemplateLfdNr
        {
            get => _lohnMonatsdatenVorerfassungMappeTemplateLfdNr;
            set => SetProperty(ref _lohnMonatsdatenVorerfassungMappeTemplateLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public DataLohnMonatsdatenVorerfassungMappe.eArtMappe ArtMappe
        {
            get => _artMappe;
            set => SetProperty(ref _artMappe, value);
        }

        /// <summary>
        /// Include makes Newtonsoft write the date even when it equals the declared default of
        /// 2000-01-01. When the property is missing from the JSON, the value set by the constructor
        /// stays in place.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "2000-01-01")]
        public DateTime GueltigVon
        {
            get => _gueltigVon;
            set => SetProperty(ref _gueltigVon, value);
        }

        /// <summary>
        /// Include forces the date to be written even when it is 2099-12-31. When the property is
        /// absent on read, the constructor's value is kept.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "2099-12-31")]
        public DateTime GueltigBis
        {
            get => _gueltigBis;
            set => SetProperty(ref _gueltigBis, value);
        }

        public int FkLodasBridalorLohnartUeberleitungLfdNr
        {
            get => _fkLodasBridalorLohnartUeberleitungLfdNr;
            set => SetProperty(ref _fkLodasBridalorLohnartUeberleitungLfdNr, value);
        }

        public bool IsLodasBewegungsdatenBuchungStandard
        {
            get => _isLodasBewegungsdatenBuchungStandard;
            set => SetProperty(ref _isLodasBewegungsdatenBuchungStandard, value);
        }

        /// <summary>
        /// Include makes Freigegeben appear in the output even though it is the default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eFeldStatus.Freigegeben)]
        public MyGlobalEnums.eFeldStatus FeldStatusDefault
        {
            get => _feldStatusDefault;
            set => SetProperty(ref _feldStatusDefault, value);
        }

        public eRegelStammdatenuebergabe RegelStammdatenuebergabe
        {
            get => this._regelStammdatenuebergabe;
            set => SetProperty(ref this._regelStammdatenuebergabe, value);
        }

        public eArtHinweistextLohnabrechnung ArtHinweistextLohnabrechnung
        {
            get => _artHinweistextLohnabrechnung;
            set => SetProperty(ref _artHinweistextLohnabrechnung, value);
        }

        /// <summary>
        /// Include makes Newtonsoft write the property even when it holds the default empty string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string CodeIndividuelleStammdatenTemplate
        {
            get => _codeIndividuelleStammdatenTemplate;
            set => SetProperty(ref _codeIndividuelleStammdatenTemplate, value);
        }

        public int FkZeiterfassungStammKalenderLfdNr
        {
            get => _fkZeiterfassungStammKalenderLfdNr;
            set => SetProperty(ref _fkZeiterfassungStammKalenderLfdNr, value);
        }

        public int Reihenfolge
        {
            get => _reihenfolge;
            set => SetProperty(ref _reihenfolge, value);
        }

        #endregion

        #region "Statics"
        /// <summary>
        /// The getter returns a new list on each access. The entries follow the numeric order of
        /// eRegelStammdatenuebergabe and use the label key "Combobox-" plus the member name.
        /// </summary>
        public static List<DataCombobox<eRegelStammdatenuebergabe>> TableRegelStammdatenübergabe
        {
            get
            {
                return new List<DataCombobox<eRegelStammdatenuebergabe>>
                {
                    new DataCombobox<eRegelStammdatenuebergabe> { Wert = eRegelStammdatenuebergabe.Standard, BezeichnungKey = "Combobox-Standard" },
                    new DataCombobox<eRegelStammdatenuebergabe> { Wert = eRegelStammdatenuebergabe.AktuellerAbrechnungsmonat, BezeichnungKey = "Combobox-AktuellerAbrechnungsmonat" },
                    new DataCombobox<eRegelStammdatenuebergabe> { Wert = eRegelStammdatenuebergabe.AktuellerAbrechnungsmonatMitOnboarding, BezeichnungKey = "Combobox-AktuellerAbrechnungsmonatMitOnboarding" },
                    new DataCombobox<eRegelStammdatenuebergabe> { Wert = eRegelStammdatenuebergabe.AktuellerAbrechnungsmonatBisMitteFolgemonat, BezeichnungKey = "Combobox-AktuellerAbrechnungsmonatBisMitteFolgemonat" }
                };
            }
        }

        /// <summary>
        /// A new list is built on each read. Its three entries follow the enum order from 0 to 2.
        /// </summary>
        public static List<DataCombobox<eArtHinweistextLohnabrechnung>> TableHinweistextLohnabrechnung
        {
            get
            {
                return new List<DataCombobox<eArtHinweistextLohnabrechnung>>
                {
                    new DataCombobox<eArtHinweistextLohnabrechnung> { Wert = eArtHinweistextLohnabrechnung.KeinHinweistext, BezeichnungKey = "Combobox-KeinHinweistext" },
                    new DataCombobox<eArtHinweistextLohnabrechnung> { Wert = eArtHinweistextLohnabrechnung.Entgeltgruppe, BezeichnungKey = "Combobox-Entgeltgruppe" },
                    new DataCombobox<eArtHinweistextLohnabrechnung> { Wert = eArtHinweistextLohnabrechnung.FirmenwagenStandard, BezeichnungKey = "Combobox-FirmenwagenStandard" },
                };
            }
        }
        #endregion
    }

}
