/*
 * Code-behind for a settings page whose ModelLohnEinstellungenAllgemein is created in the
 * constructor and bound as the DataContext. Twenty unit combo boxes all receive the same
 * decimal-field formatting list from MyGlobalEnums. Each button handler (Gemeinden and groups 1 to
 * 10) only forwards to the matching model method. The BeginRefresh, EndRefresh and OnPageExit
 * overrides also forward to the model, so the page itself holds no settings logic.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using System.Windows;

// ReSharper disable Mvvm.ViewModelNotAssigned

namespace drateTro.LohnEinstellungenPages
{
   /// <summary>
   /// Interaction logic for PageLohnEinstellungenAllgemein.xaml
   /// </summary>
   public partial class PageLohnEinstellungenAllgemein
   {
       #region Life
       /// <summary>
       /// Assigned in the constructor and never reassigned here, so the click handlers call it
       /// without a null check while the overrides still use ?.
       /// </summary>
       private ModelLohnEinstellungenAllgemein? _model;

      #region Constructor
      /// <summary>
      /// The model is created before InitializeComponent, but its Parent link and the DataContext
      /// binding are set only after the XAML has been loaded.
      /// </summary>
      public PageLohnEinstellungenAllgemein()
      {
            // load model
            _model = new ModelLohnEinstellungenAllgemein();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // die Einheitliste
            CbEinheit01.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            // This line and the ones after it give CbEinheit02 through CbEinheit20 the same source
            // as CbEinheit01, so all twenty boxes offer identical choices and any further box
            // needs its own line.
            CbEinheit02.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit03.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit04.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit05.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit06.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit07.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit08.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit09.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit10.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit11.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit12.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit13.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit14.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit15.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit16.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit17.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit18.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit19.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit20.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
      }
      #endregion Constructor

      #endregion Life

      #region Events

      /// <summary>
      /// Clicks only forward to the model; since these private handlers are not attached in code,
      /// their names must match the Click attributes in the XAML.
      /// </summary>
      private void OnGemeindenClick (object sender, RoutedEventArgs e)
      {
         _model.GemeindenBearbeiten();
      }
      /// <summary>
      /// Groups 1 to 10 each have their own handler and model method, and none of them passes a
      /// group number.
      /// </summary>
      private void OnGruppe1Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe1Bearbeiten();
      }

      private void OnGruppe2Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe2Bearbeiten();
      }

      private void OnGruppe3Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe3Bearbeiten();
      }

      private void OnGruppe4Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe4Bearbeiten();
      }

      private void OnGruppe5Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe5Bearbeiten();
      }

      private void OnGruppe6Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe6Bearbeiten();
      }

      private void OnGruppe7Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe7Bearbeiten();
      }

      private void OnGruppe8Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe8Bearbeiten();
      }

      private void OnGruppe9Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe9Bearbeiten();
      }

      private void OnGruppe10Click (object sender, RoutedEventArgs e)
      {
         _model.Gruppe10Bearbeiten();
      }

      #endregion Events

      #region MyPageEmpty overrides

      /// <summary>
      /// Refresh phases from the page's background worker are passed on with the same action value;
      /// the ?. turns the call into a no-op if _model is null.
      /// </summary>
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
            // Passes the exit notification on to the model.
            _model?.OnPageExit();
      }

      #endregion MyPageEmpty overrides
   }
}
