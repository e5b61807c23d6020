/*
 * Holds one Fehlzeit record for a MitarbeiterStammKind entry, with Soll and Ist start and end
 * dates, a text and a remark. DateTime.MinValue marks a date as not set. Clear puts all four dates
 * there, and the display properties fall back from Ist to Soll while Ist is unset. ImageStatus
 * chooses its key based on whether both Ist dates are present. CopyFrom copies all stored fields
 * and treats a null source as a request to Clear.
 */
using Newtonsoft.Json;
using System;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnMandantMitarbeiterStammKindFehlzeit : BindableBase
    {
        #region Properties

        #region PrimaryKey

        private int internetMandantMitarbeiterStammKindFehlzeitLfdNr;
        public int InternetMandantMitarbeiterStammKindFehlzeitLfdNr
        {
            get { return internetMandantMitarbeiterStammKindFehlzeitLfdNr; }
            set { SetProperty(ref internetMandantMitarbeiterStammKindFehlzeitLfdNr, value); }
        }

        #endregion PrimaryKey

        #region ForeignKeys

        private int fkInternetMandantMitarbeiterStammKindLfdNr;
        public int FkInternetMandantMitarbeiterStammKindLfdNr
        {
            get { return fkInternetMandantMitarbeiterStammKindLfdNr; }
            set { SetProperty(ref fkInternetMandantMitarbeiterStammKindLfdNr, value); }
        }

        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value); }
        }

        /// <summary>
        /// Reference to a Fehlzeitenart; BezeichnungFehlzeit is stored separately and is not
        /// derived from it in this class.
        /// </summary>
        private int fkFehlzeitenStammFehlzeitenartLfdNr;
        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get { return fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { SetProperty(ref fkFehlzeitenStammFehlzeitenartLfdNr, value); }
        }

        #endregion ForeignKeys

        #region Attributes

        private string bezeichnungFehlzeit;
        public string BezeichnungFehlzeit
        {
            get { return bezeichnungFehlzeit; }
            set { SetProperty(ref bezeichnungFehlzeit, value); }
        }

        private string bemerkung;
        public string Bemerkung
        {
            get { return bemerkung; }
            set { SetProperty(ref bemerkung, value); }
        }

        private DateTime vonDatumSoll;
        public DateTime VonDatumSoll
        {
            get { return vonDatumSoll; }
            set { SetProperty(ref vonDatumSoll, value); }
        }

        private DateTime vonDatumIst;
        public DateTime VonDatumIst
        {
            get { return vonDatumIst; }
            set { SetProperty(ref vonDatumIst, value); }
        }


        /// <summary>
        /// Computed, so not serialized. It prefers the actual start: with VonDatumIst at MinValue
        /// and VonDatumSoll set, the planned date is shown, and once VonDatumIst is filled it wins
        /// whatever the planned value is.
        /// </summary>
        [JsonIgnore]
        public DateTime VonDatumAnzeige
        {
            get
            {
                if (VonDatumIst == DateTime.MinValue)
                {
                    return VonDatumSoll;
                }
                else
                {
                    return VonDatumIst;
                }
            }
        }

        private DateTime bisDatumSoll;
        public DateTime BisDatumSoll
        {
            get { return bisDatumSoll; }
            set { SetProperty(ref bisDatumSoll, value); }
        }

        private DateTime bisDatumIst;
        public DateTime BisDatumIst
        {
            get { return bisDatumIst; }
            set { SetProperty(ref bisDatumIst, value); }
        }


        /// <summary>
        /// Same fallback for the end: BisDatumIst when set, otherwise BisDatumSoll, which may
        /// itself still be MinValue.
        /// </summary>
        [JsonIgnore]
        public DateTime BisDatumAnzeige
        {
            get
            {
                if (BisDatumIst == DateTime.MinValue)
                {
                    return BisDatumSoll;
                }
                else
                {
                    return BisDatumIst;
                }
            }
        }


        /// <summary>
        /// Returns an image key. The first key is used only when both Ist dates are set; the second
        /// is used when either is still MinValue, for example when there is an actual start but no
        /// actual end.
        /// </summary>
        [JsonIgnore]
        public string ImageStatus
        {
            get
            {
                if ((VonDatumIst != DateTime.MinValue) && (BisDatumIst != DateTime.MinValue))
                {
                    return "ok16";
                }
                else
                {
                    return "question_green16";
                }
            }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        /// <summary>
        /// After Clear the strings are empty rather than null and every date sits at MinValue, the
        /// "not set" marker the display properties test for.
        /// </summary>
        public DataLohnMandantMitarbeiterStammKindFehlzeit()
        {
            Clear();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// This is also the state that CopyFrom(null) produces.
        /// </summary>
        public void Clear()
        {
            InternetMandantMitarbeiterStammKindFehlzeitLfdNr = 0;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
            FkMandantLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            BezeichnungFehlzeit = "";
            Bemerkung = "";
            VonDatumSoll = DateTime.MinValue;
            VonDatumIst = DateTime.MinValue;
            BisDatumSoll = DateTime.MinValue;
            BisDatumIst = DateTime.MinValue;
        }
        #region CopyFrom

        /// <summary>
        /// Copies all ten stored fields. The display and status properties follow automatically,
        /// because they are computed from the copied dates.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterStammKindFehlzeit source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            InternetMandantMitarbeiterStammKindFehlzeitLfdNr = source.InternetMandantMitarbeiterStammKindFehlzeitLfdNr;
            FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            BezeichnungFehlzeit = source.BezeichnungFehlzeit;
            Bemerkung = source.Bemerkung;
            VonDatumSoll = source.VonDatumSoll;
            VonDatumIst = source.VonDatumIst;
            BisDatumSoll = source.BisDatumSoll;
            BisDatumIst = source.BisDatumIst;
        }

        #endregion CopyFrom

        #endregion Methods
    }
}
