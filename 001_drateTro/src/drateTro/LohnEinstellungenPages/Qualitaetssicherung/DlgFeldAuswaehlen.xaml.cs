/*
 * Shows a modal list of payroll evaluation fields and returns the one the user picks. The
 * constructor drops fields without a global name, sorts the rest by that name and wraps each one
 * in a FeldViewModel that keeps the original field plus a shortened tooltip text. Activating a
 * row, or pressing the select button with a row selected, copies that view model's OriginalFeld
 * into Auswahl and closes with DialogResult true. Cancel leaves Auswahl null and closes with
 * DialogResult false.
 */
#define TRACE

using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls.GridView;
using System.Collections.Immutable;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for DlgFeldAuswaehlen.xaml
    /// </summary>
    public partial class DlgFeldAuswaehlen : GlobalPages.MyRadWindowBase
    {
        /// <summary>
        /// Holds the field the user chose once the dialog has closed; it stays null on cancel, or
        /// when no row was activated and the select button was never pressed with a row selected.
        /// </summary>
        public DataLohnAuswertungEinstellungenFeld Auswahl { get; private set; }

        /// <summary>
        /// Tabelle der verfügbaren Felder.
        /// </summary>
        public RadObservableCollection<FeldViewModel> TableFelder { get; }

        public DlgFeldAuswaehlen(List<DataLohnAuswertungEinstellungenFeld> verfuegbareFelder)
        {
            InitializeComponent();

            TableFelder = new RadObservableCollection<FeldViewModel>();
            // Entries whose BezeichnungGlobal is null or empty are skipped, so every row has a
            // display name, and the remaining ones appear in ascending name order; entries with
            // the same name are all kept.
            foreach (var feld in (from x in verfuegbareFelder where !string.IsNullOrEmpty(x.BezeichnungGlobal) orderby x.BezeichnungGlobal select x).ToList())
            {
                TableFelder.Add(new FeldViewModel
                {
                    OriginalFeld = feld,
                    FeldName = feld.BezeichnungGlobal,
                    FeldBeschreibung = feld.FeldBeschreibung,
                    TooltipStart = GetTooltipStart(feld.FeldBeschreibung, 120),
                    TooltipFull = feld.FeldBeschreibung
                });
            }

            Auswahl = null;
            Owner = System.Windows.Application.Current.MainWindow;

            // This assignment must come after InitializeComponent, which creates GridAuswahl.
            GridAuswahl.ItemsSource = TableFelder;

            Loaded += DlgFeldAuswaehlen_Loaded;

        }

        /// <summary>
        /// Returns the text unchanged if it fits, otherwise its first maxLength characters, and an
        /// empty string for null or empty input; with maxLength 120, a 150-character description
        /// yields its first 120 characters, while an 80-character one comes back whole.
        /// </summary>
        private string GetTooltipStart(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            if (text.Length <= maxLength)
            {
                return text;
            }
            else
            {
                return text.Substring(0, maxLength);
            }
        }

        private void DlgFeldAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Activations without a row, or whose item is not a FeldViewModel, are ignored, and
            // the dialog stays open.
            if (e.Row == null)
            {
                return;
            }

            if  (e.Row.Item is FeldViewModel viewModel)
            {
                Auswahl = viewModel.OriginalFeld;
                DialogResult = true;
                Close();
            }
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The select button is enabled only when this change added an item, so clearing the
            // selection disables it again.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {

            Auswahl = null;
            DialogResult = false;
            Close();

        }

        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // If no FeldViewModel is selected, nothing happens and the dialog stays open.
            if (GridAuswahl.SelectedItem is FeldViewModel viewModel)
            { 
                Auswahl = viewModel.OriginalFeld;
                DialogResult = true;
                Close();
            }
        }


        /// <summary>
        /// Hilfsklasse für angereicherte Anzeige von DataLohnAuswertungEinstellungenFeld-Objekten.
        /// </summary>
        public class FeldViewModel
        {
            public privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFeld OriginalFeld { get; set; }

            public string FeldName { get; set; }

            public string FeldBeschreibung { get; set; }

            public string TooltipStart { get; set; }

            public string TooltipFull { get; set; }
        }
    }
}
