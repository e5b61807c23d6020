/*
 * A window for releasing payroll archive documents for employees, who are moved between an
 * unselected grid and a selected grid. The model owns both tables, the loading and the release;
 * the window binds the grids to the model's collections, starts a Mandant refresh once it has
 * loaded and whenever the option for departed employees is clicked, and leaves the final step to
 * the model.
 */
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using drateTro.Global;

namespace drateTro.LohnLohnarchivPages
{
   public partial class DlgLohnarchivDokumenteFreigeben : MyRadWindowBase
   {

      #region Constructor
      public DlgLohnarchivDokumenteFreigeben()
      {
         _model = new ModelLohnarchivDokumenteFreigeben();
         _backgroundModel = _model;

         InitializeComponent();
         DateVon.Culture = MyGlobal.CloneCultureInfo;
         // Setting the short date pattern to month and year makes both pickers show and enter
         // whole months.
         DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
         DateVon.Culture = DateVon.Culture;
         DateBis.Culture = MyGlobal.CloneCultureInfo;
         DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
         // DateBis is given DateVon's culture object, so both pickers share one format.
         DateBis.Culture = DateVon.Culture;


         DataContext = _model;
         _model.ParentPage = this;
         _myBusyIndicator = MyBusyIndicator;
         GridSelected.ItemsSource = _model.TableSelected;
         GridUnselected.ItemsSource = _model.TableNotSelected;
         // Loading waits for Loaded, so the refresh runs only once the window and its grids exist.
         Loaded += DlgDokumenteFreigeben_Loaded;
      }

      #endregion

      #region Properties

      private ModelLohnarchivDokumenteFreigeben _model { get; set; }

      #endregion

      #region Event

      private void DlgDokumenteFreigeben_Loaded(object sender, System.Windows.RoutedEventArgs e)
      {
         RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
      }

      /// <summary>
      /// Only AddedItems are handled, so deselecting a row in this grid changes nothing in the
      /// model.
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

      private void IsMitAusgeschiedenenMitarbeitern_Click(object sender, System.Windows.RoutedEventArgs e)
      {
         RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
      }

      private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
      {
         Close();
      }



      private void OnFreigebenClick(object sender, System.Windows.RoutedEventArgs e)
      {
         // The model both releases and closes, so no DialogResult is set here.
         _model.FreigebenAndClose();
      }
      #endregion
   }
}
