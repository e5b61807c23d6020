/*
 * Dialog for entering one travel cost item (bus, flight, rental car, public transport, taxi or
 * train) that edits a copy of the record it is given. The constructor sets labels, the two
 * cost-type special functions and a numeric Tag from the record's Art, then fills the currency and
 * the two VAT-key objects from the model's tables. Loaded wires the amount editors and the receipt
 * date to the recalculation and currency handlers. Each recalculation goes through the model and
 * then raises change notifications for the derived currency properties. Closing after a successful
 * save keeps AktReiseReise; any other close sets it to null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaktionslogik für DlgReiseReisekostenNeu.xaml
    /// </summary>
    public partial class DlgReiseReisekostenNeu : RadWindowReisebestandteil
    {
        /// <summary>
        /// Set to true only in OnSpeichernClick, just before Close, so the Closed handler can tell
        /// a save from a cancel.
        /// </summary>
        private bool _isSpeichern;
        /// <summary>
        /// Chosen per trip type in the constructor and read only by TextFarbePosition1 and
        /// TextFarbePosition2. For an Art outside the six handled cases they keep their default
        /// enum value.
        /// </summary>
        private DataReisekostenStammLohnart.eSonderfunktion _sonderfunktionPosition1;
        private DataReisekostenStammLohnart.eSonderfunktion _sonderfunktionPosition2;

        public DlgReiseReisekostenNeu(ModelReise model, DataReisekostenReiseReise reiseReise, DataDmsDocumentReise dmsDocumentReise)
        {
            _model = model;
            _isSpeichern = false;
            AktReise = _model.AktReise;
            AktWaehrung = new DataReisekostenStammWaehrung();

            AktUstPosition1 = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstPosition2 = new DataReisekostenStammLandUstSteuerschluessel();

            DmsDocumentReise = dmsDocumentReise;

            // All edits go to this new object, so the reiseReise argument itself is not changed by
            // the dialog.
            AktReiseReise = new DataReisekostenReiseReise();
            AktReiseReise.CopyFrom(reiseReise);

            // Must run before the control fields below (CbKost, LblStartort, and so on) are used,
            // because it creates them from the XAML.
            InitializeComponent();

            DataContext = this;
            Owner = model.ParentWindow;

            CbKost.ItemsSource = _model.TableKost;
            CbKunden.ItemsSource = _model.TableKunden;
            CbLieferant.ItemsSource = _model.TableLieferanten;
            CbProjekt.ItemsSource = _model.TableProjekte;
            CbZahlungsart.ItemsSource = _model.TableZahlungsarten;

            // Each case sets the header and the two special functions. Most cases also set place
            // labels; Mietwagen keeps the XAML labels, and Taxi hides the return-date and
            // second-VAT controls. An Art that matches no case leaves the header and Tag unset.
            switch (AktReiseReise.Art)
            {
                    case DataReisekostenReiseReise.eArt.Busfahrt:
                    Header = MyGlobal.GetTranslation("GlobalHeader-BusfahrtErfassen");
                    LblStartort.Content = MyGlobal.GetTranslation("GlobalLabel-Starthaltestelle");
                    LblZielort.Content = MyGlobal.GetTranslation("GlobalLabel-Zielhaltestelle");
                    _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenBus;
                    _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungBus;
                    // Tag holds a trip-type code from 1 to 6; in this file it is read only in
                    // Loaded, where the value 2 (flight) adds tooltips.
                    Tag = 1;
                    break;

                case DataReisekostenReiseReise.eArt.Flugreise:
                        Header = MyGlobal.GetTranslation("GlobalHeader-FlugkostenErfassen");
                        LblStartort.Content = MyGlobal.GetTranslation("GlobalLabel-Startflughafen");
                        LblZielort.Content = MyGlobal.GetTranslation("GlobalLabel-Zielflughafen");
                        LblDatumHinreise.Content = MyGlobal.GetTranslation("GlobalLabel-HinflugAm");
                        CbDatumRueckfahrt.Content = MyGlobal.GetTranslation("GlobalLabel-RueckflugAm");
                        _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkosten;
                        _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReiseFlugkostenSonstiges;
                        Tag = 2;
                        break;

                    case DataReisekostenReiseReise.eArt.Mietwagen:
                        Header = MyGlobal.GetTranslation("GlobalHeader-MietwagenErfassen");
                        _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagen;
                        _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReiseMietwagenVersicherungen;
                        Tag = 3;
                    break;

                    case DataReisekostenReiseReise.eArt.Oepnv:
                    Header = MyGlobal.GetTranslation("GlobalHeader-OepnvErfassen");
                    LblStartort.Content = MyGlobal.GetTranslation("GlobalLabel-Starthaltestelle");
                    LblZielort.Content = MyGlobal.GetTranslation("GlobalLabel-Zielhaltestelle");
                    _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenBus;
                    _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungBus;
                    Tag = 6;
                    break;

                    case DataReisekostenReiseReise.eArt.Taxi:
                        Header = MyGlobal.GetTranslation("GlobalHeader-TaxikostenErfassen");
                        EdtDatumRueckfahrt.Visibility = Visibility.Hidden;
                        CbDatumRueckfahrt.Visibility = Visibility.Hidden;
                        BtnUStSatz2.Visibility = Visibility.Hidden;
                        EdtUstSatz2.Visibility = Visibility.Hidden;
                        LblUStSatz2.Visibility = Visibility.Hidden;
                        _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxi;
                        _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReiseTaxiTrinkgeld;
                        Tag = 4;
                        break;

                    case DataReisekostenReiseReise.eArt.Zugfahrt:
                        Header = MyGlobal.GetTranslation("GlobalHeader-ZugfahrtErfassen");
                        LblStartort.Content = MyGlobal.GetTranslation("GlobalLabel-Startbahnhof");
                        LblZielort.Content = MyGlobal.GetTranslation("GlobalLabel-Zielbahnhof");
                        _sonderfunktionPosition1 = DataReisekostenStammLohnart.eSonderfunktion.ReiseFahrtkostenZug;
                        _sonderfunktionPosition2 = DataReisekostenStammLohnart.eSonderfunktion.ReisePlatzreservierungZug;
                        Tag = 5;
                        break;
            }

            // AktWaehrung was created empty above; the model is handed it together with the record
            // so the dialog has a currency object to show.
            _model.CopyWaehrung(AktReiseReise, AktWaehrung);

            // Every VAT key is checked against both positions. Position1 and Position2 may match
            // the same key, and if no key matches, the empty object created above stays in place.
            foreach (DataReisekostenStammLandUstSteuerschluessel ust in _model.TableUmsatzsteuerschluessel)
            {
                if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseReise.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr)
                {
                    AktUstPosition1.CopyFrom(ust);
                }

                if (ust.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseReise.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr)
                {
                    AktUstPosition2.CopyFrom(ust);
                }
            }

            this.MyResize(1600,1000);

            // Viewer, tooltip and event wiring is done in Loaded instead of here.
            Loaded += DlgReiseReisekostenNeu_Loaded;
            Closed += DlgReiseReisekostenNeu_Closed;
        }

        private void DlgReiseReisekostenNeu_Loaded(object sender, RoutedEventArgs e)
        {
            // Documents saved from the viewer go to the model's save handler, and the viewer shows
            // the document passed to the constructor.
            MyViewer.MySaveFile += _model.OnSaveFile;
            MyViewer.DmsDocumentBase = DmsDocumentReise;

            TxtAnzahlung.SetToolTip(this, 1);
            EdtAnzahlung.SetToolTip(this);
            EdtSummeEuroManuell.SetToolTip(this);

            // Only flights (Tag 2) get the extra tooltips on the start and destination fields,
            // with the Tag passed along.
            switch (Tag)
            {
                case 2:
                    EdtAbfahrtsort.SetToolTip(this, (int)Tag);
                    EdtZielort.SetToolTip(this, (int)Tag);
                    break;
            }

            // Changing any of these four amounts runs OnRecalc, so the model totals and the
            // derived currency properties stay current.
            EdtBetragPosition1.Recalc += OnRecalc;
            EdtBetragPosition2.Recalc += OnRecalc;
            EdtSummeEuroManuell.Recalc += OnRecalc;
            EdtAnzahlung.Recalc += OnRecalc;
            // Leaving the receipt date runs the currency handler. Its sender is not a RadButton,
            // so the model gets false as the third argument, while a button click passes true.
            Belegdatum.LostFocus += OnWaehrungClick;
            
            // Sets the creditor and advance flags and also performs the first recalculation.
            CheckButtons();
            ModelHilfeMain.InitHelp(this);
            EdtBezeichnung.Focus();
        }

        private void DlgReiseReisekostenNeu_Closed(object sender, WindowClosedEventArgs e)
        {
            // Any close other than a successful save, such as cancel or the window's close button,
            // discards the working copy by setting the property to null.
            if (!_isSpeichern)
            {
                AktReiseReise = null;
            }
        }

        private void CbZahlungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            // The picker starts with the current start place key selected. Only a non-null choice
            // updates both the key and the displayed short name, so dismissing the picker keeps
            // the old values.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, AktReiseReise.FkReisekostenStammReisezielStartortLfdNr);

            dlg.Owner = this;
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                AktReiseReise.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                AktReiseReise.Startort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnZielortClick(object sender, RoutedEventArgs e)
        {
            // Same flow as the start place, but for the destination key and name.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, AktReiseReise.FkReisekostenStammReisezielZielortLfdNr);

            dlg.Owner = this;
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                AktReiseReise.FkReisekostenStammReisezielZielortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                AktReiseReise.Zielort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            DataReisekostenStammLandUstSteuerschluessel aktUst = null;

            if (!(sender is RadButton button))
            {
                return;
            }

            if (!(button.Tag is string tag))
            {
                return;
            }

            // The button's Tag string chooses which of the two VAT-key objects is edited.
            switch (tag)
            {
                case "Position1":
                    aktUst = AktUstPosition1;
                    break;

                case "Position2":
                    aktUst = AktUstPosition2;
                    break;
            }

            // The picker gets all VAT keys, the current selection and the trip's flag for
            // recording foreign VAT.
            DlgUstAuswaehlen dlg = new DlgUstAuswaehlen(_model.TableUmsatzsteuerschluessel, aktUst, AktReise.IsAuslaendischeUstErfassen);

            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                // aktUst is the same object as AktUstPosition1 or AktUstPosition2, so copying into
                // it changes that property's object without replacing it. The record's matching
                // foreign key is then set to the chosen key.
                aktUst.CopyFrom(dlg.Auswahl);

                switch (tag)
                {
                    case "Position1":
                        AktReiseReise.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr = aktUst.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;

                    case "Position2":
                        AktReiseReise.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr = aktUst.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                }
            }

            // Recalculates even when the picker was closed without a choice.
            OnRecalc();
        }

        /// <summary>
        /// Clears earlier markings, then registers checks for the record's Art. The cases differ
        /// only in the translation keys for the start and destination place. The two place checks
        /// apply only when the trip marks destinations as required, while outward date, receipt
        /// date, non-zero sum and payment method are always checked. The result comes from the base
        /// class, and an Art outside the six cases adds no checks.
        /// </summary>
        protected override bool PruefePflichtfelder()
        {
            ClearPflichtfelder();

            switch (AktReiseReise.Art)
            {
                case DataReisekostenReiseReise.eArt.Busfahrt:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Starthaltestelle", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Zielhaltestelle", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;

                case DataReisekostenReiseReise.eArt.Flugreise:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Startflughafen", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Zielflughafen", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;

                case DataReisekostenReiseReise.eArt.Mietwagen:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Abfahrtsort", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Ankunftsort", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;

                case DataReisekostenReiseReise.eArt.Oepnv:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Starthaltestelle", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Zielhaltestelle", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;

                case DataReisekostenReiseReise.eArt.Taxi:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Abfahrtsort", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Ankunftsort", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;

                case DataReisekostenReiseReise.eArt.Zugfahrt:
                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Startbahnhof", AktReiseReise.Startort);
                    }

                    if (AktReise.IsReisezielPflichtfeld)
                    {
                        PruefePflichtfeld("GlobalHeader-Zielbahnhof", AktReiseReise.Zielort);
                    }

                    PruefePflichtfeld("GlobalHeader-Hinreise", AktReiseReise.Hinfahrt);
                    PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseReise.Belegdatum);
                    PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseReise.BetragSummeWaehrung);
                    PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseReise.Zahlungsart);
                    break;
            }

            return base.PruefePflichtfelder();
        }

        /// <summary>
        /// Besides recalculating, this refreshes the buttons, because IsAuswahlUstVisible in
        /// CheckButtons depends on IsDeutscheUmsatzsteuer.
        /// </summary>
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
            // The model receives the record through the IReisekostenReisebestandteil interface.
            _model.OnGeprueft((IReisekostenReisebestandteil)AktReiseReise);
        }

        private void OnFehlerClick(object sender, RoutedEventArgs e)
        {
            _model.OnFehler(AktReiseReise);
        }

        private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
        {
            _model.OnFehlerLoeschen(AktReiseReise);
        }

        /// <summary>
        /// Runs for the currency button and when the receipt date loses focus. After the model
        /// updates the record and AktWaehrung, both amount editors refresh their currency, and the
        /// sum label's multi-binding is re-evaluated explicitly so it shows the new currency name.
        /// </summary>
        private void OnWaehrungClick(object sender, RoutedEventArgs e)
        {
            _model.OnWaehrungClick(AktReiseReise, AktWaehrung, sender is RadButton);
            CheckButtons();

            EdtBetragPosition1.UpdateWaehrung();
            EdtBetragPosition2.UpdateWaehrung();
            BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentProperty).UpdateTarget();
        }

        /// <summary>
        /// The model recalculates the record; when _model is null this step is skipped. The three
        /// currency properties are computed getters with no notifications of their own, so they are
        /// announced by name here, and renaming them breaks these strings.
        /// </summary>
        private void OnRecalc()
        {
            _model?.OnRecalc(AktReiseReise);

            OnPropertyChanged("WaehrungBankgebuehren");
            OnPropertyChanged("WaehrungUmrechungskurs");
            OnPropertyChanged("WaehrungWechselkurs");
        }

        /// <summary>
        /// Both flags are reset first, then set from the payment methods whose name matches the
        /// record's. The creditor shows only when the trip asks for a supplier and that method
        /// allows a creditor. The advance flag follows the method's payroll-payout setting, and
        /// several matching entries combine with OR.
        /// </summary>
        public override void CheckButtons()
        {
            IsKreditorVisible = false;
            IsVorschuss = false;

            foreach (DataReisekostenZahlungsart zahlungsart in AktReise.Zahlungsarten)
            {
                if (zahlungsart.Zahlungsart == AktReiseReise.Zahlungsart)
                {
                    if (AktReise.IsLieferantAbfragen)
                    {
                        if (zahlungsart.IsKreditorVisible)
                        {
                            IsKreditorVisible = true;
                        }
                    }

                    if (zahlungsart.IsAuszahlungLohn)
                    {
                        IsVorschuss = true;
                    }
                }
            }

            base.CheckButtons();
            OnRecalc();
            // The euro sum is shown when the record's currency key differs from the trip's euro
            // key. VAT selection is visible when German VAT is chosen or foreign VAT is recorded.
            IsSummeEuro = AktReiseReise.FkWechselkursWaehrungLfdNr != AktReise.FkWaehrungEuroLfdNr;
            IsAuswahlUstVisible = AktReiseReise.IsDeutscheUmsatzsteuer || AktReise.IsAuslaendischeUstErfassen;
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // On a failed check the dialog stays open and _isSpeichern stays false.
            if (!PruefePflichtfelder())
            {
                return;
            }

            // Stores the viewer document's Id as the receipt reference, or Guid.Empty when there
            // is no viewer or no document.
            AktReiseReise.BelegId = MyViewer?.DmsDocumentBase == null ? Guid.Empty : MyViewer.DmsDocumentBase.Id;

            // Must be set before Close, because the Closed handler reads it to decide whether to
            // keep AktReiseReise.
            _isSpeichern = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region Properties

        /// <summary>
        /// For a foreign currency this is sum / rate × (1 + fee). For example, 110 / 1.10 × (1 +
        /// 0.02) = 100 × 1.02 = 102, so the fee is a fraction. For euro it is the sum unchanged,
        /// and a rate of 0 for a foreign currency throws DivideByZeroException.
        /// </summary>
        public decimal WaehrungUmrechungskurs
        {
            get
            {
                if (!AktReiseReise.IsEuro)
                {
                    return AktReiseReise.BetragSummeWaehrung / AktReiseReise.Wechselkurs * (1 + AktReiseReise.BankgebuehrenProzent);
                }

                return AktReiseReise.BetragSummeWaehrung;
            }
        }

        /// <summary>
        /// The fixed 1 for euro leaves amounts unchanged when they are multiplied or divided by
        /// this rate.
        /// </summary>
        public decimal WaehrungWechselkurs
        {
            get
            {
                if (!AktReiseReise.IsEuro)
                {
                    return AktReiseReise.Wechselkurs;
                }

                return 1;
            }
        }

        /// <summary>
        /// Gives the record's fee fraction for a foreign currency and the fixed value 1 for euro.
        /// </summary>
        public decimal WaehrungBankgebuehren
        {
            get
            {
                if (!AktReiseReise.IsEuro)
                {
                    return AktReiseReise.BankgebuehrenProzent;
                }

                return 1;
            }
        }

        /// <summary>
        /// The special functions are set once in the constructor, so these colours depend only on
        /// the trip type and the model.
        /// </summary>
        public Brush TextFarbePosition1 => _model.TextFarbe(_sonderfunktionPosition1);
        public Brush TextFarbePosition2 => _model.TextFarbe(_sonderfunktionPosition2);

        /// <summary>
        /// Created in the constructor and afterwards only filled through CopyFrom, so bindings to
        /// them keep seeing the same instances.
        /// </summary>
        public DataReisekostenStammLandUstSteuerschluessel AktUstPosition1 { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstPosition2 { get; set; }

        public DataDmsDocumentReise DmsDocumentReise { get; set; }

        /// <summary>
        /// The dialog's working copy of the record. After closing it is the edited record if saved
        /// and null otherwise.
        /// </summary>
        public DataReisekostenReiseReise AktReiseReise { get; set; }

        #endregion Properties
    }
}
