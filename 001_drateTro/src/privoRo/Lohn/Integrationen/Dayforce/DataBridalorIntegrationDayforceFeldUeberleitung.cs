/*
 * Holds one value pair for a field assignment: a Bridalor value and a Dayforce value, each kept
 * both as an int and as a string. FkBridalorIntegrationDayforceFeldLfdNr ties the pair to a field
 * record, and FkBridalorIntegrationDayforceLfdNr and FkBridalorMandantGruppeLfdNr tie it to the
 * integration and the Mandant group. Clear sets the ints to 0 and the strings to "", and CopyFrom
 * copies all eight fields or clears when the source is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorIntegrationDayforceFeldUeberleitung : BindableBase
	{
		private int _bridalorIntegrationDayforceFeldUeberleitungLfdNr;
		private int _fkBridalorIntegrationDayforceFeldLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		/// <summary>
		/// Each side has an int and a string slot; the class does not link them, so filling one
		/// slot leaves the other at its cleared value.
		/// </summary>
		private int _bridalorInt;
		private int _dayforceInt;
		private string _bridalorString;
		/// <summary>
		/// No initializers here; the constructor's Clear is what turns these strings from null into
		/// "".
		/// </summary>
		private string _dayforceString;

		public DataBridalorIntegrationDayforceFeldUeberleitung()
		{
			Clear();
		}

		public void Clear()
		{
			BridalorIntegrationDayforceFeldUeberleitungLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			FkBridalorIntegrationDayforceFeldLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			BridalorInt = 0;
			DayforceInt = 0;
			BridalorString = "";
			DayforceString = "";
		}

		public void CopyFrom(DataBridalorIntegrationDayforceFeldUeberleitung source)
		{
			// A null source resets the object rather than throwing.
			if (source == null) { Clear(); return; }

			// Every field is a value type or an immutable string, so the copy leaves the two
			// objects fully independent.
			BridalorIntegrationDayforceFeldUeberleitungLfdNr = source.BridalorIntegrationDayforceFeldUeberleitungLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			FkBridalorIntegrationDayforceFeldLfdNr = source.FkBridalorIntegrationDayforceFeldLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			BridalorInt = source.BridalorInt;
			DayforceInt = source.DayforceInt;
			BridalorString = source.BridalorString;
			DayforceString = source.DayforceString;

		}

		/// <summary>
		/// For a list of several pairs only liste[0] is copied; an empty or null list clears.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationDayforceFeldUeberleitung> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}


		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorIntegrationDayforceFeldUeberleitungLfdNr
		{
			get => _bridalorIntegrationDayforceFeldUeberleitungLfdNr;
			set => SetProperty(ref _bridalorIntegrationDayforceFeldUeberleitungLfdNr, value);
		}
		public int FkBridalorIntegrationDayforceFeldLfdNr
		{
			get => _fkBridalorIntegrationDayforceFeldLfdNr;
			set => SetProperty(ref _fkBridalorIntegrationDayforceFeldLfdNr, value);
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
		/// The int properties carry no JSON attribute, so only the two string properties are forced
		/// into the output when they hold their default "".
		/// </summary>
		public int BridalorInt
		{
			get => _bridalorInt;
			set => SetProperty(ref _bridalorInt, value);
		}

		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BridalorString
		{
			get => _bridalorString;
			set => SetProperty(ref _bridalorString, value);
		}
		public int DayforceInt
		{
			get => _dayforceInt;
			set => SetProperty(ref _dayforceInt, value);
		}
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string DayforceString
		{
			get => _dayforceString;
			set => SetProperty(ref _dayforceString, value);
		}
	}	
}
