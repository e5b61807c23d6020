/*
 * Lets the user pick one employee from a grid of the passed list and hands it back in Auswahl.
 * Activating a row takes that row at once and closes the window. A plain selection only remembers
 * the item and enables Auswählen, which confirms it. Cancel closes with Auswahl null.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
   public partial class DlgZugriffsrechteBenutzerMitarbeiterZuordnen : MyRadWindowBase
   {
      /// <summary>
      /// Stays null unless a row was activated or taken with Auswählen; cancelling resets it to null.
      /// </summary>
      public DataLohnMitarbeiterlisteEnterprise        Auswahl        { get; set; }
      public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
      private DataLohnMitarbeiterlisteEnterprise _markierteAuswahl;

      public DlgZugriffsrechteBenutzerMitarbeiterZuordnen
      (
         RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter
      )
      {
         Auswahl = null;
         InitializeComponent();
         // The grid is bound directly to the constructor argument.
         GridAuswahl.ItemsSource  = tableMitarbeiter;
         GridAuswahl.RowActivated += GridAuswahl_RowActivated;
      }


      private void GridAuswahl_RowActivated(object                              sender, RowEventArgs e)
      {
         // Gives null if the activated row is not a RadRowItem or holds another item type.
         Auswahl = (e.Row as RadRowItem)?.Item as DataLohnMitarbeiterlisteEnterprise;
         Close();
      }


      private void GridAuswahl_SelectionChanged(object                              sender, SelectionChangeEventArgs e)
      {
         // With several added items the last one wins; the button is not disabled again here.
         foreach (DataLohnMitarbeiterlisteEnterprise item in e.AddedItems)
         {
            _markierteAuswahl      = item;
            BtnAuswaehlen.IsEnabled = true;
         }
      }


      private void OnAbbrechenClick(object                              sender, RoutedEventArgs e)
      {
         Auswahl = null;
         Close();
      }


      private void OnAuswaehlenClick(object                              sender, RoutedEventArgs e)
      {
         Auswahl = _markierteAuswahl;
         Close();
      }

   }
}
