/*
 * Holds one Dayforce pay adjustment entry for a Mandant group and integration, with a Kurzname and
 * an Xref next to the inherited Bezeichnung data. Its fields, reset and copy steps match the
 * document type sync record one for one. Clear resets the base part through ClearBezeichnung, and
 * CopyFrom copies the base part through base.CopyFrom. A null source or an empty list clears the
 * object instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorSyncDayforcePayAdjustment : BindableBaseBezeichnung
	{
		private int _bridalorSyncDayforcePayAdjustmentLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private string _kurzname = "";
		/// <summary>
		/// Initialized to "" here and again in Clear; the JSON attributes make Json.NET write the
		/// empty value instead of omitting it.
		/// </summary>
		private string _xref = "";

		public DataBridalorSyncDayforcePayAdjustment()
		{
			Clear();
		}

		public void Clear()
		{
			// The base reset comes before the fields declared here are zeroed, the same order as
			// in CopyFrom.
			ClearBezeichnung();
			BridalorSyncDayforcePayAdjustmentLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			Kurzname = "";
			Xref = "";
		}

		public void CopyFrom(DataBridalorSyncDayforcePayAdjustment source)
		{
			if (source == null) { Clear(); return; }

			// Basisfelder kopieren
			base.CopyFrom(source);
			// Ints and immutable strings only, so this copy leaves source and target independent.
			BridalorSyncDayforcePayAdjustmentLfdNr = source.BridalorSyncDayforcePayAdjustmentLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			Kurzname = source.Kurzname;
			Xref = source.Xref;

		}

		/// <summary>
		/// A list of several entries yields a copy of liste[0] only; null or empty input clears.
		/// </summary>
		public void CopyFrom(List<DataBridalorSyncDayforcePayAdjustment> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorSyncDayforcePayAdjustmentLfdNr
		{
			get => _bridalorSyncDayforcePayAdjustmentLfdNr;
			set => SetProperty(ref _bridalorSyncDayforcePayAdjustmentLfdNr, value);
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get => _fkBridalorMandantGruppeLfdNr;
			set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
		}

		public int FkBridalorIntegrationDayforceLfdNr
		{
			get => _fkBridalorIntegrationDayforceLfdNr;
			set => SetProperty(ref _fkBridalorIntegrationDayforceLfdNr, value);
		}

		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string Kurzname
		{
			get => _kurzname;
			set => SetProperty(ref _kurzname, value);
		}

		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string Xref
		{
			get => _xref;
			set => SetProperty(ref _xref, value);
		}
	}
}
