/*
 * Shows the employees returned by a web request for an access-right name and hands the chosen one
 * back through Auswahl, which stays null on cancel. On Loaded, Refresh fills TableMitarbeiter, the
 * grid's item source, and the session's current employee is then preselected. The checkbox reloads
 * the list with its state passed as the request flag. Enter, row activation or the select button
 * close the dialog with a choice.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.Session;

public partial class DlgMitarbeiterAuswaehlenEnterprise : MyRadWindowBase
{
   public DlgMitarbeiterAuswaehlenEnterprise(string bezeichnungZugriffsrecht, string titelResourceKey = @"MitarbeiterWaehlen-Titel")
   {
      // Both flags are set as opposites from one setting, before InitializeComponent runs.
      IsUseBetrieblichePersonalnummer = MySettings.IsUseBetrieblichePersonalnummer;
      IsUseDatevMitarbeiternummer = !MySettings.IsUseBetrieblichePersonalnummer;

      InitializeComponent();
      Header = MyGlobal.GetTranslation(titelResourceKey);

      TbTitel.Text = MyGlobal.GetTranslation(titelResourceKey);


      _bezeichnungZugriffsrecht = bezeichnungZugriffsrecht;
      Auswahl = null;
      Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      WindowBaseShadowEx.SetIsShadow(this, true);
      // The grid keeps this same collection for the dialog's whole life, and Refresh clears and
      // refills it rather than replacing it.
      GridAuswahl.ItemsSource = TableMitarbeiter;
      GridAuswahl.RowActivated += GridAuswahl_RowActivated;

      Loaded += DlgMitarbeiterAuswaehlen_Loaded;

      PreviewKeyDown += DlgMitarbeiterAuswaehlenEnterprise_PreviewKeyDown;

   }

   /// <summary>
   /// Enter closes the dialog only when GetAuswahlFuerEnter finds an item. Otherwise the key stays
   /// unhandled and the dialog stays open.
   /// </summary>
   private void DlgMitarbeiterAuswaehlenEnterprise_PreviewKeyDown(object sender, KeyEventArgs e)
   {
      if (e.Key != Key.Return)
          return;

      DataLohnMitarbeiterlisteEnterprise ma = GetAuswahlFuerEnter();
      if (ma == null)
          return;

      Auswahl = ma;
      e.Handled = true;
      Close();
   }

   /// <summary>
   /// Picks the row for Enter. It returns null when there are no rows, and the only row when just
   /// one is shown, even if unselected. Otherwise it returns the selected item, but only if it is
   /// still among the grid's items. Example: three rows with the second selected return the second,
   /// and three rows with none selected return null.
   /// </summary>
   private DataLohnMitarbeiterlisteEnterprise GetAuswahlFuerEnter()
   {
      DataItemCollection items = GridAuswahl.Items;
      if (items == null || items.Count == 0)
          return null;

      if (items.Count == 1)
          return items[0] as DataLohnMitarbeiterlisteEnterprise;

      DataLohnMitarbeiterlisteEnterprise selected = GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;
      if (selected == null)
          return null;

      // A selected item that is not found in the grid's current items yields null.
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

      // The row's bound item becomes the result, and the dialog closes at once.
      Auswahl = ((Telerik.Windows.Controls.RadRowItem)row).Item as DataLohnMitarbeiterlisteEnterprise;
      Close();
   }

   private readonly string _bezeichnungZugriffsrecht;
   private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter;


   public bool IsUseBetrieblichePersonalnummer { get; set; }
   public bool IsUseDatevMitarbeiternummer { get; set; }

   public DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }

   #region Event Handlers

   private void DlgMitarbeiterAuswaehlen_Loaded(object sender, RoutedEventArgs e)
   {
      // Refresh has to run before the preselection, because the lookup searches TableMitarbeiter,
      // which Refresh fills.
      Refresh(false);
      VorauswahlAktuellerMitarbeiter();
      GridAuswahl.Focus();
   }

   /// <summary>
   /// Matches the session's current employee by comparing InternetMandantLohnMitarbeiterLfdNr with
   /// MandantMitarbeiterLfdNr. With no current employee or no match, nothing is preselected.
   /// </summary>
   private void VorauswahlAktuellerMitarbeiter()
   {
      var current = MySession.AktMitarbeiter;
      if (current == null)
         return;

      var ma = TableMitarbeiter.FirstOrDefault(m => m.InternetMandantLohnMitarbeiterLfdNr == current.MandantMitarbeiterLfdNr);

      if (ma == null)
         return;

      // Selection, current item and scroll position are all set so that the highlighted row, the
      // keyboard position and the visible row agree.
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
      // A checkbox in the undetermined state counts as unchecked.
      Refresh(CbAusgeschieden.IsChecked.GetValueOrDefault());
   }


   /// <summary>
   /// Old rows are cleared first, so a null result or a missing list leaves the grid empty rather
   /// than showing the previous rows. The access-right name goes in QueryParamString and the flag
   /// goes in QueryParamBool1.
   /// </summary>
   private void Refresh(bool isAlleAusgeschiedeneMitarbeiterAnzeigen)
   {
      TableMitarbeiter.Clear();

      var request = new LohnRequest();

      request.QueryParamString = _bezeichnungZugriffsrecht;
      request.QueryParamBool1 = isAlleAusgeschiedeneMitarbeiterAnzeigen;

      var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteMitarbeiterEnterprise, request);

      if (result?.MitarbeiterlisteEnterprise != null)
      {
          TableMitarbeiter.AddRange(result.MitarbeiterlisteEnterprise);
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
      Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;
      Close();
   }

   #endregion
}
