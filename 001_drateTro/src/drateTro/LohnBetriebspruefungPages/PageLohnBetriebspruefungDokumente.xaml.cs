/*
 * Documents page of the audit view: it builds its own ModelBetriebspruefungDokumente, registers it
 * both as background model and as Model, and binds the grid to its document table. On each load it
 * shows again the print, PDF and clipboard buttons that the empty page hides, sets their tooltips
 * for this page, and syncs the versions check box from the main model. Selecting grid rows hands
 * each new document to the model, and toggling the check box stores the flag on the main model and
 * asks the main page to reload.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnBetriebspruefungModel;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnBetriebspruefungPages
{
    /// <summary>
    /// Interaction logic for PageLohnBetriebspruefungDokumente.xaml
    /// </summary>
    public partial class PageLohnBetriebspruefungDokumente : MyBetriebspruefungBasePage
    {
        #region CtorAndMethode

        public PageLohnBetriebspruefungDokumente(PageLohnBetriebspruefungMain mainPage, LohnBetriebspruefungModel.ModelBetriebspruefungMain modelBetriebspruefungMain) : base(mainPage, modelBetriebspruefungMain)
        {
            var model = new ModelBetriebspruefungDokumente();

            // Both references point to the same model, so HasBackgroundModel is true and the cast
            // in GridDetails_SelectionChanged succeeds.
            _backgroundModel = model;
            Model = model;
            InitializeComponent();
            model.ParentPage = this;

            GridDetails.ItemsSource = model.TableDokumente;

            Loaded += PageLohnBetriebspruefungDokumente_Loaded;
        }

        #endregion

        #region GuiEvents

        private void PageLohnBetriebspruefungDokumente_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Visible;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = System.Windows.Visibility.Visible;
            // Read from the main model on every load, so the flag set on an earlier visit is shown
            // again.
            CbAlleVersionen.IsChecked = MainModel.IsAlleVkzAnzeigen;
            MainPage.ToolbarItems.BtnPrint.SetToolTip(this);
            MainPage.ToolbarItems.BtnSavePdf.SetToolTip(this);
            MainPage.ToolbarItems.BtnClipboardCopy.SetToolTip(this);

        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Every added item must be a DataDmsDocumentLohn because foreach casts it; when
            // several rows are added, SelectDocument runs once for each in turn.
            foreach (DataDmsDocumentLohn item in e.AddedItems)
            {
                var model = Model as ModelBetriebspruefungDokumente;
                model.SelectDocument(item);
            }
        }
        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            var cBox = e.Source as CheckBox;
            // A source that is not a CheckBox, or an unset three-state value, counts as false.
            MainModel.IsAlleVkzAnzeigen = cBox?.IsChecked ?? false;
            // Reloads through the main page with the RefreshMandant action so the new flag applies
            // to the shown data.
            MainPage.RefreshData(eAction.RefreshMandant);
        }
        #endregion
    }
}
