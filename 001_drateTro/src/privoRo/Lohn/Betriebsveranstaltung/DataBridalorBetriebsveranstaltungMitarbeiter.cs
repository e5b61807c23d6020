/*
 * Holds one employee's entry in a Betriebsveranstaltung as a bindable record: key and foreign-key
 * numbers, relative counts, name and number fields, two dates, the IsTeilnahme flag, the
 * StatusMitarbeiter value and four Calc amounts. Every setter goes through the SetProperty helpers
 * of BindableBase. Clear and CopyFrom assign through the properties rather than the fields, so
 * they take the same path as any other write. The constructor calls Clear, so a new instance
 * already has the cleared values, including ImageDelete set to "blank16". Kurzname is not stored:
 * it is built from Familienname and Vorname on each read and is left out of JSON.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Betriebsveranstaltung
{
    public class DataBridalorBetriebsveranstaltungMitarbeiter : BindableBase, IImageDelete
    {
        private int _bridalorBetriebsveranstaltungMitarbeiterLfdNr;
        private int _fkBridalorBetriebsveranstaltungLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _anzahlAngehoerigeTeilnahme;
        private int _anzahlAngehoerigeAnmeldung;
        /// <summary>
        /// String fields start as empty strings, matching the DefaultValue("") declared on their
        /// properties.
        /// </summary>
        private string _familienname = "";
        private string _vorname = "";
        private int _mitarbeiternummer;
        private string _betrieblichePersonalnummer = "";
        /// <summary>
        /// Neither date is nullable; Clear sets both to DateTime.MinValue, which is the value a
        /// cleared record carries for them.
        /// </summary>
        private DateTime _datumAnmeldung;
        private DateTime _datumAbsage;
        private bool _isTeilnahme;
        private DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter _statusMitarbeiter;
        /// <summary>
        /// The four Calc amounts are only stored here; nothing in this class computes them, and
        /// Clear resets each to 0.
        /// </summary>
        private decimal _calcFreibetrag;
        private decimal _calcZuVersteuernVorFreibetrag;
        private decimal _calcBemessungsgrundlageBetriebsveranstaltung;
        private decimal _calcBemessungsgrundlageIncentive;
        /// <summary>
        /// The initializer is empty, but the constructor's Clear call replaces it with "blank16"
        /// before the object is handed out.
        /// </summary>
        private string _imageDelete = "";

        public DataBridalorBetriebsveranstaltungMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Resets every stored property to its start value through the setters, so each reset takes
        /// the same notification path as a normal assignment.
        /// </summary>
        public void Clear()
        {

            BridalorBetriebsveranstaltungMitarbeiterLfdNr = 0;
            FkBridalorBetriebsveranstaltungLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            AnzahlAngehoerigeTeilnahme = 0;
            AnzahlAngehoerigeAnmeldung = 0;
            Familienname = "";
            Vorname = "";
            BetrieblichePersonalnummer = "";
            Mitarbeiternummer = 0;
            DatumAnmeldung = DateTime.MinValue;
            DatumAbsage = DateTime.MinValue;
            IsTeilnahme = false;
            // The status after Clear is set explicitly to AktiverMitarbeiter rather than left at
            // the enum's zero value.
            StatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
            CalcFreibetrag = 0;
            CalcZuVersteuernVorFreibetrag = 0;
            CalcBemessungsgrundlageBetriebsveranstaltung = 0;
            CalcBemessungsgrundlageIncentive = 0;

            // Matches the DefaultValue("blank16") on ImageDelete, so a cleared record and the
            // declared JSON default agree.
            ImageDelete = "blank16";
        }

        /// <summary>
        /// Copies every stored property of source onto this instance through the setters; a null
        /// source is not an error but empties this instance via Clear. All members are value types
        /// or strings, so later changes to one object do not show in the other. Kurzname is not
        /// copied because it follows from the two copied name fields.
        /// </summary>
        public void CopyFrom(DataBridalorBetriebsveranstaltungMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorBetriebsveranstaltungMitarbeiterLfdNr = source.BridalorBetriebsveranstaltungMitarbeiterLfdNr;
            FkBridalorBetriebsveranstaltungLfdNr = source.FkBridalorBetriebsveranstaltungLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            AnzahlAngehoerigeTeilnahme = source.AnzahlAngehoerigeTeilnahme;
            AnzahlAngehoerigeAnmeldung = source.AnzahlAngehoerigeAnmeldung;
            Familienname = source.Familienname;
            Vorname = source.Vorname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            DatumAnmeldung = source.DatumAnmeldung;
            DatumAbsage = source.DatumAbsage;
            IsTeilnahme = source.IsTeilnahme;
            StatusMitarbeiter = source.StatusMitarbeiter;
            CalcFreibetrag = source.CalcFreibetrag;
            CalcZuVersteuernVorFreibetrag = source.CalcZuVersteuernVorFreibetrag;
            CalcBemessungsgrundlageBetriebsveranstaltung = source.CalcBemessungsgrundlageBetriebsveranstaltung;
            CalcBemessungsgrundlageIncentive = source.CalcBemessungsgrundlageIncentive;
            ImageDelete = source.ImageDelete;
        }
        /// <summary>
        /// Takes only the first element of the list and ignores any further ones. A null or empty
        /// list clears this instance, so a lookup that returns no rows leaves a record with every
        /// key at 0.
        /// </summary>
        public void CopyFrom(List<DataBridalorBetriebsveranstaltungMitarbeiter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        public int BridalorBetriebsveranstaltungMitarbeiterLfdNr
        {
            get { return _bridalorBetriebsveranstaltungMitarbeiterLfdNr; }
            set { SetProperty(ref _bridalorBetriebsveranstaltungMitarbeiterLfdNr, value); }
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
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }
        public int AnzahlAngehoerigeTeilnahme
        {
            get { return _anzahlAngehoerigeTeilnahme; }
            set { SetProperty(ref _anzahlAngehoerigeTeilnahme, value); }
        }
        public int AnzahlAngehoerigeAnmeldung
        {
            get { return _anzahlAngehoerigeAnmeldung; }
            set { SetProperty(ref _anzahlAngehoerigeAnmeldung, value); }
        }

        /// <summary>
        /// Include makes Json.NET write Familienname even when it equals the declared default "",
        /// so an empty surname still appears in the output.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Familienname
        {
            get { return _familienname; }
            // SetPropertyEx also receives the name Kurzname, since that computed property depends
            // on this field and has no setter of its own.
            set { SetPropertyEx(ref _familienname, value, nameof(Kurzname)); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { SetPropertyEx(ref _vorname, value, nameof(Kurzname)); }
        }

        /// <summary>
        /// Excluded from JSON because it is derived on every read; a deserialized object rebuilds
        /// it from Familienname and Vorname.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Kurzname
        {
            // Joins surname and first name with ", " and trims trailing commas and spaces.
            // "Muster" and "" give "Muster, " and then "Muster", and two empty names give "". An
            // empty surname with "Anna" gives ", Anna", because only the end is trimmed.
            get { return (Familienname + ", " + Vorname).TrimEnd(',', ' '); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BetrieblichePersonalnummer
        {
            get { return _betrieblichePersonalnummer; }
            set { SetProperty(ref _betrieblichePersonalnummer, value); }
        }
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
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
        public bool IsTeilnahme
        {
            get { return _isTeilnahme; }
            set { SetProperty(ref _isTeilnahme, value); }
        }
        public DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter StatusMitarbeiter
        {
            get { return _statusMitarbeiter; }
            set { SetProperty(ref _statusMitarbeiter, value); }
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

        #region " Image/Optik"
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
