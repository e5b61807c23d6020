/*
 * Bundles three lookup lists of combobox entries, named for shift types, departments and account
 * types; the account-type list uses row-background entries.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataBridalorIntegrationPlandayZusatzInfo : privoRo.Global.BindableBaseBezeichnung
	{
		/// <summary>
		/// The lists are created before Clear runs, because Clear empties them in place and would
		/// throw on null.
		/// </summary>
		public DataBridalorIntegrationPlandayZusatzInfo()
		{
			TableSyncPlandayAccountTypes = new List<DataComboboxWithRowBackground<int>>();
			TableSyncPlandayDepartment = new List<DataCombobox<int>>();
			TableSyncPlandayShiftTypes = new List<DataCombobox<int>>();
			Clear();
		}

		public void Clear()
		{
			TableSyncPlandayShiftTypes.Clear();
			TableSyncPlandayAccountTypes.Clear();
			TableSyncPlandayDepartment.Clear();
		}

		public void CopyFrom(DataBridalorIntegrationPlandayZusatzInfo source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			// The object keeps its own three list instances and refills them, so references to
			// these lists held elsewhere stay valid. The entries added are the source's own
			// objects, not copies.
			TableSyncPlandayShiftTypes.Clear();
			TableSyncPlandayAccountTypes.Clear();
			TableSyncPlandayDepartment.Clear();
			TableSyncPlandayShiftTypes.AddRange(source.TableSyncPlandayShiftTypes);
			TableSyncPlandayAccountTypes.AddRange(source.TableSyncPlandayAccountTypes);
			TableSyncPlandayDepartment.AddRange(source.TableSyncPlandayDepartment);
		}

		public void CopyFrom(List<DataBridalorIntegrationPlandayZusatzInfo> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		public List<DataCombobox<int>> TableSyncPlandayShiftTypes { get; set; }

		public List<DataCombobox<int>> TableSyncPlandayDepartment { get; set; }

		public List<DataComboboxWithRowBackground<int>> TableSyncPlandayAccountTypes { get; set; }
	}
}
