/*
 * Holds one configuration record for the Kerbos integration of a Mandant group, on top of the
 * Bezeichnung kept by the base class. It carries a record number, the group key, endpoint, token,
 * Mandant text and one flag. The constructor runs Clear, so a new instance starts with zeros,
 * empty strings and false. CopyFrom fills it from one record or from the first record of a list,
 * and falls back to Clear when there is nothing to copy. Every setter goes through SetProperty
 * instead of writing its field directly.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
	public class DataBridalorIntegrationKerbos : BindableBaseBezeichnung
	{
		public DataBridalorIntegrationKerbos()
		{
			// Running Clear here also resets the Bezeichnung part through ClearBezeichnung, not
			// only the fields declared in this class.
			Clear();
		}

		public void Clear()
		{

			ClearBezeichnung();

			BridalorIntegrationKerbosLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			EndPoint = "";
			Token = "";
			Mandant = "";
			IsDatevPersonalnummerVerwenden = false;

		}

		public void CopyFrom(DataBridalorIntegrationKerbos source)
		{
			// A null source blanks this instance instead of keeping its old values, so copying
			// from a missing record leaves defaults behind.
			if (source == null)
			{
				Clear();
				return;
			}

			// The base prefix is needed because a plain CopyFrom(source) would bind to this
			// overload and call itself without end. The base call copies the Bezeichnung part
			// before the own fields.
			base.CopyFrom(source);

			BridalorIntegrationKerbosLfdNr = source.BridalorIntegrationKerbosLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			EndPoint = source.EndPoint;
			Token = source.Token;
			Mandant = source.Mandant;
			IsDatevPersonalnummerVerwenden = source.IsDatevPersonalnummerVerwenden;
		}

		public void CopyFrom(List<DataBridalorIntegrationKerbos> liste)
		{
			// Only the first element counts: for a list of three records, liste[0] is copied and
			// the other two are ignored. A null or empty list clears the instance.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		// LFD
		private int _bridalorIntegrationKerbosLfdNr;

		// LFD
		private int _fkBridalorMandantGruppeLfdNr;



		public int BridalorIntegrationKerbosLfdNr
		{
			get
			{
				return _bridalorIntegrationKerbosLfdNr;
			}

			set
			{
				SetProperty(ref _bridalorIntegrationKerbosLfdNr, value);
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
		/// DefaultValueHandling.Include makes Newtonsoft write the property even when it equals the
		/// declared empty-string default, so the key appears in the JSON for every instance.
		/// </summary>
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

		private string _endPoint = "";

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

		private string _token = "";

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Mandant
		{
			get
			{
				return _mandant;
			}

			set
			{
				SetProperty(ref _mandant, value);
			}
		}

		private string _mandant = "";

		private bool _isDatevPersonalnummerVerwenden;

		public bool IsDatevPersonalnummerVerwenden
		{
			get
			{
				return _isDatevPersonalnummerVerwenden;
			}

			set
			{
				SetProperty(ref _isDatevPersonalnummerVerwenden, value);
			}
		}

	}
}
