/*
 * Holds the state of an administration page for evaluation settings: the list of settings and, for
 * the chosen one, its roles split into granted and not granted. A background worker sets
 * BackgroundAction and later calls EndRefresh, which either opens the settings dialog or reloads,
 * filters and sorts the list. SelectAuswertung copies a chosen row into AktEinstellungen and
 * fetches all roles from the web API to fill the two role tables. SelectZugriff and
 * UnSelectZugriff move one role between the tables, change the role list of AktEinstellungen, pass
 * it to ModelMenuItems.Update and refresh the menu.
 */
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Fibu;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAuswertungenAdministration : BindableBase, IMyBackgroundModel
    {
        #region Felder

        /// <summary>
        /// Grid supplied from outside; EndRefresh clears its selection after the settings dialog
        /// closes.
        /// </summary>
        private RadGridView _gridAuswertungen;
        /// <summary>
        /// Roles whose number is in AktEinstellungen.ZugriffRollen; the not-selected table holds
        /// the remaining roles. SelectAuswertung rebuilds both tables, and each EndRefresh branch
        /// empties them.
        /// </summary>
        private RadObservableCollection<DataCombobox<int>> _tableZugriffSelected;
        private RadObservableCollection<DataCombobox<int>> _tableZugriffNotSelected;
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        /// <summary>
        /// True only when the current client number is 0; recomputed on each list refresh.
        /// </summary>
        private bool _isAccessKanzleiAdmin;
        private ModelStammdaten<DataFibuAuswertungEinstellungen> _modelMenuItems;
        /// <summary>
        /// Working copy of the chosen setting. SelectAuswertung copies values into this same object
        /// instead of replacing it, so bindings keep their reference.
        /// </summary>
        private DataFibuAuswertungEinstellungen _aktEinstellungen;

        #endregion Felder

        #region Konstruktoren

        /// <summary>
        /// Starts with empty tables and a blank setting, so bindings have objects to point at
        /// before the first refresh.
        /// </summary>
        public ModelFibuAuswertungenAdministration()
        {
            this.TableZugriffSelected = new RadObservableCollection<DataCombobox<int>>();
            this.TableZugriffNotSelected = new RadObservableCollection<DataCombobox<int>>();
            this.ModelMenuItems = new ModelStammdaten<DataFibuAuswertungEinstellungen>(null);
            this.AktEinstellungen = new DataFibuAuswertungEinstellungen();
            this.IsAccessKanzleiAdmin = false;
        }

        #endregion Konstruktoren

        #region IMyBackgroundModel Member

        /// <summary>
        /// The work for this model is done in EndRefresh.
        /// </summary>
        public void BeginRefresh()
        {
            // void
        }

        /// <summary>
        /// Only the EditEinstellungen and RefreshAuswertungen actions lead to any work here; for
        /// any other value of BackgroundAction the method does nothing.
        /// </summary>
        public void EndRefresh()
        {
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.EditEinstellungen)
            {
                // The dialog edits AktEinstellungen and blocks until it is closed. Afterwards the
                // role tables and the grid selection are reset, so no role lists from before the
                // edit remain on screen.
                DlgFibuAuswertungenEinstellungen win = new DlgFibuAuswertungenEinstellungen(this.AktEinstellungen);
                win.ShowDialog();
                this.TableZugriffSelected.Clear();
                this.TableZugriffNotSelected.Clear();
                this.GridAuswertungen.SelectedItem = null;
            }
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                this.TableZugriffSelected.Clear();
                this.TableZugriffNotSelected.Clear();
                // Loads the settings for the current client number, then rebuilds Table in
                // filtered and sorted order.
                this.ModelMenuItems.SelectAll(MySession.AktMandant.MandantLfdNr);
                List<DataFibuAuswertungEinstellungen> tableName = new List<DataFibuAuswertungEinstellungen>();
                this.IsAccessKanzleiAdmin = (MySession.AktMandant.MandantLfdNr == 0);
                foreach (DataFibuAuswertungEinstellungen item in this.ModelMenuItems.Table)
                {
                    // Rows with FkMandantLfdNr 0 are kept only when the current client number is
                    // 0. For example, client 5 drops a row with 0 but keeps a row with 5.
                    if (item.FkMandantLfdNr != 0 || this.IsAccessKanzleiAdmin)
                        tableName.Add(item);
                }
                // Sorted by client number and then by name, so for client 0 the rows with number 0
                // come first.
                List<DataFibuAuswertungEinstellungen> sortedTable = tableName.OrderBy(m => m.FkMandantLfdNr).ThenBy(m => m.BezeichnungGlobal).ToList();
                // The table is emptied and refilled in place rather than replaced, so anything
                // bound to Table keeps the same collection.
                this.ModelMenuItems.Table.Clear();
                foreach (DataFibuAuswertungEinstellungen item in sortedTable)
                {
                    this.ModelMenuItems.Table.Add(item);
                }
            }
        }

        #endregion IMyBackgroundModel Member

        #region Methoden

        /// <summary>
        /// von einem RadMenuTile
        /// </summary>
        /// <param name="auswertung"></param>
        public void SelectAuswertung(object auswertung)
        {
            // The tables are cleared before the type check, so a null or foreign argument leaves
            // both tables empty.
            this.TableZugriffSelected.Clear();
            this.TableZugriffNotSelected.Clear();
            DataFibuAuswertungEinstellungen einstellung = auswertung as DataFibuAuswertungEinstellungen;
            if (einstellung == null)
                return;
            // The row is refreshed before CopyFrom, so AktEinstellungen takes the refreshed values
            // rather than the ones held in the list.
            this.ModelMenuItems.RefreshRow(einstellung);
            this.AktEinstellungen.CopyFrom(einstellung);
            MySession.GetMandant(this.AktEinstellungen.FkMandantLfdNr);
            LohnRequest request = new LohnRequest();
            // Fetches every role with an empty request. Each role becomes a combobox entry whose
            // value is the role number.
            LohnResult response = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffsrechteRollen, request);
            foreach (DataExtrasRollenstammdaten rolle in response.ExtrasRollenstammdaten)
            {
                DataCombobox<int> comboBox = new DataCombobox<int>();
                comboBox.Wert = rolle.Nummer;
                comboBox.BezeichnungDeutsch = rolle.Bezeichnung;
                // Each role goes into exactly one of the two tables. For example, ZugriffRollen
                // {2, 5} with roles 1, 2 and 5 puts 2 and 5 in the selected table and 1 in the
                // other.
                if (this.AktEinstellungen.ZugriffRollen.Contains(rolle.Nummer))
                    this.TableZugriffSelected.Add(comboBox);
                else
                    this.TableZugriffNotSelected.Add(comboBox);
            }
        }

        #endregion Methoden

        #region Methoden

        /// <summary>
        /// Moves a role entry to the granted table, passes the changed setting to
        /// ModelMenuItems.Update and refreshes the menu items. An argument that is not a
        /// DataCombobox&lt;int&gt; does nothing.
        /// </summary>
        public void SelectZugriff(object item)
        {
            DataCombobox<int> comboBox = item as DataCombobox<int>;
            if (comboBox == null)
                return;
            this.TableZugriffSelected.Add(comboBox);
            this.TableZugriffNotSelected.Remove(comboBox);
            // The Contains check keeps a role number from appearing twice in ZugriffRollen.
            if (!this.AktEinstellungen.ZugriffRollen.Contains(comboBox.Wert))
                this.AktEinstellungen.ZugriffRollen.Add(comboBox.Wert);
            this.ModelMenuItems.Update(this.AktEinstellungen);
            MyPageFactory.RefreshMenuItems();
        }

        /// <summary>
        /// Mirror of SelectZugriff: moves the entry back to the not-granted table, removes the role
        /// number if it is present, then updates and refreshes the menu in the same way.
        /// </summary>
        public void UnSelectZugriff(object item)
        {
            DataCombobox<int> comboBox = item as DataCombobox<int>;
            if (comboBox == null)
                return;
            this.TableZugriffNotSelected.Add(comboBox);
            this.TableZugriffSelected.Remove(comboBox);
            if (this.AktEinstellungen.ZugriffRollen.Contains(comboBox.Wert))
                this.AktEinstellungen.ZugriffRollen.Remove(comboBox.Wert);
            this.ModelMenuItems.Update(this.AktEinstellungen);
            MyPageFactory.RefreshMenuItems();
        }

        #endregion Methoden

        #region Properties

        public RadGridView GridAuswertungen
        {
            get
            {
                return this._gridAuswertungen;
            }
            set
            {
                this.SetProperty<RadGridView>(ref this._gridAuswertungen, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableZugriffSelected
        {
            get
            {
                return this._tableZugriffSelected;
            }
            set
            {
                this.SetProperty<RadObservableCollection<DataCombobox<int>>>(ref this._tableZugriffSelected, value);
            }
        }

        public RadObservableCollection<DataCombobox<int>> TableZugriffNotSelected
        {
            get
            {
                return this._tableZugriffNotSelected;
            }
            set
            {
                this.SetProperty<RadObservableCollection<DataCombobox<int>>>(ref this._tableZugriffNotSelected, value);
            }
        }

        /// <summary>
        /// Tells EndRefresh which branch to run.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get
            {
                return this._backgroundAction;
            }
            set
            {
                this.SetProperty<MyBackgroundWorkerPage.eAction>(ref this._backgroundAction, value);
            }
        }

        public bool IsAccessKanzleiAdmin
        {
            get
            {
                return this._isAccessKanzleiAdmin;
            }
            set
            {
                this.SetProperty<bool>(ref this._isAccessKanzleiAdmin, value);
            }
        }

        public ModelStammdaten<DataFibuAuswertungEinstellungen> ModelMenuItems
        {
            get
            {
                return this._modelMenuItems;
            }
            set
            {
                this.SetProperty<ModelStammdaten<DataFibuAuswertungEinstellungen>>(ref this._modelMenuItems, value);
            }
        }

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get
            {
                return this._aktEinstellungen;
            }
            set
            {
                this.SetProperty<DataFibuAuswertungEinstellungen>(ref this._aktEinstellungen, value);
            }
        }

        #endregion Properties
    }
}
