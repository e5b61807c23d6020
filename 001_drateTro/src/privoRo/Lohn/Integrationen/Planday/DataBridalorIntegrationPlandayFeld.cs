/*
 * Holds two field names, BridalorFeldName and PlandayFeldName, each with a description string,
 * plus the row's own key and two Fk keys. Clear sets the keys to 0 and the four strings to empty,
 * and the constructor runs it, so no string starts out as null. CopyFrom copies every value from
 * another instance, or clears on null. The list overload uses only the first entry and clears on a
 * null or empty list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataBridalorIntegrationPlandayFeld : privoRo.Global.BindableBase
	{
		private int _bridalorIntegrationPlandayFeldLfdNr;
		private int _fkBridalorIntegrationPlandayLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private string _bridalorFeldName;
		private string _beschreibungFeldPlanday;
		private string _plandayFeldName;
		private string _beschreibungFeldBridalor;

		public DataBridalorIntegrationPlandayFeld()
		{
			Clear();
		}

		public void Clear()
		{
			BridalorIntegrationPlandayFeldLfdNr = 0;
			FkBridalorIntegrationPlandayLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			BeschreibungFeldBridalor = "";
			PlandayFeldName = "";
			BeschreibungFeldPlanday = "";
			BridalorFeldName = "";
		}

		/// <summary>
		/// All seven members are ints or strings, so after the copy the two instances share no
		/// mutable state.
		/// </summary>
		public void CopyFrom(DataBridalorIntegrationPlandayFeld source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			BridalorIntegrationPlandayFeldLfdNr = source.BridalorIntegrationPlandayFeldLfdNr;
			FkBridalorIntegrationPlandayLfdNr = source.FkBridalorIntegrationPlandayLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;
			PlandayFeldName = source.PlandayFeldName;
			BeschreibungFeldPlanday = source.BeschreibungFeldPlanday;
			BridalorFeldName = source.BridalorFeldName;
		}

		/// <summary>
		/// Only liste[0] is read, so a query result with two rows yields the values of the first
		/// row.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationPlandayFeld> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		public int BridalorIntegrationPlandayFeldLfdNr
		{
			get { return _bridalorIntegrationPlandayFeldLfdNr; }
			set { this.SetProperty(ref _bridalorIntegrationPlandayFeldLfdNr, value); }
		}

		public int FkBridalorIntegrationPlandayLfdNr
		{
			get { return _fkBridalorIntegrationPlandayLfdNr; }
			set { this.SetProperty(ref _fkBridalorIntegrationPlandayLfdNr, value); }
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get { return _fkBridalorMandantGruppeLfdNr; }
			set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
		}

		/// <summary>
		/// DefaultValueHandling.Include makes Json.NET write this property even when it equals its
		/// declared default of an empty string, so serialized entries always contain the key. The
		/// other three string properties carry the same pair of attributes and behave the same way.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BridalorFeldName
		{
			get { return _bridalorFeldName; }
			set { this.SetProperty(ref _bridalorFeldName, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BeschreibungFeldPlanday
		{
			get { return _beschreibungFeldPlanday; }
			set { this.SetProperty(ref _beschreibungFeldPlanday, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string PlandayFeldName
		{
			get { return _plandayFeldName; }
			set { this.SetProperty(ref _plandayFeldName, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BeschreibungFeldBridalor
		{
			get { return _beschreibungFeldBridalor; }
			set { this.SetProperty(ref _beschreibungFeldBridalor, value); }
		}
	}
}
