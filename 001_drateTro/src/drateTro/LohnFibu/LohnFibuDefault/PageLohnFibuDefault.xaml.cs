/*
 * Code-behind for the LohnFibu page. It creates its ModelLohnFibuDefault, binds the two grids to
 * the model's collections, and forwards row selection to load postings or delete a batch. It shows
 * the two save buttons while loaded, enables them only when a batch is selected, and collapses
 * them again in OnPageExit.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnFibu.LohnFibuBase;
using privoRo.Fibu;

namespace drateTro.LohnFibu.LohnFibuDefault
{
    public partial class PageLohnFibuDefault : Page, IPageLohnFibu
    {
        public PageLohnFibuDefault()
        {
            // The model is created before InitializeComponent with ParentPage set, so it can later
            // read GridVorlaeufe. ItemsSource is assigned after InitializeComponent because the
            // grids exist only from then on.
            Model = new ModelLohnFibuDefault {ParentPage = this};
            InitializeComponent();
            GridBuchungen.ItemsSource = Model.TableBuchungen;
            GridVorlaeufe.ItemsSource = Model.TableVorlaeufe;
            Loaded += PageLohnFibuDefault_Loaded;
        }
        private void PageLohnFibuDefault_Loaded(object sender, RoutedEventArgs e)
        {
            Model.MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            Model.MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
        }
        private void GridVorlaeufe_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Each newly added row requests its postings. A pure deselection adds nothing, so the
            // previous postings stay visible.
            foreach (DataFibuVorlauf fibuvorlauf in e.AddedItems)
                ((ModelLohnFibuDefault) Model).SelectVorlaufDetails(fibuvorlauf);
        }

        /// <summary>
        /// Each row added to the event's selection is passed to OnRemove, which asks for
        /// confirmation per row.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFibuVorlauf fibuvorlauf in e.AddedItems)
                ((ModelLohnFibuDefault) Model).OnRemove(fibuvorlauf);
        }
        #region Pageschnittstelle IPageLohnFibu ...
        public ModelLohnFibuBase Model { get; set; }
        /// <summary>
        /// Both save buttons follow the grid selection; OnSave and OnSavePdf also return early when
        /// no valid batch is selected.
        /// </summary>
        public void OnCheckButtons()
        {
            Model.MainPage.ToolbarItems.BtnSave.IsEnabled = GridVorlaeufe.SelectedItem != null;
            Model.MainPage.ToolbarItems.BtnSavePdf.IsEnabled = GridVorlaeufe.SelectedItem != null;
        }
        public void OnPageExit()
        {
            Model.MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            Model.MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
