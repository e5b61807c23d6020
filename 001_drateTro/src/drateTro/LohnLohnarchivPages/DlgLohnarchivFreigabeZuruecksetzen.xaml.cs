/*
 * Dialog that moves filter rows between a selected grid and an unselected grid within a
 * month-and-year range, then hands the lock action to the model. The constructor stores the model
 * and the busy indicator in inherited base-class fields. Data is reloaded through RefreshData with
 * RefreshMandant, both on load and whenever the filter checkbox is clicked.
 */
using drateTro.TelerikExtensions;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnarchivFreigabeZuruecksetzen.xaml
    /// </summary>
    public partial class DlgLohnarchivFreigabeZuruecksetzen:MyRadWindowBase
    {
        #region Model
        /// <summary>
        /// Created in the constructor and also stored as _backgroundModel, so the base class and
        /// this dialog use the same instance.
        /// </summary>
        private ModelLohnarchivDokumenteFreigeben _model { get; set; }

        #endregion

        public DlgLohnarchivFreigabeZuruecksetzen()
        {
            _model = new ModelLohnarchivDokumenteFreigeben();
            _backgroundModel = _model;
            InitializeComponent();
            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            // Both range pickers get a month-and-year short pattern, so only month and year are
            // shown.
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DateVon.Culture = DateVon.Culture;
            this.DateBis.Culture = MyGlobal.CloneCultureInfo;
            this.DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DateBis.Culture = DateVon.Culture;

            DataContext = _model;
            _model.ParentPage = this;

            // The XAML busy indicator is stored in the inherited field before the first refresh on
            // load.
            _myBusyIndicator = MyBusyIndicator;
            GridSelected.ItemsSource = _model.TableSelected;
            GridUnselected.ItemsSource = _model.TableNotSelected;
            Loaded += DlgLohnarchivFreigabeZuruecksetzen_Loaded;
        }

        private void DlgLohnarchivFreigabeZuruecksetzen_Loaded(object sender, RoutedEventArgs e)
        {
            // The first load waits for the Loaded event, after the grids have been bound to the
            // model tables in the constructor.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        private void OnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected row is passed to AddZuordnung; e.RemovedItems is not read here.
            foreach (DataLohnMitarbeiterFilterZeile dataZeile in e.AddedItems)
            {
                _model.AddZuordnung(dataZeile);
            }
        }

        private void OnUnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            // Here too only added items are processed, each one going to RemoveZuordnung.
            foreach (DataLohnMitarbeiterFilterZeile dataZeile in e.AddedItems)
            {
                _model.RemoveZuordnung(dataZeile);
            }
        }

        #region Checkbox Changed

        /// <summary>
        /// Wenn sich die Filter Einstellungen geändert haben auch Aktualisieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsMitAusgeschiedenenMitarbeitern_Click(object sender, RoutedEventArgs e)
        {
            // Refresh
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
        }

        #endregion
        #region Button Evnet

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSperrenClick(object sender, RoutedEventArgs e)
        {
            // Closing is left to the model; unlike OnAbbrechenClick, this handler does not call
            // Close itself.
            _model.SperrenAndClose();
        }

        #endregion
    }
}
