using drateTro.GlobalPages;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.LohnImport.LohnImportJalneVia;
using drateTro.Global;
using drateTro.LohnImport.LohnImportSchablone;
using drateTro.TelerikExtensions;
using privoRo.Lohn.LohnImport;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnImport.LohnImportJalneVia
{
   /// <summary>
   /// Interaction logic for PageLohnMonatsdatenImportJalneVia.xaml
   /// </summary>
   public partial class PageLohnMonatsdatenImportJalneVia : Page, IMyPageLohnMonatsdaten
   {
      /// <summary>
      /// Page for the JalneVia monthly data; all toolbar actions go to the model.
      /// </summary>
      public PageLohnMonatsdatenImportJalneVia()
      {
         _model = new ModelLohnMonatsdatenImportJalneVia();
         InitializeComponent();

         _model.Parent = this;
         DataContext = _model;
      }

      #region Interface IMyPageLohnMonatsdaten

      public MyToolbarItems ToolbarItems { get; set; }
      #endregion

      private void Button_Click(object sender, RoutedEventArgs e)
      {
      }

      private void BtnPersZuteilen_Click(object sender, RoutedEventArgs e)
      {
         // Selection is copied before the dialog opens, since the grid selection may change while
         // it is shown.
         var selected = GridVorlaeufe.SelectedItems.ToList();

         MyRadWindow dlg = new MyRadWindow();
         dlg.ParentPage = ParentPage;
         DlgImportSelect page = new DlgImportSelect();
         dlg.ResizeMode = ResizeMode.NoResize;
         dlg.Height = 500;
         dlg.Width = 600;
         dlg.Content = page;
         dlg.ShowDialog();
         DataLohnImportJalneVia datensatz = page.Selected as DataLohnImportJalneVia;
         // The chosen record is read before the dialog page is disposed.
         page.Dispose();
         // Cancelling the dialog leaves the rows untouched.
         if (!dlg.DialogResult.GetValueOrDefault())
            return;

         foreach (var aktuell in selected)
         {
            if (aktuell is DataLohnImportJalneVia daten)
            {
               // Every selected row gets the person and the archive-payment flag of the chosen
               // record.
               daten.PersonenId = datensatz.PersonenId;
               daten.LohnarchivZahlungErstellen = datensatz.LohnarchivZahlungErstellen;
            }
         }

         // Rebind shows the changed values, since the rows are changed in place.
         GridVorlaeufe.Rebind();
      }
   }
}
