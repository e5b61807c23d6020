/*
 * Edits a travel-expense receipt in a dialog window. The constructor fills a new AktReiseBeleg
 * instance from the passed receipt and fills the combo boxes and the three per-position VAT
 * objects from the model's tables. Once the window has loaded, edits to the amounts, the date, the
 * cost types, the payment type and the VAT choices all lead to OnRecalc, which has the model
 * compute the receipt's amounts and then refreshes the derived currency properties. Saving
 * validates the required fields, stores the viewer's document id and sets _isSpeichern. Any other
 * close leaves AktReiseBeleg null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System.Windows.Controls;
using drateTro.UserControls;

namespace drateTro.LohnReisekostenPages
{
   /// <summary>
   /// Interaktionslogik für DlgReiseBelegNeu.xaml
   /// </summary>
   public partial class DlgReiseBelegNeu : RadWindowReisebestandteil
   {
      /// <summary>
      /// Set only in OnSpeichernClick, after validation passes. The Closed handler reads it to
      /// decide whether AktReiseBeleg is kept or set to null.
      /// </summary>
      private bool _isSpeichern;

      /// <summary>
      /// Re-read by bindings when a position's selection handler raises change notification for
      /// this name. The colour comes from the model, based on that position's cost-type number.
      /// </summary>
      public Brush TextFarbePosition1 => _model.TextFarbe(AktReiseBeleg.FkReisekostenStammKostenart1LfdNr);
      public Brush TextFarbePosition2 => _model.TextFarbe(AktReiseBeleg.FkReisekostenStammKostenart2LfdNr);
      public Brush TextFarbePosition3 => _model.TextFarbe(AktReiseBeleg.FkReisekostenStammKostenart3LfdNr);

      /// <summary>
      /// Converts the foreign-currency sum and adds the bank fee as a fraction. Example:
      /// BetragSummeWaehrung 110, Wechselkurs 1.1 and BankgebuehrenProzent 0.02 give 110 / 1.1 =
      /// 100, then 100 × 1.02 = 102. A Wechselkurs of zero here throws DivideByZeroException.
      /// </summary>
      public decimal WaehrungUmrechungskurs
      {
         get
         {
            if (!AktReiseBeleg.IsEuro)
            {
               return AktReiseBeleg.BetragSummeWaehrung / AktReiseBeleg.Wechselkurs * (decimal.One + AktReiseBeleg.BankgebuehrenProzent);
            }

            // Euro receipts return the sum unchanged, with no rate or fee applied.
            return AktReiseBeleg.BetragSummeWaehrung;
         }
      }

      public decimal WaehrungWechselkurs => AktReiseBeleg.IsEuro ? decimal.One : AktReiseBeleg.Wechselkurs;

      public decimal WaehrungBankgebuehren => AktReiseBeleg.IsEuro ? decimal.One : AktReiseBeleg.BankgebuehrenProzent;

      public DataReisekostenStammLandUstSteuerschluessel AktUstPosition1 { get; set; }
      public DataReisekostenStammLandUstSteuerschluessel AktUstPosition2 { get; set; }
      public DataReisekostenStammLandUstSteuerschluessel AktUstPosition3 { get; set; }
      public DataDmsDocumentReise DmsDocumentReise { get; set; }
      public DataReisekostenReiseBeleg AktReiseBeleg { get; set; }

      /// <summary>
      /// Order matters. InitializeComponent assigns the named control fields, so the ItemsSource
      /// assignments must follow it. AktReiseBeleg is already filled when DataContext is set, so
      /// the first bindings read the passed receipt's values.
      /// </summary>
      public DlgReiseBelegNeu(ModelReise model, DataReisekostenReiseBeleg reiseBeleg, DataDmsDocumentReise dmsDocumentReise)
      {
         _model = model;
         _isSpeichern = false;
         AktReise = _model.AktReise;

         AktWaehrung = new DataReisekostenStammWaehrung();
         AktUstPosition1 = new DataReisekostenStammLandUstSteuerschluessel();
         AktUstPosition2 = new DataReisekostenStammLandUstSteuerschluessel();
         AktUstPosition3 = new DataReisekostenStammLandUstSteuerschluessel();
         DmsDocumentReise = dmsDocumentReise;
         // The dialog's edits are made on this new instance, which CopyFrom fills from the passed
         // receipt.
         AktReiseBeleg = new DataReisekostenReiseBeleg();
         AktReiseBeleg.CopyFrom(reiseBeleg);

         IsEditEnabled = true;
         InitializeComponent();

         DataContext = this;
         Owner = model.ParentWindow;

         CbKost.ItemsSource = _model.TableKost;
         CbKunden.ItemsSource = _model.TableKunden;
         CbLieferant.ItemsSource = _model.TableLieferanten;

         CbProjekt.ItemsSource = _model.TableProjekte;
         CbPosition1.ItemsSource = _model.TableKostenart;
         CbPosition2.ItemsSource = _model.TableKostenart;
         CbPosition3.ItemsSource = _model.TableKostenart;
         CbZahlungsart.ItemsSource = _model.TableZahlungsarten;

         _model.CopyWaehrung(AktReiseBeleg, AktWaehrung);

         // Looks up each position's stored VAT key number in the table and copies a match into the
         // preallocated object, so bindings to that object see the values. A position with no
         // match keeps the empty object created above. If several entries share a number, the last
         // one wins.
         foreach (var ust in _model.TableUmsatzsteuerschluessel)
         {
            if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr)
            {
               AktUstPosition1.CopyFrom(ust);
            }

            if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr)
            {
               AktUstPosition2.CopyFrom(ust);
            }

            if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr)
            {
               AktUstPosition3.CopyFrom(ust);
            }
         }

         this.MyResize(1600, 1000);

         Loaded += DlgReiseBelegNeu_Loaded;
         Closed += DlgReiseBelegNeu_Closed;
      }

      /// <summary>
      /// The Recalc and LostFocus subscriptions are made only here, so changes raised before the
      /// window has loaded do not reach OnRecalc or OnWaehrungClick.
      /// </summary>
      private void DlgReiseBelegNeu_Loaded(object sender, RoutedEventArgs e)
      {
         // The save handler is attached before the document is handed to the viewer.
         MyViewer.MySaveFile += _model.OnSaveFile;

         MyViewer.DmsDocumentBase = DmsDocumentReise;

         TxtAnzahlung.SetToolTip(this, 1);
         EdtAnzahlung.SetToolTip(this, 1);
         EdtSummeEuroManuell.SetToolTip(this, 1);

         EdtBetragPosition1.Recalc += OnRecalc;
         EdtBetragPosition2.Recalc += OnRecalc;
         EdtBetragPosition3.Recalc += OnRecalc;
         EdtAnzahlung.Recalc += OnRecalc;
         EdtSummeEuroManuell.Recalc += OnRecalc;

         // Leaving the date picker runs the same currency path as the currency button. Because the
         // sender is not a RadButton, the model receives false as the third argument.
         Belegdatum.LostFocus += OnWaehrungClick;

         CheckButtons();
         ModelHilfeMain.InitHelp(this);
         this.EdtBezeichnung.Focus();
      }

      /// <summary>
      /// Any close without a successful save, including Abbrechen, leaves AktReiseBeleg null for
      /// whoever reads it after the dialog.
      /// </summary>
      private void DlgReiseBelegNeu_Closed(object? sender, WindowClosedEventArgs e)
      {
         if (!_isSpeichern)
         {
            AktReiseBeleg = null!;
         }
      }

      /// <summary>
      /// The IsLoaded guard stops selection changes raised during the initial binding from
      /// overwriting the stored VAT key with the cost type's default. The colour notification and
      /// the recalculation still run. If the default key is not in the table, the stored key and
      /// AktUstPosition1 stay unchanged.
      /// </summary>
      private void CbPosition1_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (IsLoaded)
         {
            foreach (DataReisekostenStammKostenart kostenart in e.AddedItems)
            {
               foreach (var ust in _model.TableUmsatzsteuerschluessel)
               {
                  if (kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr == ust.ReisekostenStammLandUstSteuerschluesselLfdNr)
                  {
                     AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr;
                     AktUstPosition1.CopyFrom(ust);
                  }
               }
            }
         }

         OnPropertyChanged("TextFarbePosition1");
         OnRecalc();
      }

      /// <summary>
      /// Same steps as position 1, applied to position 2's VAT key and object.
      /// </summary>
      private void CbPosition2_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (IsLoaded)
         {
            foreach (DataReisekostenStammKostenart kostenart in e.AddedItems)
            {
               foreach (var ust in _model.TableUmsatzsteuerschluessel)
               {
                  if (kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr == ust.ReisekostenStammLandUstSteuerschluesselLfdNr)
                  {
                     AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr;
                     AktUstPosition2.CopyFrom(ust);
                  }
               }
            }
         }

         OnPropertyChanged("TextFarbePosition2");
         OnRecalc();
      }

      /// <summary>
      /// Same steps as position 1, applied to position 3's VAT key and object.
      /// </summary>
      private void CbPosition3_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (IsLoaded)
         {
            foreach (DataReisekostenStammKostenart kostenart in e.AddedItems)
            {
               foreach (var ust in _model.TableUmsatzsteuerschluessel)
               {
                  if (kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr == ust.ReisekostenStammLandUstSteuerschluesselLfdNr)
                  {
                     AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr = kostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr;
                     AktUstPosition3.CopyFrom(ust);
                  }
               }
            }
         }

         OnPropertyChanged("TextFarbePosition3");
         OnRecalc();
      }

      /// <summary>
      /// The three VAT buttons share this handler. Their Tag, Position1 to Position3, selects the
      /// object the picker starts from and the key field that receives the choice. A sender that is
      /// not a RadButton, or a Tag that is not a string, returns before anything happens.
      /// </summary>
      private void OnUmsatzsteuerClick(object sender, RoutedEventArgs e)
      {
         DataReisekostenStammLandUstSteuerschluessel? ust = null;
         if (sender is not RadButton button)
         {
            return;
         }

         if (button.Tag is not string art)
         {
            return;
         }

         switch (art)
         {
            case "Position1":
               ust = AktUstPosition1;
               break;
            case "Position2":
               ust = AktUstPosition2;
               break;
            case "Position3":
               ust = AktUstPosition3;
               break;
         }

         DlgUstAuswaehlen dlg = new(_model.TableUmsatzsteuerschluessel, ust, AktReise.IsAuslaendischeUstErfassen);
         dlg.ShowDialog();

         // If the picker returns no selection, nothing is stored, but the recalculation below
         // still runs.
         if (dlg.Auswahl != null)
         {
            // The choice is copied into the existing position object rather than replacing it, so
            // bindings to AktUstPosition1 to AktUstPosition3 stay attached.
            ust.CopyFrom(dlg.Auswahl);
            switch (art)
            {
               case "Position1":
                  AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                  break;
               case "Position2":
                  AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                  break;
               case "Position3":
                  AktReiseBeleg.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                  break;
            }
         }
         OnRecalc();
      }

      private void CbZahlungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         CheckButtons();
      }

      /// <summary>
      /// The markers are cleared first, each check then registers its message key, and the base
      /// class returns the overall result.
      /// </summary>
      protected override bool PruefePflichtfelder()
      {
         ClearPflichtfelder();
         PruefePflichtfeld("GlobalHeader-AuswahlAusgabenart", AktReiseBeleg.FkReisekostenStammKostenart1LfdNr);
         // A description is required only when the travel has IsBezeichnungAbfragen set.
         if (AktReise.IsBezeichnungAbfragen)
         {
            PruefePflichtfeld("GlobalHeader-Bezeichnung", AktReiseBeleg.Bezeichnung);
         }
         PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseBeleg.Belegdatum);
         PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseBeleg.BetragSummeWaehrung);
         PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseBeleg.Zahlungsart);
         // Positions 2 and 3 pass their cost type together with their amount, under the message
         // key for an amount without a cost type.
         PruefePflichtfeld("GlobalHeader-BetragOhneKostenart", AktReiseBeleg.FkReisekostenStammKostenart2LfdNr, AktReiseBeleg.BetragPosition2);
         PruefePflichtfeld("GlobalHeader-BetragOhneKostenart", AktReiseBeleg.FkReisekostenStammKostenart3LfdNr, AktReiseBeleg.BetragPosition3);
         return base.PruefePflichtfelder();
      }

      /// <summary>
      /// Both flags are reset and then set from every payment type of the travel that matches the
      /// receipt's payment type, so one matching flag is enough. The creditor field needs both the
      /// travel's IsLieferantAbfragen and the payment type's IsKreditorVisible.
      /// </summary>
      public override void CheckButtons()
      {
         IsKreditorVisible = false;
         IsVorschuss = false;
         foreach (var zahlungsart in AktReise.Zahlungsarten)
         {
            if (zahlungsart.Zahlungsart == AktReiseBeleg.Zahlungsart)
            {
               if (AktReise.IsLieferantAbfragen && zahlungsart.IsKreditorVisible)
               {
                  IsKreditorVisible = true;
               }
               if (zahlungsart.IsAuszahlungLohn)
               {
                  IsVorschuss = true;
               }
            }
         }

         base.CheckButtons();
         OnRecalc();

         // IsSummeEuro is true when the receipt's currency differs from the travel's euro
         // currency.
         IsSummeEuro = (AktReiseBeleg.FkWechselkursWaehrungLfdNr != AktReise.FkWaehrungEuroLfdNr);
         // VAT selection is shown for German VAT, or when the travel records foreign VAT.
         IsAuswahlUstVisible = (AktReiseBeleg.IsDeutscheUmsatzsteuer || AktReise.IsAuslaendischeUstErfassen);
      }

      private void OnDeutscheUmsatzsteuerClick(object sender, RoutedEventArgs e)
      {
         OnRecalc();
         CheckButtons();
      }

      private void OnRecalcClick(object sender, RoutedEventArgs e)
      {
         OnRecalc();
      }

      private void OnGeprueftClick(object sender, RoutedEventArgs e)
      {
         _model.OnGeprueft(AktReiseBeleg);
      }

      private void OnFehlerClick(object sender, RoutedEventArgs e)
      {
         _model.OnFehler(AktReiseBeleg);
      }

      /// <summary>
      /// The model computes the amounts on the receipt. The three currency properties have no
      /// notifications of their own, so their names are raised here after every recalculation.
      /// </summary>
      private void OnRecalc()
      {
         _model?.OnRecalc(AktReiseBeleg);
         OnPropertyChanged("WaehrungBankgebuehren");
         OnPropertyChanged("WaehrungUmrechungskurs");
         OnPropertyChanged("WaehrungWechselkurs");
      }

      private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
      {
         _model.OnFehlerLoeschen(AktReiseBeleg);
      }

      /// <summary>
      /// The third argument tells the model whether the currency button (true) or the date picker's
      /// LostFocus (false) triggered the call. Afterwards the amount editors refresh their
      /// currency.
      /// </summary>
      private void OnWaehrungClick(object sender, RoutedEventArgs e)
      {
         _model.OnWaehrungClick(AktReiseBeleg, AktWaehrung, sender is RadButton);
         CheckButtons();
         OnRecalc();
         EdtBetragPosition1.UpdateWaehrung();
         EdtBetragPosition2.UpdateWaehrung();
         EdtBetragPosition3.UpdateWaehrung();

         // The label's content comes from a MultiBinding, which is refreshed by hand here after
         // the currency has changed.
         BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentControl.ContentProperty).UpdateTarget();
      }

      private void OnSpeichernClick(object sender, RoutedEventArgs e)
      {
         if (!PruefePflichtfelder())
         {
            return;
         }
         // Stores the viewer's document id, or Guid.Empty when the viewer has no document.
         AktReiseBeleg.BelegId = MyViewer?.DmsDocumentBase == null ? Guid.Empty : MyViewer.DmsDocumentBase.Id;
         // The flag is set before Close so that the Closed handler keeps AktReiseBeleg.
         _isSpeichern = true;
         Close();
      }

      /// <summary>
      /// Closes without validating; the Closed handler then sets AktReiseBeleg to null.
      /// </summary>
      private void OnAbbrechenClick(object sender, RoutedEventArgs e)
      {
         Close();
      }
   }
}
