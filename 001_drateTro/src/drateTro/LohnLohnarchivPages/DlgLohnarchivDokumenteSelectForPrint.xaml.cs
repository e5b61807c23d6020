/*
 * A window that lets the user choose employees for printing payroll archive documents by moving
 * rows between an unselected grid and a selected grid, backed by a model that owns both tables.
 * The caller shows it and, on a true result, calls CopyResult to copy the choices into its own
 * print data.
 */
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using drateTro.Global;
using privoRo.Lohn.Lohnarchiv;

namespace drateTro.LohnLohnarchivPages
{
   public partial class DlgLohnarchivDokumenteSelectForPrint : MyRadWindowBase
   {

      #region Constructor
      public DlgLohnarchivDokumenteSelectForPrint()
      {
         _model = new ModelLohnarchivDokumenteSelectPrint();
         _backgroundModel = _model;

         InitializeComponent();
         DataContext = _model;
         _model.ParentPage = this;
         _myBusyIndicator = MyBusyIndicator;
         GridSelected.ItemsSource = _model.TableSelected;
         GridUnselected.ItemsSource = _model.TableNotSelected;
         // The data load is deferred to Loaded, so the grids are in place before the refresh fills
         // them.
         Loaded += DlgLohnarchivDokumenteSelectForPrint_Loaded;
      }

      #endregion

      #region Properties

      private ModelLohnarchivDokumenteSelectPrint _model { get; set; }

      #endregion

      #region Event

      private void DlgLohnarchivDokumenteSelectForPrint_Loaded(object sender, System.Windows.RoutedEventArgs e)
      {
         RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
      }

      /// <summary>
      /// Each newly added row is handed to the model, which moves it between the two tables;
      /// removed items are ignored.
      /// </summary>
      private void OnSelectZuordnung_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         foreach (DataLohnMitarbeiterFilterZeile row in e.AddedItems)
         {
            _model.AddZuordnung(row);
         }
      }
      private void OnUnSelectZuordnung_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         foreach (DataLohnMitarbeiterFilterZeile row in e.AddedItems)
         {
            _model.RemoveZuordnung(row);
         }
      }

      /// <summary>
      /// The refresh reloads the Mandant data so the lists follow the departed-employees toggle.
      /// </summary>
      private void IsMitAusgeschiedenenMitarbeitern_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
      }

      /// <summary>
      /// This is meant to be called after the dialog returns true and is passed on to the model
      /// unchanged.
      /// </summary>
      public void CopyResult(DataLohnarchivSavePrint data)
      {
         _model.CopyResult(data);
      }

      private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
      {
         Close();
      }



      private void OnPrintClick(object sender, System.Windows.RoutedEventArgs e)
      {
         // Unlike cancel, this sets true, which is the signal for the caller to call CopyResult.
         DialogResult = true;
         Close();
      }
      #endregion
   }
}
