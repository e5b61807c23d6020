/*
 * Code-behind for a category grid page backed by ModelLohnEinstellungenArbeitsmittelKategorien,
 * which becomes the DataContext and supplies both the grid rows and the kinds shown in the combo
 * box. A category is saved through the model when it leaves the grid selection, and the model then
 * rechecks its buttons. New, delete, kind changes and the refresh and exit overrides are forwarded
 * to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn.Arbeitsmittel;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

// ReSharper disable Mvvm.ViewModelNotAssigned

namespace drateTro.LohnEinstellungenPages
{
   /// <summary>
   /// Interaction logic for PageLohnEinstellungenArbeitsmittelStammKategorien.xaml
   /// </summary>
   public partial class PageLohnEinstellungenArbeitsmittelStammKategorien
   {
      #region Life

      private ModelLohnEinstellungenArbeitsmittelKategorien? _model;

      #region Constructor
      public PageLohnEinstellungenArbeitsmittelStammKategorien()
      {
            // load model
            _model = new ModelLohnEinstellungenArbeitsmittelKategorien();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // initialize the main grid
            GridKategorien.ItemsSource = _model.TableKategorien;

            // fill the combo box
            CbArten.ItemsSource = _model.KategorienArten;
      }
      #endregion Constructor

      #endregion Life

      #region Events

      /// <summary>
      /// Every row that loses selection is saved before CheckButtons runs, so the button check
      /// always comes after all saves; each removed item must be a DataArbeitsmittelStammKategorie
      /// because the foreach casts it.
      /// </summary>
      private void GridKategorien_SelectionChanged (object sender, SelectionChangeEventArgs e)
      {
         foreach (DataArbeitsmittelStammKategorie dataKategorie in e.RemovedItems)
         {
            _model.SaveKategorie(dataKategorie);
         }
         _model.CheckButtons();
      }



      /// <summary>
      /// The ?. skips the call if _model is null.
      /// </summary>
      private void CbArten_SelectionChanged (object sender, SelectionChangedEventArgs e)
      {
            _model?.OnKategorieArtChanged();
      }


      private void OnClickNewKategorie (object sender, RoutedEventArgs e)
      {
         _model.NewKategorie();
      }

      /// <summary>
      /// Receives selection-change arguments and deletes each item in AddedItems through the model;
      /// an empty AddedItems deletes nothing.
      /// </summary>
      private void OnClickRemoveKategorie (object sender, SelectionChangedEventArgs e)
      {
         foreach (DataArbeitsmittelStammKategorie dataKategorie in e.AddedItems)
         {
            _model.DeleteKategorie(dataKategorie);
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
