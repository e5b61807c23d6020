/*
 * Settings page listing time-recording terminals in a grid bound to the model's
 * TableZeiterfassungTerminal, with each user action forwarded to the model. When the selection
 * changes, the terminals being left are saved before the newly chosen ones are selected, so edits
 * to the old row reach the model first. Refresh and exit calls from the page framework pass
 * straight through to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungTerminal.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungTerminal : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungTerminal _model;
        public PageLohnEinstellungenZeiterfassungTerminal()
        {
            _model = new ModelLohnEinstellungenZeiterfassungTerminal();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            GridTerminal.ItemsSource = _model.TableZeiterfassungTerminal;
        }

        private void GridTerminal_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // This loop runs before the added loop, so a deselected terminal is saved before
            // SelectTerminal loads the next one; with several rows changing, each removed or added
            // row is handled in turn.
            foreach (DataZeiterfassungStammTerminal p in e.RemovedItems)
            {
                _model.SaveTerminal(p);
            }

            foreach (DataZeiterfassungStammTerminal p in e.AddedItems)
            {
                _model.SelectTerminal(p);
            }
        }

        private void OnClickNewTerminal(object sender, System.Windows.RoutedEventArgs e)
        {
            _model?.NewTerminal();
        }

        private void OnClickRemoveTerminal(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first added item is used, and only if it is a
            // DataZeiterfassungStammTerminal; otherwise nothing is removed.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is DataZeiterfassungStammTerminal p)
                {
                    _model?.RemoveTerminal(p);
                }
            }
        }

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

        private void OnAuswahlZugriffLogin(object sender, System.Windows.RoutedEventArgs e)
        {
            _model?.OnAuswahlZugriffLogin();
        }

    }
}
