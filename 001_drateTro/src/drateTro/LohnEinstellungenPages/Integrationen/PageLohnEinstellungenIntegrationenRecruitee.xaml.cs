/*
 * Code-behind for the Recruitee integration settings page. It creates its model, makes it the data
 * context and binds the field mapping grid to the model's mapping table. Button clicks and combo
 * box selections become model calls, with items cast to DataBridalorIntegrationRecruiteeFeld. A
 * preview mouse handler selects the grid row that holds a clicked combo box. Refresh and exit
 * calls from the page framework are passed to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Expander = Telerik.Windows.Controls.Expander;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenRecruitee : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationRecruitee _model;

        public PageLohnEinstellungenIntegrationenRecruitee()
        {
            _model = new ModelLohnEinstellungenIntegrationRecruitee();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // GridFelder is assigned by InitializeComponent, so its ItemsSource can only be set
            // after that call.
            GridFelder.ItemsSource = _model.TableFeldMappings;
        }

        #region EVENTHANDLER

        /// <summary>
        /// The current integration is saved first, ShowDialog then blocks until the chooser closes,
        /// and the parent page reloads its details only after that.
        /// </summary>
        private void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationRecruiteeAuswaehlen pDlg = new(_model);
            pDlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void BeispieldatensatzLaden_Click(object sender, RoutedEventArgs e)
        {
            // The example record is loaded through a parent page refresh with the Berechnen
            // action, not through a direct model call.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Berechnen);
        }
        
        /// <summary>
        /// Every newly selected item goes to SelectFeldBridalor. The foreach casts each one, so the
        /// combo box must offer only DataBridalorIntegrationRecruiteeFeld items.
        /// </summary>
        private void SelectFeldBridalorClick(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationRecruiteeFeld item in e.AddedItems)
            {
                _model.SelectFeldBridalor(item);
            }
        }
        private void OnClickNewFeld(object sender, RoutedEventArgs e)
        {
            _model.NewFeldMapping();
        }

        private void OnClickRemoveFeld(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationRecruiteeFeld item in e.AddedItems)
            {
                _model.RemoveFeldMapping(item);
            }
        }

        private void SelectFeldRecruiteeClick(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationRecruiteeFeld item in e.AddedItems)
            {
                _model.SelectFeldRecruitee(item);
            }
        }

        /// <summary>
        /// PreviewMouseDown tunnels, so it runs before the combo box handles the click. The
        /// enclosing grid row is therefore already selected when the combo box reacts. If the combo
        /// box has no GridViewRow ancestor, ParentOfType gives null and the selection is left as it
        /// was.
        /// </summary>
        private void RadComboBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadComboBox comboBox)
            {
                // Find the parent grid row.
                GridViewRow? row = comboBox.ParentOfType<GridViewRow>();
                if (row != null)
                {
                    // Select the row.
                    row.IsSelected = true;
                }
            }
        }

        private void OnAuswahlBewerbungClick(object sender, RoutedEventArgs e)
        {
            _model?.OnAuswahlBewerbungClick();
        }

        private void OnAuswahlLebenslaufClick(object sender, RoutedEventArgs e)
        {
            _model?.OnAuswahlLebenslaufClick();
        }
        #endregion


        #region METHODEN

        /// <summary>
        /// These overrides only pass the page framework's calls on to the model.
        /// </summary>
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

        /// <summary>
        /// The row being left is saved before the new row is selected, so its edits reach
        /// SaveFeldMapping before the model switches rows.
        /// </summary>
        private void GridFelder_SelectionChanged(object? sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationRecruiteeFeld item in e.RemovedItems)
            {
                _model.SaveFeldMapping(item);
            }

            foreach (DataBridalorIntegrationRecruiteeFeld item in e.AddedItems)
            {
                _model.SelectFeldMapping(item);
            }

        }
        #endregion

    }
}
