/*
 * A modal window lets the user pick, create or remove a Zep integration from the model's table.
 * Once loaded, it asks the page that owns the model's parent to refresh as a child page. A row
 * that loses selection is saved, except while a removal is running. Choosing a row saves it and
 * fills the model's AktIntegration from it. Cancel saves the selected row and clears
 * AktIntegration. CheckButtons refreshes button state after every change.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgIntegrationZepAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationZepAuswaehlen : MyRadWindowBase
    {
        private ModelLohnEinstellungenIntegrationZep _model { get; set; }
        /// <summary>
        /// Set only while the removal loop runs. It makes GridIntegration_SelectionChanged ignore
        /// selection events raised during removal, so entries being removed are not saved back.
        /// </summary>
        private bool _isRemoving = false;
        
        public DlgIntegrationZepAuswaehlen(ModelLohnEinstellungenIntegrationZep model)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            _model = model;
            DataContext = _model;
            GridIntegration.ItemsSource = _model.TableIntegrationen;
            GridIntegration.RowActivated += GridAuswahl_RowActivated;
            GridIntegration.SelectionChanged += GridIntegration_SelectionChanged;
            Loaded += DlgIntegrationZepAuswaehlen_Loaded;
        }

        private void DlgIntegrationZepAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh is requested on Loaded, so it runs once the window is shown.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewIntegration(object sender, RoutedEventArgs e)
        {
            // Selecting the new integration raises the grid's selection change, which saves the
            // previously selected row.
            GridIntegration.SelectedItem = _model.NewIntegration();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            _model.SaveIntegration(((RadRowItem)e.Row)?.Item as DataBridalorIntegrationZep);
            // AktIntegration is not replaced. It keeps its identity and is filled by CopyFrom from
            // the activated item, which is null if the row has no matching item.
            _model.AktIntegration.CopyFrom(((RadRowItem)e.Row)?.Item as DataBridalorIntegrationZep);
            Close();
        }

        private void OnClickRemoveIntegration(object sender, SelectionChangedEventArgs e)
        {
            _isRemoving = true;
            foreach(DataBridalorIntegrationZep item in e.AddedItems)
            {
                _model.RemoveIntegration(item);
            }
            _isRemoving = false;
            CheckButtons();
        }

        private void GridIntegration_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // During removal nothing is saved and the buttons are not refreshed here.
            // OnClickRemoveIntegration refreshes them once afterwards.
            if (_isRemoving)
            {
                return;
            }
            // Only deselected rows are saved. Newly selected rows are not passed to the model
            // here.
            foreach(DataBridalorIntegrationZep item in e.RemovedItems)
            {
                _model.SaveIntegration(item);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            BtnAuswaehlen.IsEnabled = GridIntegration.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationZep);
            _model.AktIntegration.CopyFrom(GridIntegration.SelectedItem as DataBridalorIntegrationZep);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still saves the selected row's edits, then clears AktIntegration so no
            // integration is current.
            _model.SaveIntegration(GridIntegration.SelectedItem as DataBridalorIntegrationZep);
            _model.AktIntegration.Clear();
            Close();
        }
    }
}
