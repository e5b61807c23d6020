/*
 * Shows the Arbeitsmittel list in a grid bound to the model's table and hides the toolbar buttons
 * that do not apply once the page has loaded. Activating a row hands its item to the model for
 * editing, a create click asks the model for a new entry, and removal is driven by selection
 * changes. The model serves as both Model and background model, so HasBackgroundModel is true for
 * this page.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.BridalorControls;
using drateTro.LohnLohnarchivModel;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn.Arbeitsmittel;

namespace drateTro.LohnLohnarchivPages
{
	/// <summary>
	/// Interaction logic for PageLohnLohnarchivArbeitsmittel.xaml
	/// </summary>
	public partial class PageLohnLohnarchivArbeitsmittel : MyLohnarchivBasePage
	{
        private ModelLohnarchivArbeitsmittel _model;

		public PageLohnLohnarchivArbeitsmittel(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
		{
		    _model = new ModelLohnarchivArbeitsmittel();
		    // Both are set before InitializeComponent, so they exist before any XAML-created
		    // element does.
		    _backgroundModel = _model;
            Model = _model;

            InitializeComponent();

            // The model gets a reference back to this page before the grid is bound to its
            // TableArbeitsmittel.
            _model.ParentPage = this;
            this.DataContext = _model;
            GridArbeitsmittel.ItemsSource = _model.TableArbeitsmittel;
            GridArbeitsmittel.RowActivated += GridArbeitsmittel_RowActivated;

		    this.Loaded += PageLohnarchivArbeitsmittel_Loaded;


        }

        private void PageLohnarchivArbeitsmittel_Loaded(object sender, RoutedEventArgs e)
        {
            // Recorded on every Loaded event, and WPF can raise that event more than once for a
            // page.
            MyTracking.TrackFeature("Lohn.Lohnarchiv.Arbeitsmittel");

            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;

            // Unlike on the empty page, Refresh is hidden as well.
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;
        }

        private void GridArbeitsmittel_RowActivated(object sender, RowEventArgs e)
        {
            // Null rows and items of any other type are ignored.
            if (e.Row?.Item is DataArbeitsmittelStammArbeitsmittelClient arbeitsmittel)
            {
                _model.EditArbeitsmittel(arbeitsmittel);
            }
        }

        private void OnClickCreateArbeitsmittel(object sender, RoutedEventArgs e)
        {
            _model.CreateArbeitsmittel();
        }

        private void OnClickRemoveArbeitsmittel(object sender, SelectionChangedEventArgs e)
        {
            // Every item newly added to the selection is passed to the model's Remove, and items
            // leaving the selection are not touched. The cast in the foreach throws if an added
            // item has another type.
            foreach (DataArbeitsmittelStammArbeitsmittelClient arbeitsmittel in e.AddedItems)
            {
                _model.Remove(arbeitsmittel);
            }
        }

        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            // Same removal as OnClickRemoveArbeitsmittel.
            foreach (DataArbeitsmittelStammArbeitsmittelClient arbeitsmittel in e.AddedItems)
            {
                _model.Remove(arbeitsmittel);
            }
        }
    }
}
