/*
 * A dialog for editing a travel receipt works on its own receipt object, AktReiseBeleg, which the
 * constructor fills from the passed receipt and which the window binds to through DataContext =
 * this. Changes to amounts, cost types and currency run through OnRecalc: the model recomputes the
 * receipt, and change notices are raised for the three currency display properties.
 * OnWaehrungClick fires on a button click or when the receipt date loses focus. Save first checks
 * the required fields, then clears BelegId and sets _isSpeichern before closing. Any other close
 * sets AktReiseBeleg to null, so a non-null value after closing means the user saved.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;
using drateTro.Help;
using drateTro.Global;
using drateTro.LohnReisekostenModel;
using Telerik.Windows.Controls.GridView;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn.Reisekosten;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for DlgReiseEigenbelegNeu.xaml
    /// </summary>
    public partial class DlgReiseEigenbelegNeu : RadWindowReisebestandteil
    {
        /// <summary>
        /// Set to true only in OnSpeichernClick, after the required-field check has passed; the
        /// Closed handler reads it to decide whether AktReiseBeleg is kept or set to null.
        /// </summary>
        private bool _isSpeichern;

        public DlgReiseEigenbelegNeu(ModelReise model, DataReisekostenReiseBeleg reiseBeleg)
        {
            _model = model;
            _isSpeichern = false;
            AktReise = _model.AktReise;
            AktWaehrung = new DataReisekostenStammWaehrung();
            AktReiseBeleg = new DataReisekostenReiseBeleg();
            // The dialog edits a new object filled through CopyFrom, not the instance the caller
            // passed in.
            AktReiseBeleg.CopyFrom(reiseBeleg);
            IsEditEnabled = true;
            // Must come before the ItemsSource assignments below, because CbKost and the other
            // named controls only exist once the XAML has been loaded.
            InitializeComponent();
            DataContext = this;
            Owner = model.ParentWindow;
            CbKost.ItemsSource = _model.TableKost;
            CbKunden.ItemsSource = _model.TableKunden;
            CbProjekt.ItemsSource = _model.TableProjekte;
            CbPosition1.ItemsSource = _model.TableKostenart;
            CbPosition2.ItemsSource = _model.TableKostenart;
            CbZahlungsart.ItemsSource = _model.TableZahlungsarten;
            // Runs after AktReiseBeleg has been filled, so the model fills AktWaehrung from the
            // copied receipt data.
            _model.CopyWaehrung(AktReiseBeleg, AktWaehrung);
            this.MyResize(1600, 1000);
            Loaded += DlgReiseEigenbelegNeu_Loaded;
            Closed += DlgReiseEigenbelegNeu_Closed;
        }

        public Brush TextFarbePosition1
        {
            get { return _model.TextFarbe(AktReiseBeleg.FkReisekostenStammKostenart1LfdNr); }
        }

        public Brush TextFarbePosition2
        {
            get { return _model.TextFarbe(AktReiseBeleg.FkReisekostenStammKostenart2LfdNr); }
        }

        /// <summary>
        /// summe*(1+gebühr)/umrechnung
        /// </summary>
        public decimal WaehrungUmrechungskurs
        {
            // Example for a non-euro receipt with a sum of 110, a Wechselkurs of 1.1 and
            // BankgebuehrenProzent of 0.02: 110 / 1.1 = 100, then 100 * 1.02 = 102. A euro receipt
            // returns its sum unchanged. A non-euro receipt therefore needs a Wechselkurs other
            // than zero.
            get { return !AktReiseBeleg.IsEuro ? AktReiseBeleg.BetragSummeWaehrung / AktReiseBeleg.Wechselkurs * (1 + AktReiseBeleg.BankgebuehrenProzent) : AktReiseBeleg.BetragSummeWaehrung; }
        }

        public decimal WaehrungWechselkurs
        {
            get { return !AktReiseBeleg.IsEuro ? AktReiseBeleg.Wechselkurs : 1; }
        }

        public decimal WaehrungBankgebuehren
        {
            // Euro receipts show 1 here instead of the stored fee percentage.
            get { return !AktReiseBeleg.IsEuro ? AktReiseBeleg.BankgebuehrenProzent : 1; }
        }

        public DataReisekostenReiseBeleg AktReiseBeleg { get; set; }

        /// <summary>
        /// The Recalc events of the amount editors are wired on Loaded. Belegdatum's LostFocus is
        /// routed into OnWaehrungClick, which passes false to the model there because the sender is
        /// not a RadButton.
        /// </summary>
        private void DlgReiseEigenbelegNeu_Loaded(object sender, RoutedEventArgs e)
        {
            EdtBetragPosition1.Recalc += OnRecalc;
            EdtBetragPosition2.Recalc += OnRecalc;
            EdtSummeEuroManuell.Recalc += OnRecalc;
            MyTooltipExtension.SetToolTip(EdtZahlungsempfaenger, this);
            MyTooltipExtension.SetToolTip(EdtSummeEuroManuell, this);
            Belegdatum.LostFocus += OnWaehrungClick;
            CheckButtons();
            ModelHilfeMain.InitHelp(this);
            EdtZahlungsempfaenger.Focus();
        }

        /// <summary>
        /// A close without a successful save drops the edited copy, so callers see null.
        /// </summary>
        private void DlgReiseEigenbelegNeu_Closed(object sender, WindowClosedEventArgs e)
        {
            if (!_isSpeichern)
            {
                AktReiseBeleg = null;
            }
        }

        /// <summary>
        /// TextFarbePosition1 has no setter and is derived from Kostenart1, so its change notice
        /// must be raised by hand whenever the selection changes.
        /// </summary>
        private void CbPosition1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnPropertyChanged("TextFarbePosition1");
            OnRecalc();
        }

        private void CbPosition2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnPropertyChanged("TextFarbePosition2");
            OnRecalc();
        }

        private void CbZahlungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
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
        /// The model may change fields of the receipt here. The three derived currency properties
        /// are then re-announced so that their bindings reread the new values.
        /// </summary>
        private void OnRecalc()
        {
            if (_model != null)
                _model.OnRecalc(AktReiseBeleg);
            OnPropertyChanged("WaehrungBankgebuehren");
            OnPropertyChanged("WaehrungUmrechungskurs");
            OnPropertyChanged("WaehrungWechselkurs");
        }

        private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
        {
            _model.OnFehlerLoeschen(AktReiseBeleg);
        }

        private void OnRecalcClick(object sender, RoutedEventArgs e)
        {
            OnRecalc();
        }

        private void OnWaehrungClick(object sender, RoutedEventArgs e)
        {
            // sender is RadButton tells an explicit button click apart from the Belegdatum focus
            // loss that is also routed here.
            _model.OnWaehrungClick(AktReiseBeleg, AktWaehrung, sender is RadButton);
            CheckButtons();
            OnRecalc();
            EdtBetragPosition1.UpdateWaehrung();
            EdtBetragPosition2.UpdateWaehrung();
            // Forces the multi-binding of the sum label to read its sources again after the
            // currency change.
            BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentProperty).UpdateTarget();
        }

        protected override bool PruefePflichtfelder()
        {
            ClearPflichtfelder();
            // The key of the first cost type is converted to decimal before it is checked.
            PruefePflichtfeld("GlobalHeader-AuswahlAusgabenart", Convert.ToDecimal(AktReiseBeleg.FkReisekostenStammKostenart1LfdNr));
            PruefePflichtfeld("GlobalHeader-ArtDerAufwendung", AktReiseBeleg.Bezeichnung);
            PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseBeleg.Belegdatum);
            PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseBeleg.BetragSummeWaehrung);
            PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseBeleg.Zahlungsart);
            // For positions 2 and 3, each cost type key is checked together with its amount, under
            // the same message key.
            PruefePflichtfeld("GlobalHeader-BetragOhneKostenart", AktReiseBeleg.FkReisekostenStammKostenart2LfdNr, AktReiseBeleg.BetragPosition2);
            PruefePflichtfeld("GlobalHeader-BetragOhneKostenart", AktReiseBeleg.FkReisekostenStammKostenart3LfdNr, AktReiseBeleg.BetragPosition3);
            return base.PruefePflichtfelder();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            OnRecalc();
            // True when the receipt's currency key differs from the trip's FkWaehrungEuroLfdNr
            // key.
            IsSummeEuro = (AktReiseBeleg.FkWechselkursWaehrungLfdNr != AktReise.FkWaehrungEuroLfdNr);
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (!PruefePflichtfelder())
                return;
            // Runs only after the check has passed and before _isSpeichern is set, so cancelled
            // dialogs never change BelegId.
            AktReiseBeleg.BelegId = Guid.Empty; // der soll neu vergeben werden
            _isSpeichern = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
