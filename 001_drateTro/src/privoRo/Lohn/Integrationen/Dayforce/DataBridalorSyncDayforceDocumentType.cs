/*
 * Holds one Dayforce document type entry as kept for a Mandant group and integration, with a
 * Kurzname and an Xref string next to the inherited Bezeichnung data. Clear calls
 * ClearBezeichnung, then zeroes the keys and empties the strings. CopyFrom runs base.CopyFrom
 * before copying the five fields declared here, and clears when the source is null or the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorSyncDayforceDocumentType : BindableBaseBezeichnung
	{
		private int _bridalorSyncDayforceDocumentTypeLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private string _kurzname = "";
		/// <summary>
		/// Both strings start as "" here and in Clear, and Json.NET writes them even when they are
		/// empty.
		/// </summary>
		private string _xref = "";

		public DataBridalorSyncDayforceDocumentType()
		{
			Clear();
		}

		public void Clear()
		{
			// The inherited reset runs first, so the whole object, base part included, returns to
			// its initial state.
			ClearBezeichnung();
			BridalorSyncDayforceDocumentTypeLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			Kurzname = "";
			Xref = "";
		}

		public void CopyFrom(DataBridalorSyncDayforceDocumentType source)
		{
			// A null source leaves a cleared object rather than raising an exception.
			if (source == null) { Clear(); return; }

			// Basisfelder kopieren
			base.CopyFrom(source);
			BridalorSyncDayforceDocumentTypeLfdNr = source.BridalorSyncDayforceDocumentTypeLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			Kurzname = source.Kurzname;
			Xref = source.Xref;

		}

		/// <summary>
		/// Only the first list element is copied; further elements are ignored, and a null first
		/// element clears.
		/// </summary>
		public void CopyFrom(List<DataBridalorSyncDayforceDocumentType> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorSyncDayforceDocumentTypeLfdNr
		{
			get => _bridalorSyncDayforceDocumentTypeLfdNr;
			set => SetProperty(ref _bridalorSyncDayforceDocumentTypeLfdNr, value);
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
