/*
 * Edits a list of string combobox entries in a grid and tells the caller by IsOk whether to take
 * the result from Table. The caller's list is copied into an observable Table that the grid shows.
 * The new-entry button appends and selects an empty entry. A newly selected row is removed once
 * the user confirms. Saving fills an empty Wert on the selected row from its German label before
 * closing.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik fuer DlgEditListeCombobox.xaml
    /// </summary>
    public partial class DlgEditListeCombobox : MyRadWindowBase
    {
        /// <summary>Constructor </summary>
        public DlgEditListeCombobox(List<DataCombobox<string>> liste)
        {
            // Table is a new collection, so adding or removing rows changes Table, not the list
            // passed in, though the entry objects themselves are shared.
            Table = new RadObservableCollection<DataCombobox<string>>();
            Table.AddRange(liste);
            InitializeComponent();
            IsOk = false;
            GridListe.ItemsSource = Table;
        }


        //.   Liste
        public bool IsOk { get; set; }
        public RadObservableCollection<DataCombobox<string>> Table { get; set; }


        //. OnClickNewEintrag
        private void OnClickNewEintrag(object sender, RoutedEventArgs e)
        {
            DataCombobox<string> extAuswahl = new DataCombobox<string>();
            Table.Add(extAuswahl);
            GridListe.SelectedItem = extAuswahl;
        }   //.   OnClickNewEintrag


        //.   OnClickRemoveEintrag
        private void OnClickRemoveEintrag(object sender, SelectionChangedEventArgs e)
        {
            // If several items are added in one change, only the last one is kept and offered for
            // removal.
            DataCombobox<string> combobox = null;
            foreach (var selection in e.AddedItems)
            {
                combobox = (DataCombobox<string>)selection;
            }
            if (combobox != null)
            {
                // Declining the prompt keeps the entry.
                if (!MyRadWindow.Confirm("GlobalHeader-EintragLoeschen")) return;
                Table.Remove(combobox);
            }
        }

        //. OnAbbrechenClick
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            IsOk = false;
            Close();
        }

        //. OnSpeichernClick
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Only the currently selected row gets the fallback; other rows with an empty Wert
            // stay empty.
            DataCombobox<string> combobox = GridListe.SelectedItem as DataCombobox<string>;
            //.   BackendWert leer -> mit Title füllen
            if (combobox != null && string.IsNullOrEmpty(combobox.Wert)) combobox.Wert = combobox.BezeichnungDeutsch;

            // The caller should read Table only when IsOk is true; both close paths set it
            // explicitly.
            IsOk = true;
            Close();
        }
    }
}
