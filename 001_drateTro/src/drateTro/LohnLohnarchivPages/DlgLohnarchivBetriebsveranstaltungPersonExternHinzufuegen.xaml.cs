/*
 * Picks external persons for the event. The available list is loaded through the model once the
 * window has loaded. Double-clicking a row or using "Anlegen" opens the model's edit dialog for an
 * existing person or for a new one. A selection event elsewhere removes a master person.
 * "Hinzufügen" hands the selected persons to the model's SpeichernExternePersonen and closes.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.Global;
using privoRo.Lohn.Betriebsveranstaltung;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivBetriebsveranstaltungPersonExternHinzufuegen : MyRadWindowBase
    {
        private ModelLohnarchivBetriebsveranstaltungEdit _model;

        public DlgLohnarchivBetriebsveranstaltungPersonExternHinzufuegen(ModelLohnarchivBetriebsveranstaltungEdit model)
        {
            _model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
            DataContext = _model;
            GridPersonExtern.RowActivated += GridPersonExtern_RowActivated;
            GridPersonExtern.SelectionChanged += GridPersonExtern_SelectionChanged;
            Loaded += DlgLohnarchivBetriebsveranstaltungPersonExternHinzufuegen_Loaded;
        }

        private void DlgLohnarchivBetriebsveranstaltungPersonExternHinzufuegen_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading waits for the Loaded event, and the counter is refreshed only after the list
            // has been loaded.
            _model.LadePersonExternVerfuegbar();
            UpdateAuswahlAnzeige();
        }

        private void GridPersonExtern_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            UpdateAuswahlAnzeige();
        }

        private void UpdateAuswahlAnzeige()
        {
            // This works the same way as the employee picker. For example, 2 selected out of 10
            // gives the label "… (2)" and the text "2 / 10", while none disables the button.
            int anz = GridPersonExtern.SelectedItems.Count;
            BtnHinzufuegen.IsEnabled = anz > 0;
            BtnHinzufuegen.Content = anz > 0 ? MyGlobal.GetTranslation("GlobalHeader-Hinzufuegen") + " (" + anz + ")" : MyGlobal.GetTranslation("GlobalHeader-Hinzufuegen");
            TextAuswahl.Text = anz > 0 ? anz + " / " + GridPersonExtern.Items.Count : "";
        }

        /// <summary>
        /// Only DataBridalorPersonExtern items are passed on; any other selected item is ignored.
        /// </summary>
        private void OnHinzufuegenClick(object sender, RoutedEventArgs e)
        {
            var list = new System.Collections.Generic.List<DataBridalorPersonExtern>();
            foreach (var item in GridPersonExtern.SelectedItems)
                if (item is DataBridalorPersonExtern p)
                    list.Add(p);

            _model.SpeichernExternePersonen(list);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e) { Close(); }

        private void OnPersonAnlegenClick(object sender, RoutedEventArgs e)
        {
            // A null person tells OpenStammPersonExternEdit to create a new person instead of
            // editing an existing one.
            OpenEditDialog(null);
        }

        private void GridPersonExtern_RowActivated(object sender, RowEventArgs e)
        {
            // The handler returns early when the activation has no row or the row's item is not an
            // external person.
            if (e.Row?.Item is not DataBridalorPersonExtern personExtern)
                return;

            OpenEditDialog(personExtern);
        }

        private void OnClickRemovePersonExtern(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first newly selected item counts. A change that adds nothing, such as
            // clearing the selection, does nothing.
            if (e.AddedItems.Count == 0)
                return;

            if (e.AddedItems[0] is DataBridalorPersonExtern personExtern)
                _model.RemoveStammPersonExtern(personExtern);
        }

        private void OpenEditDialog(DataBridalorPersonExtern personExtern)
        {
            _model.OpenStammPersonExternEdit(personExtern);
        }
    }
}
