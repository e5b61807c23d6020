/*
 * Master/detail page for work equipment assigned to an employee, driven by
 * ModelPersonalakteArbeitsmittel. GridArbeitsmittel lists the equipment, and selecting a row makes
 * the model load that item's transactions into TableTransaktionen, which GridTransaktionen shows.
 * Activation edits an item. Create and remove change the assignments through the model and then
 * ask MainPage to refresh the child page so both grids reload.
 */
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Arbeitsmittel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteArbeitsmittel.xaml
    /// </summary>
    public partial class PageLohnPersonalakteArbeitsmittel : MyPagePersonalakte
    {
        private ModelPersonalakteArbeitsmittel _model;

        public PageLohnPersonalakteArbeitsmittel()
        {
            _model = new ModelPersonalakteArbeitsmittel();
            Model = _model;

            InitializeComponent();
            _model.ParentPage = this;

            GridArbeitsmittel.ItemsSource = _model.TableArbeitsmittel;
            GridArbeitsmittel.RowActivated += GridArbeitsmittel_RowActivated;
            GridArbeitsmittel.SelectionChanged += GridArbeitsmittel_SelectionChanged;

            GridTransaktionen.ItemsSource = _model.TableTransaktionen;

            Loaded += PageLohnarchivArbeitsmittel_Loaded;
        }

        /// <summary>
        /// Only the first newly selected item drives the transaction grid. A selection change that
        /// adds nothing, such as a pure deselection, leaves the transactions shown unchanged.
        /// </summary>
        private void GridArbeitsmittel_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems.First() is DataArbeitsmittelStammArbeitsmittelClient  row)
                {
                    _model.ViewTransaktionen(row);
                }
            }
        }

        private void PageLohnarchivArbeitsmittel_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Arbeitsmittel");

            // MainPage.ToolbarItems is used without a null test, so it must be set before load;
            // every listed button ends collapsed.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        private void GridArbeitsmittel_RowActivated(object sender, RowEventArgs e)
        {
            var row = e.Row?.Item as DataArbeitsmittelStammArbeitsmittelClient;
            if (row != null)
            {
                _model.EditArbeitsmittel(row);
            }
        }

        private void OnClickCreateArbeitsmittel(object sender, RoutedEventArgs e)
        {
            // When the model reports that nothing can be created, the click does nothing and no
            // refresh happens.
            if (_model.CanCreate)
            {
                _model.ArbeitsmittelNeuZuordnung();
                MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        /// <summary>
        /// Removes every added item through the model, then refreshes once after the loop. The
        /// refresh runs even when no item was added.
        /// </summary>
        private void OnClickRemoveArbeitsmittel(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataArbeitsmittelStammArbeitsmittelClient row in e.AddedItems)
            {
                _model.Remove(row);
            }

            MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}
	}
}
