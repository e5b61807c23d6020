/*
 * Shows Vorlauf and Buchung grids for a shared Vorlauf model and relays toolbar commands to one of
 * two models. The constructor keeps the Vorlauf model it is given and binds both grids to that
 * model's tables. It also creates a ModelLohnImportLordeNix with this page as Parent and makes it
 * the DataContext. On Loaded the page sets which of ParentPage's toolbar buttons are visible, so
 * ParentPage and MainModel must be assigned before then. Save, Excel export, travel and every
 * refresh action except Verarbeiten1 go to the Vorlauf model; the other commands go to the page's
 * own model.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnPages;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;


namespace drateTro.LohnImport.LohnImportLordeNix
{
   /// <summary>
   /// Interaction logic for PageLohnImportLordeNix.xaml
   /// </summary>
   public partial class PageLohnImportLordeNix : Page, IMyPageLohnMonatsdaten
   {
      #region constructor
      public PageLohnImportLordeNix(ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
      {
         _modelVorlauf = modelVorlauf;

         // Required to initialize variables
         InitializeComponent();

         _model = new ModelLohnImportLordeNix();
         _model.Parent = this;
         // XAML bindings resolve against the import model, while the two grids read the Vorlauf
         // model's tables directly through ItemsSource.
         this.DataContext = _model;

         GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
         GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

         this.Loaded += PageLohnImportLordeNix_Loaded;
      }
      #endregion

      #region common page handling
      private void PageLohnImportLordeNix_Loaded(object sender, RoutedEventArgs e)
      {
         // The clock button appears only when the current Mandant's module dictionary holds the
         // LohnImport key.
         bool isModuleZeiterfassung = Session.MySession.AktMandant.Module.ContainsKey(MyGlobal.eModul.LohnImport);
         // Travel button visibility follows the access right for the Reisekosten path of
         // Monatserfassung.
         bool isTravelCost = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten");

         this.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
         this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
         this.ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnOpenClock.Visibility = isModuleZeiterfassung ? Visibility.Visible : Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnCook.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnTableEdit.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
         this.ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
         this.ParentPage.ToolbarItems.BtnProcess.Visibility = Visibility.Visible;
         this.ParentPage.ToolbarItems.BtnTravel.Visibility = isTravelCost ? Visibility.Visible : Visibility.Collapsed;

         CheckButtons();
      }

      public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
      public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

      #endregion

      #region page control
      /// <summary>
      /// Removed items are handled before added ones, so switching from one row to another leaves
      /// AktVorlauf on the new row, and a plain deselection leaves it null. If several rows are
      /// added, the last one wins. Details are refreshed in every case, including when nothing is
      /// selected.
      /// </summary>
      private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
      {
         foreach (var item in e.RemovedItems)
         {
            var t = (DataLohnMonatsdatenVorerfassungVorlauf)item;
            _modelVorlauf.AktVorlauf = null;
         }
         foreach (var item in e.AddedItems)
         {
            var t = (DataLohnMonatsdatenVorerfassungVorlauf)item;
            _modelVorlauf.AktVorlauf = t;
         }
         ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
      }

      private void OnFibuErzeugen_Click(object sender, RadRoutedEventArgs e)
      {
         var menuItem = sender as RadMenuItem;
         // Only the menu item tagged FibuVorlauf acts; a sender that is not a RadMenuItem yields a
         // null tag and returns.
         if ((string)menuItem?.Tag != "FibuVorlauf")
         {
            return;
         }
         // The grid's current selection is passed as is, so it is null when no Vorlauf row is
         // selected.
         _modelVorlauf.ErzeugeFibuVorlauf(GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
      }

      /// <summary>
      /// Each newly selected item is confirmed and removed on its own, with a child page refresh
      /// after each removal. An item that is not a Vorlauf row, or a declined confirmation, ends
      /// the loop and skips any remaining items.
      /// </summary>
      private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
      {
         foreach (var item in e.AddedItems)
         {
            var t = item as DataLohnMonatsdatenVorerfassungVorlauf;
            if (t == null)
            {
               return;
            }

            if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen"))
            {
               return;
            }
            _modelVorlauf.RemoveVorlauf(t);
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
         }
      }
      #endregion

      #region IMyPageTransactionObject
      public void OnSave()
      {
         _modelVorlauf.ExportVorlauf();
      }
      public void OnExportExcel()
      {
         _modelVorlauf.ExportExcel();
      }
      /// <summary>
      /// Verarbeiten1 is the only action routed to the import model; all others, such as
      /// RefreshDetails from the grid selection, reach the Vorlauf model. EndRefresh uses the same
      /// split, so both halves of an action land in the same model.
      /// </summary>
      public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
      {
         if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
         {
            _model.BeginRefresh(action);
            return;
         }
         _modelVorlauf.BeginRefresh(action);
      }
      public void EndRefresh(MyBackgroundWorkerPage.eAction action)
      {
         if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
         {
            _model.EndRefresh(action);
            return;
         }
         _modelVorlauf.EndRefresh(action);
      }
      public void OnPageExit()
      {
         _model.OnPageExit();
      }
      public void OnPrint()
      {
         _model.OnPrint();
      }
      public void OnListLabel()
      {
         _model.OnListLabel();
      }
      public void OnOpenZeiterfassung()
      { 
         _model.OnOpenZeiterfassung();
      }
      public void OnProcess()
      {
         _model.OnProcess();
      }
      public void OnCook()
      {
         _model.OnCook();
      }
      public void OnClock()
      {
      }
      public void OnTravel()
      {
         _modelVorlauf.OnTravel();
      }
      public void OnTableEdit()
      {
         _model.OnTableEdit();
      }
      public void OnFilter()
      { 
         _model.OnFilter();
      }
      public void OnImportExcel()
      {
         _model.OnImportExcel();
      }
      public void OnRefresh()
      {
         _model.OnRefresh();
      }
      public void CheckButtons()
      {
         _model.CheckButtons();
      }
      #endregion

      #region model und properties
      private ModelLohnImportLordeNix _model;
      /// <summary>
      /// Supplied by the caller rather than created here; its tables feed both grids and its
      /// AktVorlauf follows the grid selection.
      /// </summary>
      private ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf;
      #endregion
   }
}
