/*
 * Extends the base Ausfallschluessel record with three more values: two display-name strings and a
 * list of selected account-type numbers. Clear first resets the base part, then sets both names to
 * empty strings and gives the object a fresh empty list. CopyFrom copies the base part through the
 * base class's overload and then the three extra values. CreateFrom builds a client object from a
 * plain base record and leaves the extra values empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataBridalorIntegrationPlandayAusfallschluesselClient : DataBridalorIntegrationPlandayAusfallschluessel
	{
		private List<int> _selectedAccountTypes;
		private string _fehlzeitenStammAusfallschluesselLfdNrDisplayName;
		private string _plandayDisplayName;

		public DataBridalorIntegrationPlandayAusfallschluesselClient()
		{
			Clear();
		}

		public override void Clear()
		{
			base.Clear();
			FehlzeitenStammAusfallschluesselLfdNrDisplayName = "";
			PlandayDisplayName = "";
			SelectedAccountTypes = new List<int>();
		}

		public void CopyFrom(DataBridalorIntegrationPlandayAusfallschluesselClient source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			// The cast makes overload resolution pick the base class's CopyFrom. Without it, the
			// call would bind to this same method and recurse until the stack overflows.
			base.CopyFrom((DataBridalorIntegrationPlandayAusfallschluessel)source);
			FehlzeitenStammAusfallschluesselLfdNrDisplayName = source.FehlzeitenStammAusfallschluesselLfdNrDisplayName;
			PlandayDisplayName = source.PlandayDisplayName;
			SelectedAccountTypes = source.SelectedAccountTypes;
		}

		public void CopyFrom(List<DataBridalorIntegrationPlandayAusfallschluesselClient> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		public static DataBridalorIntegrationPlandayAusfallschluesselClient CreateFrom(DataBridalorIntegrationPlandayAusfallschluessel source)
		{
			if (source == null)
			{
				return new DataBridalorIntegrationPlandayAusfallschluesselClient();
			}
			DataBridalorIntegrationPlandayAusfallschluesselClient c = new DataBridalorIntegrationPlandayAusfallschluesselClient();
			// Here source has the base type, and neither overload declared in this class accepts
			// it, so this call binds to the inherited one. The three extra values are then set to
			// their empty state explicitly.
			c.CopyFrom(source);
			c.FehlzeitenStammAusfallschluesselLfdNrDisplayName = "";
			c.PlandayDisplayName = "";
			c.SelectedAccountTypes = new List<int>();
			return c;
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string FehlzeitenStammAusfallschluesselLfdNrDisplayName
		{
			get { return _fehlzeitenStammAusfallschluesselLfdNrDisplayName; }
			set { this.SetProperty(ref _fehlzeitenStammAusfallschluesselLfdNrDisplayName, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string PlandayDisplayName
		{
			get { return _plandayDisplayName; }
			set { this.SetProperty(ref _plandayDisplayName, value); }
		}

		public List<int> SelectedAccountTypes
		{
			get { return _selectedAccountTypes; }
			set { this.SetProperty(ref _selectedAccountTypes, value); }
		}
	}
}
