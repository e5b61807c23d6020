/*
 * Holds one record linking a Fehlzeiten Ausfallschluessel, and its Ausfallschluessel group, to a
 * Dayforce pay adjustment for one integration and Mandant group. It also carries three display
 * strings: the group's Bezeichnung, a Kurzname and a Bridalor absence description. It derives from
 * BindableBaseBezeichnung, so Clear calls ClearBezeichnung and CopyFrom calls base.CopyFrom before
 * handling the fields declared here. A null source or an empty list resets the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorIntegrationDayforcePayAdjustment: BindableBaseBezeichnung
	{
		private int _bridalorIntegrationDayforcePayAdjustmentLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		/// <summary>
		/// Two separate keys: one for the single Ausfallschluessel and one for its group; Clear
		/// sets both to 0 and CopyFrom copies them independently.
		/// </summary>
		private int _fkFehlzeitenStammAusfallschluesselLfdNr;
		private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
		/// <summary>
		/// Key of the Dayforce pay adjustment record this entry points to; 0 after Clear.
		/// </summary>
		private int _fkDayforcePayAdjustmentLfdNr;
		/// <summary>
		/// String fields are initialized to "" both here and in Clear, so a fresh object never
		/// exposes null descriptions.
		/// </summary>
		private string _bezeichnungAusfallschluesselgruppe="";
		private string _kurzname ="";
		private string _beschreibungAbwesenheitBridalor="";

		public DataBridalorIntegrationDayforcePayAdjustment()
		{
			Clear();
		}

		public void Clear()
		{
			// The inherited reset runs first, then the fields declared here are zeroed, matching
			// the order in CopyFrom.
			ClearBezeichnung();
			BridalorIntegrationDayforcePayAdjustmentLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
			FkDayforcePayAdjustmentLfdNr = 0;
			BezeichnungAusfallschluesselgruppe = "";
			Kurzname = "";
			BeschreibungAbwesenheitBridalor = "";
		}

		public void CopyFrom(DataBridalorIntegrationDayforcePayAdjustment source)
		{
			// Null input clears instead of throwing, so callers can pass a lookup result directly.
			if (source == null) { Clear(); return; }

			// Basisfelder kopieren
			base.CopyFrom(source);
			// After base.CopyFrom, all nine fields of this class are copied; any field added later
			// must also be added here and in Clear, or it keeps a stale value across copies.
			BridalorIntegrationDayforcePayAdjustmentLfdNr = source.BridalorIntegrationDayforcePayAdjustmentLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
			FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
			FkDayforcePayAdjustmentLfdNr = source.FkDayforcePayAdjustmentLfdNr;
			BezeichnungAusfallschluesselgruppe = source.BezeichnungAusfallschluesselgruppe;
			Kurzname = source.Kurzname;
			BeschreibungAbwesenheitBridalor = source.BeschreibungAbwesenheitBridalor;
		}

		/// <summary>
		/// Only liste[0] is taken: for a list of two records the second is ignored; a null or empty
		/// list resets the object.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationDayforcePayAdjustment> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorIntegrationDayforcePayAdjustmentLfdNr
		{
			get => _bridalorIntegrationDayforcePayAdjustmentLfdNr;
			set => SetProperty(ref _bridalorIntegrationDayforcePayAdjustmentLfdNr, value);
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

		public int FkFehlzeitenStammAusfallschluesselLfdNr
		{
			get => _fkFehlzeitenStammAusfallschluesselLfdNr;
			set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value);
		}

		public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
		{
			get => _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
			set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value);
		}

		public int FkDayforcePayAdjustmentLfdNr
		{
			get => _fkDayforcePayAdjustmentLfdNr;
			set => SetProperty(ref _fkDayforcePayAdjustmentLfdNr, value);
		}
		/// <summary>
		/// Json.NET includes this string even when it equals the default "", so empty display texts
		/// still appear in serialized output.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungAusfallschluesselgruppe
		{
			get => _bezeichnungAusfallschluesselgruppe;
			set => SetProperty(ref _bezeichnungAusfallschluesselgruppe, value);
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
		public string BeschreibungAbwesenheitBridalor
		{
			get => _beschreibungAbwesenheitBridalor;
			set => SetProperty(ref _beschreibungAbwesenheitBridalor, value);
		}
	}
}
