/*
 * Holds the settings of one field of an evaluation, such as headings, tooltip, static text,
 * property name, formula, widths, format, order, flags, integer keys, aggregation choices and
 * three free parameters. Every property writes through SetProperty of the inherited BindableBase.
 * Clear and CopyFrom assign through these properties rather than the fields, so they take the same
 * path as any outside caller. The constructor calls Clear, so a new instance and a cleared one
 * hold the same values. IsAusgewaehlt stands apart: neither Clear nor CopyFrom touches it, so it
 * survives a reset or a copy.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Ausfuehren
{
    public class DataLohnAuswertungAusfuehrenFeld : Global.BindableBase
    {
        #region private
        /// <summary>
        /// Selection flag; it is the only field that Clear and CopyFrom leave as it is.
        /// </summary>
        private bool _isAusgewaehlt = false;
        private bool _isFilterBenutzer = false;
        private bool _isSortierbarBenutzer = false;
        private bool _isUmrechnungVollzeitaequivalent = false;
        private bool _isSpalteAusblenden = false;

        /// <summary>
        /// Two separate widths are kept, and nothing in this class derives one from the other, so
        /// each must be set on its own.
        /// </summary>
        private double _feldBreite = 0;
        private double _feldBreiteExcel = 0;

        private decimal _parameterDecimal1 = 0;
        private decimal _parameterDecimal2 = 0;
        /// <summary>
        /// DateTime.MinValue is the starting value here and again in Clear; keep both in step if it
        /// changes.
        /// </summary>
        private DateTime _parameterDate1 = DateTime.MinValue;

        private int _reihenfolge = 0;

        /// <summary>
        /// The integer keys start at 0, and Clear sets them back to 0.
        /// </summary>
        private int _fkDatevLohnAggregationKategorieLfdNr = 0;
        private int _fkDatevLohnFehlzeitenKategorieLfdNr = 0;
        private int _fkBridalorFunktionsmatrixGruppeLfdNr = 0;

        /// <summary>
        /// Text fields start as empty strings, not null, which matches the DefaultValue("")
        /// attributes on their properties. Clear restores the empty string, while CopyFrom takes
        /// whatever the source holds, including null.
        /// </summary>
        private string _feldTooltip = "";
        private string _feldUeberschrift1 = "";
        private string _feldUeberschrift2 = "";
        private string _feldUeberschriftGruppe = "";
        private string _staticText = "";
        private string _propertyName = "";
        private string _formel = "";
        private string _zeileAggregationReferenzfeld = "";

        /// <summary>
        /// These enum starting values are repeated in Clear. SpalteFormatierung and
        /// FeldAggregationHerkunftLohnart also repeat theirs in DefaultValue attributes. A change
        /// must be made in every place, or a fresh object, a cleared one and the declared default
        /// will disagree.
        /// </summary>
        private MyGlobalEnums.eSpalteFormatierung _spalteFormatierung = MyGlobalEnums.eSpalteFormatierung.Text;
        private MyGlobalEnums.eFeldAggregationBerechnen _feldAggregation = MyGlobalEnums.eFeldAggregationBerechnen.Ohne;
        private MyGlobalEnums.eFeldAggregationFilter _feldAggregationFilter = MyGlobalEnums.eFeldAggregationFilter.Keiner;
        private MyGlobalEnums.eFeldAggregationSubFilter _feldAggregationSubFilter = MyGlobalEnums.eFeldAggregationSubFilter.Keiner;
        private MyGlobalEnums.eFeldAggregationHerkunft _feldAggregationHerkunft = MyGlobalEnums.eFeldAggregationHerkunft.Keine;
        private MyGlobalEnums.eFeldAggregationHerkunftLohnart _feldAggregationHerkunftLohnart = MyGlobalEnums.eFeldAggregationHerkunftLohnart.Bruttobetrag;
        private MyGlobalEnums.eZeileAggregationBerechnen _zeileAggregation = MyGlobalEnums.eZeileAggregationBerechnen.Ohne;
        #endregion

        #region Constructor
        /// <summary>
        /// Routes construction through the same reset as a later reuse; the field initializers
        /// above already hold the same values.
        /// </summary>
        public DataLohnAuswertungAusfuehrenFeld()
        {
            Clear();
        }

        /// <summary>
        /// Resets every setting except IsAusgewaehlt to the starting values of the fields above. It
        /// assigns through the properties, so each change passes SetProperty like an edit from
        /// outside. A newly added property must be reset here as well, or a reused instance keeps
        /// its old value.
        /// </summary>
        public void Clear()
        {
            FkDatevLohnAggregationKategorieLfdNr = 0;
            FkDatevLohnFehlzeitenKategorieLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeLfdNr = 0;

            FeldUeberschrift1 = "";
            FeldUeberschrift2 = "";
            FeldUeberschriftGruppe = "";
            FeldTooltip = "";
            StaticText = "";
            PropertyName = "";
            Formel = "";
            FeldBreite = 0;
            FeldBreiteExcel = 0;

            SpalteFormatierung = MyGlobalEnums.eSpalteFormatierung.Text;
            Reihenfolge = 0;
            IsSortierbarBenutzer = false;
            IsFilterBenutzer = false;
            IsSpalteAusblenden = false;

            IsUmrechnungVollzeitaequivalent = false;
            FeldAggregation = MyGlobalEnums.eFeldAggregationBerechnen.Ohne;
            FeldAggregationFilter = MyGlobalEnums.eFeldAggregationFilter.Keiner;
            FeldAggregationSubFilter = MyGlobalEnums.eFeldAggregationSubFilter.Keiner;
            FeldAggregationHerkunft = MyGlobalEnums.eFeldAggregationHerkunft.Keine;
            FeldAggregationHerkunftLohnart = MyGlobalEnums.eFeldAggregationHerkunftLohnart.Bruttobetrag;

            ZeileAggregation = MyGlobalEnums.eZeileAggregationBerechnen.Ohne;
            ZeileAggregationReferenzfeld = "";

            ParameterDecimal1 = 0;
            ParameterDecimal2 = 0;
            ParameterDate1 = DateTime.MinValue;
        }

        /// <summary>
        /// Overwrites every setting except IsAusgewaehlt with the source's values, one property at
        /// a time through the setters. A null source clears instead, so the object never keeps
        /// values from before the call. Strings are assigned by reference and so shared with the
        /// source, which is harmless because .NET strings cannot change. A new property must be
        /// added here as well as in Clear.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungAusfuehrenFeld source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkDatevLohnAggregationKategorieLfdNr = source.FkDatevLohnAggregationKategorieLfdNr;
            FkDatevLohnFehlzeitenKategorieLfdNr = source.FkDatevLohnFehlzeitenKategorieLfdNr;
            FkBridalorFunktionsmatrixGruppeLfdNr = source.FkBridalorFunktionsmatrixGruppeLfdNr;

            FeldUeberschrift1 = source.FeldUeberschrift1;
            FeldUeberschrift2 = source.FeldUeberschrift2;
            FeldUeberschriftGruppe = source.FeldUeberschriftGruppe;
            FeldTooltip = source.FeldTooltip;
            StaticText = source.StaticText;
            PropertyName = source.PropertyName;
            Formel = source.Formel;
            FeldBreite = source.FeldBreite;
            FeldBreiteExcel = source.FeldBreiteExcel;

            SpalteFormatierung = source.SpalteFormatierung;
            Reihenfolge = source.Reihenfolge;
            IsSortierbarBenutzer = source.IsSortierbarBenutzer;
            IsFilterBenutzer = source.IsFilterBenutzer;
            IsSpalteAusblenden = source.IsSpalteAusblenden;

            IsUmrechnungVollzeitaequivalent = source.IsUmrechnungVollzeitaequivalent;
            FeldAggregation = source.FeldAggregation;
            FeldAggregationFilter = source.FeldAggregationFilter;
            FeldAggregationSubFilter = source.FeldAggregationSubFilter;
            FeldAggregationHerkunft = source.FeldAggregationHerkunft;
            FeldAggregationHerkunftLohnart = source.FeldAggregationHerkunftLohnart;

            ZeileAggregation = source.ZeileAggregation;
            ZeileAggregationReferenzfeld = source.ZeileAggregationReferenzfeld;

            ParameterDecimal1 = source.ParameterDecimal1;
            ParameterDecimal2 = source.ParameterDecimal2;
            ParameterDate1 = source.ParameterDate1;
        }

        /// <summary>
        /// Takes only the first entry of the list and ignores the rest. For example, a list of
        /// three fields copies liste[0] and drops the other two, while a null or empty list clears
        /// this object.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungAusfuehrenFeld> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If the first entry is itself null, the single-object overload clears this object
            // instead of copying.
            CopyFrom(liste[0]);
        }
        #endregion

        #region Validierung beim Deserializieren
        /// <summary>
        /// Include makes Json.NET write this member even when it equals the declared default of an
        /// empty string, whatever DefaultValueHandling the serializer settings use. Properties
        /// without this attribute follow those settings instead.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FeldUeberschrift1
        {
            get { return _feldUeberschrift1; }
            set { SetProperty(ref _feldUeberschrift1, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FeldUeberschrift2
        {
            get { return _feldUeberschrift2; }
            set { SetProperty(ref _feldUeberschrift2, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FeldUeberschriftGruppe
        {
            get { return _feldUeberschriftGruppe; }
            set { SetProperty(ref _feldUeberschriftGruppe, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FeldTooltip
        {
            get { return _feldTooltip; }
            set { SetProperty(ref _feldTooltip, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string StaticText
        {
            get { return _staticText; }
            set { SetProperty(ref _staticText, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string PropertyName
        {
            get { return _propertyName; }
            set { SetProperty(ref _propertyName, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Formel
        {
            get { return _formel; }
            set { SetProperty(ref _formel, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string ZeileAggregationReferenzfeld
        {
            get { return _zeileAggregationReferenzfeld; }
            set { SetProperty(ref _zeileAggregationReferenzfeld, value); }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Not reset by Clear and not taken over by CopyFrom, so callers that need a fresh
        /// selection must set it themselves.
        /// </summary>
        public bool IsAusgewaehlt
        {
            get { return _isAusgewaehlt; }
            set { SetProperty(ref _isAusgewaehlt, value); }
        }

        public bool IsSortierbarBenutzer
        {
            get { return _isSortierbarBenutzer; }
            set { SetProperty(ref _isSortierbarBenutzer, value); }
        }

        public bool IsFilterBenutzer
        {
            get { return _isFilterBenutzer; }
            set { SetProperty(ref _isFilterBenutzer, value); }
        }

        public bool IsSpalteAusblenden
        {
            get { return _isSpalteAusblenden; }
            set { SetProperty(ref _isSpalteAusblenden, value); }
        }

        public int FkDatevLohnAggregationKategorieLfdNr
        {
            get { return _fkDatevLohnAggregationKategorieLfdNr; }
            set { SetProperty(ref _fkDatevLohnAggregationKategorieLfdNr, value); }
        }

        public int FkBridalorFunktionsmatrixGruppeLfdNr
        {
            get { return _fkBridalorFunktionsmatrixGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorFunktionsmatrixGruppeLfdNr, value); }
        }

        public int FkDatevLohnFehlzeitenKategorieLfdNr
        {
            get { return _fkDatevLohnFehlzeitenKategorieLfdNr; }
            set { SetProperty(ref _fkDatevLohnFehlzeitenKategorieLfdNr, value); }
        }

        public bool IsUmrechnungVollzeitaequivalent
        {
            get { return _isUmrechnungVollzeitaequivalent; }
            set { SetProperty(ref _isUmrechnungVollzeitaequivalent, value); }
        }

        public MyGlobalEnums.eFeldAggregationBerechnen FeldAggregation
        {
            get { return _feldAggregation; }
            set { SetProperty(ref _feldAggregation, value); }
        }

        public MyGlobalEnums.eFeldAggregationFilter FeldAggregationFilter
        {
            get { return _feldAggregationFilter; }
            set { SetProperty(ref _feldAggregationFilter, value); }
        }

        public MyGlobalEnums.eFeldAggregationSubFilter FeldAggregationSubFilter
        {
            get { return _feldAggregationSubFilter; }
            set { SetProperty(ref _feldAggregationSubFilter, value); }
        }

        public MyGlobalEnums.eFeldAggregationHerkunft FeldAggregationHerkunft
        {
            get { return _feldAggregationHerkunft; }
            set { SetProperty(ref _feldAggregationHerkunft, value); }
        }

        /// <summary>
        /// Like the text properties, Json.NET always writes this member. Its DefaultValue of
        /// Bruttobetrag must match the field initializer and Clear.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(MyGlobalEnums.eFeldAggregationHerkunftLohnart.Bruttobetrag)]
        public MyGlobalEnums.eFeldAggregationHerkunftLohnart FeldAggregationHerkunftLohnart
        {
            get { return _feldAggregationHerkunftLohnart; }
            set { SetProperty(ref _feldAggregationHerkunftLohnart, value); }
        }

        public MyGlobalEnums.eZeileAggregationBerechnen ZeileAggregation
        {
            get { return _zeileAggregation; }
            set { SetProperty(ref _zeileAggregation, value); }
        }

        public double FeldBreite
        {
            get { return _feldBreite; }
            set { SetProperty(ref _feldBreite, value); }
        }

        public double FeldBreiteExcel
        {
            get { return _feldBreiteExcel; }
            set { SetProperty(ref _feldBreiteExcel, value); }
        }

        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { SetProperty(ref _reihenfolge, value); }
        }

        /// <summary>
        /// Json.NET writes this member even when it is Text. Text is the declared default and also
        /// matches the initializer and Clear.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(MyGlobalEnums.eSpalteFormatierung.Text)]
        public MyGlobalEnums.eSpalteFormatierung SpalteFormatierung
        {
            get { return _spalteFormatierung; }
            set { SetProperty(ref _spalteFormatierung, value); }
        }

        /// <summary>
        /// The free parameters start at 0 and DateTime.MinValue. This class attaches no meaning or
        /// range to them, so how they are used is up to the code that reads this field.
        /// </summary>
        public decimal ParameterDecimal1
        {
            get { return _parameterDecimal1; }
            set { SetProperty(ref _parameterDecimal1, value); }
        }

        public decimal ParameterDecimal2
        {
            get { return _parameterDecimal2; }
            set { SetProperty(ref _parameterDecimal2, value); }
        }

        public DateTime ParameterDate1
        {
            get { return _parameterDate1; }
            set { SetProperty(ref _parameterDate1, value); }
        }
        #endregion
    }
}
