/*
 * Holds one absence record with change notification: each property setter goes through SetProperty
 * or SetPropertyEx from BindableBase, so bound views see every change. Clear resets all fields to
 * neutral defaults, and CopyFrom overwrites them field by field from another record or from the
 * first entry of a list. The properties IsReadOnly, ImageNameDelete and ImageNameFeldStatus are
 * computed on each read from FeldStatus, IsFestgeschrieben and IsZugriffReadOnly and are kept out
 * of JSON. A static table pairs each status value with a display key for a selection list.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
	public class DataFehlzeitenArbeitsunfaehig : BindableBase, IFeldStatus
	{
		/// <summary>
		/// Clear stamps this value into DataVersion, while CopyFrom keeps whatever version the
		/// source carries, so a copied record can hold a lower version than a fresh one.
		/// </summary>
		public const int CurrrentAuVersion = 2;

		/// <summary>
		/// Sort is left out of JSON, and neither Clear nor CopyFrom touches it, so it keeps its
		/// value across both.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore()]
		public string Sort;

		private int _fkInternetMandantMitarbeiterVertretungLfdNr;
		private string _bezeichnungVertretung;
		private Guid _belegId;
		private String _bemerkung;
		private DateTime _datumBis;
		private DateTime _datumVon;
		private DateTime _datumVoraussichtlichBis;
		private decimal _stundenAbweichend;
		private decimal _anzahlKrankheitstage;
		private privoRo.Global.MyGlobalEnums.eFeldStatus _feldStatus;
		private int _fehlzeitenArbeitsunfaehigLfdNr;
		private int _fkAblageFileLfdNr;
		private int _fkFehlzeitenStammAusfallschluesselLfdNr;
		private int _fkFehlzeitenStammFehlzeitenartLfdNr;
		private int _fkInternetMandantMitarbeiterLfdNr;
		private int _fkLohnMonatsdatenVorerfassungMainLfdNr;
		private int _fkMandantLfdNr;
		private bool _isFestgeschrieben;
		private bool _isZugriffReadOnly;
		private bool _isGesund;
		private DateTime _zeitraum;
		private eStatusArbeitsunfaehigkeit _statusArbeitsunfaehigkeit;
		private WorkflowsShared.DataWorkflowGenehmigung _genehmigungVertretung;
		private int _dataVersion;

		/// <summary>
		/// The approval object must exist before Clear runs, because Clear calls
		/// GenehmigungVertretung.Clear() and would throw a NullReferenceException on a null field.
		/// </summary>
		public DataFehlzeitenArbeitsunfaehig()
		{
			GenehmigungVertretung = new WorkflowsShared.DataWorkflowGenehmigung();

			Clear();
		}

		/// <summary>
		/// Being virtual and called from the constructor, a subclass override runs before that
		/// subclass's own constructor body. Dates reset to DateTime.MinValue, which DatumBis2
		/// treats as "not set".
		/// </summary>
		public virtual void Clear()
		{
			DataVersion = CurrrentAuVersion;
			FehlzeitenArbeitsunfaehigLfdNr = 0;
			FkMandantLfdNr = 0;
			FkInternetMandantMitarbeiterLfdNr = 0;
			FkFehlzeitenStammFehlzeitenartLfdNr = 0;
			FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselLfdNr = 0;
			FkAblageFileLfdNr = 0;
			FkInternetMandantMitarbeiterVertretungLfdNr = 0;
			StundenAbweichend = decimal.Zero;
			AnzahlKrankheitstage = decimal.Zero;
			DatumVon = System.DateTime.MinValue;
			DatumBis = System.DateTime.MinValue;
			DatumVoraussichtlichBis = System.DateTime.MinValue;
			Zeitraum = System.DateTime.MinValue;
			Bemerkung = "";
			BezeichnungVertretung = "";
			FeldStatus = privoRo.Global.MyGlobalEnums.eFeldStatus.Unbekannt;
			IsFestgeschrieben = false;
			IsZugriffReadOnly = false;
			IsGesund = false;
			BelegId = Guid.Empty;
			StatusArbeitsunfaehigkeit = eStatusArbeitsunfaehigkeit.Unbekannt;
			GenehmigungVertretung.Clear();
		}

		/// <summary>
		/// A null source clears this record instead of throwing. The approval is copied into this
		/// record's existing instance by calling its CopyFrom, not by taking over the source's
		/// reference.
		/// </summary>
		public void CopyFrom(DataFehlzeitenArbeitsunfaehig source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			DataVersion = source.DataVersion;
			FehlzeitenArbeitsunfaehigLfdNr = source.FehlzeitenArbeitsunfaehigLfdNr;
			FkMandantLfdNr = source.FkMandantLfdNr;
			FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
			FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
			FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
			FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
			FkAblageFileLfdNr = source.FkAblageFileLfdNr;
			FkInternetMandantMitarbeiterVertretungLfdNr = source.FkInternetMandantMitarbeiterVertretungLfdNr;
			StundenAbweichend = source.StundenAbweichend;
			AnzahlKrankheitstage = source.AnzahlKrankheitstage;
			DatumVon = source.DatumVon;
			DatumBis = source.DatumBis;
			DatumVoraussichtlichBis = source.DatumVoraussichtlichBis;
			Zeitraum = source.Zeitraum;
			Bemerkung = source.Bemerkung;
			BezeichnungVertretung = source.BezeichnungVertretung;
			FeldStatus = source.FeldStatus;
			IsGesund = source.IsGesund;
			IsFestgeschrieben = source.IsFestgeschrieben;
			IsZugriffReadOnly = source.IsZugriffReadOnly;
			BelegId = source.BelegId;
			StatusArbeitsunfaehigkeit = source.StatusArbeitsunfaehigkeit;
			GenehmigungVertretung.CopyFrom(source.GenehmigungVertretung);
		}

		/// <summary>
		/// Only the first list entry is used, and any further entries are ignored. A null or empty
		/// list clears the record, so callers cannot tell "no data" from a reset.
		/// </summary>
		public void CopyFrom(List<DataFehlzeitenArbeitsunfaehig> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		public int FehlzeitenArbeitsunfaehigLfdNr
		{
			get => _fehlzeitenArbeitsunfaehigLfdNr;
			set => SetProperty(ref _fehlzeitenArbeitsunfaehigLfdNr, value);
		}

		public int FkMandantLfdNr
		{
			get => _fkMandantLfdNr;
			set => SetProperty(ref _fkMandantLfdNr, value);
		}

		public int FkInternetMandantMitarbeiterLfdNr
		{
			get => _fkInternetMandantMitarbeiterLfdNr;
			set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
		}

		public int FkFehlzeitenStammFehlzeitenartLfdNr
		{
			get => _fkFehlzeitenStammFehlzeitenartLfdNr;
			set => SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value);
		}

		public int FkLohnMonatsdatenVorerfassungMainLfdNr
		{
			get => _fkLohnMonatsdatenVorerfassungMainLfdNr;
			set => SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value);
		}

		public int FkAblageFileLfdNr
		{
			get => _fkAblageFileLfdNr;
			set => SetProperty(ref _fkAblageFileLfdNr, value);
		}


		public int FkFehlzeitenStammAusfallschluesselLfdNr
		{
			get => _fkFehlzeitenStammAusfallschluesselLfdNr;
			set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value);
		}

		public int DataVersion
		{
			get => _dataVersion;
			set => SetProperty(ref _dataVersion, value);
		}

		public DateTime DatumVon
		{
			get => _datumVon;
			set => SetProperty(ref _datumVon, value);
		}

		public DateTime DatumBis
		{
			get => _datumBis;
			set => SetProperty(ref _datumBis, value);
		}

		public DateTime DatumVoraussichtlichBis
		{
			get => _datumVoraussichtlichBis;
			set => SetProperty(ref _datumVoraussichtlichBis, value);
		}

		public Guid BelegId
		{
			get => _belegId;
			set => SetProperty(ref _belegId, value);
		}

		public DateTime Zeitraum
		{
			get => _zeitraum;
			set => SetProperty(ref _zeitraum, value);
		}

		public string Bemerkung
		{
			get => _bemerkung;
			set => SetProperty(ref _bemerkung, value);
		}

		public bool IsGesund
		{
			get => _isGesund;
			set => SetProperty(ref _isGesund, value);
		}

		public decimal StundenAbweichend
		{
			get => _stundenAbweichend;
			set => SetProperty(ref _stundenAbweichend, value);
		}

		public decimal AnzahlKrankheitstage
		{
			get => _anzahlKrankheitstage;
			set => SetProperty(ref _anzahlKrankheitstage, value);
		}

		/// <summary>
		/// Besides FeldStatus itself, the names of IsReadOnly, ImageNameFeldStatus and
		/// ImageNameDelete are passed along, because those getters read this field.
		/// </summary>
		public privoRo.Global.MyGlobalEnums.eFeldStatus FeldStatus
		{
			get => _feldStatus;
			set => SetPropertyEx(ref _feldStatus, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "FeldStatus");
		}

		public eStatusArbeitsunfaehigkeit StatusArbeitsunfaehigkeit
		{
			get => _statusArbeitsunfaehigkeit;
			set => SetProperty(ref _statusArbeitsunfaehigkeit, value);
		}

		/// <summary>
		/// Genehmigung für die Vertretung
		/// </summary>
		public WorkflowsShared.DataWorkflowGenehmigung GenehmigungVertretung
		{
			get => _genehmigungVertretung;
			set => SetProperty(ref _genehmigungVertretung, value);
		}

		/// <summary>
		/// The same three computed properties are named here because IsReadOnly reads this flag,
		/// and ImageNameDelete depends on IsReadOnly.
		/// </summary>
		public bool IsZugriffReadOnly
		{
			get => _isZugriffReadOnly;
			set => SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "IsZugriffReadOnly");
		}

		/// <summary>
		/// Uses the same dependent-name list as IsZugriffReadOnly, since this flag also feeds
		/// IsReadOnly.
		/// </summary>
		public bool IsFestgeschrieben
		{
			get => _isFestgeschrieben;
			set => SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "IsFestgeschrieben");
		}

		public int FkInternetMandantMitarbeiterVertretungLfdNr
		{
			get => _fkInternetMandantMitarbeiterVertretungLfdNr;
			set => SetProperty(ref _fkInternetMandantMitarbeiterVertretungLfdNr, value);
		}

		public string BezeichnungVertretung
		{
			get => _bezeichnungVertretung;
			set => SetProperty(ref _bezeichnungVertretung, value);
		}

		/// <summary>
		/// Falls back to the expected end when no actual end is set. Example: DatumBis = MinValue
		/// and DatumVoraussichtlichBis = 2 March gives 2 March. Once DatumBis is set, it wins even
		/// if it lies before the expected end. Both being MinValue returns MinValue.
		/// </summary>
		public DateTime DatumBis2
		{
			get => DatumBis == System.DateTime.MinValue ? DatumVoraussichtlichBis : DatumBis;
		}

		[Newtonsoft.Json.JsonIgnore()]
		public string ImageNameFeldStatus
		{
			get
			{
				// Unknown and any value not listed both map to "blank16", so a status added later
				// shows no icon until a case is added here.
				switch (FeldStatus)
				{
					case privoRo.Global.MyGlobalEnums.eFeldStatus.Fehlerhaft:
						return "error16";
					case privoRo.Global.MyGlobalEnums.eFeldStatus.Freigegeben:
						return "bullet_ball_green16";
					case privoRo.Global.MyGlobalEnums.eFeldStatus.NichtFreigegeben:
						return "bullet_ball_red16";
					case privoRo.Global.MyGlobalEnums.eFeldStatus.Unbekannt:
						return "blank16";
					case privoRo.Global.MyGlobalEnums.eFeldStatus.Verarbeitet:
						return "check16";
					default:
						return "blank16";
				}
			}
		}

		[Newtonsoft.Json.JsonIgnore()]
		public string ImageNameDelete
		{
			get
			{
				// A read-only record offers no delete icon; the empty string is the signal for
				// that.
				if (IsReadOnly)
					return "";

				return "delete16";
			}
		}

		[Newtonsoft.Json.JsonIgnore()]
		public bool IsReadOnly
		{
			get
			{
				// Any one of the three conditions makes the record read-only. A processed status
				// locks it even when it is neither fixed nor access-restricted.
				return IsFestgeschrieben || IsZugriffReadOnly || FeldStatus == privoRo.Global.MyGlobalEnums.eFeldStatus.Verarbeitet;
			}
		}

		/// <summary>
		/// Builds a new list on every read, so callers may change the result without affecting
		/// later reads. Entries follow display order, not the numeric order of the enum.
		/// </summary>
		public static List<DataCombobox<eStatusArbeitsunfaehigkeit>> TableStatusArbeitsunfaehigkeit
		{
			get
			{
				return new List<DataCombobox<eStatusArbeitsunfaehigkeit>>
				{
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						// Each BezeichnungKey is a lookup key for display text rather than the
						// text itself.
						Wert = eStatusArbeitsunfaehigkeit.Unbekannt,
						BezeichnungKey = "Combobox-Unbekannt"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.AuNichtErforderlich,
						BezeichnungKey = "Combobox-AuNichtErforderlich"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.AuFehlt,
						BezeichnungKey = "Combobox-AuFehlt"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.AuVorhanden,
						BezeichnungKey = "Combobox-AuVorhanden"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.AuWartetAufBestaetigung,
						BezeichnungKey = "Combobox-AuWartetAufBestaetigung"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.EauWartetAufVersand,
						BezeichnungKey = "Combobox-EauWartetAufVersand"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.EauDeaktivert,
						BezeichnungKey = "Combobox-EauDeaktiviert"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.EauAngefragt,
						BezeichnungKey = "Combobox-EauAngefragt"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.EauVorhanden,
						BezeichnungKey = "Combobox-EauVorhanden"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.EauAbgelehnt,
						BezeichnungKey = "Combobox-EauAbgelehnt"
					},
					new DataCombobox<eStatusArbeitsunfaehigkeit>
					{
						Wert = eStatusArbeitsunfaehigkeit.ArbeitsunfaehigkeitUngueltig,
						BezeichnungKey = "Combobox-ArbeitsunfaehigkeitUngueltig"
					}
				};
			}
		}

		#region --- Enumerations --------------------------------------------------------------

		/// <summary>
		/// Members carry explicit numbers, so reordering them here or in the table above does not
		/// change any stored or compared value; renumbering would.
		/// </summary>
		public enum eStatusArbeitsunfaehigkeit
		{
			Unbekannt = 0,
			AuNichtErforderlich = 1,
			AuWartetAufBestaetigung = 2,
			AuFehlt = 3,
			AuVorhanden = 4,
			EauAngefragt = 5,
			EauVorhanden = 6,
			EauAbgelehnt = 7,
			ArbeitsunfaehigkeitUngueltig = 8,
			EauDeaktivert = 9,
			EauWartetAufVersand = 10
		}

		#endregion
	}
}
