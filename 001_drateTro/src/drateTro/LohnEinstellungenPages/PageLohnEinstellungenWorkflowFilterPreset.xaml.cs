/*
 * A settings page for workflow task filter presets that creates and owns its model. The model's
 * Parent is set back to this page after InitializeComponent. The grid lists the model's preset
 * table. On each selection change it saves the presets that were deselected before it selects the
 * new ones. Refresh and page-exit calls from the page framework are passed straight on to the
 * model.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Workflow;
using privoRo.Lohn.Workflow;
using Kjs.AppLife.Logging;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenWorkflowFilterPreset.xaml
    /// </summary>
    public partial class PageLohnEinstellungenWorkflowFilterPreset : MyPageEinstellungen
    {
        private ModelLohnEinstellungenWorkflowFilterPreset _model;

        public PageLohnEinstellungenWorkflowFilterPreset()
        {
            this._model = new ModelLohnEinstellungenWorkflowFilterPreset();
            this.InitializeComponent();
            // The model gets its link back to this page only after the XAML controls exist.
            this._model.Parent = this;

            this.DataContext = this._model;

            this.GridFilterPreset.ItemsSource = this._model.TableFilterPreset;
            // The special-function combo box uses a static table on the preset data class rather
            // than model data.
            this.CbSonderfunktion.ItemsSource = DataWorkflowAufgabeFilterPreset.TableSpecialFunction;
        }

        private void GridFilterPreset_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Deselected presets are saved first, so their edits are kept before the model takes
            // up the next preset.
            foreach (DataWorkflowAufgabeFilterPreset preset in e.RemovedItems)
            {
                this._model.SaveFilterPreset(preset);
            }
            foreach (DataWorkflowAufgabeFilterPreset preset in e.AddedItems)
            {
                this._model.SelectFilterPreset(preset);
            }

        }

        private void OnClickNewFilterPreset(object sender, RoutedEventArgs e)
        {
            // The page does not set the grid's selection here; the model adds the new preset
            // itself.
            this._model.NewFilterPreset();
        }


        private void OnClickRemoveFilterPreset(object sender, SelectionChangedEventArgs e)
        {
            // Every preset in AddedItems is handed to the model for deletion.
            foreach (DataWorkflowAufgabeFilterPreset preset in e.AddedItems)
            {
                this._model.LoescheFilterPreset(preset);
            }
        }

        /// <summary>
        /// BeginRefresh and EndRefresh pass the background-worker action on to the model unchanged.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }
    }
}
