/*
 * Describes one mapping between a Recruitee field, identified by its kind and name, and a target
 * field named in BridalorFeldName. eRecruiteeFeldArt says how the value is to be read, for example
 * as an address part, text, date, decimal or language. Kind and name also form the read-only
 * RecruiteeFeldKurzname, so their setters pass that derived name along to SetPropertyEx. Clear,
 * run by the constructor, resets all keys to 0, all strings to empty and the kind of value to
 * Unbekannt. CopyFrom copies one row or the first row of a list and clears on null or empty input.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
	/// <summary>
	/// One row of the Recruitee field mapping, linked to its integration record by
	/// FkBridalorIntegrationRecruiteeLfdNr. It derives from BindableBase, not
	/// BindableBaseBezeichnung, so it has no Bezeichnung to clear or copy.
	/// </summary>
	public class DataBridalorIntegrationRecruiteeFeld : BindableBase
	{
		public DataBridalorIntegrationRecruiteeFeld()
		{
			Clear();
		}

		public void Clear()
		{
			BridalorIntegrationRecruiteeFeldLfdNr = 0;

			FkBridalorIntegrationRecruiteeLfdNr = 0;

			FkBridalorMandantGruppeLfdNr = 0;

			BeschreibungFeldBridalor = "";

			RecruiteeFeldName = "";

			RecruiteeFeldKind = "";

			// Unbekannt is the zero member, so a reset row has the same kind of value as a freshly
			// zeroed field.
			RecruiteeFeldArt = eRecruiteeFeldArt.Unbekannt;

			BridalorFeldName = "";
		}

		public void CopyFrom(DataBridalorIntegrationRecruiteeFeld source)
		{
			if (source == null)
			{
				Clear();
				return;
			}


			// Every property is copied one by one, including the three keys, so the copy refers to
			// the same integration and group as its source.
			BridalorIntegrationRecruiteeFeldLfdNr = source.BridalorIntegrationRecruiteeFeldLfdNr;

			FkBridalorIntegrationRecruiteeLfdNr = source.FkBridalorIntegrationRecruiteeLfdNr;

			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

			BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;

			RecruiteeFeldName = source.RecruiteeFeldName;

			RecruiteeFeldKind = source.RecruiteeFeldKind;

			RecruiteeFeldArt = source.RecruiteeFeldArt;

			BridalorFeldName = source.BridalorFeldName;
		}

		public void CopyFrom(List<DataBridalorIntegrationRecruiteeFeld> liste)
		{
			// Only the first mapping row is copied. A null or empty list clears this row.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		// LFD
		private int _bridalorIntegrationRecruiteeFeldLfdNr;

		// LFD
		private int _fkBridalorIntegrationRecruiteeLfdNr;

		// LFD
		private int _fkBridalorMandantGruppeLfdNr;

		public int BridalorIntegrationRecruiteeFeldLfdNr
		{
			get
			{
				return _bridalorIntegrationRecruiteeFeldLfdNr;
			}

			set
			{
				SetProperty(ref _bridalorIntegrationRecruiteeFeldLfdNr, value);
			}
		}

		public int FkBridalorIntegrationRecruiteeLfdNr
		{
			get
			{
				return _fkBridalorIntegrationRecruiteeLfdNr;
			}

			set
			{
				SetProperty(ref _fkBridalorIntegrationRecruiteeLfdNr, value);
			}
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get
			{
				return _fkBridalorMandantGruppeLfdNr;
			}

			set
			{
				SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
			}
		}


		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BridalorFeldName
		{
			get
			{
				return _bridalorFeldName;
			}

			set
			{
				SetProperty(ref _bridalorFeldName, value);
			}
		}

		/// <summary>
		/// The string backing fields in this class have no initializer and become empty strings
		/// only through Clear in the constructor.
		/// </summary>
		private string _bridalorFeldName;


		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string RecruiteeFeldKind
		{
			get
			{
				return _recruiteeFeldKind;
			}

			set
			{
				// RecruiteeFeldKurzname is built from this value and RecruiteeFeldName, so its
				// name is passed to SetPropertyEx along with the change.
				SetPropertyEx(ref _recruiteeFeldKind,
					value,
					"RecruiteeFeldKurzname");

			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string RecruiteeFeldName
		{
			get
			{
				return _recruiteeFeldName;
			}

			set
			{
				// Like RecruiteeFeldKind, this setter names RecruiteeFeldKurzname because the
				// short name depends on both.
				SetPropertyEx(ref _recruiteeFeldName,
					value,
					"RecruiteeFeldKurzname");

			}
		}


		[JsonIgnore]
		public string RecruiteeFeldKurzname
		{
			get
			{
				// The short name joins kind and name with one space: kind "a" and name "b" give "a
				// b". On a cleared row both are empty and the result is a single space. A null
				// part would be concatenated as an empty string.
				return RecruiteeFeldKind + " " + RecruiteeFeldName;
			}
		}


		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BeschreibungFeldBridalor
		{
			get
			{
				return _beschreibungFeldBridalor;
			}

			set
			{
				SetProperty(ref _beschreibungFeldBridalor, value);
			}
		}

		/// <summary>
		/// Each member has an explicit number, so reordering the members leaves their numeric
		/// values unchanged.
		/// </summary>
		public enum eRecruiteeFeldArt
		{
			Unbekannt = 0,
			AdresseStrasse = 1,
			AdresseHausnummer = 2,
			AdressePostleitzahl = 3,
			AdresseOrt = 4,
			AdresseLand = 5,
			WertTextString = 6,
			WertTextDatum = 7,
			WertTextDecimal = 8,
			WertValueString = 9,
			Sprache = 10
		}



		public eRecruiteeFeldArt RecruiteeFeldArt
		{
			get
			{
				return _recruiteeFeldArt;
			}

			set
			{
				SetProperty(ref _recruiteeFeldArt, value);
			}
		}

		/// <summary>
		/// The list is rebuilt on each access and holds all eleven members in numeric order from
		/// Unbekannt to Sprache, each paired with its text key.
		/// </summary>
		[JsonIgnore]
		public static List<DataCombobox<eRecruiteeFeldArt>> TableRecruiteeFeldArt
		{
			get
			{
				return new List<DataCombobox<eRecruiteeFeldArt>>()
				{
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.AdresseStrasse, BezeichnungKey = "Combobox-RecruiteeAdresseStrasse" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.AdresseHausnummer, BezeichnungKey = "Combobox-RecruiteeAdresseHausnummer" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.AdressePostleitzahl, BezeichnungKey = "Combobox-RecruiteeAdressePostleitzahl" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.AdresseOrt, BezeichnungKey = "Combobox-RecruiteeAdresseOrt" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.AdresseLand, BezeichnungKey = "Combobox-RecruiteeAdresseLand" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.WertTextString, BezeichnungKey = "Combobox-RecruiteeWertTextString" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.WertTextDatum, BezeichnungKey = "Combobox-RecruiteeWertTextDatum" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.WertTextDecimal, BezeichnungKey = "Combobox-RecruiteeWertTextDecimal" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.WertValueString, BezeichnungKey = "Combobox-RecruiteeWertValueString" },
					new DataCombobox<eRecruiteeFeldArt> { Wert = eRecruiteeFeldArt.Sprache, BezeichnungKey = "Combobox-Sprache" },
				};
			}
		}

		private string _recruiteeFeldKind;

		private string _recruiteeFeldName;

		private string _beschreibungFeldBridalor;

		private eRecruiteeFeldArt _recruiteeFeldArt;
	}
}
