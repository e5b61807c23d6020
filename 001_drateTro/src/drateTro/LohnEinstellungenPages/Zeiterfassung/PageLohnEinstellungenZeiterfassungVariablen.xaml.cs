/*
 * Lists time-tracking variables in a grid bound to the model's filtered variable table. A
 * selection dialog works on the same model, and the details are refreshed only when it leaves a
 * positive model number. Tab selection sets the model's variable area. Creating and editing open
 * an edit dialog, but only when the model is read-write. Refresh and page-exit calls are forwarded
 * to the model.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;
using System.Windows.Controls;
using privoRo.Global;



namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungVariablen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungVariablen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungVariablen _model;

        public PageLohnEinstellungenZeiterfassungVariablen() : base()
        {
            _model = new ModelLohnEinstellungenZeiterfassungVariablen();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;
            GridZeiterfassungVariablen.ItemsSource = _model.FilteredTableZeiterfassungVariablen;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the next check sees what the dialog
            // left in AktEinstellungen.
            new DlgZeiterfassungVariablenAuswaehlen(_model).ShowDialog();

            // A ZeiterfassungStammModellLfdNr of 0 or less skips the detail refresh.
            if (_model.AktEinstellungen.ZeiterfassungStammModellLfdNr > 0)
                ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void TabVariableBereich_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Only the first added tab is read, and its Wert becomes the active variable area.
                if (e.AddedItems[0] is DataCombobox<MyGlobalEnums.eZeiterfassungVariableBereich> daten)
                    _model.SelectedVariableBereich = daten.Wert;
            }
        }

        private void OnClickNewVariable(object sender, RoutedEventArgs e)
        {
            // In read-only mode no variable is created and no dialog opens.
            if (!_model.IsReadWrite)
                return;

            var neue = _model.NewVariable();

            // true tells the edit dialog it is working on a new variable.
            new DlgZeiterfassungVariableEdit(_model, neue, true).ShowDialog();
        }

        private void GridZeiterfassungVariablen_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if (!_model.IsReadWrite)
                return;

            // Activation on a row without a variable DataContext is ignored.
            if ((e.Row as Telerik.Windows.Controls.GridView.GridViewRow)?.DataContext is not DataZeiterfassungStammVariable daten)
                return;

            new DlgZeiterfassungVariableEdit(_model, daten, false).ShowDialog();
        }


        private void OnClickRemoveVariable(object sender, SelectionChangedEventArgs e)
        {
            // Each added item is removed through the model, and the foreach cast throws
            // InvalidCastException for an item of another type.
            foreach (DataZeiterfassungStammVariable daten in e.AddedItems)
            {
                _model.RemoveVariable(daten);
            }
        }


        #region Refresh Daten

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
    }
}
