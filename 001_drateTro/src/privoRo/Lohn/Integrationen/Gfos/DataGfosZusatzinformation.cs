/*
 * Holds extra booking data for one employee: two integer keys, a status label, a duration kept as
 * a DateTime, and two lists of day bookings, one raw and one aggregated. The scalar properties
 * write through SetProperty from BindableBase, while the two lists are plain auto-properties.
 * Clear resets everything to empty values, and both CopyFrom overloads reuse it when their input
 * is null or empty. The nested DataFehlzeitMatrixZuordnung follows the same Clear/CopyFrom pattern
 * for one row of an absence matrix: an action, an order number and begin and end labels.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Lohn.Integrationen.Gfos.DataGfosZusatzinformation;

namespace privoRo.Lohn.Integrationen.Gfos
{
	public class DataGfosZusatzinformation : BindableBase
	{
		private int _fkMandantLfdNr;
		private int _fkInternetMandantLohnMitarbeiterLfdNr;
		private string _bezeichnungAnwesenheitsstatus = "";
		private DateTime _dauerBuchung;

		public DataGfosZusatzinformation()
		{
			// Both lists must exist before Clear runs, because Clear calls Clear() on them and
			// would throw a NullReferenceException on a null list.
			Tagesbuchungen = new List<DataGfosTagesbuchung>();
			TagesbuchungenAggregiert = new List<DataGfosTagesbuchung>();
			Clear();
		}

		public void Clear()
		{
			FkMandantLfdNr = 0;
			FkInternetMandantLohnMitarbeiterLfdNr = 0;
			BezeichnungAnwesenheitsstatus = "";
			// DateTime.MinValue stands for "no duration" in this class.
			DauerBuchung = DateTime.MinValue;
			Tagesbuchungen.Clear();
			TagesbuchungenAggregiert.Clear();
		}

		public void CopyFrom(DataGfosZusatzinformation source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			FkMandantLfdNr = source.FkMandantLfdNr;
			FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
			BezeichnungAnwesenheitsstatus = source.BezeichnungAnwesenheitsstatus;
			DauerBuchung = source.DauerBuchung;
			
			// The lists are emptied and refilled in place, so this instance keeps its own list
			// objects rather than taking over the source's lists.
			Tagesbuchungen.Clear();
			Tagesbuchungen.AddRange(source.Tagesbuchungen);
			TagesbuchungenAggregiert.Clear();
			TagesbuchungenAggregiert.AddRange(source.TagesbuchungenAggregiert);
		}

		public void CopyFrom(List<DataGfosZusatzinformation> liste)
		{
			// A null or empty list resets this instance instead of leaving old values behind.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			// Only the first entry is taken; for a list of three, entries 1 and 2 are ignored.
			CopyFrom(liste[0]);
		}

		public int FkMandantLfdNr
		{
			get { return _fkMandantLfdNr; }
			set { SetProperty(ref _fkMandantLfdNr, value); }
		}
		
		public int FkInternetMandantLohnMitarbeiterLfdNr
		{
			get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
			set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
		}
		
		/// <summary>
		/// Include together with DefaultValue("") makes Json.NET write an empty label even under
		/// settings that otherwise skip default values.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungAnwesenheitsstatus
		{
			get { return _bezeichnungAnwesenheitsstatus; }
			set { SetProperty(ref _bezeichnungAnwesenheitsstatus, value); }
		}

		public DateTime DauerBuchung
		{
			get { return _dauerBuchung; }
			set {  SetProperty(ref _dauerBuchung, value);}
		}

		/// <summary>
		/// These setters bypass SetProperty, so assigning a new list object raises no change
		/// notification.
		/// </summary>
		public List<DataGfosTagesbuchung> Tagesbuchungen { get; set; }
		public List<DataGfosTagesbuchung> TagesbuchungenAggregiert { get; set; }

		/// <summary>
		/// One row of an absence matrix, pairing a begin label and an end label with an action and
		/// an order number.
		/// </summary>
		public class DataFehlzeitMatrixZuordnung : BindableBase
		{
			private MyGlobalEnums.eAktionZeiterfassung _aktion;
			private int _fkBridalorIntegrationGfosStammFehlzeitLfdNr;
			private int _reihenfolge;
			private string _bezeichnungFehlzeitBeginn = "";
			private string _bezeichnungFehlzeitEnde = "";

			public DataFehlzeitMatrixZuordnung()
			{
				Clear();
			}

			public void Clear()
			{
				FkBridalorIntegrationGfosStammFehlzeitLfdNr = 0;
				Reihenfolge = 0;
				BezeichnungFehlzeitBeginn = "";
				BezeichnungFehlzeitEnde = "";
				// Keine is the reset value for the action, matching the "empty" state of the other
				// fields.
				Aktion = MyGlobalEnums.eAktionZeiterfassung.Keine;
			}

			public void CopyFrom(DataFehlzeitMatrixZuordnung source)
			{
				if (source == null)
				{
					Clear();
					return;
				}

				FkBridalorIntegrationGfosStammFehlzeitLfdNr = source.FkBridalorIntegrationGfosStammFehlzeitLfdNr;
				Reihenfolge = source.Reihenfolge;
				BezeichnungFehlzeitBeginn = source.BezeichnungFehlzeitBeginn;
				BezeichnungFehlzeitEnde = source.BezeichnungFehlzeitEnde;
				Aktion = source.Aktion;
			}

			public void CopyFrom(List<DataFehlzeitMatrixZuordnung> liste)
			{
				if (liste == null || liste.Count < 1)
				{
					Clear();
					return;
				}

				// As in the outer class, only the first row is copied.
				CopyFrom(liste[0]);
			}

			public int FkBridalorIntegrationGfosStammFehlzeitLfdNr
			{
				get { return _fkBridalorIntegrationGfosStammFehlzeitLfdNr; }
				set { SetProperty(ref _fkBridalorIntegrationGfosStammFehlzeitLfdNr, value); }
			}
			public int Reihenfolge
			{
				get { return _reihenfolge; }
				set { SetProperty(ref _reihenfolge, value); }
			}
			public MyGlobalEnums.eAktionZeiterfassung Aktion
			{
				get { return _aktion; }
				set { SetProperty(ref _aktion, value); }
			}

			/// <summary>
			/// Same Include/DefaultValue pairing as above, so empty begin and end labels still
			/// appear in the JSON.
			/// </summary>
			[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
			[System.ComponentModel.DefaultValue("")]
			public string BezeichnungFehlzeitBeginn
			{
				get { return _bezeichnungFehlzeitBeginn; }
				set { SetProperty(ref _bezeichnungFehlzeitBeginn, value); }
			}
			[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
			[System.ComponentModel.DefaultValue("")]
			public string BezeichnungFehlzeitEnde
			{
				get { return _bezeichnungFehlzeitEnde; }
				set { SetProperty(ref _bezeichnungFehlzeitEnde, value); }
			}
		}

	}
}
