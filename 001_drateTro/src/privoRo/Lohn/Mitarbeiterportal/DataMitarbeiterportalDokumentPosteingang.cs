/*
 * Holds one employee-portal inbox document as a bindable object: five integer numbers, a document
 * Guid, two dates, a document kind, a remark, a name and two flags. Every setter goes through
 * SetProperty or SetPropertyEx from BindableBase. Clear and the CopyFrom overloads reset or
 * overwrite all thirteen stored properties together, and a null source or an empty list falls back
 * to Clear. ImageDelete and IsReadOnly are computed from IsZugriffReadOnly and are left out of
 * JSON. Static properties build lists of document kinds paired with label keys for selection
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;


namespace privoRo.Lohn.Mitarbeiterportal
    {
    /// <summary>
    /// Base record for inbox documents; the subclass DataMitarbeiterportalDokumentPosteingangClient
    /// adds two text fields and overrides Clear.
    /// </summary>
    public class DataMitarbeiterportalDokumentPosteingang: BindableBase, IImageDelete, IMandantMitarbeiter
		{
		#region public enum

		/// <summary>
		/// Each member has an explicit number, so adding or reordering members does not change the
		/// number of any existing member.
		/// </summary>
		public enum eArt
			{
			/// <summary>
			/// Zero is both default(eArt) and the value ClearThis assigns, so a new or cleared
			/// record always starts as Unbekannt.
			/// </summary>
			Unbekannt = 0,
            Krankmeldung = 1,
            SonstigeLohnunterlagen = 2,
            KeineLohnunterlagen = 3,
            Arbeitsvertrag = 4,
            BescheinigungUeberLohnsteuerabzug = 5,
            Sozialversicherungsausweis = 6,
            MitgliedsbescheinigungKrankenaksse = 7,
            BescheinigungPrivateKrankenversicherung = 8,
            VlVertrag = 9,
            NachweisElterneigenschaft = 10,
            VertragBetrieblicheAltersversorgung = 11,
            Schwerbehindertenausweis = 12,
            Verschwiegenheitserklaerung = 13,
            NutzungsvereinbarungFuerBetriebsmittel = 14,
            FortbildungsvertragStudienkosten = 15,
            SonstigesOnboarding = 16,
            StammdatenBankverbindung = 17,
            MitarbeiterstammdatenBankverbindung = 18,
            MitarbeiterstammdatenKrankenkasse = 19,
            MitarbeiterstammdatenAdresse = 20,
            SchuelerStudentenBescheinigung = 21
            }
		#endregion


		#region private

		private bool _isZugriffReadOnly;
        private bool _isBearbeitungDurchLohnbuchhaltung;
		private DateTime _creationDate;
        private DateTime _datumVon;
		private eArt _art;
		private Guid _belegId;
        private int _fkAblageFileLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        /// <summary>
        /// The backing field's name differs from its property,
        /// MitarbeiterportalDokumentPosteingangLfdNr; search by the property name when tracing
        /// uses.
        /// </summary>
        private int _mitarbeiterportalPosteingangLfdNr;
        private int _fkInternetMandantMitarbeiterErstelltLfdNr;
        /// <summary>
        /// Both strings start as "" rather than null, and ClearThis and the JSON default keep that
        /// convention.
        /// </summary>
        private string _bemerkung = "";
        private string _mitarbeitername = "";

        #endregion


        /// <summary>
        /// The constructor calls the private ClearThis, not the virtual Clear, so no subclass
        /// override runs from here; the Client subclass calls Clear from its own constructor
        /// instead.
        /// </summary>
        public DataMitarbeiterportalDokumentPosteingang ( )
			{
			ClearThis();
			}


        #region virtual


        /// <summary>
        /// Overridable reset; on a subclass instance it also resets the subclass fields, which the
        /// null and empty-list branches of CopyFrom depend on.
        /// </summary>
        public virtual void Clear()
            {
            ClearThis();
            }


		/// <summary>
		/// Resets every stored property to its empty value; a property added later must be reset
		/// here and copied in CopyFrom, or cleared and copied records will keep stale data.
		/// </summary>
		private void ClearThis()
			{
			MitarbeiterportalDokumentPosteingangLfdNr = 0;
			FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkAblageFileLfdNr = 0;
            FkInternetMandantMitarbeiterErstelltLfdNr = 0;
            BelegId = System.Guid.Empty;
			// DateTime.MinValue marks an unset date, because DateTime cannot be null.
			CreationDate = DateTime.MinValue;
			DatumVon = DateTime.MinValue;
			Art = eArt.Unbekannt;	
			Bemerkung = "";
            Mitarbeitername = "";
			IsZugriffReadOnly = false;
            IsBearbeitungDurchLohnbuchhaltung = false;
            }


		/// <summary>
		/// Copies the thirteen stored properties one by one; the computed ImageDelete and
		/// IsReadOnly follow from IsZugriffReadOnly. When a subclass instance is passed, only these
		/// base properties are copied.
		/// </summary>
		public void CopyFrom( DataMitarbeiterportalDokumentPosteingang source )
			{
			// A null source clears the target instead of throwing, through the virtual Clear, so a
			// subclass target loses its own fields as well.
			if ( source == null )
				{
				Clear();
				return;
				}

			MitarbeiterportalDokumentPosteingangLfdNr = source.MitarbeiterportalDokumentPosteingangLfdNr;
			FkMandantLfdNr = source.FkMandantLfdNr;
			FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkInternetMandantMitarbeiterErstelltLfdNr = source.FkInternetMandantMitarbeiterErstelltLfdNr;
            BelegId = source.BelegId;
			CreationDate = source.CreationDate;
            DatumVon = source.DatumVon;
			Art = source.Art;
			Bemerkung = source.Bemerkung;
			Mitarbeitername = source.Mitarbeitername;
			IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsBearbeitungDurchLohnbuchhaltung = source.IsBearbeitungDurchLohnbuchhaltung;
			}


		/// <summary>
		/// Takes only the first element; for a list of three records, records two and three are
		/// ignored. A null or empty list clears the target.
		/// </summary>
		public void CopyFrom( List<DataMitarbeiterportalDokumentPosteingang> liste )
			{
			if ( liste == null || liste.Count < 1 )
				{
				Clear();
				return;
				}

			CopyFrom( liste[0] );
			}


        #endregion


        #region public

        /// <summary>
        /// Every setter from here down routes through BindableBase, so bound views can be notified
        /// of changes instead of the field being written directly.
        /// </summary>
        public int MitarbeiterportalDokumentPosteingangLfdNr
			{
			get => _mitarbeiterportalPosteingangLfdNr;
			set => SetProperty( ref _mitarbeiterportalPosteingangLfdNr, value );
			}


        public int FkMandantLfdNr
			{
			get => _fkMandantLfdNr;
			set => SetProperty( ref _fkMandantLfdNr, value );
			}


        public int FkInternetMandantMitarbeiterLfdNr
            {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty( ref _fkInternetMandantMitarbeiterLfdNr, value );
            }


		public int FkAblageFileLfdNr
            {
            get => _fkAblageFileLfdNr;
            set => SetProperty( ref _fkAblageFileLfdNr, value );
            }


        public int FkInternetMandantMitarbeiterErstelltLfdNr
            {
            get => _fkInternetMandantMitarbeiterErstelltLfdNr;
            set => SetProperty( ref _fkInternetMandantMitarbeiterErstelltLfdNr, value );
            }


        public Guid BelegId
            {
            get => _belegId;
            set => SetProperty( ref _belegId, value );
            }


		public DateTime CreationDate
			{
			get => _creationDate;
			set => SetProperty( ref _creationDate, value );
			}


        public DateTime DatumVon
            {
            get => _datumVon;
            set => SetProperty( ref _datumVon, value );
            }


        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the remark even when it equals
        /// the declared default "", so the empty string appears in the output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Bemerkung
			{
			get => _bemerkung;
            set => SetPropertyEx( ref _bemerkung, value, null, null, null );
			}


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Mitarbeitername
            {
			get => _mitarbeitername;
            set => SetProperty( ref _mitarbeitername, value );
            }


        public eArt Art
			{
			get => _art;
            set => SetPropertyEx( ref _art, value, null, null, null );
			}


		public bool IsZugriffReadOnly
			{
			get => _isZugriffReadOnly;
			// The two extra names passed along are the computed properties IsReadOnly and
			// ImageDelete, which both derive from this flag.
			set => SetPropertyEx( ref _isZugriffReadOnly, value, "IsReadOnly", "ImageDelete", null );
			}


        public bool IsBearbeitungDurchLohnbuchhaltung
            {
            get => _isBearbeitungDurchLohnbuchhaltung;
            set => SetPropertyEx( ref _isBearbeitungDurchLohnbuchhaltung, value, null, null, null );
            }


        /// <summary>
        /// Read-only, computed property not sent through JSON: the icon key is "delete16" while the
        /// record is editable and "" once IsZugriffReadOnly is true.
        /// </summary>
        [JsonIgnore]
        public string ImageDelete
			{
			get
				{
				if ( IsReadOnly == false )
					return "delete16";
				else
					return "";
				}
			}


		/// <summary>
		/// Mirrors IsZugriffReadOnly without a setter of its own, so changing read-only access
		/// always goes through IsZugriffReadOnly.
		/// </summary>
		[JsonIgnore]
		public bool IsReadOnly
			{
			get
				{
				return IsZugriffReadOnly;
				}
			}


        #endregion


        #region public static tables


        /// <summary>
        /// Each get builds a new collection, so a caller can modify it without affecting other
        /// callers, but two reads never return the same instance.
        /// </summary>
        [JsonIgnore]
        public static ObservableCollection<DataCombobox<eArt>> TableArten
			{
			get
				{
				// Twenty-one entries in enum order; StammdatenBankverbindung (17) has no entry, so
				// a selection list bound here offers no item for a record with that kind.
				ObservableCollection<DataCombobox<eArt>> tableArten = new ObservableCollection<DataCombobox<eArt>>()
					{
					new DataCombobox<eArt>() { Wert = eArt.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
					new DataCombobox<eArt>() { Wert = eArt.Krankmeldung, BezeichnungKey = "Combobox-Krankmeldung" },
                    new DataCombobox<eArt>() { Wert = eArt.SonstigeLohnunterlagen, BezeichnungKey="Combobox-SonstigeLohnunterlagen" },
                    new DataCombobox<eArt>() { Wert = eArt.KeineLohnunterlagen, BezeichnungKey="Combobox-KeineLohnunterlagen" },
                    new DataCombobox<eArt>() { Wert = eArt.Arbeitsvertrag, BezeichnungKey="Combobox-Arbeitsvertrag" },
                    new DataCombobox<eArt>() { Wert = eArt.BescheinigungUeberLohnsteuerabzug, BezeichnungKey="Combobox-BescheinigungUeberLohnsteuerabzug" },
                    new DataCombobox<eArt>() { Wert = eArt.Sozialversicherungsausweis, BezeichnungKey="Combobox-Sozialversicherungsausweis" },
                    new DataCombobox<eArt>() { Wert = eArt.MitgliedsbescheinigungKrankenaksse, BezeichnungKey="Combobox-MitgliedsbescheinigungKrankenkasse" },
                    new DataCombobox<eArt>() { Wert = eArt.BescheinigungPrivateKrankenversicherung, BezeichnungKey="Combobox-BescheinigungPrivateKrankenversicherung" },
                    new DataCombobox<eArt>() { Wert = eArt.VlVertrag, BezeichnungKey="Combobox-VlVertrag" },
                    new DataCombobox<eArt>() { Wert = eArt.NachweisElterneigenschaft, BezeichnungKey="Combobox-NachweisElterneigenschaft" },
                    new DataCombobox<eArt>() { Wert = eArt.VertragBetrieblicheAltersversorgung, BezeichnungKey="Combobox-VertragBetrieblicheAltersversorgung" },
                    new DataCombobox<eArt>() { Wert = eArt.Schwerbehindertenausweis, BezeichnungKey="Combobox-Schwerbehindertenausweis" },
                    new DataCombobox<eArt>() { Wert = eArt.Verschwiegenheitserklaerung, BezeichnungKey="Combobox-Verschwiegenheitserklaerung" },
                    new DataCombobox<eArt>() { Wert = eArt.NutzungsvereinbarungFuerBetriebsmittel, BezeichnungKey="Combobox-NutzungsvereinbarungFuerBetriebsmittel" },
                    new DataCombobox<eArt>() { Wert = eArt.FortbildungsvertragStudienkosten, BezeichnungKey="Combobox-FortbildungsvertragStudienkosten" },
                    new DataCombobox<eArt>() { Wert = eArt.SonstigesOnboarding, BezeichnungKey="Combobox-SonstigesOnboarding" },
                    new DataCombobox<eArt>() { Wert = eArt.MitarbeiterstammdatenBankverbindung, BezeichnungKey="Combobox-MitarbeiterstammdatenBankverbindung" },
                    new DataCombobox<eArt>() { Wert = eArt.MitarbeiterstammdatenKrankenkasse, BezeichnungKey="Combobox-MitarbeiterstammdatenKrankenkasse" },
                    new DataCombobox<eArt>() { Wert = eArt.MitarbeiterstammdatenAdresse, BezeichnungKey="Combobox-MitarbeiterstammdatenAdresse" },
                    new DataCombobox<eArt>() { Wert = eArt.SchuelerStudentenBescheinigung, BezeichnungKey="Combobox-SchuelerStudentenBescheinigung" }
					};

				return tableArten;
				}
			}


        /// <summary>
        /// Eleven-entry subset of the kinds, again built new on every read, and returned as a List
        /// rather than an ObservableCollection.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArt>> TableArtenPersonalfragebogen
        {
            get
            {
                List<DataCombobox<eArt>> tableArten = new List<DataCombobox<eArt>>()
                    {
                    new DataCombobox<eArt>() { Wert = eArt.Arbeitsvertrag, BezeichnungKey="Combobox-Arbeitsvertrag" },
                    new DataCombobox<eArt>() { Wert = eArt.BescheinigungUeberLohnsteuerabzug, BezeichnungKey="Combobox-BescheinigungUeberLohnsteuerabzug" },
                    new DataCombobox<eArt>() { Wert = eArt.Sozialversicherungsausweis, BezeichnungKey="Combobox-Sozialversicherungsausweis" },
                    new DataCombobox<eArt>() { Wert = eArt.MitgliedsbescheinigungKrankenaksse, BezeichnungKey="Combobox-MitgliedsbescheinigungKrankenkasse" },
                    new DataCombobox<eArt>() { Wert = eArt.BescheinigungPrivateKrankenversicherung, BezeichnungKey="Combobox-BescheinigungPrivateKrankenversicherung" },
                    new DataCombobox<eArt>() { Wert = eArt.VlVertrag, BezeichnungKey="Combobox-VlVertrag" },
                    new DataCombobox<eArt>() { Wert = eArt.VertragBetrieblicheAltersversorgung, BezeichnungKey="Combobox-VertragBetrieblicheAltersversorgung" },
                    new DataCombobox<eArt>() { Wert = eArt.Schwerbehindertenausweis, BezeichnungKey="Combobox-Schwerbehindertenausweis" },
                    new DataCombobox<eArt>() { Wert = eArt.Verschwiegenheitserklaerung, BezeichnungKey="Combobox-Verschwiegenheitserklaerung" },
                    new DataCombobox<eArt>() { Wert = eArt.FortbildungsvertragStudienkosten, BezeichnungKey="Combobox-FortbildungsvertragStudienkosten" },
                    new DataCombobox<eArt>() { Wert = eArt.SonstigesOnboarding, BezeichnungKey="Combbox-SonstigesOnboarding" }
                    };

                return tableArten;
                }
            }


        /// <summary>
        /// Three-entry subset built new on each read: the two health-insurance certificates and
        /// SchuelerStudentenBescheinigung.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArt>> TableArtenPersonalfragebogenMinijob
        {
            get
            {
                List<DataCombobox<eArt>> tableArten = new List<DataCombobox<eArt>>()
                    {
                    new DataCombobox<eArt>() { Wert = eArt.MitgliedsbescheinigungKrankenaksse, BezeichnungKey="Combobox-MitgliedsbescheinigungKrankenkasse" },
                    new DataCombobox<eArt>() { Wert = eArt.BescheinigungPrivateKrankenversicherung, BezeichnungKey="Combobox-BescheinigungPrivateKrankenversicherung" },
                    new DataCombobox<eArt>() { Wert = eArt.SchuelerStudentenBescheinigung, BezeichnungKey="Combobox-SchuelerStudentenBescheinigung" }
                    };

                return tableArten;
                }
            }


        #endregion
        }
    }
