/*
 * Picks internal employees to add to the event from a grid of MitarbeiterAuswahlRow items. Rows
 * already recorded (IsErfasst) are removed from the selection as soon as they are added. A counter
 * on the button and in the text is refreshed after every change. Save passes the Data of the
 * selected rows to the model's SpeichernInterneMitarbeiter and then closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivBetriebsveranstaltungMitarbeiterHinzufuegen : MyRadWindowBase
    {
        private ModelLohnarchivBetriebsveranstaltungEdit _model;

        public DlgLohnarchivBetriebsveranstaltungMitarbeiterHinzufuegen(ModelLohnarchivBetriebsveranstaltungEdit model)
        {
            _model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
            DataContext = _model;
            GridMitarbeiter.SelectionChanged += GridMitarbeiter_SelectionChanged;
            UpdateAuswahlAnzeige();
        }

        private void GridMitarbeiter_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // For example, if five rows are selected at once and two of them have IsErfasst set,
            // those two are taken back out and the count shows 3. A null AddedItems leaves the
            // list null, so nothing is removed.
            var vorhandeneAbw = e.AddedItems?.OfType<ModelLohnarchivBetriebsveranstaltungEdit.MitarbeiterAuswahlRow>()
                .Where(a => a.IsErfasst)
                .ToList();
            if (vorhandeneAbw != null)
            {
                foreach (var a in vorhandeneAbw) GridMitarbeiter.SelectedItems.Remove(a);
            }

            UpdateAuswahlAnzeige();
        }

        private void UpdateAuswahlAnzeige()
        {
            // For example, 3 selected out of 20 rows gives the button label "… (3)" and the text
            // "3 / 20". Zero disables the button and clears the text.
            int anz = GridMitarbeiter.SelectedItems.Count;
            BtnHinzufuegen.IsEnabled = anz > 0;
            BtnHinzufuegen.Content = anz > 0 ? MyGlobal.GetTranslation("GlobalHeader-Hinzufuegen") + " (" + anz + ")" : MyGlobal.GetTranslation("GlobalHeader-Hinzufuegen");
            TextAuswahl.Text = anz > 0 ? anz + " / " + GridMitarbeiter.Items.Count : "";
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            var listeAng = new List<DataLohnMitarbeiterlisteEnterprise>();
            foreach (var item in GridMitarbeiter.SelectedItems)
            {
                // The IsErfasst check is repeated here, so a recorded row is never passed on even
                // if it is still selected.
                if (item is ModelLohnarchivBetriebsveranstaltungEdit.MitarbeiterAuswahlRow a && !a.IsErfasst)
                    listeAng.Add(a.Data);
            }

            _model.SpeichernInterneMitarbeiter(listeAng);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e) { Close(); }
    }
}
