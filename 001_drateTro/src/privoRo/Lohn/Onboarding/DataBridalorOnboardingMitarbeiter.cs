/*
 * Holds one employee record for an onboarding import as bindable properties, each backed by a
 * private field and written through SetProperty from BindableBase. Clear puts all 35 properties
 * into a known start state, and the constructor runs it, so a new or deserialized instance starts
 * from those values and not from the field initializers alone. The CopyFrom overloads take values
 * from another instance or from the first list element, and fall back to Clear when there is
 * nothing to copy. Every string property, plus IsMitarbeiterImportieren, is tagged for Json.NET so
 * that it is written even when it holds its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Onboarding
{
    /// <summary>
    /// Every property is an int, decimal, bool or string, so a copy made with CopyFrom shares no
    /// mutable state with its source. A new property has to be added to both Clear and CopyFrom, or
    /// cleared and copied records will keep stale values in it.
    /// </summary>
    public class DataBridalorOnboardingMitarbeiter : BindableBase
    {
        /// <summary>
        /// Json.NET builds the object through this parameterless constructor and then sets only the
        /// properties present in the JSON. Any property missing from the input therefore keeps its
        /// Clear value; for example, IsMitarbeiterImportieren stays true.
        /// </summary>
        public DataBridalorOnboardingMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Resets both keys to 0, all numbers to 0, all strings to empty and
        /// IsKinderzuschlagNichtBerechnen to false; IsMitarbeiterImportieren is the one property
        /// that comes back true.
        /// </summary>
        public void Clear()
        {
            BridalorOnboardingMitarbeiterLfdNr = 0;
            FkBridalorOnboardingMandantLfdNr = 0;

            // True here matches the DefaultValue(true) attribute on the property, so cleared and
            // freshly built records agree with the value the JSON attribute declares.
            IsMitarbeiterImportieren = true;
            Vorname = "";
            Name = "";
            MitarbeiternummerDatev = 0;
            MitarbeiternummerImport = "";
            Familienstand = "";
            IsKinderzuschlagNichtBerechnen = false;
            Abteilungsnummer = "";
            Stammkostenstelle = "";
            Staatsangehoerigkeit = 0;
            StaatsangehoerigkeitBezeichnung = "";

            // The Vl fields with suffix 1 form a single set; the class has no second set, and
            // Clear empties all seven.
            VlVertragIban1 = "";
            VlVertragVerwendungszweck1 = "";
            VlVertragInstitut1 = "";
            VlVertragBetrag1 = 0;
            VlVertragBetragLohnart1 = 0;
            VlVertragArbeitgeberzuschuss1 = 0;
            VlVertragArbeitgeberzuschussLohnart1 = 0;

            BerufsgenossenschaftNummerMitgliedschaft = 0;
            BerufsgenossenschaftNummerGefahrentarif = 0;
            BerufsgenossenschaftProzent = 0;

            Stundensatz1 = 0;

            Arbeitnehmertyp = "";
            Standardentlohnungsform = "";

            // The nine Arbeitszeit values are stored independently. Nothing in this class derives
            // ArbeitszeitWoche or ArbeitszeitVollzeit from the other seven, so any relation
            // between them is up to the code that sets them.
            ArbeitszeitDienstag = 0;
            ArbeitszeitDonnerstag = 0;
            ArbeitszeitFreitag = 0;
            ArbeitszeitMittwoch = 0;
            ArbeitszeitMontag = 0;
            ArbeitszeitSamstag = 0;
            ArbeitszeitSonntag = 0;
            ArbeitszeitVollzeit = 0;
            ArbeitszeitWoche = 0;
        }

        /// <summary>
        /// Copies all 35 properties one by one from source. A null source leaves the target in the
        /// same state as a new instance rather than unchanged.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingMitarbeiter source)
        {
            // Null counts as nothing to copy, so the method clears and returns before touching any
            // property.
            if (source == null)
            {
                Clear();
                return;
            }

            // The keys are copied too, so the target ends up with the same key values as the
            // source and not just the same content.
            BridalorOnboardingMitarbeiterLfdNr = source.BridalorOnboardingMitarbeiterLfdNr;
            FkBridalorOnboardingMandantLfdNr = source.FkBridalorOnboardingMandantLfdNr;

            IsMitarbeiterImportieren = source.IsMitarbeiterImportieren;
            // Strings are copied as references, which is enough because strings are immutable. A
            // null string in source arrives here as null, even though Clear and the field
            // initializers only ever use empty strings.
            Vorname = source.Vorname;
            Name = source.Name;
            MitarbeiternummerDatev = source.MitarbeiternummerDatev;
            MitarbeiternummerImport = source.MitarbeiternummerImport;
            Familienstand = source.Familienstand;
            IsKinderzuschlagNichtBerechnen = source.IsKinderzuschlagNichtBerechnen;
            Abteilungsnummer = source.Abteilungsnummer;
            Stammkostenstelle = source.Stammkostenstelle;
            Staatsangehoerigkeit = source.Staatsangehoerigkeit;
            StaatsangehoerigkeitBezeichnung = source.StaatsangehoerigkeitBezeichnung;

            VlVertragIban1 = source.VlVertragIban1;
            VlVertragVerwendungszweck1 = source.VlVertragVerwendungszweck1;
            VlVertragInstitut1 = source.VlVertragInstitut1;
            VlVertragBetrag1 = source.VlVertragBetrag1;
            VlVertragBetragLohnart1 = source.VlVertragBetragLohnart1;
            VlVertragArbeitgeberzuschuss1 = source.VlVertragArbeitgeberzuschuss1;
            VlVertragArbeitgeberzuschussLohnart1 = source.VlVertragArbeitgeberzuschussLohnart1;

            BerufsgenossenschaftNummerMitgliedschaft = source.BerufsgenossenschaftNummerMitgliedschaft;
            BerufsgenossenschaftNummerGefahrentarif = source.BerufsgenossenschaftNummerGefahrentarif;
            BerufsgenossenschaftProzent = source.BerufsgenossenschaftProzent;

            Stundensatz1 = source.Stundensatz1;

            Arbeitnehmertyp = source.Arbeitnehmertyp;
            Standardentlohnungsform = source.Standardentlohnungsform;

            ArbeitszeitDienstag = source.ArbeitszeitDienstag;
            ArbeitszeitDonnerstag = source.ArbeitszeitDonnerstag;
            ArbeitszeitFreitag = source.ArbeitszeitFreitag;
            ArbeitszeitMittwoch = source.ArbeitszeitMittwoch;
            ArbeitszeitMontag = source.ArbeitszeitMontag;
            ArbeitszeitSamstag = source.ArbeitszeitSamstag;
            ArbeitszeitSonntag = source.ArbeitszeitSonntag;
            ArbeitszeitVollzeit = source.ArbeitszeitVollzeit;
            ArbeitszeitWoche = source.ArbeitszeitWoche;
        }

        /// <summary>
        /// Copies only liste[0] and ignores any further elements. For a list of three records, the
        /// target takes the first one's values; for null or an empty list, it is cleared.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingMitarbeiter> liste)
        {
            // The null test comes first, so Count is never read on a null list; Count < 1 covers
            // the empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // The element is passed to the single-record overload, so a null entry at index 0 also
            // ends in Clear.
            CopyFrom(liste[0]);
        }

		/// <summary>
		/// Numeric key of this record, 0 after Clear. Like the other int, decimal and bool
		/// properties except IsMitarbeiterImportieren, it has no JsonProperty attribute, so whether
		/// it is written when 0 depends on the serializer's own default-value setting.
		/// </summary>
		private int _bridalorOnboardingMitarbeiterLfdNr;
        public int BridalorOnboardingMitarbeiterLfdNr
        {
            get
            {
                return _bridalorOnboardingMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _bridalorOnboardingMitarbeiterLfdNr, value);
            }
        }

		private int _fkBridalorOnboardingMandantLfdNr;
        public int FkBridalorOnboardingMandantLfdNr
        {
            get
            {
                return _fkBridalorOnboardingMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorOnboardingMandantLfdNr, value);
            }
        }

		private int _berufsgenossenschaftNummerMitgliedschaft;
        public int BerufsgenossenschaftNummerMitgliedschaft
        {
            get
            {
                return _berufsgenossenschaftNummerMitgliedschaft;
            }
            set
            {
                SetProperty(ref _berufsgenossenschaftNummerMitgliedschaft, value);
            }
        }

		private int _berufsgenossenschaftNummerGefahrentarif;
        public int BerufsgenossenschaftNummerGefahrentarif
        {
            get
            {
                return _berufsgenossenschaftNummerGefahrentarif;
            }
            set
            {
                SetProperty(ref _berufsgenossenschaftNummerGefahrentarif, value);
            }
        }

		/// <summary>
		/// Decimal rather than double keeps values such as 1.35 exact, so sums and comparisons on
		/// this and the other decimal amounts pick up no binary rounding error.
		/// </summary>
		private decimal _berufsgenossenschaftProzent;
        public decimal BerufsgenossenschaftProzent
        {
            get
            {
                return _berufsgenossenschaftProzent;
            }
            set
            {
                SetProperty(ref _berufsgenossenschaftProzent, value);
            }
        }

		private decimal _stundensatz1;
        public decimal Stundensatz1
        {
            get
            {
                return _stundensatz1;
            }
            set
            {
                SetProperty(ref _stundensatz1, value);
            }
        }

		private decimal _vlVertragBetrag1;
        public decimal VlVertragBetrag1
        {
            get
            {
                return _vlVertragBetrag1;
            }
            set
            {
                SetProperty(ref _vlVertragBetrag1, value);
            }
        }

		private decimal _vlVertragArbeitgeberzuschuss1;
        public decimal VlVertragArbeitgeberzuschuss1
        {
            get
            {
                return _vlVertragArbeitgeberzuschuss1;
            }
            set
            {
                SetProperty(ref _vlVertragArbeitgeberzuschuss1, value);
            }
        }

		/// <summary>
		/// The Lohnart values are ints kept separately from the amounts beside them; nothing here
		/// checks that an amount has a matching Lohnart, or the reverse.
		/// </summary>
		private int _vlVertragBetragLohnart1;
        public int VlVertragBetragLohnart1
        {
            get
            {
                return _vlVertragBetragLohnart1;
            }
            set
            {
                SetProperty(ref _vlVertragBetragLohnart1, value);
            }
        }

		private int _vlVertragArbeitgeberzuschussLohnart1;
        public int VlVertragArbeitgeberzuschussLohnart1
        {
            get
            {
                return _vlVertragArbeitgeberzuschussLohnart1;
            }
            set
            {
                SetProperty(ref _vlVertragArbeitgeberzuschussLohnart1, value);
            }
        }

		private bool _isMitarbeiterImportieren;
        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it equals the
        /// DefaultValue(true) given here, overriding any serializer-wide Ignore setting that would
        /// otherwise drop it. On reading, a missing property keeps the true set by Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(true)]
        public bool IsMitarbeiterImportieren
        {
            get
            {
                return _isMitarbeiterImportieren;
            }
            set
            {
                SetProperty(ref _isMitarbeiterImportieren, value);
            }
        }

		/// <summary>
		/// Text held next to the numeric Staatsangehoerigkeit. The two are set and copied
		/// separately, and nothing here keeps them in step.
		/// </summary>
		private string _staatsangehoerigkeitBezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string StaatsangehoerigkeitBezeichnung
        {
            get
            {
                return _staatsangehoerigkeitBezeichnung;
            }
            set
            {
                SetProperty(ref _staatsangehoerigkeitBezeichnung, value);
            }
        }

		/// <summary>
		/// Each string field starts as an empty string, and Clear sets it back to empty. A new
		/// instance therefore holds empty strings, not null, until a setter or CopyFrom puts in
		/// another value.
		/// </summary>
		private string _vorname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Vorname
        {
            get
            {
                return _vorname;
            }
            set
            {
                SetProperty(ref _vorname, value);
            }
        }

		private string _name = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref _name, value);
            }
        }

		private string _abteilungsnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Abteilungsnummer
        {
            get
            {
                return _abteilungsnummer;
            }
            set
            {
                SetProperty(ref _abteilungsnummer, value);
            }
        }

		private string _stammkostenstelle = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Stammkostenstelle
        {
            get
            {
                return _stammkostenstelle;
            }
            set
            {
                SetProperty(ref _stammkostenstelle, value);
            }
        }

		/// <summary>
		/// Kept as an int, while MitarbeiternummerImport is a string, so the two can differ in
		/// form. CopyFrom carries both over unchanged, and nothing converts between them.
		/// </summary>
		private int _mitarbeiternummerDatev;
        public int MitarbeiternummerDatev
        {
            get
            {
                return _mitarbeiternummerDatev;
            }
            set
            {
                SetProperty(ref _mitarbeiternummerDatev, value);
            }
        }

		/// <summary>
		/// Because this is a string, values with leading zeros or letters survive: "007" stays
		/// "007", where an int would turn it into 7.
		/// </summary>
		private string _mitarbeiternummerImport = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiternummerImport
        {
            get
            {
                return _mitarbeiternummerImport;
            }
            set
            {
                SetProperty(ref _mitarbeiternummerImport, value);
            }
        }

		private string _familienstand = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Familienstand
        {
            get
            {
                return _familienstand;
            }
            set
            {
                SetProperty(ref _familienstand, value);
            }
        }

		private int _staatsangehoerigkeit;
        public int Staatsangehoerigkeit
        {
            get
            {
                return _staatsangehoerigkeit;
            }
            set
            {
                SetProperty(ref _staatsangehoerigkeit, value);
            }
        }

		/// <summary>
		/// Stored exactly as given; this class runs no format or checksum test on the value.
		/// </summary>
		private string _vlVertragIban1 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VlVertragIban1
        {
            get
            {
                return _vlVertragIban1;
            }
            set
            {
                SetProperty(ref _vlVertragIban1, value);
            }
        }

		private string _vlVertragVerwendungszweck1 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VlVertragVerwendungszweck1
        {
            get
            {
                return _vlVertragVerwendungszweck1;
            }
            set
            {
                SetProperty(ref _vlVertragVerwendungszweck1, value);
            }
        }

		private string _vlVertragInstitut1 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VlVertragInstitut1
        {
            get
            {
                return _vlVertragInstitut1;
            }
            set
            {
                SetProperty(ref _vlVertragInstitut1, value);
            }
        }

		private string _arbeitnehmertyp = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Arbeitnehmertyp
        {
            get
            {
                return _arbeitnehmertyp;
            }
            set
            {
                SetProperty(ref _arbeitnehmertyp, value);
            }
        }
        private string _standardentlohnungsform = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Standardentlohnungsform
        {
            get
            {
                return _standardentlohnungsform;
            }
            set
            {
                SetProperty(ref _standardentlohnungsform, value);
            }
        }

		/// <summary>
		/// Unlike IsMitarbeiterImportieren, this bool has no JsonProperty attribute, so whether a
		/// false value is written depends on the serializer's settings.
		/// </summary>
		private bool _isKinderzuschlagNichtBerechnen;
        public bool IsKinderzuschlagNichtBerechnen
        {
            get
            {
                return _isKinderzuschlagNichtBerechnen;
            }
            set
            {
                SetProperty(ref _isKinderzuschlagNichtBerechnen, value);
            }
        }

		/// <summary>
		/// Every setter goes through SetProperty, so each assignment made in Clear and CopyFrom
		/// takes the same base-class path as a setter call from a binding.
		/// </summary>
		private decimal _arbeitszeitMontag;
        public decimal ArbeitszeitMontag
        {
            get
            {
                return _arbeitszeitMontag;
            }
            set
            {
                SetProperty(ref _arbeitszeitMontag, value);
            }
        }

		private decimal _arbeitszeitDienstag;
        public decimal ArbeitszeitDienstag
        {
            get
            {
                return _arbeitszeitDienstag;
            }
            set
            {
                SetProperty(ref _arbeitszeitDienstag, value);
            }
        }

		private decimal _arbeitszeitMittwoch;
        public decimal ArbeitszeitMittwoch
        {
            get
            {
                return _arbeitszeitMittwoch;
            }
            set
            {
                SetProperty(ref _arbeitszeitMittwoch, value);
            }
        }

		private decimal _arbeitszeitDonnerstag;
        public decimal ArbeitszeitDonnerstag
        {
            get
            {
                return _arbeitszeitDonnerstag;
            }
            set
            {
                SetProperty(ref _arbeitszeitDonnerstag, value);
            }
        }

		private decimal _arbeitszeitFreitag;
        public decimal ArbeitszeitFreitag
        {
            get
            {
                return _arbeitszeitFreitag;
            }
            set
            {
                SetProperty(ref _arbeitszeitFreitag, value);
            }
        }

		private decimal _arbeitszeitSamstag;
        public decimal ArbeitszeitSamstag
        {
            get
            {
                return _arbeitszeitSamstag;
            }
            set
            {
                SetProperty(ref _arbeitszeitSamstag, value);
            }
        }

		private decimal _arbeitszeitSonntag;
        public decimal ArbeitszeitSonntag
        {
            get
            {
                return _arbeitszeitSonntag;
            }
            set
            {
                SetProperty(ref _arbeitszeitSonntag, value);
            }
        }

		private decimal _arbeitszeitWoche;
        public decimal ArbeitszeitWoche
        {
            get
            {
                return _arbeitszeitWoche;
            }
            set
            {
                SetProperty(ref _arbeitszeitWoche, value);
            }
        }

		private decimal _arbeitszeitVollzeit;
        public decimal ArbeitszeitVollzeit
        {
            get
            {
                return _arbeitszeitVollzeit;
            }
            set
            {
                SetProperty(ref _arbeitszeitVollzeit, value);
            }
        }
    }
}
