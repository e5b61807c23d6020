/*
 * Holds one record linking a document type to a Dayforce integration and a Mandant group. It is a
 * bindable object whose setters all go through the base class's SetProperty. The constructor calls
 * Clear, so a new instance starts with zero keys, empty strings and IsPrimaer false instead of
 * nulls. CopyFrom first lets base.CopyFrom handle the inherited part, then overwrites every field
 * of its own; a null source or an empty list resets the object instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
	public class DataBridalorIntegrationDayforceDocumentType: BindableBaseBezeichnung
	{
		/// <summary>
		/// Own key of this record; the Fk fields below hold keys of related records, and Clear sets
		/// all of them to 0.
		/// </summary>
		private int _bridalorIntegrationDayforceDocumentTypeLfdNr;
		private int _fkBridalorIntegrationDayforceLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _fkBridalorDokumenttypLfdNr;
		private int _fkBridalorSyncDayforceDocumentTypeLfdNr;
		/// <summary>
		/// Both strings start as "" here and again in Clear, so their getters return null only if a
		/// caller assigns null.
		/// </summary>
		private string _bezeichnungDokumenttyp = "";
		private string _dayforceBeschreibung = "";
		private int _filterJahr;
		private bool _isPrimaer;

		public DataBridalorIntegrationDayforceDocumentType()
		{
			Clear();
		}

		public void Clear()
		{
			// The base class's reset step runs before this class zeroes its own fields, the same
			// order CopyFrom uses for copying.
			ClearBezeichnung();
			BridalorIntegrationDayforceDocumentTypeLfdNr = 0;
			FkBridalorIntegrationDayforceLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkBridalorDokumenttypLfdNr = 0;
			FkBridalorSyncDayforceDocumentTypeLfdNr = 0;
			BezeichnungDokumenttyp = "";
			DayforceBeschreibung = "";
			FilterJahr = 0;
			IsPrimaer = false;
		}

		public void CopyFrom(DataBridalorIntegrationDayforceDocumentType source)
		{
			// A null source does not throw; it leaves the object in the same state as a fresh
			// instance.
			if (source == null)
			{
				Clear();
				return;
			}

			// Basisfelder kopieren
			base.CopyFrom(source);
			// Every copied value is an int, a bool or a string, so the two objects share no
			// mutable state afterwards, because strings are immutable and sharing their references
			// is enough.
			BridalorIntegrationDayforceDocumentTypeLfdNr = source.BridalorIntegrationDayforceDocumentTypeLfdNr;
			FkBridalorIntegrationDayforceLfdNr = source.FkBridalorIntegrationDayforceLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkBridalorDokumenttypLfdNr = source.FkBridalorDokumenttypLfdNr;
			BezeichnungDokumenttyp = source.BezeichnungDokumenttyp;
			DayforceBeschreibung = source.DayforceBeschreibung;
			FkBridalorSyncDayforceDocumentTypeLfdNr = source.FkBridalorSyncDayforceDocumentTypeLfdNr;
			FilterJahr = source.FilterJahr;
			IsPrimaer = source.IsPrimaer;
		}

		/// <summary>
		/// Only the first element is used: for a list of three records, liste[0] is copied and the
		/// other two are ignored.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationDayforceDocumentType> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			// If liste[0] is itself null, the single-item overload clears this object instead of
			// throwing.
			CopyFrom(liste[0]);
		}

		// --- Properties (NotifyPropertyChanged) ---
		public int BridalorIntegrationDayforceDocumentTypeLfdNr
		{
			get => _bridalorIntegrationDayforceDocumentTypeLfdNr;
			set => SetProperty(ref _bridalorIntegrationDayforceDocumentTypeLfdNr, value);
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

		public int FkBridalorDokumenttypLfdNr
		{
			get => _fkBridalorDokumenttypLfdNr;
			set => SetProperty(ref _fkBridalorDokumenttypLfdNr, value);
		}

		/// <summary>
		/// Json.NET writes this property even when it holds the default "", so serialized records
		/// always carry the key.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungDokumenttyp
		{
			get => _bezeichnungDokumenttyp;
			set => SetProperty(ref _bezeichnungDokumenttyp, value);
		}

		[Newtonsoft.Json.JsonProperty(
			DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include
		)]
		[System.ComponentModel.DefaultValue("")]
		public string DayforceBeschreibung
		{
			get => _dayforceBeschreibung;
			set => SetProperty(ref _dayforceBeschreibung, value);
		}

		public int FkBridalorSyncDayforceDocumentTypeLfdNr
		{
			get => _fkBridalorSyncDayforceDocumentTypeLfdNr;
			set => SetProperty(ref _fkBridalorSyncDayforceDocumentTypeLfdNr, value);
		}
		public int FilterJahr
		{
			get => _filterJahr;
			set => SetProperty(ref _filterJahr, value);
		}

		public bool IsPrimaer
		{
			get => _isPrimaer;
			set => SetProperty(ref _isPrimaer, value);
		}
	}
}
