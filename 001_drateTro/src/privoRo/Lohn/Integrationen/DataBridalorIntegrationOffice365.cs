/*
 * Holds the mail-account configuration of a Mandant group: user and password, client id and
 * secret, tenant, a grant type choosing which of these apply, a flag for sending mails, and an
 * address filter with its own switch. The constructor runs Clear, which resets the Bezeichnung and
 * every field, GrantType included, to its empty value. CopyFrom takes one record or the first of a
 * list and clears on null or empty input, like the sibling integration classes. The static
 * TableGrantType supplies the selectable grant types with their text keys.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
	public class DataBridalorIntegrationOffice365 : BindableBaseBezeichnung
	{

		public DataBridalorIntegrationOffice365()
		{
			// Clear sets GrantType to None explicitly instead of relying on the field's default,
			// which follows the enum's zero member.
			Clear();
		}

		public void Clear()
		{
			ClearBezeichnung();

			BridalorIntegrationOffice365LfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkOnboardingEmailAblageFileLfdNr = 0;
			Password = "";
			User = "";
			ClientId = "";
			ClientSecret = "";
			Tenant = "";
			// The grant type decides which credential pair matters, User with Password or ClientId
			// with ClientSecret, as the table entries below name them. Clear resets both pairs, so
			// no stale credentials survive a reset.
			GrantType = DataCredentialsOffice365.eGrantType.None;
			IsEmailsVersenden = false;
			// The filter flag and its text are separate properties, and clearing resets both. A
			// non-empty EmailAdresseFilter can still sit beside a false IsEmailAdresseFilter after
			// later edits.
			IsEmailAdresseFilter = false;
			EmailAdresseFilter = "";
		}

		public void CopyFrom(DataBridalorIntegrationOffice365 source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			// The base prefix avoids binding to this same overload, which would recurse. It copies
			// the Bezeichnung part.
			base.CopyFrom(source);

			BridalorIntegrationOffice365LfdNr = source.BridalorIntegrationOffice365LfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			// FkOnboardingEmailAblageFileLfdNr is copied here as well, even though its property is
			// declared further down than the others.
			FkOnboardingEmailAblageFileLfdNr = source.FkOnboardingEmailAblageFileLfdNr;
			Password = source.Password;
			User = source.User;
			ClientId = source.ClientId;
			ClientSecret = source.ClientSecret;
			Tenant = source.Tenant;
			GrantType = source.GrantType;
			IsEmailsVersenden = source.IsEmailsVersenden;
			IsEmailAdresseFilter = source.IsEmailAdresseFilter;
			EmailAdresseFilter = source.EmailAdresseFilter;

		}

		public void CopyFrom(List<DataBridalorIntegrationOffice365> liste)
		{
			// Null or empty clears. Otherwise only liste[0] is copied, and any further records are
			// ignored.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}


		private int _bridalorIntegrationOffice365LfdNr;

		private int _fkBridalorMandantGruppeLfdNr;


		public int BridalorIntegrationOffice365LfdNr
		{
			get
			{
				return _bridalorIntegrationOffice365LfdNr;
			}

			set
			{
				SetProperty(ref _bridalorIntegrationOffice365LfdNr, value);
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
		/// Include writes Password into the JSON even when it holds the empty-string default. The
		/// same applies to every string property here that carries this attribute.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Password
		{
			get
			{
				return _password;
			}

			set
			{
				SetProperty(ref _password, value);
			}
		}

		private string _password = "";

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string User
		{
			get
			{
				return _user;
			}

			set
			{
				SetProperty(ref _user, value);
			}
		}

		private string _user = "";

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

		private string _clientId = "";

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string ClientSecret
		{
			get
			{
				return _clientSecret;
			}

			set
			{
				SetProperty(ref _clientSecret, value);
			}
		}

		private string _clientSecret = "";

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Tenant
		{
			get
			{
				return _tenant;
			}

			set
			{
				SetProperty(ref _tenant, value);
			}
		}

		private string _tenant = "";

		public bool IsEmailsVersenden
		{
			get
			{
				return _isEmailsVersenden;
			}

			set
			{
				SetProperty(ref _isEmailsVersenden, value);
			}
		}

		private bool _isEmailsVersenden;

		public bool IsEmailAdresseFilter
		{
			get
			{
				return _isEmailAdresseFilter;
			}

			set
			{
				SetProperty(ref _isEmailAdresseFilter, value);
			}
		}

		private bool _isEmailAdresseFilter;

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string EmailAdresseFilter
		{
			get
			{
				return _emailAdresseFilter;
			}

			set
			{
				SetProperty(ref _emailAdresseFilter, value);
			}
		}

		private string _emailAdresseFilter = "";
		public int FkOnboardingEmailAblageFileLfdNr
		{
			get
			{
				return _fkOnboardingEmailAblageFileLfdNr;
			}

			set
			{
				SetProperty(ref _fkOnboardingEmailAblageFileLfdNr, value);
			}
		}

		private int _fkOnboardingEmailAblageFileLfdNr;

		/// <summary>
		/// The declared default is None, but Include still writes the grant type when it equals
		/// None.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue(DataCredentialsOffice365.eGrantType.None)]
		public DataCredentialsOffice365.eGrantType GrantType
		{
			get
			{
				return _grantType;
			}

			set
			{
				SetProperty(ref _grantType, value);
			}
		}

		private DataCredentialsOffice365.eGrantType _grantType;

		/// <summary>
		/// JsonIgnore keeps this lookup list out of serialized records.
		/// </summary>
		[JsonIgnore]
		public static List<DataCombobox<DataCredentialsOffice365.eGrantType>> TableGrantType
		{
			get
			{
				// A new list with fresh entries is built on each access, so callers can change
				// their copy without affecting later calls. It holds three entries in the order
				// None, UserPassword, ClientSecret.
				return new List<DataCombobox<DataCredentialsOffice365.eGrantType>>()
				{
					new DataCombobox<DataCredentialsOffice365.eGrantType> { Wert = DataCredentialsOffice365.eGrantType.None, BezeichnungKey = "Combobox-Keine" },
					new DataCombobox<DataCredentialsOffice365.eGrantType> { Wert = DataCredentialsOffice365.eGrantType.UserPassword, BezeichnungKey = "Combobox-UserPassword" },
					new DataCombobox<DataCredentialsOffice365.eGrantType> { Wert = DataCredentialsOffice365.eGrantType.ClientSecret, BezeichnungKey = "Combobox-ClientSecret" },
				};
			}
		}
	}
}
