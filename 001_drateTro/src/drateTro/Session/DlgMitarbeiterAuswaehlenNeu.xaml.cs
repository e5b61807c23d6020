/*
 * Lists the employees returned by a web request for an access-right name and hands the chosen one
 * back through Auswahl, which stays null on cancel. AddEmptyEmployee is sent with every load as a
 * second request flag. On Loaded, Refresh fills TableMitarbeiter, the grid's item source, and then
 * the session's current employee is preselected. The checkbox reloads the list, and Enter, row
 * activation or the select button close the dialog with a choice.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.Session;

public partial class DlgMitarbeiterAuswaehlenNeu : MyRadWindowBase
{
   public DlgMitarbeiterAuswaehlenNeu(string bezeichnungZugriffsrecht, bool addEmptyEmployee = false, string titelResourceKey = @"MitarbeiterWaehlen-Titel")
   {
      // Stored first because Refresh sends it with each request.
      AddEmptyEmployee = addEmptyEmployee;
      IsUseBetrieblichePersonalnummer = MySettings.IsUseBetrieblichePersonalnummer;
      // Always the opposite of IsUseBetrieblichePersonalnummer when the dialog is built.
      IsUseDatevMitarbeiternummer = !MySettings.IsUseBetrieblichePersonalnummer;

      InitializeComponent();
      // The same translated text serves as both the window header and the title block.
      var text = MyGlobal.GetTranslation(titelResourceKey);
      Header = text;
      TbTitel.Text = text;


      _bezeichnungZugriffsrecht = bezeichnungZugriffsrecht;
      Auswahl = null;
      Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
      WindowBaseShadowEx.SetIsShadow(this, true);
      // The grid keeps this same collection, and Refresh refills it in place.
      GridAuswahl.ItemsSource = TableMitarbeiter;
      GridAuswahl.RowActivated += GridAuswahl_RowActivated;

      Loaded += DlgMitarbeiterAuswaehlen_Loaded;

      PreviewKeyDown += DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown;
   }

   /// <summary>
   /// Enter closes the dialog only when GetAuswahlFuerEnter returns an item. Otherwise the key
   /// stays unhandled.
   /// </summary>
   private void DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown(object sender, KeyEventArgs e)
   {
      if (e.Key != Key.Return)
          return;

      DataLohnMitarbeiterliste ma = GetAuswahlFuerEnter();
      if (ma == null)
          return;

      Auswahl = ma;
      e.Handled = true;
      Close();
   }

   /// <summary>
   /// Returns null for an empty grid, and the sole row when one is shown even if it is unselected.
   /// With several rows it returns the selected item only if that item is found among the grid's
   /// current items. Example: two rows with none selected return null.
   /// </summary>
   private DataLohnMitarbeiterliste GetAuswahlFuerEnter()
   {
      DataItemCollection items = GridAuswahl.Items;
      if (items == null || items.Count == 0)
          return null;

      if (items.Count == 1)
          return items[0] as DataLohnMitarbeiterliste;

      DataLohnMitarbeiterliste selected = GridAuswahl.SelectedItem as DataLohnMitarbeiterliste;
      if (selected == null)
          return null;

      for (int i = 0; i < items.Count; i++)
      {
          if (Equals(items[i], selected))
              return selected;
      }

      return null;
   }

   private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
   {
      var row = e.Row;
      if (row == null)
      {
         return;
      }

      // The activated row's bound item becomes the result.
      Auswahl = ((Telerik.Windows.Controls.RadRowItem)row).Item as DataLohnMitarbeiterliste;
      Close();
   }

   private string _bezeichnungZugriffsrecht;
   public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter;

   public bool IsUseBetrieblichePersonalnummer { get; set; }

   public bool AddEmptyEmployee { get; set; }
   public bool IsUseDatevMitarbeiternummer { get; set; }

   public DataLohnMitarbeiterliste Auswahl { get; set; }

   #region Event Handlers

   private void DlgMitarbeiterAuswaehlen_Loaded(object sender, RoutedEventArgs e)
   {
      // The order matters: the preselection searches TableMitarbeiter, so Refresh has to fill it
      // first.
      Refresh(false);
      VorauswahlAktuellerMitarbeiter();
      GridAuswahl.Focus();
   }

   /// <summary>
   /// Looks up the session's current employee by matching InternetMandantLohnMitarbeiterLfdNr
   /// against MandantMitarbeiterLfdNr. Without a current employee or a match, nothing is selected.
   /// </summary>
   private void VorauswahlAktuellerMitarbeiter()
   {
      var current = MySession.AktMitarbeiter;
      if (current == null)
         return;

      var ma = TableMitarbeiter.FirstOrDefault(m => m.InternetMandantLohnMitarbeiterLfdNr == current.MandantMitarbeiterLfdNr);

      if (ma == null)
          return;

      // Setting the selection, the current item and the scroll position together keeps the
      // highlight, the keyboard position and the visible row in step.
      GridAuswahl.SelectedItem = ma;
      GridAuswahl.Items.MoveCurrentTo(ma);

      GridAuswahl.ScrollIntoView(ma);
   }

   private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
   {
      BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
   }

   private void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
   {
      // An undetermined checkbox is passed as false.
      Refresh(CbAusgeschieden.IsChecked.GetValueOrDefault());
   }


   /// <summary>
   /// Clearing first means a null result or a missing list leaves an empty grid rather than the
   /// previous rows.
   /// </summary>
   private void Refresh(bool isAlleAusgeschiedeneMitarbeiterAnzeigen)
   {
      TableMitarbeiter.Clear();

      var request = new LohnRequest();

      request.QueryParamString = _bezeichnungZugriffsrecht;
      request.QueryParamBool1 = isAlleAusgeschiedeneMitarbeiterAnzeigen;
      // QueryParamBool1 carries the checkbox flag and QueryParamBool2 carries AddEmptyEmployee.
      request.QueryParamBool2 = AddEmptyEmployee;
      var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteForMitarbeiter, request);

      if (result?.LohnMitarbeiterliste != null)
      {
         TableMitarbeiter.AddRange(result.LohnMitarbeiterliste);
      }
   }

   private void OnAbbrechenClick(object sender, RoutedEventArgs e)
   {
      // Null tells the caller that the dialog was cancelled.
      Auswahl = null;
      Close();
   }

   private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
   {
      Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterliste;
      Close();
   }

   #endregion
}
