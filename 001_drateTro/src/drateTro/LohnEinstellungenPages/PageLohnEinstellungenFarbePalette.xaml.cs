/*
 * Code-behind for a palette grid page whose ModelLohnEinstellungenFarbePalette is the DataContext
 * and supplies the grid rows through TablePaletten. Selection changes first save each deselected
 * palette and then select each newly chosen one. New and delete requests, as well as the refresh
 * and exit overrides, are forwarded to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

// ReSharper disable Mvvm.ViewModelNotAssigned

namespace drateTro.LohnEinstellungenPages
{
   /// <summary>
   /// Interaction logic for PageLohnEinstellungenFarbePalette.xaml
   /// </summary>
   public partial class PageLohnEinstellungenFarbePalette
   {
      #region Life

      private ModelLohnEinstellungenFarbePalette? _model;

      #region Constructor
      public PageLohnEinstellungenFarbePalette()
      {
            // load model
            _model = new ModelLohnEinstellungenFarbePalette();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // initialize the main grid
            GridPaletten.ItemsSource = _model.TablePaletten;
      }
      #endregion Constructor

      #endregion Life

      #region Events

      /// <summary>
      /// Saving runs before selecting, so switching from palette A to palette B gives the model
      /// SavePalette(A) and then SelectPalette(B); the loop variable is named dataKategorie but
      /// holds palettes, and every item must be a DataBridalorFarbePalette because the foreach
      /// casts it.
      /// </summary>
      private void GridPaletten_SelectionChanged (object sender, SelectionChangeEventArgs e)
      {
         foreach (DataBridalorFarbePalette dataKategorie in e.RemovedItems)
         {
            _model.SavePalette(dataKategorie);
         }
         foreach (DataBridalorFarbePalette dataKategorie in e.AddedItems)
         {
            _model.SelectPalette(dataKategorie);
         }
      }

      private void OnClickNewPalette (object sender, RoutedEventArgs e)
      {
         _model.NewPalette();
      }

      /// <summary>
      /// Takes selection arguments and deletes every palette in AddedItems; nothing happens when
      /// that list is empty.
      /// </summary>
      private void OnClickRemovePalette (object sender, SelectionChangedEventArgs e)
      {
         foreach (DataBridalorFarbePalette dataPalette in e.AddedItems)
         {
            _model.DeletePalette(dataPalette);
         }
      }


      #endregion Events

      #region MyPageEmpty overrides

      public override void BeginRefresh (MyPageBackgroundWorker.eAction action)
      {
            _model?.BeginRefresh(action);
      }

      public override void EndRefresh (MyPageBackgroundWorker.eAction action)
      {
            _model?.EndRefresh(action);
      }

      // Called from parent page when we are removed
      public override void OnPageExit ()
      {
            _model?.OnPageExit();
      }

      #endregion MyPageEmpty overrides
   }
}
