/*
 * Edits a restaurant receipt for a trip in a dialog that works on a copy of the passed record. The
 * constructor binds the combo boxes to the model's tables and looks up the VAT keys for drinks,
 * meal and other items. Once the dialog is loaded, changes to amounts, currency and VAT keys go
 * through OnRecalc, which leaves the calculation to the model and then refreshes the derived
 * currency properties. CheckButtons recomputes the visibility flags from the trip settings and the
 * chosen payment type. Saving checks the mandatory fields and sets _isSpeichern; closing without
 * it sets AktReiseHotel to null.
 */
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for DlgReiseRestaurantNeu.xaml
    /// </summary>
    public partial class DlgReiseRestaurantNeu : RadWindowReisebestandteil
    {
        /// <summary>
        /// Backing field for IsBewirtungsbeleg, written only through SetProperty so that bindings
        /// are notified.
        /// </summary>
        private bool isBewirtungsbeleg;
        /// <summary>
        /// Set only in OnSpeichernClick, just before Close; the Closed handler reads it to decide
        /// whether AktReiseHotel is kept or set to null.
        /// </summary>
        private bool _isSpeichern;

        public DlgReiseRestaurantNeu(ModelReise model, DataReisekostenReiseHotel reiseHotel, DataDmsDocumentReise dmsDocumentReise)
        {
            _model = model;
            _isSpeichern = false;

            AktReise = _model.AktReise;
            AktWaehrung = new DataReisekostenStammWaehrung();
            DmsDocumentReise = dmsDocumentReise;
            // The dialog binds to a separate instance filled by CopyFrom rather than to the
            // reiseHotel object that was passed in.
            AktReiseHotel = new DataReisekostenReiseHotel();
            AktReiseHotel.CopyFrom(reiseHotel);
            // All three VAT keys start as empty instances; if no table entry matches the
            // corresponding foreign key, that key stays empty.
            AktUstGetraenke = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstMahlzeit = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstSonstiges1 = new DataReisekostenStammLandUstSteuerschluessel();

            InitializeComponent();
            DataContext = this;
            Owner = model.ParentWindow;

            CbKost.ItemsSource = _model.TableKost;
            CbKunden.ItemsSource = _model.TableKunden;
            CbLieferant.ItemsSource = _model.TableLieferanten;
            CbProjekt.ItemsSource = _model.TableProjekte;
            CbMahlzeit.ItemsSource = DataReisekostenReiseHotel.TableMahlzeit;
            CbArtBewirtung.ItemsSource = DataReisekostenReiseHotel.TableArtBewirtung;
            CbZahlungsart.ItemsSource = _model.TableZahlungsarten;

            _model.CopyWaehrung(AktReiseHotel, AktWaehrung);

            // Each table entry is compared with all three foreign keys, so one entry can fill
            // several keys; if several entries share a number, the last one copied wins.
            foreach (var item in _model.TableUmsatzsteuerschluessel)
            {
                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr)
                {
                    AktUstGetraenke.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr)
                {
                    AktUstMahlzeit.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr)
                {
                    AktUstSonstiges1.CopyFrom(item);
                }
            }

            this.MyResize(1600, 1000);

            // Event wiring for the controls waits until Loaded, when the templated controls and
            // the viewer exist.
            Loaded += DlgReiseRestaurantNeu_Loaded;
            Closed += DlgReiseRestaurantNeu_Closed;
        }

        private void DlgReiseRestaurantNeu_Loaded(object sender, RoutedEventArgs e)
        {
            // CheckButtons runs first and also calls OnRecalc, so flags and totals are current
            // before any user input.
            CheckButtons();
            MyViewer.MySaveFile += _model.OnSaveFile;
            MyViewer.DmsDocumentBase = DmsDocumentReise;
            EdtPersonen.SetToolTip(this);
            EdtTeilnehmer.SetToolTip(this);
            TxtAnzahlung.SetToolTip(this);
            EdtAnzahlung.SetToolTip(this);
            EdtSummeEuroManuell.SetToolTip(this);
            // Every amount edit, the manual euro sum and the advance payment recalculate through
            // the same OnRecalc path.
            EdtBetragMahlzeit.Recalc += OnRecalc;
            EdtBetragGetraenke.Recalc += OnRecalc;
            EdtBetragSonstiges1.Recalc += OnRecalc;
            EdtBetragTrinkgeld.Recalc += OnRecalc;
            EdtSummeEuroManuell.Recalc += OnRecalc;
            EdtAnzahlung.Recalc += OnRecalc;
            // Leaving the receipt date reuses the currency handler; the sender here is not a
            // RadButton, so the model receives false as its third argument.
            Belegdatum.LostFocus += OnWaehrungClick;
            ModelHilfeMain.InitHelp(this);
            EdtBezeichnung.Focus();
        }

        private void DlgReiseRestaurantNeu_Closed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            // Cancel, or closing from the window frame, leaves _isSpeichern false, so the working
            // copy is discarded.
            if (!_isSpeichern)
            {
                AktReiseHotel = null;
            }
        }

        private void CbZahlungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void CbArtBewirtung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void OnUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            DataReisekostenStammLandUstSteuerschluessel ust = null;
            string param;

            if (sender is not Telerik.Windows.Controls.RadButton ctrl)
            {
                return;
            }

            // The button's Tag chooses which of the three VAT keys is edited: "Getraenke",
            // "Mahlzeit" or "Sonstiges1".
            param = ctrl.Tag as string;
            if (param == null)
            {
                return;
            }

            switch (param)
            {
                case "Getraenke":
                    ust = AktUstGetraenke;
                    break;
                case "Mahlzeit":
                    ust = AktUstMahlzeit;
                    break;
                case "Sonstiges1":
                    ust = AktUstSonstiges1;
                    break;
            }

            // The selection dialog receives the whole key table, the current key and the trip
            // setting for recording foreign VAT.
            DlgUstAuswaehlen dlg = new(_model.TableUmsatzsteuerschluessel, ust, AktReise.IsAuslaendischeUstErfassen);
            dlg.ShowDialog();

            // A null Auswahl means nothing was chosen; the recalculation below still runs.
            if (dlg.Auswahl != null)
            {
                // The selection is copied into the existing key object, so bindings to
                // AktUstGetraenke and the others keep the same instance; then its number is
                // written back to the matching foreign key of the receipt.
                ust.CopyFrom(dlg.Auswahl);

                switch (param)
                {
                    case "Getraenke":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Mahlzeit":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Sonstiges1":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    default:
                        break;
                }
            }

            OnRecalc();
        }

        private void OnGeprueftClick(object sender, RoutedEventArgs e)
        {
            _model.OnGeprueft(AktReiseHotel);
        }

        private void OnFehlerClick(object sender, RoutedEventArgs e)
        {
            _model.OnFehler(AktReiseHotel);
        }

        private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
        {
            _model.OnFehlerLoeschen(AktReiseHotel);
        }

        private void OnRecalcClick(object sender, RoutedEventArgs e)
        {
            OnRecalc();
        }

        private void OnDeutscheUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            OnRecalc();
            CheckButtons();
        }

        private void OnWaehrungClick(object sender, RoutedEventArgs e)
        {
            // The third argument tells the model whether the currency button or the date field
            // started the update.
            _model.OnWaehrungClick(AktReiseHotel, AktWaehrung, sender is Telerik.Windows.Controls.RadButton);
            CheckButtons();
            EdtBetragMahlzeit.UpdateWaehrung();
            EdtBetragGetraenke.UpdateWaehrung();
            EdtBetragSonstiges1.UpdateWaehrung();
            EdtBetragTrinkgeld.UpdateWaehrung();
            // Makes the multi-binding of the sum label read its sources again after the currency
            // change.
            BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentControl.ContentProperty).UpdateTarget();
        }

        private void OnRecalc()
        {
            // The three properties below are computed getters with no backing fields, so they are
            // announced by name after every recalculation.
            _model?.OnRecalc(AktReiseHotel);

            OnPropertyChanged("WaehrungBankgebuehren");
            OnPropertyChanged("WaehrungUmrechungskurs");
            OnPropertyChanged("WaehrungWechselkurs");
        }

        protected override bool PruefePflichtfelder()
        {
            // Clears earlier results before checking; the base implementation decides from the
            // collected entries whether saving may continue.
            ClearPflichtfelder();
            PruefePflichtfeld("GlobalHeader-Mahlzeit", AktReiseHotel.Mahlzeit);
            PruefePflichtfeld("GlobalHeader-AnzahlPersonen", AktReiseHotel.AnzahlPersonen);
            PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseHotel.Belegdatum);
            PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseHotel.BetragSummeWaehrung);
            PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseHotel.Zahlungsart);

            // Occasion, place and participants are mandatory only when the trip's flag requires
            // them.
            if (AktReise.IsRestaurantOrtAnlassTeilnehmerPflichtfelder)
            {
                PruefePflichtfeld("GlobalHeader-BewirtungAnlassFehlt", AktReiseHotel.BewirtungAnlass);
                PruefePflichtfeld("GlobalHeader-BewirtungOrtFehlt", AktReiseHotel.BewirtungOrt);
                PruefePflichtfeld("GlobalHeader-BewirtungTeilnehmerFehlt", AktReiseHotel.BewirtungTeilnehmer);
            }

            return base.PruefePflichtfelder();
        }
  
        /// <summary>
        /// es werden die Sichtbarkeiten der Ctrl im Dialog geprüft
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();

            // && binds tighter than ||, so IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen on its own
            // makes this true. For example, with that flag set and ArtBewirtung not Bewirtung, the
            // result is still true.
            IsBewirtungsbeleg = AktReise.IsBewirtungsbelegBeiRestaurant && (AktReiseHotel.ArtBewirtung == DataReisekostenReiseHotel.eArtBewirtung.Bewirtung) || AktReise.IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen;
            // Both flags are reset first so that they reflect only the payment type selected now.
            IsKreditorVisible = false;
            IsVorschuss = false;

            foreach(var item in AktReise.Zahlungsarten)
            {
                if(item.Zahlungsart == AktReiseHotel.Zahlungsart)
                {
                    // The creditor field is shown only when the trip asks for the supplier and the
                    // matching payment type allows a creditor.
                    if(AktReise.IsLieferantAbfragen && item.IsKreditorVisible)
                    {
                        IsKreditorVisible = true;
                    }

                    if(item.IsAuszahlungLohn)
                    {
                        IsVorschuss = true;
                    }
                }
            }

            // Recalculates before the currency flag is read, so IsSummeEuro is based on updated
            // values.
            OnRecalc();
            // The euro sum is shown only for receipts whose currency differs from the trip's euro
            // currency.
            IsSummeEuro = !(AktReiseHotel.FkWechselkursWaehrungLfdNr == AktReise.FkWaehrungEuroLfdNr);
            IsAuswahlUstVisible = AktReiseHotel.IsDeutscheUmsatzsteuer || AktReise.IsAuslaendischeUstErfassen;
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (!PruefePflichtfelder())
            {
                return;
            }

            // Without a document in the viewer, BelegId is set to Guid.Empty.
            AktReiseHotel.BelegId = MyViewer?.DmsDocumentBase == null ? Guid.Empty : MyViewer.DmsDocumentBase.Id;

            _isSpeichern = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region Properties

        public bool IsBewirtungsbeleg
        {
            get => isBewirtungsbeleg;

            set => SetProperty(ref isBewirtungsbeleg, value);
        }

        /// <summary>
        /// For a non-euro receipt, the amount is divided by the exchange rate and then raised by
        /// the bank fee share. Example: 110 / 1.1 = 100, and with BankgebuehrenProzent 0.02 the
        /// result is 100 * 1.02 = 102. For a euro receipt, the amount is returned unchanged.
        /// </summary>
        public decimal WaehrungUmrechungskurs
        {
            get
            {
                if (!AktReiseHotel.IsEuro)
                {
                    return (AktReiseHotel.BetragSummeWaehrung / AktReiseHotel.Wechselkurs) * (1 + AktReiseHotel.BankgebuehrenProzent);
                }
                else
                {
                    return AktReiseHotel.BetragSummeWaehrung;
                }
            }
        }

        /// <summary>
        /// For a euro receipt this returns a fixed 1 instead of the stored rate.
        /// </summary>
        public decimal WaehrungWechselkurs
        {
            get
            {
                if (!AktReiseHotel.IsEuro)
                {
                    return AktReiseHotel.Wechselkurs;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// For a euro receipt this also returns a fixed 1 instead of the stored fee value.
        /// </summary>
        public decimal WaehrungBankgebuehren
        {
            get
            {
                if (!AktReiseHotel.IsEuro)
                {
                    return AktReiseHotel.BankgebuehrenProzent;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// The text colours come from the model, keyed by each cost type's special function.
        /// </summary>
        public Brush TextFarbeMahlzeit => _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit);

        /// <summary>
        /// Drinks use the same special function as meals, so both get the same colour.
        /// </summary>
        public Brush TextFarbeGetraenke => _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit);

        public Brush TextFarbeTrinkgeld => _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisTrinkgeld);
        
        public Brush TextFarbeSonstiges => _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges);

        /// <summary>
        /// The three VAT key properties keep their constructor instances and are changed only in
        /// place through CopyFrom.
        /// </summary>
        public DataReisekostenStammLandUstSteuerschluessel AktUstGetraenke { get; set; }

        public DataReisekostenStammLandUstSteuerschluessel AktUstMahlzeit { get; set; }

        public DataReisekostenStammLandUstSteuerschluessel AktUstSonstiges1 { get; set; }

        public DataDmsDocumentReise DmsDocumentReise { get; set; }
        /// <summary>
        /// After the dialog closes, this holds the edited copy if the user saved, or null
        /// otherwise.
        /// </summary>
        public DataReisekostenReiseHotel AktReiseHotel { get; set; }

        #endregion
    }
}
