/*
 * Collects the basic data for a new trip and the capture mode, then hands back a prepared
 * ModelReise.AktReise, or null when the user does not confirm. The constructor creates its own
 * model and stamps the employee number on the trip. Loaded initialises the model and preselects
 * the first capture mode the user has access to. CheckButtons shows only the permitted modes and
 * sets the Is…Abfragen flags for the chosen mode. OnAnlegenClick uses those flags to decide which
 * inputs are checked before the window closes with the trip kept.
 */
namespace drateTro.LohnReisekostenPages
{
    using drateTro.GlobalPages;
    using drateTro.Help;
    using drateTro.LohnReisekostenModel;
    using drateTro.TelerikExtensions;
    using privoRo.Lohn;
    using privoRo.Lohn.Reisekosten;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;

    using static privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase;

    public partial class DlgReiseNeuBasisdaten : MyRadWindowBase
    {
        /// <summary>
        /// These flags control which fields are asked for. IsReiseartAbfragen and
        /// IsReisedatumUngleich also switch the checks in OnAnlegenClick on and off. CheckButtons
        /// overwrites all of them whenever it runs.
        /// </summary>
        public bool IsReisezielAbfragen { get => _isReisezielAbfragen; set => SetProperty(ref _isReisezielAbfragen, value); }

        public bool IsReiseartAbfragen { get => _isReiseartAbfragen; set => SetProperty(ref _isReiseartAbfragen, value); }

        public bool IsReisezweckAbfragen { get => _isReisezweckAbfragen; set => SetProperty(ref _isReisezweckAbfragen, value); }

        public bool IsVonDatumAbfragen { get => _isVonDatumAbfragen; set => SetProperty(ref _isVonDatumAbfragen, value); }

        public bool IsBisDatumAbfragen { get => _isBisDatumAbfragen; set => SetProperty(ref _isBisDatumAbfragen, value); }

        public bool IsReisedatumUngleich { get => _isReisedatumUngleich; set => SetProperty(ref _isReisedatumUngleich, value); }

        public bool IsKostenstelle2Abfragen { get => _isKostenstelle2Abfragen; set => SetProperty(ref _isKostenstelle2Abfragen, value); }

        /// <summary>
        /// Returns null when no model exists.
        /// </summary>
        public DataReisekostenClientReiseBase AktReise => _model?.AktReise;

        /// <summary>
        /// Set only after OnAnlegenClick has passed its checks. Without it, the Closed handler
        /// discards the trip.
        /// </summary>
        private bool _isSpeichern;
        private bool _isBisDatumAbfragen;
        private bool _isReisedatumUngleich;
        private bool _isVonDatumAbfragen;
        private bool _isReisezweckAbfragen;
        private bool _isReiseartAbfragen;
        private bool _isReisezielAbfragen;
        private bool _isKostenstelle2Abfragen;
        private ModelReise _model { get; set; }

        /// <summary>
        /// The value is written into the model's trip so the new trip belongs to that employee. All
        /// flags start true until Loaded runs CheckButtons.
        /// </summary>
        public DlgReiseNeuBasisdaten(int internetMandantMitarbeiterLfdNr)
        {
            _model = new ModelReise();
            InitializeComponent();
            _isSpeichern = false;
            IsReiseartAbfragen = true;
            IsReisezielAbfragen = true;
            IsReisezweckAbfragen = true;
            IsReisedatumUngleich = true;
            IsBisDatumAbfragen = true;
            IsVonDatumAbfragen = true;
            IsKostenstelle2Abfragen = true;

            _model.AktReise.FkInternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;

            DataContext = _model;
            CbReiseart.ItemsSource = _model.TableReisearten;
            EdtReisezweck.ItemsSource = _model.TableAutosuggestReisezweck;
            Loaded += DlgReiseNeuBasisdaten_Loaded;
            Closed += DlgReiseNeuBasisdaten_Closed;
        }

        private void DlgReiseNeuBasisdaten_Loaded(object sender, RoutedEventArgs e)
        {
            // CheckButtons runs twice. The first call works with the preset assistant box, and the
            // second applies the flags again after the permission chain below may have checked a
            // different box.
            _model.InitReiseAnlegen();
            CbAssistent.IsChecked= true;
            CbReiseart.Focus();
            ModelHilfeMain.InitHelp(this);
            CheckButtons(null, null);

            // The first permitted mode wins, in this order: assistant, direct entry, expense
            // receipt, home-to-work travel. If none is permitted, the preset assistant check
            // stays.
            if (_model.IsAccess("Lohn#Reisekosten#Neu#Assistent"))
            {
                CbAssistent.IsChecked = true;
            }
            else if (_model.IsAccess("Lohn#Reisekosten#Neu#Direkterfassung"))
            {
                CbDirekt.IsChecked = true;
            }
            else if (_model.IsAccess("Lohn#Reisekosten#Neu#Ausgabenbeleg"))
            {
                CbAusgabebeleg.IsChecked = true;
            }
            else if (_model.IsAccess("Lohn#Reisekosten#Neu#Fahrtkostenerstattung"))
            {
                CbWohnungArbeit.IsChecked = true;
            }
            CheckButtons(null, null);
        }

