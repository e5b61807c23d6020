/*
 * Holds the SuccessFactors settings of a Mandant group: token, client id, company id, a key named
 * AirKey and the endpoint, all as strings. The constructor runs Clear, which resets the
 * Bezeichnung, sets both keys to 0 and sets every string to empty. CopyFrom fills the instance
 * from one record or from the first of a list, and clears it when given null or an empty list.
 * Each string property is serialized even when empty, because of its Include setting.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
	public class DataBridalorIntegrationSapSuccessFactors : BindableBaseBezeichnung
	{
		public DataBridalorIntegrationSapSuccessFactors()
		{
			// The string backing fields have no initializer, so this Clear call is what replaces
			// their initial null with empty strings.
			Clear();
		}

		public void Clear()
		{

			ClearBezeichnung();

			BridalorIntegrationSapSuccessFactorsLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			Token = "";
			ClientId = "";
			// CompanyId is a string here, unlike the int CompanyId of the Recruitee settings.
			CompanyId = "";
			AirKey = "";
			EndPoint = "";

		}

		public void CopyFrom(DataBridalorIntegrationSapSuccessFactors source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			// The base prefix selects the base-class copy of the Bezeichnung. Without it, the call
			// would bind to this overload and recurse.
			base.CopyFrom(source);

			BridalorIntegrationSapSuccessFactorsLfdNr = source.BridalorIntegrationSapSuccessFactorsLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			Token = source.Token;
			ClientId = source.ClientId;
			CompanyId = source.CompanyId;
			AirKey = source.AirKey;
			EndPoint = source.EndPoint;
		}

		public void CopyFrom(List<DataBridalorIntegrationSapSuccessFactors> liste)
		{
			// For a list of several records only liste[0] is copied. A null or empty list clears
			// the instance instead.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		// LFD
		private int _bridalorIntegrationSapSuccessFactorsLfdNr;

		// LFD
		private int _fkBridalorMandantGruppeLfdNr;


		public int BridalorIntegrationSapSuccessFactorsLfdNr
		{
			get
			{
				return _bridalorIntegrationSapSuccessFactorsLfdNr;
			}

			set
			{
				SetProperty(ref _bridalorIntegrationSapSuccessFactorsLfdNr, value);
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

		/// <summary>
		/// With Include, Newtonsoft writes Token even when it equals the empty-string default, and
		/// the other string properties here do the same.
		/// </summary>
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

		private string _token;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string ClientId
		{
			get
			{
				return _clientId;
			}

			set
			{
				SetProperty(ref _clientId, value);
			}
		}

		private string _clientId;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string CompanyId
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

		private string _companyId;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string AirKey
		{
			get
			{
				return _airKey;
			}

			set
			{
				SetProperty(ref _airKey, value);
			}
		}

		private string _airKey;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string EndPoint
		{
			get
			{
				return _endPoint;
			}

			set
			{
				SetProperty(ref _endPoint, value);
			}
		}

		private string _endPoint;
	}
}
