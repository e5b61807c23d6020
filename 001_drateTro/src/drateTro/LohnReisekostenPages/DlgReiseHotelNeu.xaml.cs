/*
 * Edits one hotel expense entry of a trip in a window whose bound properties live on the window
 * itself. The constructor copies the passed hotel record into a working copy, looks up its eleven
 * tax key references in the model's tax key table, and fills the combo boxes. Once loaded, every
 * amount editor triggers OnRecalc, which lets the model recompute the working copy and then
 * refreshes the three currency display properties. The tax buttons open a selection dialog per
 * cost category and write the chosen key number back into the record. Saving validates required
 * fields and stores the viewer's document id; closing any other way leaves AktReiseHotel null.
 */
using GemBox.Document;

using drateTro.Global;
using drateTro.Help;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;

using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for DlgReiseHotelNeu.xaml
    /// </summary>
    public partial class DlgReiseHotelNeu : RadWindowReisebestandteil
    {
        /// <summary>
        /// Tax key copies, one per cost category, each shown and edited in the dialog. Each starts
        /// as a new empty instance and is filled in the constructor only if a table entry's number
        /// matches the record's reference; otherwise it stays empty.
        /// </summary>
        public DataReisekostenStammLandUstSteuerschluessel AktUstFlughafentransfer { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstGetraenke { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstKommunikationskosten { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstKurtaxe { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstMahlzeit { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstMinibar { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstParken { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstServicepauschale { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstSonstiges1 { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstSonstiges2 { get; set; }
        public DataReisekostenStammLandUstSteuerschluessel AktUstUebernachtung { get; set; }
        /// <summary>
        /// Document passed in by the caller and handed to the viewer on Loaded; its Id becomes
        /// BelegId when saving.
        /// </summary>
        public DataDmsDocumentReise DmsDocumentReise { get; set; }
        /// <summary>
        /// Working copy being edited; the bindings, the model's calculations and the tax key
        /// numbers all act on this instance, not on the object passed to the constructor.
        /// </summary>
        public DataReisekostenReiseHotel AktReiseHotel { get; set; }

        /// <summary>
        /// Each TextFarbe property asks the model for the brush of one special function, so the
        /// label colours follow the model's rules; the XAML reads them through DataContext = this.
        /// </summary>
        public Brush TextFarbeUebernachtung
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisUebernachtung);
            }
        }

        public Brush TextFarbeServicepauschale
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisServicepauschale);
            }
        }

        public Brush TextFarbeFruehstueck
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit);
            }
        }

        public Brush TextFarbeGetraenke
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit);
            }
        }

        public Brush TextFarbeMinibar
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisMinibar);
            }
        }

        public Brush TextFarbeKommunikationskosten
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisKommunikationskosten);
            }
        }

        public Brush TextFarbeParken
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisParken);
            }
        }

        public Brush TextFarbeKurtaxe
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisKurtaxe);
            }
        }

        public Brush TextFarbeFlughafentransfer
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisFlughafentransfer);
            }
        }

        public Brush TextFarbeTrinkgeld
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisTrinkgeld);
            }
        }

        public Brush TextFarbeEigenanteil
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisEigenanteil);
            }
        }

        public Brush TextFarbeSonstiges
        {
            get
            {
                return _model.TextFarbe(DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges);
            }
        }

        /// <summary>
        /// Set true only by OnSpeichernClick after validation succeeds; the Closed handler reads it
        /// to tell a save from a cancel.
        /// </summary>
        bool _isSpeichern;
        public DlgReiseHotelNeu(
            ModelReise model, DataReisekostenReiseHotel reiseHotel, DataDmsDocumentReise dmsDocumentReise)
        {
            _model = model;
            _isSpeichern = false;
            AktReise = _model.AktReise;
            AktWaehrung = new DataReisekostenStammWaehrung();
            DmsDocumentReise = dmsDocumentReise;

            // Values are copied into a new instance with CopyFrom, so edits apply to this object
            // and not to the reiseHotel argument.
            AktReiseHotel = new DataReisekostenReiseHotel();
            AktReiseHotel.CopyFrom(reiseHotel);

            AktUstFlughafentransfer = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstGetraenke = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstKommunikationskosten = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstKurtaxe = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstMahlzeit = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstMinibar = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstParken = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstServicepauschale = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstSonstiges1 = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstSonstiges2 = new DataReisekostenStammLandUstSteuerschluessel();
            AktUstUebernachtung = new DataReisekostenStammLandUstSteuerschluessel();

            // The named controls used below exist only after InitializeComponent, so the
            // ItemsSource assignments must follow it.
            InitializeComponent();
            DataContext = this;

            Owner = model.ParentWindow;

            CbKost.ItemsSource = _model.TableKost;
            CbKunden.ItemsSource = _model.TableKunden;
            CbLieferant.ItemsSource = _model.TableLieferanten;
            CbProjekt.ItemsSource = _model.TableProjekte;
            CbZahlungsart.ItemsSource = _model.TableZahlungsarten;

            // Fills AktWaehrung from the hotel record before any currency refresh relies on it.
            _model.CopyWaehrung(AktReiseHotel, AktWaehrung);

            // One pass over the table checks each entry against all eleven references. One key
            // number may match several categories, and each of them gets its own copy. If the
            // table held the same number twice, CopyFrom would run again for the later entry, so
            // the last match wins.
            foreach (DataReisekostenStammLandUstSteuerschluessel item in _model.TableUmsatzsteuerschluessel)
            {
                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr)
                {
                    AktUstFlughafentransfer.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr)
                {
                    AktUstGetraenke.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr)
                {
                    AktUstKommunikationskosten.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr)
                {
                    AktUstKurtaxe.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr)
                {
                    AktUstMahlzeit.CopyFrom(item);
                }
                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr)
                {
                    AktUstMinibar.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselParkenLfdNr)
                {
                    AktUstParken.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr)
                {
                    AktUstServicepauschale.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr)
                {
                    AktUstSonstiges1.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr)
                {
                    AktUstSonstiges2.CopyFrom(item);
                }

                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr)
                {
                    AktUstUebernachtung.CopyFrom(item);
                }
            }

            // Sets the window size to 1600 by 1000 through the helper.
            MyRadWindow.MyResize(this, 1600, 1000);

            // Viewer, tooltip and editor events are wired in Loaded rather than here; the Closed
            // handler decides what AktReiseHotel holds after the window shuts.
            Loaded += DlgReiseHotelNeu_Loaded;
            Closed += DlgReiseHotelNeu_Closed;
        }

        private void DlgReiseHotelNeu_Loaded(object sender, RoutedEventArgs e)
        {
            // The viewer's save event goes straight to the model, and the viewer shows the
            // document passed to the constructor.
            MyViewer.MySaveFile += _model.OnSaveFile;
            MyViewer.DmsDocumentBase = DmsDocumentReise;

            MyTooltipExtension.SetToolTip(CbBetraegeSindNetto, this, 1);
            MyTooltipExtension.SetToolTip(EdtEigenanteil, this, 1);
            MyTooltipExtension.SetToolTip(TxtAnzahlung, this, 1);
            MyTooltipExtension.SetToolTip(EdtAnzahlung, this, 1);
            MyTooltipExtension.SetToolTip(EdtSummeEuroManuell, this, 1);

            // Every amount field, the down payment, the own share and the manual euro sum
            // recompute through the same OnRecalc, so a change in any one updates the totals.
            EdtBetragKommunikationskosten.Recalc += OnRecalc;
            EdtBetragMahlzeit.Recalc += OnRecalc;
            EdtBetragGetraenke.Recalc += OnRecalc;
            EdtBetragMinibar.Recalc += OnRecalc;
            EdtBetragParken.Recalc += OnRecalc;
            EdtBetragServicepauschale.Recalc += OnRecalc;
            EdtBetragSonstiges1.Recalc += OnRecalc;
            EdtBetragSonstiges2.Recalc += OnRecalc;
            EdtBetragTrinkgeld.Recalc += OnRecalc;
            EdtBetragUebernachtung.Recalc += OnRecalc;
            EdtBetragKurtaxe.Recalc += OnRecalc;
            EdtBetragFlughafentransfer.Recalc += OnRecalc;
            EdtAnzahlung.Recalc += OnRecalc;
            EdtEigenanteil.Recalc += OnRecalc;

            EdtSummeEuroManuell.Recalc += OnRecalc;

            // Leaving the receipt date field runs the currency handler; its sender is not a
            // RadButton, so no exchange rate is loaded from that path.
            Belegdatum.LostFocus += OnWaehrungClick;

            // CheckButtons sets the visibility flags and also runs a recalculation, so the first
            // display already shows computed values.
            CheckButtons();
            EdtBezeichnung.Focus();
            ModelHilfeMain.InitHelp(this);
        }

        /// <summary>
        /// On a close without a successful save, the working copy is dropped by setting
        /// AktReiseHotel to null. A reader of the property after the window closes then finds null
        /// for a cancel and the edited record for a save.
        /// </summary>
        private void DlgReiseHotelNeu_Closed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            if (!_isSpeichern)
            {
                AktReiseHotel = null;
            }
        }

        private void CbZahlungsart_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        void OnWaehrungClick(object sender, RoutedEventArgs e)
        {
            // ladeWechselkurs is true only when a RadButton raised the event. When the receipt
            // date field loses focus, the sender is that field and the value is false.
            bool ladeWechselkurs = sender is RadButton;
            _model.OnWaehrungClick(AktReiseHotel, AktWaehrung, ladeWechselkurs);
            CheckButtons();

            // After the model changes the currency, each amount editor refreshes its currency
            // display.
            this.EdtBetragKommunikationskosten.UpdateWaehrung();
            this.EdtBetragMahlzeit.UpdateWaehrung();
            this.EdtBetragGetraenke.UpdateWaehrung();
            this.EdtBetragMinibar.UpdateWaehrung();
            this.EdtBetragParken.UpdateWaehrung();
            this.EdtBetragServicepauschale.UpdateWaehrung();
            this.EdtBetragSonstiges1.UpdateWaehrung();
            this.EdtBetragSonstiges2.UpdateWaehrung();
            this.EdtBetragTrinkgeld.UpdateWaehrung();
            this.EdtBetragUebernachtung.UpdateWaehrung();
            this.EdtBetragKurtaxe.UpdateWaehrung();
            this.EdtBetragFlughafentransfer.UpdateWaehrung();
            this.EdtEigenanteil.UpdateWaehrung();

            // Re-evaluates the multi-binding on the sum label's Content, so the label shows the
            // amounts after the currency change.
            MultiBindingExpression bindingExpressionBetragWaehrung = BindingOperations.GetMultiBindingExpression(LblBetragSummeWaehrung, ContentControl.ContentProperty);
            bindingExpressionBetragWaehrung.UpdateTarget();
        }

        /// <summary>
        /// The clicked button's Tag names the cost category, for example "Kurtaxe", which selects
        /// AktUstKurtaxe. A sender that is not a RadButton, or a Tag that is not a string, ends the
        /// handler before any dialog opens.
        /// </summary>
        private void OnUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            DataReisekostenStammLandUstSteuerschluessel ust = null;
            RadButton pb = sender as RadButton;
            if (pb == null)
            {
                return;
            }
            string tag = pb.Tag as string;
            if (tag == null)
            {
                return;
            }

            switch (tag)
            {
                case "Flughafentransfer":
                    ust = AktUstFlughafentransfer;
                    break;
                case "Getraenke":
                    ust = AktUstGetraenke;
                    break;
                case "Kommunikationskosten":
                    ust = AktUstKommunikationskosten;
                    break;
                case "Kurtaxe":
                    ust = AktUstKurtaxe;
                    break;
                case "Mahlzeit":
                    ust = AktUstMahlzeit;
                    break;
                case "Minibar":
                    ust = AktUstMinibar;
                    break;
                case "Parken":
                    ust = AktUstParken;
                    break;
                case "Servicepauschale":
                    ust = AktUstServicepauschale;
                    break;
                case "Sonstiges1":
                    ust = AktUstSonstiges1;
                    break;
                case "Sonstiges2":
                    ust = AktUstSonstiges2;
                    break;
                case "Uebernachtung":
                    ust = AktUstUebernachtung;
                    break;
            }

            // The selection dialog gets the whole tax key table, the category's current key and
            // the trip's setting for recording foreign VAT.
            DlgUstAuswaehlen dlgUstAuswaehlen = new DlgUstAuswaehlen(_model.TableUmsatzsteuerschluessel, ust, AktReise.IsAuslaendischeUstErfassen);
            dlgUstAuswaehlen.ShowDialog();
            // A null Auswahl means nothing was picked; the category's key copy and the record's
            // reference both stay unchanged.
            if (dlgUstAuswaehlen.Auswahl != null)
            {
                ust.CopyFrom(dlgUstAuswaehlen.Auswahl);

                // The same tag picks the matching reference on the hotel record, so the record
                // points to the newly chosen key number.
                switch (tag)
                {
                    case "Flughafentransfer":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Getraenke":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Kommunikationskosten":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Kurtaxe":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Mahlzeit":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Minibar":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Parken":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselParkenLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Servicepauschale":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Sonstiges1":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Sonstiges2":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                    case "Uebernachtung":
                        AktReiseHotel.FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr = ust.ReisekostenStammLandUstSteuerschluesselLfdNr;
                        break;
                }
            }

            // Recalculation runs whether or not a key was chosen.
            OnRecalc();
        }

        /// <summary>
        /// The checked, error and note-delete actions each pass the working copy to the model,
        /// which performs the change on it.
        /// </summary>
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

        /// <summary>
        /// Toggling German VAT changes the amounts and also whether the tax selection buttons show.
        /// So it recalculates first and then reevaluates the flags.
        /// </summary>
        private void OnDeutscheUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            OnRecalc();
            CheckButtons();
        }

        /// <summary>
        /// Derives the window's flags from the trip and the selected payment type, then lets the
        /// base class update its own state. Example: a payment type that is paid out through
        /// payroll sets IsVorschuss. The creditor field shows only when the trip asks for a
        /// supplier and that payment type allows it.
        /// </summary>
        public override void CheckButtons()
        {
            // Both flags are cleared first, so switching to a payment type without these settings
            // hides the fields shown before.
            this.IsKreditorVisible = false;
            this.IsVorschuss = false;
            // Every entry whose Zahlungsart equals the record's is checked; if none matches, both
            // flags stay false.
            foreach (var zahlungsart in AktReise.Zahlungsarten)
            {
                if (zahlungsart.Zahlungsart == AktReiseHotel.Zahlungsart)
                {
                    if (AktReise.IsLieferantAbfragen == true && zahlungsart.IsKreditorVisible == true)
                    {
                        this.IsKreditorVisible = true;
                    }
                    if (zahlungsart.IsAuszahlungLohn == true)
                    {
                        this.IsVorschuss = true;
                    }
                }
            }

            base.CheckButtons();
            OnRecalc();
            // The euro total is shown whenever the record's currency key differs from the trip's
            // euro key.
            this.IsSummeEuro = AktReiseHotel.FkWechselkursWaehrungLfdNr != AktReise.FkWaehrungEuroLfdNr;
            // Tax selection is offered when the record uses German VAT or the trip records foreign
            // VAT.
            this.IsAuswahlUstVisible = AktReiseHotel.IsDeutscheUmsatzsteuer || this.AktReise.IsAuslaendischeUstErfassen;
        }

        /// <summary>
        /// The model recomputes the working copy, then change notifications are raised for the
        /// derived currency properties, which have no setters and would not refresh otherwise. The
        /// strings must match the property names exactly.
        /// </summary>
        private void OnRecalc()
        {
            // The null-conditional skips the model call while _model is null, but the
            // notifications are raised anyway.
            _model?.OnRecalc(AktReiseHotel);

            OnPropertyChanged("WaehrungBankgebuehren");
            OnPropertyChanged("WaehrungUmrechungskurs");
            OnPropertyChanged("WaehrungWechselkurs");
        }

        /// <summary>
        /// Marks from an earlier attempt are cleared first. Then the arrival day, departure day,
        /// receipt date, non-zero sum and payment type are each checked against a header text key,
        /// and the base class returns the overall result.
        /// </summary>
        protected override bool PruefePflichtfelder()
        {
            ClearPflichtfelder();

            PruefePflichtfeld("GlobalHeader-Anreisetag", AktReiseHotel.Anreisetag);
            PruefePflichtfeld("GlobalHeader-Abreisetag", AktReiseHotel.Abreisetag);
            PruefePflichtfeld("GlobalHeader-Belegdatum", AktReiseHotel.Belegdatum);
            PruefePflichtfeld("GlobalHeader-SummeNichtNull", AktReiseHotel.BetragSummeWaehrung);
            PruefePflichtfeld("GlobalHeader-ZahlungsartFehlt", AktReiseHotel.Zahlungsart);

            return base.PruefePflichtfelder();
        }

        /// <summary>
        /// If a required field fails, the handler returns and the window stays open for correction.
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (!PruefePflichtfelder())
            {
                return;
            }

            // The flag must be set before Close, because the Closed handler reads it while
            // closing.
            _isSpeichern = true;

            // BelegId takes the id of the document the viewer currently holds, or Guid.Empty when
            // the viewer or its document is null.
            AktReiseHotel.BelegId = MyViewer?.DmsDocumentBase == null ? Guid.Empty : MyViewer.DmsDocumentBase.Id;
            Close();
        }

        /// <summary>
        /// Closes without setting _isSpeichern, so the Closed handler sets AktReiseHotel to null.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For a non-euro entry, converts the currency sum into euros and adds the bank fee as a
        /// fraction. Example: sum 110, rate 1.1 and fee 0.02 give 110 / 1.1 = 100, then 100 × 1.02
        /// = 102. A rate of zero makes the decimal division throw DivideByZeroException. For euro
        /// entries the sum is returned unchanged.
        /// </summary>
        public decimal WaehrungUmrechungskurs
        {
            get
            {
                if (AktReiseHotel.IsEuro == false)
                {
                    return ((AktReiseHotel.BetragSummeWaehrung / AktReiseHotel.Wechselkurs) * (1 + AktReiseHotel.BankgebuehrenProzent ));
                }
                else
                {
                    return AktReiseHotel.BetragSummeWaehrung;
                }
            }
        }

        /// <summary>
        /// Exchange rate shown in the dialog; euro entries show the neutral rate 1 instead of the
        /// stored value.
        /// </summary>
        public decimal WaehrungWechselkurs
        {
            get
            {
                if (AktReiseHotel.IsEuro == false)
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
        /// Bank fee shown in the dialog; for euro entries the fixed value 1 is shown in place of
        /// the stored percentage.
        /// </summary>
        public decimal WaehrungBankgebuehren
        {
            get
            {
                if (AktReiseHotel.IsEuro == false)
                {
                    return AktReiseHotel.BankgebuehrenProzent;
                }
                else
                {
                    return 1;
                }
            }
        }
    }
}
