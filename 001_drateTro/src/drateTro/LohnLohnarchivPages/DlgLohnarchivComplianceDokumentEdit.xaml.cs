using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using ReactiveUI;
using ReactiveUI.Primitives;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivPages
{
   /// <summary>
   /// Interaction logic for DlgLohnarchivComplianceDokumentEdit.xaml
   /// </summary>
   public partial class DlgLohnarchivComplianceDokumentEdit : MyRadWindowBase
   {
      #region Constructors
      /// <summary>
      /// Dialog for editing one compliance document. The same model instance serves as data context
      /// and as the background model of the window base.
      /// </summary>
      public DlgLohnarchivComplianceDokumentEdit(drateTro.LohnLohnarchivModel.ModelLohnarchivComplianceDokumentEdit model)
      {
         _model = model;
         _backgroundModel = model;
         InitializeComponent();
         this.SetIsShadow(true);
         
         // ParentPage is set before DataContext so the model can reach the window once bindings
         // start calling into it.
         _model.ParentPage = this;
         this.DataContext = _model;

         this.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 85);
         // Any change of the signature type re-evaluates which buttons are enabled.
         cbArtUnterschrift.SelectionChanged += CbArtUnterschrift_SelectionChanged;

      }
      #endregion

      #region Properties
      public ModelLohnarchivComplianceDokumentEdit _model { get; set; }


      #endregion

      #region Event
      private void CbArtUnterschrift_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         _model.CheckButtons();
      }

      private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
      {
         Close();
      }
      /// <summary>
      /// Runs the model's save, with Speichern disabled until it returns; once it succeeded the
      /// dialog closes without setting DialogResult, so a caller sees the same result as for
      /// cancel. On an error the alert shows, the dialog stays open and Speichern is enabled again.
      /// </summary>
      private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e)
      {
         BtnSpeichern.IsEnabled = false;
         _model.CommandSave.Execute().ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
         {
            if (result?.Fehlermeldung == LohnResult.eFehlermeldung.KeinFehler)
               Close();
            else
               BtnSpeichern.IsEnabled = true;
         });
      }

      private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
      {
         // With several rows added at once, the last row wins, because each pass overwrites the
         // target document type, its number and the category.
         foreach (DataLohnBridalorDokumenttyp row in e.AddedItems)
         {
            _model.SelectedDokumenttyp = row;
            _model.AktDokument.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr = row.FkLohnPersonalakteStichwortPostartLfdNr;
            _model.Kategorie = row.BezeichnungGlobal;
         }

         _model.CheckButtons();
      }

      private void OnKategorieDeleteClick(object sender, System.Windows.RoutedEventArgs e)
      {
            // Only the category text is cleared; the target document number set during selection
            // is kept.
            _model.Kategorie = "";
         _model.CheckButtons();
      }

      private void OnKategorieLookupClick(object sender, System.Windows.RoutedEventArgs e)
      {
         _model.OnKategorieLookupClick();
      }

      private void OnArbeitsmittelKategorieLookupClick(object sender, System.Windows.RoutedEventArgs e)
      {
         _model.OnArbeitsmittelKategorieLookupClick();
      }

      private void grid_SelectionChanged(object sender, SelectionChangeEventArgs e)
      {
         if (sender is RadGridView grid)
            _model.OnGridSelectionChanged(grid.SelectedItems.Count);
      }

      private void BridalorLohnBridalorDokumenttypAuswahl_OnAfterAuswahlChanged(object sender, System.Windows.RoutedEventArgs e)
      {
         if (e is UserControls.BridalorLohnBridalorDokumenttypAuswahl. DokumenttypAuswahlEventArgs args)
         {
            // A missing table or a number below 1 leaves the current selection unchanged.
            if (_model.TableDokumenttyp == null || args.BridalorDokumentTypLfdNr < 1)
               return;

            // Sets null when no row has the given number.
            _model.SelectedDokumenttyp = _model.TableDokumenttyp.FirstOrDefault(x => x.BridalorDokumenttypLfdNr == args.BridalorDokumentTypLfdNr);
         }
      }

      private void CbAusgeschieden_Checked(object sender, System.Windows.RoutedEventArgs e)
      {
         // is ein RadToggleSwitchButton. Hier wird der Wert gecastet
         if (sender is RadToggleSwitchButton toggle)
         {
            // An indeterminate toggle state counts as not showing former employees.
            _model.IsAusgeschiedeneMitarbeiterAnzeigen = toggle.IsChecked ?? false;
         }
      }
      #endregion
   }
}
