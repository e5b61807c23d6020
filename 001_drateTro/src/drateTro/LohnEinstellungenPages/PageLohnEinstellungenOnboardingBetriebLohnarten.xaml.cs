/*
 * Code-behind for an onboarding page that lists Lohnarten per year, with
 * ModelLohnEinstellungenOnboardingBetriebLohnarten as DataContext supplying both the grid rows and
 * the year list. Year selection, Lohnart selection and the two buttons forward to the model, and
 * the buttons pass the year selected in the combo box. CheckButtons enables the buttons by
 * comparing the oldest listed year with the selected one.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Onboarding;
using privoRo.Global;
using privoRo.Lohn.Onboarding;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

// ReSharper disable Mvvm.ViewModelNotAssigned

namespace drateTro.LohnEinstellungenPages
{
   public partial class PageLohnEinstellungenOnboardingBetriebLohnarten
   {
      #region Life

      /// <summary>
      /// Not nullable and set only in the constructor, so every handler and override calls it
      /// directly.
      /// </summary>
      private ModelLohnEinstellungenOnboardingBetriebLohnarten _model;

      #region Constructor

      public PageLohnEinstellungenOnboardingBetriebLohnarten()
      {
         // load model
         _model = new ModelLohnEinstellungenOnboardingBetriebLohnarten();

         InitializeComponent();

         _model.Parent = this;
         DataContext = _model;

         // initialize the main grid
         GridLohnarten.ItemsSource = _model.TableLohnarten;

         CbJahr.ItemsSource = _model.TableJahre;

         // The feature is tracked on each Loaded event rather than in the constructor.
         Loaded += PageLohnEinstellungenOnboardingBetriebLohnarten_Loaded;
      }

      private void PageLohnEinstellungenOnboardingBetriebLohnarten_Loaded (object sender, RoutedEventArgs e)
      {
         // feature tracking
         MyTracking.TrackFeature("Lohn.Einstellungen.Onboarding.BetriebLohnarten");
      }

      #endregion Constructor

      #endregion Life

      #region Events
      private void SelectLohnartClick (object sender, SelectionChangedEventArgs e)
      {
         foreach (DataBridalorOnboardingUeberleitungLohnart dataLohnart in e.AddedItems)
         {
            _model.LohnartWaehlen(dataLohnart);
         }
      }

      /// <summary>
      /// Each year added to the selection is handed to the model; the foreach casts every item to
      /// BridalorInt.
      /// </summary>
      private void CbJahr_SelectionChanged (object sender, SelectionChangedEventArgs e)
      {
         foreach (BridalorInt dataInt in e.AddedItems)
         {
            _model.SelectJahr(dataInt);
         }
      }

      /// <summary>
      /// SelectedItem as BridalorInt yields null when no year is selected, and the model receives
      /// that null.
      /// </summary>
      private void BtnJahresuebernahme_Click (object sender, RoutedEventArgs e)
      {
         _model.Jahresuebernahme(CbJahr.SelectedItem as BridalorInt);
      }

      private void BtnRecalc_Click (object sender, RoutedEventArgs e)
      {
         _model.NeuBerechnen(CbJahr.SelectedItem as BridalorInt);
      }

      #endregion Events

      #region MyPageEmpty overrides

      public override void BeginRefresh (MyPageBackgroundWorker.eAction action)
      {
         _model.BeginRefresh(action);
      }

      public override void EndRefresh (MyPageBackgroundWorker.eAction action)
      {
         _model.EndRefresh(action);
      }

      /// <summary>
      /// jahrAlt is the year with the smallest Wert: with 2022 and 2024 listed and 2024 selected,
      /// the takeover button is enabled, while selecting 2022, having no selection or a null
      /// TableJahre disables it. Recalc needs only a selected year.
      /// </summary>
      public void CheckButtons ()
      {
         BridalorInt? jahrAlt = _model.TableJahre?.OrderBy(a => a.Wert).FirstOrDefault();
         BridalorInt? jahrNeu = CbJahr.SelectedItem as BridalorInt;

         BtnJahresuebernahme.IsEnabled = jahrAlt != null && jahrNeu != null && jahrAlt.Wert != jahrNeu.Wert;
         BtnRecalc.IsEnabled = jahrNeu != null;
      }

      // Called from parent page when we are removed
      public override void OnPageExit ()
      {
         _model.OnPageExit();
      }

      #endregion MyPageEmpty overrides
   }
}
