/*
 * Holds the Recruitee integration settings of a Mandant group: token, stage filter, numeric
 * company id and a flag for creating login ids. It also holds two keys that select the
 * Personalakte Stichwort used for Lebenslauf and for Bewerbung documents. The constructor calls
 * Clear, which resets the Bezeichnung and sets every field to zero, empty or false. CopyFrom takes
 * one record or the first of a list and clears on null or empty input. Field mappings for this
 * integration live in separate DataBridalorIntegrationRecruiteeFeld rows that point back through
 * FkBridalorIntegrationRecruiteeLfdNr.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
	public class DataBridalorIntegrationRecruitee : BindableBaseBezeichnung
	{
		public DataBridalorIntegrationRecruitee()
		{
			// The backing fields of Token and FilterStage have no initializer, so this Clear call
			// is what makes them empty strings instead of null.
			Clear();
		}

		public void Clear()
		{

			ClearBezeichnung();

			BridalorIntegrationRecruiteeLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			// Both Stichwort keys are reset to 0, which marks them as not yet chosen.
			FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = 0;
			FkLohnPersonalakteStichwortPostartBewerbungLfdNr = 0;
			Token = "";
			FilterStage = "";
			// CompanyId is an int in this class, while the SuccessFactors class stores its
			// CompanyId as a string.
			CompanyId = 0;
			IsLoginKennungAnlegen = false;

		}

		public void CopyFrom(DataBridalorIntegrationRecruitee source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			// Calling base.CopyFrom copies the Bezeichnung. Without the prefix the call would
			// resolve to this overload and recurse.
			base.CopyFrom(source);

			BridalorIntegrationRecruiteeLfdNr = source.BridalorIntegrationRecruiteeLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = source.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr;
			FkLohnPersonalakteStichwortPostartBewerbungLfdNr = source.FkLohnPersonalakteStichwortPostartBewerbungLfdNr;
			Token = source.Token;
			FilterStage = source.FilterStage;
			CompanyId = source.CompanyId;
			IsLoginKennungAnlegen = source.IsLoginKennungAnlegen;
		}

		public void CopyFrom(List<DataBridalorIntegrationRecruitee> liste)
		{
			// With a list of two records, only the first is copied. A null or empty list resets
			// everything through Clear.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		// LFD
		private int _bridalorIntegrationRecruiteeLfdNr;

		// LFD
		private int _fkBridalorMandantGruppeLfdNr;

		private int _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr;
		private int _fkLohnPersonalakteStichwortPostartBewerbungLfdNr;

		public int BridalorIntegrationRecruiteeLfdNr
		{
			get
			{
				return _bridalorIntegrationRecruiteeLfdNr;
			}

			set
			{
				SetProperty(ref _bridalorIntegrationRecruiteeLfdNr, value);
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

		public int FkLohnPersonalakteStichwortPostartLebenslaufLfdNr
		{
			get
			{
				return _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr;
			}

			set
			{
				SetProperty(ref _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr, value);
			}
		}

		public int FkLohnPersonalakteStichwortPostartBewerbungLfdNr
		{
			get
			{
				return _fkLohnPersonalakteStichwortPostartBewerbungLfdNr;
			}

			set
			{
				SetProperty(ref _fkLohnPersonalakteStichwortPostartBewerbungLfdNr, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Token
		{
			get
			{
				return _token;
			}

			set
			{
				SetProperty(ref _token, value);
			}
		}

		/// <summary>
		/// This field is left null at declaration and becomes an empty string only through Clear in
		/// the constructor.
		/// </summary>
		private string _token;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string FilterStage
		{
			get
			{
				return _filterStage;
			}

			set
			{
				SetProperty(ref _filterStage, value);
			}
		}

		private string _filterStage;

		public int CompanyId
		{
			get
			{
				return _companyId;
			}

			set
			{
				SetProperty(ref _companyId, value);
			}
		}

		private int _companyId;

		public bool IsLoginKennungAnlegen
		{
			get
			{
				return _isLoginKennungAnlegen;
			}

			set
			{
				SetProperty(ref _isLoginKennungAnlegen, value);
			}
		}

		private bool _isLoginKennungAnlegen;

	}
}
