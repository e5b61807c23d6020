/*
 * Role editor page. One grid lists the roles, and two grids split the module rights into those
 * assigned to the current role and those not assigned. All three grids read collections held by a
 * ModelLohnEinstellungenZugriffsrechteRollen. Grid events turn into model calls: SaveRolle,
 * SelectRolle, NewRolle, CopyRolle, LoescheRolle, SelectZugriffsrecht and UnSelectZugriffsrecht.
 * The refresh and exit hooks forward to the same model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{

    public partial class PageLohnEinstellungenZugriffsrechteRollen : MyPageEinstellungen
    {

        private ModelLohnEinstellungenZugriffsrechteRollen _model;

        public PageLohnEinstellungenZugriffsrechteRollen()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteRollen();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // All three grids are named XAML elements, so their sources are bound only after
            // InitializeComponent has created them.
            GridRollen.ItemsSource = _model.TableRollen;
            GridSelected.ItemsSource = _model.TableModuleStammSelected;
            GridNotSelected.ItemsSource = _model.TableModuleStammNotSelected;
        }

        #region Überschriebene Methoden

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        #endregion

        #region Events

        /// <summary>
        /// Removed items are handled before added ones. When the user moves from role A to role B,
        /// SaveRolle(A) runs before SelectRolle(B), so A is saved before B is loaded into the
        /// model.
        /// </summary>
        private void GridRollen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataExtrasRollenstammdaten gewaehlte_zeile in e.RemovedItems)
            {
                _model.SaveRolle(gewaehlte_zeile);
            }

            foreach (DataExtrasRollenstammdaten gewaehlte_zeile in e.AddedItems)
            {
                _model.SelectRolle(gewaehlte_zeile);
            }
        }

        #endregion

        private void OnClickNewRolle(object sender, RoutedEventArgs e)
        {
            _model.NewRolle();
        }

        /// <summary>
        /// LoescheRolle runs for each item the event reports as added. If the event carries no
        /// added items, nothing is deleted.
        /// </summary>
        private void OnClickRemoveRolle(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasRollenstammdaten gewaehlte_zeile in e.AddedItems)
            {
                _model.LoescheRolle(gewaehlte_zeile);
            }
        }

        private void OnCopyClick(object sender, RoutedEventArgs e)
        {
            _model.CopyRolle();
        }
        /// <summary>
        /// Each newly added module row is passed to SelectZugriffsrecht. Rows that leave the
        /// selection cause no call.
        /// </summary>
        private void OnSelectZugriffsrecht_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasModuleStamm gewaehlte_zeile in e.AddedItems)
            {
                _model.SelectZugriffsrecht(gewaehlte_zeile);
            }
        }

        /// <summary>
        /// Mirrors the select handler: only the rows in AddedItems are passed to
        /// UnSelectZugriffsrecht.
        /// </summary>
        private void OnUnSelectZugriffsrecht_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataExtrasModuleStamm gewaehlte_zeile in e.AddedItems)
            {
                _model.UnSelectZugriffsrecht(gewaehlte_zeile);
            }
        }
    }

}
