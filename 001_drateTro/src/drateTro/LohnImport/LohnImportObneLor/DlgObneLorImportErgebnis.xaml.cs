/*
 * Dialog that lists the premium rows of an import: the constructor copies the values of the
 * model's DictPraemie into an observable collection and binds the grid to it, and OK closes the
 * window.
 */
using drateTro.GlobalPages;

using System.Windows;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnImport.LohnImportObneLor
{
   /// <summary>
   /// Interaction logic for DlgObneLorImportErgebnis.xaml
   /// </summary>
   public partial class DlgObneLorImportErgebnis : MyRadWindowBase
   {
      #region constructor
      public DlgObneLorImportErgebnis(ModelLohnMonatsdatenImportObneLor model)
      {
         // The collection is filled once here, so entries added to DictPraemie after the dialog
         // opens do not appear.
         this.TablePraemie = new RadObservableCollection<DataMitarbeiterPraemie>(model.DictPraemie.Values);

         // Required to initialize variables
         InitializeComponent();

         GridPraemie.ItemsSource = this.TablePraemie;
      }
      #endregion

      #region command handling
      private void OnOkClick(object sender, RoutedEventArgs e)
      {
         Close();
      }
      #endregion
      #region model and data
      private RadObservableCollection<DataMitarbeiterPraemie> TablePraemie { get; set; }

      #endregion

   }
}