        private void DlgReiseNeuBasisdaten_Closed(object sender, EventArgs e)
        {
            // Setting AktReise to null on the model tells the caller that nothing is to be
            // created. Closing through the cancel button or the window frame ends up here the same
            // way.
            if (_isSpeichern == false)
            {
                _model.AktReise = null;
            }
        }

        private void RadDateTimePicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
 
        }

        private void EdtReisezweck_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox tbox)
            {
                // The suggest box's text is written back to the bound source when focus leaves, so
                // the typed purpose reaches the model.
                tbox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            // The picker starts with the current start location id. A null Auswahl, meaning
            // nothing was picked, leaves both the id and the short name unchanged.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, _model.AktReise.FkReisekostenStammReisezielStartortLfdNr)
            {
                Owner = this
            };
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                _model.AktReise.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                _model.AktReise.Startort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnZielortClick(object sender, RoutedEventArgs e)
        {
            // Same pattern as the start location, here for the destination's id and short name.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, _model.AktReise.FkReisekostenStammReisezielZielortLfdNr)
            {
                Owner = this
            };
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                _model.AktReise.FkReisekostenStammReisezielZielortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                _model.AktReise.Zielort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnAnlegenClick(object sender, RoutedEventArgs e)
        {
            // These checks do not exclude each other. If several boxes are checked, the last one
            // in this order sets Erfassungsart, so WohnungArbeit beats Ausgabebeleg, which beats
            // Direkt, which beats Assistent.
            if (CbAssistent.IsChecked == true)
            {
                _model.AktReise.Erfassungsart = eErfassungart.Assistent;
            }
            if (CbDirekt.IsChecked == true)
            {
                _model.AktReise.Erfassungsart = eErfassungart.Direkterfassung;
            }
            if (CbAusgabebeleg.IsChecked == true)
            {
                _model.AktReise.Erfassungsart = eErfassungart.Ausgabenbeleg;
            }
            if (CbWohnungArbeit.IsChecked == true)
            {
                _model.AktReise.Erfassungsart = eErfassungart.FahrtWohnungArbeit;
            }

            // A trip type number below 1 counts as missing. Example: direct entry with trip type 0
            // shows the alert and keeps the window open, but Erfassungsart has already been
            // written. In expense-receipt or home-to-work mode, CheckButtons has cleared both
            // flags, so both checks are skipped.
            if (_model.AktReise.FkReisekostenStammReiseartLfdNr < 1 && IsReiseartAbfragen == true)
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-FehlerReiseartFehlt", false, this);
                return;
            }

            // Only exact equality of DatumVon and DatumBis is rejected here.
            if (_model.AktReise.DatumVon == _model.AktReise.DatumBis && IsReisedatumUngleich == true)
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-FehlerReisedatumGleich", false, this);
                return;
            }
            _isSpeichern = true;
            Close();
        }

        /// <summary>
        /// The signature fits a routed event handler, and Loaded calls it with nulls. A mode box is
        /// shown only if the user has access to that mode.
        /// </summary>
        private void CheckButtons(object sender, RoutedEventArgs e)
        {
            CbAssistent.Visibility = _model.IsAccess("Lohn#Reisekosten#Neu#Assistent") ? Visibility.Visible : Visibility.Collapsed;
            CbDirekt.Visibility = _model.IsAccess("Lohn#Reisekosten#Neu#Direkterfassung") ? Visibility.Visible : Visibility.Collapsed;
            CbAusgabebeleg.Visibility = _model.IsAccess("Lohn#Reisekosten#Neu#Ausgabenbeleg") ? Visibility.Visible : Visibility.Collapsed;
            CbWohnungArbeit.Visibility = _model.IsAccess("Lohn#Reisekosten#Neu#Fahrtkostenerstattung") ? Visibility.Visible : Visibility.Collapsed;
            // Expense receipt asks for none of the fields. Home-to-work asks only for the start
            // date. Every other mode asks for everything except the second cost centre, which is
            // false in all three branches.
            if (CbAusgabebeleg.IsChecked == true)
            {
                IsReiseartAbfragen = false;
                IsReisedatumUngleich = false;
                IsReisezielAbfragen = false;
                IsReisezweckAbfragen = false;
                IsVonDatumAbfragen = false;
                IsBisDatumAbfragen = false;
                IsKostenstelle2Abfragen = false;
            }
            else if (CbWohnungArbeit.IsChecked == true)
            {
                IsReiseartAbfragen = false;
                IsReisedatumUngleich = false;
                IsReisezielAbfragen = false;
                IsReisezweckAbfragen = false;
                IsVonDatumAbfragen = true;
                IsBisDatumAbfragen = false;
                IsKostenstelle2Abfragen = false;
            }
            else
            {
                IsReiseartAbfragen = true;
                IsReisedatumUngleich = true;
                IsReisezielAbfragen = true;
                IsReisezweckAbfragen = true;
                IsVonDatumAbfragen = true;
                IsBisDatumAbfragen = true;
                IsKostenstelle2Abfragen = false;
            }
        }

        private void OnReisezweckDelete_Click(object sender, RoutedEventArgs e)
        {
            // Only a delete button whose DataContext is an autosuggest entry removes something,
            // namely that entry from the purpose suggestions.
            if (sender is Button btn && btn.DataContext is DataLohnAutosuggest auto)
            {
                _model.RemoveAutosuggestReisezweck(auto);
            }
        }
    }
}
