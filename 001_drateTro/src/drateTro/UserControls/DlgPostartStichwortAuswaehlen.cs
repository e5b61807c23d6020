using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Dialog zur Auswahl eines Stichworts
    /// </summary>
    public partial class DlgPostartStichwortAuswaehlen : MyRadWindowBase
    {

        #region Constructor

        /// <summary>
        /// Konstruktor des Dialog
        /// </summary>
        /// <param name="tableStichworte">Liste der Stichworte</param>
        public DlgPostartStichwortAuswaehlen(RadObservableCollection<DataCombobox<int>> tableStichworte)
        {
            //
            // Initialisierung
            //
            this.InitializeComponent();
            //
            //
            // Startinitialisierung
            //
            Auswahl = null;
            //
            // Anzeigezentrierung
            //
            this.Owner = System.Windows.Application.Current.MainWindow;
            //
            //
            this.GridAuswahl.ItemsSource = tableStichworte;
            // Double-click or Enter on a row selects and closes directly, without the Auswählen
            // button.
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            // The filter box gets focus only after Loaded; before that it is not yet part of a
            // shown window.
            this.Loaded += DlgMandantAuswaehlen_Loaded;
        }

        /// <summary>
        /// Wählt das Stichwort
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void GridAuswahl_RowActivated(object? sender, RowEventArgs e)
        {
            // Rows whose item is not a DataCombobox<int> are ignored and the dialog stays open.
            DataCombobox<int>? item = ((RadRowItem)e.Row).Item as DataCombobox<int>;
            if (item == null)
            {
                return;
            }
            // Auswahl is the only result this dialog hands back; callers read it after Close, and
            // null means nothing was chosen.
            Auswahl = item;
            this.Close();
        }

        /// <summary>
        /// Beim Anzeigen den Dialog, setzt den Fokus auf den Filter
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void DlgMandantAuswaehlen_Loaded(object? sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
        }

        /// <summary>
        /// Die Selektion im Grid ändert sich
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente mit AddedItems</param>
        private void GridAuswahl_SelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            // Auswählen stays enabled only while a row is selected, so OnAuswaehlenClick does not
            // normally run without a selection.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }


        /// <summary>
        /// Schliesst den Dialog
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel resets Auswahl explicitly so an earlier selection is never returned.
            Auswahl = null;
            this.Close();
        }


        /// <summary>
        /// Schliesst den Dialog mit Auswahl
        /// </summary>
        /// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
        /// <param name="e">Optionale Eventargumente</param>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Falls back to null if the selected item is not a DataCombobox<int>.
            Auswahl = this.GridAuswahl.SelectedItem as DataCombobox<int>;
            this.Close();
        }


        #endregion


        #region Eigenschaften

        /// <summary>
        /// Auswahl
        /// </summary>
        public DataCombobox<int> Auswahl { get; set; }

        #endregion


    }



}
