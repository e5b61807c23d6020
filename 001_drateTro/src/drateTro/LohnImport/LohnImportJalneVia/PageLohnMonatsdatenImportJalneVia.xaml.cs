/*
 * The WPF page for the JalneVia monthly data implements IMyPageLohnMonatsdaten by forwarding every
 * toolbar and refresh call to its model, and adds a handler that assigns one person record to
 * several grid rows at once. The model reads GridVorlaeufe and ParentPage through its Parent link,
 * which the constructor sets after InitializeComponent.
 */
using drateTro.GlobalPages;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.LohnImport.LohnImportJalneVia;
using drateTro.Lohnimport;
using drateTro.LohnImport.LohnImportSchablone;
using drateTro.LohnLohnabrechnungPages;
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

      public drateTro.LohnProcessPages.PageLohnMonatsdatenMain ParentPage { get; set; }
      public MyToolbarItems ToolbarItems { get; set; }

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

      public void OnClock()
      {
         _model.OnClock();
      }

      public void OnCook()
      {
         _model.OnCook();
      }
      public void OnProcess()
      {
         _model.OnProcess();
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

      public void OnDebug()
      {
         _model.OnDebug();
      }

      public void OnRefresh()
      {
         _model.OnRefresh();
      }

      public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
      {
         _model.BeginRefresh(action);
      }

      public void EndRefresh(MyBackgroundWorkerPage.eAction action)
      {
         _model.EndRefresh(action);
      }

      public void CheckButtons()
      {
         _model.CheckButtons();
      }
      #endregion

      private ModelLohnMonatsdatenImportJalneVia _model;

      private void Button_Click(object sender, RoutedEventArgs e)
      {
      }

      private void BtnPersZuteilen_Click(object sender, RoutedEventArgs e)
      {
         // The selection is copied before the dialog opens, so the rows changed are those selected
         // when the button was pressed.
         var selected = GridVorlaeufe.SelectedItems.ToList();

         MyRadWindow dlg = new MyRadWindow();
         dlg.ParentPage = ParentPage;
         DlgImportSelect page = new DlgImportSelect();
         dlg.ResizeMode = ResizeMode.NoResize;
         dlg.Height = 500;
         dlg.Width = 600;
         dlg.Content = page;
         dlg.ShowDialog();
         // The chosen record is read before the dialog page is disposed; if the dialog was not
         // confirmed, no row is changed.
         DataLohnImportJalneVia datensatz = page.Selected as DataLohnImportJalneVia;
         page.Dispose();
         if (!dlg.DialogResult.GetValueOrDefault())
            return;

         foreach (var aktuell in selected)
         {
            // Rows of any other type are skipped; each matching row gets the chosen record's
            // PersonenId and LohnarchivZahlungErstellen value.
            if (aktuell is DataLohnImportJalneVia daten)
            {
               daten.PersonenId = datensatz.PersonenId;
               daten.LohnarchivZahlungErstellen = datensatz.LohnarchivZahlungErstellen;
            }
         }

         // Rebind makes the grid show the changed values.
         GridVorlaeufe.Rebind();
      }
   }
}
