/*
 * Lets the user edit a travel receipt inside a dialog and hands the result back through
 * AktReiseBeleg. The constructor fills a new receipt object from the passed one and loads its
 * currency into AktWaehrung. Loaded then wires the document viewer, the two calculator boxes and
 * the receipt-date focus loss into the recalculation path. Every recalculation goes through
 * OnRecalc, which asks the model to recompute and then refreshes the three computed currency
 * properties. Saving requires valid mandatory fields and stores the viewer document id. Closing
 * without saving sets AktReiseBeleg to null, which is how a caller can tell a cancel from a save.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Media.Imaging;

using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;

using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Interaction logic for DlgReiseRueckzahlungNeu.xaml
  /// </summary>
  public partial class DlgReiseRueckzahlungNeu : RadWindowReisebestandteil
  {
    /// <summary>
    /// Set only by OnSpeichernClick; the Closed handler reads it to decide whether AktReiseBeleg
    /// survives.
    /// </summary>
    private bool _isSpeichern;
    public DlgReiseRueckzahlungNeu(ModelReise model, DataReisekostenReiseBeleg reiseBeleg, DataDmsDocumentReise dmsDocumentReise)
    {
      _model = model;
      _isSpeichern = false;
      AktReise = _model.AktReise;
      AktWaehrung = new DataReisekostenStammWaehrung();
      DmsDocumentReise = dmsDocumentReise;
      AktReiseBeleg = new DataReisekostenReiseBeleg();
      AktReiseBeleg.CopyFrom(reiseBeleg);
      IsEditEnabled = true;
      InitializeComponent();
      DataContext = this;
      Owner = model.ParentWindow;
      CbPosition1.ItemsSource = DataReisekostenReiseBeleg.TableRueckzahlung;
      CbZahlungsart.ItemsSource = _model.TableZahlungsarten;
      _model.CopyWaehrung(AktReiseBeleg, AktWaehrung);
      // The numbers are the requested width and height handed to MyResize.
      MyRadWindow.MyResize(this, 1600, 1000);
      Loaded += DlgReiseRueckzahlungNeu_Loaded;
      Closed += DlgReiseRueckzahlungNeu_Closed;
    }
    private void DlgReiseRueckzahlungNeu_Loaded(object sender, RoutedEventArgs e)
    {
      MyViewer.MySaveFile += _model.OnSaveFile;
      MyViewer.DmsDocumentBase = DmsDocumentReise;
      EdtBetragPosition1.SetToolTip(this, 1);
      EdtSummeEuroManuell.SetToolTip(this, 1);
      EdtBetragPosition1.Recalc += new MyCalculatorTextBox.RecalcEvent(OnRecalc);
      EdtSummeEuroManuell.Recalc += new MyCalculatorTextBox.RecalcEvent(OnRecalc);
      // Leaving the receipt date reruns the currency logic, because the exchange rate can depend
      // on the date.
      Belegdatum.LostFocus += OnWaehrungClick;
      CheckButtons();
      ModelHilfeMain.InitHelp(this);
      EdtBezeichnung.Focus();
    }
    private void DlgReiseRueckzahlungNeu_Closed(object sender, WindowClosedEventArgs e)
    {
      if (!_isSpeichern)
      {
        // Any close that did not pass validation and save, including the window's own close
        // button, ends with a null receipt.
        AktReiseBeleg = null;
      }
    }

    #region 1. Controller
    private void CbZahlungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      CheckButtons();
    }
    //
    // 1.1.2 Pruefefelder
    //
    protected override bool PruefePflichtfelder()
    {
      // Clears earlier markers first, so a field fixed since the last attempt is no longer
      // flagged.
      ClearPflichtfelder();
      // The description is mandatory only when the trip asks for it.
      if (AktReise.IsBezeichnungAbfragen)
      {
        PruefePflichtfeld("GlobalHeader-Bezeichnung", AktReiseBeleg.Bezeichnung);
      }
      PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseBeleg.Belegdatum);
      PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseBeleg.BetragSummeWaehrung);
      PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseBeleg.Zahlungsart);
      return base.PruefePflichtfelder();
    }
    public override void CheckButtons()
    {
      base.CheckButtons();
      OnRecalc();
      // True whenever the receipt's exchange-rate currency is not the trip's euro currency, i.e. a
      // separate euro total applies.
      IsSummeEuro = !(AktReiseBeleg.FkWechselkursWaehrungLfdNr == AktReise.FkWaehrungEuroLfdNr);
    }
    //
    // 1.2 Events
    //
    // 
    // 1.2.1 OnDeutscheUmsatzsteuerClick
    // 
    private void OnDeutscheUmsatzsteuerClick(object sender, RoutedEventArgs e)
    {
      OnRecalc();
      CheckButtons();
    }
    //
    // 1.2.2 OnRecalcClick
    //  
    private void OnRecalcClick(object sender, RoutedEventArgs e)
    {
      OnRecalc();
    }
    //
    // 1.2.2 OnGeprueftClick
    //  
    private void OnGeprueftClick(object sender, RoutedEventArgs e)
    {
      _model.OnGeprueft(AktReiseBeleg);
    }
    //
    // 1.2.3 OnFehlerClick
    //        
    private void OnFehlerClick(object sender, RoutedEventArgs e)
    {
      _model.OnFehler(AktReiseBeleg);
    }
    private void OnRecalc()
    {
      _model?.OnRecalc(AktReiseBeleg);
      // These getters have no backing fields, so bindings only see new values when the change is
      // raised by hand.
      OnPropertyChanged("WaehrungBankgebuehren");
      OnPropertyChanged("WaehrungUmrechungskurs");
      OnPropertyChanged("WaehrungWechselkurs");
    }
    //
    // 1.2.9 OnBearbeitungshinweisLoeschen
    //
    private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
    {
      _model.OnFehlerLoeschen(AktReiseBeleg);
    }
    //
    // 1.2.7 On Waehrung
    //
    private void OnWaehrungClick(object sender, RoutedEventArgs e)
    {
      // The flag tells a button click apart from the date field's LostFocus, which is wired to the
      // same handler.
      _model.OnWaehrungClick(AktReiseBeleg, AktWaehrung, sender is RadButton);
      CheckButtons();
      OnRecalc();
      EdtBetragPosition1.UpdateWaehrung();
      // The label's multi-binding is not refreshed by property notifications here, so it is
      // re-read explicitly.
      BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentProperty).UpdateTarget();
    }
    //
    // 1.2.5 Speichern,...
    //
    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
      // On failure the dialog stays open and _isSpeichern stays false.
      if (!PruefePflichtfelder()) return;
      // Without a viewer document the receipt gets Guid.Empty as its document id.
      AktReiseBeleg.BelegId = MyViewer?.DmsDocumentBase == null ? Guid.Empty : MyViewer.DmsDocumentBase.Id;
      _isSpeichern = true;
      Close();
    }
    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
      Close();
    }
    #endregion
    #region 2. Properties
    public decimal WaehrungUmrechungskurs
    {
      get
      {
        if (!AktReiseBeleg.IsEuro)
        {
          // Foreign amount divided by the rate, then raised by the fee share; e.g. 110 / 1.1 * (1
          // + 0.02) = 102. Wechselkurs must not be zero here, or the decimal division throws.
          return AktReiseBeleg.BetragSummeWaehrung / AktReiseBeleg.Wechselkurs * (1 + AktReiseBeleg.BankgebuehrenProzent);
        }
        return AktReiseBeleg.BetragSummeWaehrung;
      }
    }
    public decimal WaehrungWechselkurs
    {
      get
      {
        if (!AktReiseBeleg.IsEuro)
        {
          return AktReiseBeleg.Wechselkurs;
        }
        // Euro receipts use a rate of 1, so the amount passes through unchanged.
        return 1;
      }
    }
    public decimal WaehrungBankgebuehren
    {
      get
      {
        if (!AktReiseBeleg.IsEuro)
        {
          return AktReiseBeleg.BankgebuehrenProzent;
        }
        return 1;
      }
    }
    public DataDmsDocumentReise DmsDocumentReise { get; set; }
    public DataReisekostenReiseBeleg AktReiseBeleg { get; set; }
    #endregion
  }
}
