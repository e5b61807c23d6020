/*
 * Holds one field assignment between a Bridalor field name and a Dayforce key for one integration
 * and Mandant group, plus a description for each side and an IsKeineZuweisungDayforce flag. It
 * derives from plain BindableBase, so Clear and CopyFrom have no inherited reset or copy step and
 * handle only the fields declared here. CopyFrom overwrites every field, and a null source or an
 * empty list resets the object the same way Clear does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorIntegrationDayforceFeld:BindableBase
	{
		private int _bridalorIntegrationDayforceFeldLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		/// <summary>
		/// These strings have no initializer and are null until the constructor's Clear sets them
		/// to "", so Clear must keep running in the constructor.
		/// </summary>
		private string _bridalorFeldName;
		private string _dayforceKey;
		private string _beschreibungFeldDayforce;
		private string _beschreibungFeldBridalor;
		private bool _isKeineZuweisungDayforce;

		public DataBridalorIntegrationDayforceFeld()
		{
			Clear();
		}

		/// <summary>
		/// Unlike the Bezeichnung-based classes, there is no inherited reset to call before zeroing
		/// these fields.
		/// </summary>
		public void Clear()
		{
			BridalorIntegrationDayforceFeldLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			BeschreibungFeldBridalor = "";
			BeschreibungFeldDayforce = "";
			BridalorFeldName = "";
			DayforceKey = "";
			IsKeineZuweisungDayforce = false;
		}

		public void CopyFrom(DataBridalorIntegrationDayforceFeld source)
		{
			// Calling Clear on null keeps the rule that a copy always leaves a complete, non-null
			// state.
			if (source == null) { Clear(); return; }

			BridalorIntegrationDayforceFeldLfdNr = source.BridalorIntegrationDayforceFeldLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;
			BeschreibungFeldDayforce = source.BeschreibungFeldDayforce;
			BridalorFeldName = source.BridalorFeldName;
			DayforceKey = source.DayforceKey;
			IsKeineZuweisungDayforce = source.IsKeineZuweisungDayforce;

		}

		/// <summary>
		/// Copies only liste[0]; a null or empty list clears, and a null first element clears
		/// through the other overload.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationDayforceFeld> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}


		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorIntegrationDayforceFeldLfdNr
		{
			get => _bridalorIntegrationDayforceFeldLfdNr;
			set => SetProperty(ref _bridalorIntegrationDayforceFeldLfdNr, value);
		}

		public int FkBridalorIntegrationDayforceLfdNr
		{
			get => _fkBridalorIntegrationDayforceLfdNr;
			set => SetProperty(ref _fkBridalorIntegrationDayforceLfdNr, value);
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get => _fkBridalorMandantGruppeLfdNr;
			set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
		}

		/// <summary>
		/// DefaultValueHandling.Include makes Json.NET write and read the value even when it equals
		/// the declared default "", so an empty field name still appears in the output.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BridalorFeldName
		{
			get => _bridalorFeldName;
			set => SetProperty(ref _bridalorFeldName, value);
		}
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string DayforceKey
		{
			get => _dayforceKey;
			set => SetProperty(ref _dayforceKey, value);
		}

		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BeschreibungFeldDayforce
		{
			get => _beschreibungFeldDayforce;
			set => SetProperty(ref _beschreibungFeldDayforce, value);
		}
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BeschreibungFeldBridalor
		{
			get => _beschreibungFeldBridalor;
			set => SetProperty(ref _beschreibungFeldBridalor, value);
		}

		/// <summary>
		/// A plain bool with no JSON attribute, so its serialization follows the serializer's own
		/// settings.
		/// </summary>
		public bool IsKeineZuweisungDayforce
		{
			get => _isKeineZuweisungDayforce;
			set => SetProperty(ref _isKeineZuweisungDayforce, value);
		}
	}	
}
