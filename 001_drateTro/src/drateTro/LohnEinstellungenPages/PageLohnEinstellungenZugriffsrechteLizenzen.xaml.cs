/*
 * Drives a license assignment page with two grids, one for selected and one for unselected
 * licenses, each fed by its own model table. Selecting an item in either list hands it to the
 * model, which moves it between the tables. There are no toolbar buttons; BeginRefresh, EndRefresh
 * and OnPageExit only forward to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZugriffsrechteLizenzen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteLizenzen : MyPageEinstellungen
    {
        #region Felder

        /// <summary>
        /// Owns both license tables and the select and unselect operations.
        /// </summary>
        ModelLohnEinstellungenZugriffsrechteLizenzen _model;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteLizenzen()
        {
            this._model = new ModelLohnEinstellungenZugriffsrechteLizenzen();

            this.InitializeComponent();

            this._model.Parent = this;
            this.DataContext = this._model;

            // Both grids read the model tables directly, so moves the model makes appear in the
            // grids.
            this.GridSelected.ItemsSource = this._model.TableLizenzSelected;
            this.GridNotSelected.ItemsSource = this._model.TableLizenzNotSelected;
        }

        #endregion

        #region Functions

        void OnSelectLizenz_Click(object sender, SelectionChangedEventArgs e)
        {
            // Only newly added selections are handled, each cast to DataExtrasLizenz; deselections
            // are ignored.
            foreach (DataExtrasLizenz lz in e.AddedItems)
            {
                this._model.SelectLizenz(lz);
            }
        }

        void OnUnSelectLizenz_Click(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern, but each newly selected item is passed to UnSelectLizenz.
            foreach (DataExtrasLizenz lz in e.AddedItems)
            {
                this._model.UnSelectLizenz(lz);
            }
        }

        /// <summary>
        /// Vor dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Auszuführende Aktion</param>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        /// <summary>
        /// Nach dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Ausgeführte Aktion</param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            // The page holds no toolbar state, so cleanup is left to the model.
            this._model.OnPageExit();
        }

        #endregion
    }
}
