/*
 * Holds the state behind the interest-group settings page. It keeps a ModelStammdaten store of
 * groups, an observable copy of them in TableGruppen that the grid displays, and AktGruppe, a
 * working copy of the selected group. EndRefresh reloads TableGruppen from the store. Adding and
 * removing a group change the store and TableGruppen together, and OnPageExit writes AktGruppe
 * back to the store. Parent must be set before OnClickNewGruppe runs, because that method selects
 * the new row in Parent.GridGruppen.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Ablage;
using privoRo.Session;
using Telerik.Windows.Data;
using System.Collections.Generic;
using drateTro.AblageEinstellungenPages;

namespace drateTro.AblageEinstellungenModel
{
    public class ModelAblageEinstellungenInteressen
    {
        public ModelAblageEinstellungenInteressen()
        {
            TableGruppen = new RadObservableCollection<DataAblageInteresseGruppe>();

            AblageInteresseGruppe = new Global.ModelStammdaten<DataAblageInteresseGruppe>(null);

            

            // Starting with an empty group gives the PrimaryKey checks here and in the page's
            // selection handler an object to read before anything is selected.
            AktGruppe = new DataAblageInteresseGruppe();
        }

        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            
        }

        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // Only a child-page refresh reloads the table; RefreshDetails and RefreshAuswertungen
            // pass through without effect.
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The table is cleared first so that a repeated refresh does not list any row
                // twice.
                TableGruppen.Clear();
                foreach (var row in AblageInteresseGruppe.Table)
                {
                    TableGruppen.Add(row);
                }

                
            }
        }

        public void OnClickNewGruppe()
        {
            // The new group is created in the store for the current mandant before it is shown in
            // the grid.
            var newRow = AblageInteresseGruppe.Add(MySession.AktMandant.MandantLfdNr);
            TableGruppen.Add(newRow);
            Parent.GridGruppen.SelectedItem = newRow;
            AktGruppe.CopyFrom(newRow);
        }

        public void RemoveGruppe(object item)
        {
            var newRow = item as DataAblageInteresseGruppe;
            // An item that is not a DataAblageInteresseGruppe is ignored.
            if (newRow == null) return;

            AblageInteresseGruppe.Remove(newRow);
            TableGruppen.Remove(newRow);
            // AktGruppe is overwritten with a blank group so that it no longer mirrors the removed
            // row.
            AktGruppe.CopyFrom(new DataAblageInteresseGruppe());
        }

        public void OnPageExit()
        {
            // Only a group with a primary key above zero is written back on exit.
            if (AktGruppe.PrimaryKey > 0) AblageInteresseGruppe.Update(AktGruppe, false);
        }

        #region Properties

        public DataAblageInteresseGruppe AktGruppe { get; set; }
        public RadObservableCollection<DataAblageInteresseGruppe> TableGruppen { get; set; }
        public ModelStammdaten<DataAblageInteresseGruppe> AblageInteresseGruppe { get; set; }


        public PageAblageEinstellungenInteressen Parent { get; set; }

        #endregion
    }
}
