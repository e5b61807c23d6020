/*
 * Holds one external person's entry in a Betriebsveranstaltung as a bindable record. It has the
 * same shape as the employee entry class, but with a stored Kurzname, a Bemerkung text, plain
 * participation counts, the IsAlsMitarbeiterVersteuern flag and a fifth Calc amount for
 * Bewirtungskosten. All writes, including those made by Clear and CopyFrom, run through the
 * BindableBase setters. The constructor calls Clear, so a fresh instance starts with
 * AnzahlTeilnahme 1 and ImageDelete "blank16" rather than the initializers' 0 and "". The CopyFrom
 * overloads turn a null source or an empty list into a cleared record.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Betriebsveranstaltung
{
    public class DataBridalorBetriebsveranstaltungPersonExtern : BindableBase, IImageDelete
    {
        private int _bridalorBetriebsveranstaltungPersonExternLfdNr;
        private int _fkBridalorBetriebsveranstaltungLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorPersonExternLfdNr;
        /// <summary>
        /// Unlike the employee record, the name here is a single stored string with no parts to
        /// derive it from.
        /// </summary>
        private string _kurzname = "";
        private bool _isAlsMitarbeiterVersteuern;
        private DateTime _datumAnmeldung;
        private DateTime _datumAbsage;
        /// <summary>
        /// Initialized to 0 here, but Clear sets it to 1, the same value declared in
        /// DefaultValue(1) on the property.
        /// </summary>
        private int _anzahlTeilnahme;
        private int _anzahlAnmeldung;
        private string _bemerkung = "";
        private bool _isTeilnahme;
        private decimal _calcFreibetrag;
        private decimal _calcZuVersteuernVorFreibetrag;
        private decimal _calcBemessungsgrundlageBetriebsveranstaltung;
        private decimal _calcBemessungsgrundlageIncentive;
        private decimal _calcBemessungsgrundlageBewirtungskosten;
        private string _imageDelete = "";
        public DataBridalorBetriebsveranstaltungPersonExtern()
        {
            Clear();
        }

        /// <summary>
        /// Resets all stored properties through their setters. AnzahlTeilnahme comes back as 1
        /// while AnzahlAnmeldung comes back as 0, so a cleared external entry holds one attendee
        /// and no registrations.
        /// </summary>
        public void Clear()
        {

            BridalorBetriebsveranstaltungPersonExternLfdNr = 0;
            FkBridalorBetriebsveranstaltungLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorPersonExternLfdNr = 0;
            AnzahlTeilnahme = 1;
            AnzahlAnmeldung = 0;
            // IsAlsMitarbeiterVersteuern starts false after Clear; besides IsTeilnahme it is the
            // only flag, and this class only stores it without evaluating it.
            IsAlsMitarbeiterVersteuern = false;
            DatumAnmeldung = DateTime.MinValue;
            DatumAbsage = DateTime.MinValue;
            Kurzname = "";
            Bemerkung = "";
            IsTeilnahme = false;
            CalcFreibetrag = 0;
            CalcZuVersteuernVorFreibetrag = 0;
            CalcBemessungsgrundlageBetriebsveranstaltung = 0;
            CalcBemessungsgrundlageIncentive = 0;
            CalcBemessungsgrundlageBewirtungskosten = 0;

            ImageDelete = "blank16";
        }

        /// <summary>
        /// Copies every stored property from source, including the Bewirtungskosten amount that the
        /// employee record lacks; a null source clears this instance instead. All members are value
        /// types or strings, so later changes to one object do not show in the other.
        /// </summary>
        public void CopyFrom(DataBridalorBetriebsveranstaltungPersonExtern source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorBetriebsveranstaltungPersonExternLfdNr = source.BridalorBetriebsveranstaltungPersonExternLfdNr;
            FkBridalorBetriebsveranstaltungLfdNr = source.FkBridalorBetriebsveranstaltungLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorPersonExternLfdNr = source.FkBridalorPersonExternLfdNr;
            IsAlsMitarbeiterVersteuern = source.IsAlsMitarbeiterVersteuern;
            DatumAnmeldung = source.DatumAnmeldung;
            DatumAbsage = source.DatumAbsage;

            // Kurzname is copied directly because in this class it is a stored field, not computed
            // from other properties.
            Kurzname = source.Kurzname;
            AnzahlTeilnahme = source.AnzahlTeilnahme;
            AnzahlAnmeldung = source.AnzahlAnmeldung;
            Bemerkung = source.Bemerkung;
            IsTeilnahme = source.IsTeilnahme;
            CalcFreibetrag = source.CalcFreibetrag;
            CalcZuVersteuernVorFreibetrag = source.CalcZuVersteuernVorFreibetrag;
            CalcBemessungsgrundlageBetriebsveranstaltung = source.CalcBemessungsgrundlageBetriebsveranstaltung;
            CalcBemessungsgrundlageIncentive = source.CalcBemessungsgrundlageIncentive;
            CalcBemessungsgrundlageBewirtungskosten = source.CalcBemessungsgrundlageBewirtungskosten;
            ImageDelete = source.ImageDelete;
        }
        /// <summary>
        /// Uses only liste[0]; a null or empty list yields the cleared state, with AnzahlTeilnahme
        /// 1 and every key 0.
        /// </summary>
        public void CopyFrom(List<DataBridalorBetriebsveranstaltungPersonExtern> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        public int BridalorBetriebsveranstaltungPersonExternLfdNr
        {
            get { return _bridalorBetriebsveranstaltungPersonExternLfdNr; }
            set { SetProperty(ref _bridalorBetriebsveranstaltungPersonExternLfdNr, value); }
        }
        public int FkBridalorBetriebsveranstaltungLfdNr
        {
            get { return _fkBridalorBetriebsveranstaltungLfdNr; }
            set { SetProperty(ref _fkBridalorBetriebsveranstaltungLfdNr, value); }
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }
        public int FkBridalorPersonExternLfdNr
        {
            get { return _fkBridalorPersonExternLfdNr; }
            set { SetProperty(ref _fkBridalorPersonExternLfdNr, value); }
        }
        public bool IsAlsMitarbeiterVersteuern
        {
            get { return _isAlsMitarbeiterVersteuern; }
            set { SetProperty(ref _isAlsMitarbeiterVersteuern, value); }
        }
        public DateTime DatumAnmeldung
        {
            get { return _datumAnmeldung; }
            set { base.SetProperty<DateTime>(ref _datumAnmeldung, value); }
        }
        public DateTime DatumAbsage
        {
            get { return _datumAbsage; }
            set { base.SetProperty<DateTime>(ref _datumAbsage, value); }
        }

        /// <summary>
        /// Kurzname and Bemerkung are always written to JSON, even as empty strings, because of
        /// DefaultValueHandling.Include.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kurzname
        {
            get { return _kurzname; }
            set { SetProperty(ref _kurzname, value); }
        }
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        /// <summary>
        /// With Include, Json.NET writes AnzahlTeilnahme even when it equals 1; the DefaultValue(1)
        /// matches what Clear assigns.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue(1)]
        public int AnzahlTeilnahme
        {
            get { return _anzahlTeilnahme; }
            set { SetProperty(ref _anzahlTeilnahme, value); }
        }
        public int AnzahlAnmeldung
        {
            get { return _anzahlAnmeldung; }
            set { SetProperty(ref _anzahlAnmeldung, value); }
        }
        public bool IsTeilnahme
        {
            get { return _isTeilnahme; }
            set { SetProperty(ref _isTeilnahme, value); }
        }
        public Decimal CalcFreibetrag
        {
            get { return _calcFreibetrag; }
            set { SetProperty(ref _calcFreibetrag, value); }
        }
        public Decimal CalcZuVersteuernVorFreibetrag
        {
            get { return _calcZuVersteuernVorFreibetrag; }
            set { SetProperty(ref _calcZuVersteuernVorFreibetrag, value); }
        }
        public Decimal CalcBemessungsgrundlageBetriebsveranstaltung
        {
            get { return _calcBemessungsgrundlageBetriebsveranstaltung; }
            set { SetProperty(ref _calcBemessungsgrundlageBetriebsveranstaltung, value); }
        }
        public Decimal CalcBemessungsgrundlageIncentive
        {
            get { return _calcBemessungsgrundlageIncentive; }
            set { SetProperty(ref _calcBemessungsgrundlageIncentive, value); }
        }
        /// <summary>
        /// Only the external-person record carries a Calc amount for Bewirtungskosten; like the
        /// other Calc values it is just held here and reset to 0 by Clear.
        /// </summary>
        public Decimal CalcBemessungsgrundlageBewirtungskosten
        {
            get { return _calcBemessungsgrundlageBewirtungskosten; }
            set { SetProperty(ref _calcBemessungsgrundlageBewirtungskosten, value); }
        }

        #region " Image/Optik"
        /// <summary>
        /// The declared default "blank16" matches Clear, and Include keeps the value in JSON output
        /// even when it equals that default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("blank16")]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }
        #endregion
    }
}
