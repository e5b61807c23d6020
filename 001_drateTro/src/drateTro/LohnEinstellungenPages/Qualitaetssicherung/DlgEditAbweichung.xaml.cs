/*
 * Edits one DataQsStammRegelAbweichungen in a modal Telerik window by binding the controls to a
 * working copy, so the caller's object changes only when saving succeeds. The constructor fills
 * the combo boxes, makes the window its own DataContext and computes the first visibility flags
 * and labels. Selection changes on the basis and type combos recompute those flags and labels and
 * narrow the allowed types. Saving runs the checks in ValidateInput, including an optional
 * uniqueness callback supplied by the caller, then copies the working copy back into the original
 * and sets IsOk. Cancelling or closing in read-only mode leaves the original untouched and IsOk
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Qualitaetssicherung;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for DlgEditAbweichung.xaml
    /// </summary>
    public partial class DlgEditAbweichung : MyRadWindowBase
    {
        /// <summary>
        /// Backing fields for the bound properties; each setter goes through SetProperty so the
        /// XAML bindings see changes.
        /// </summary>
        private string _title;
        private bool _showNummerAndName;
        private bool _showLohnartSelection;
        private bool _showDurchschnittSelection;
        private bool _showVorerfassungsfeldSelection;
        private bool _showDurchschnittFields;
        private bool _showNurBeiWertenPruefenFlag;
        private DataQsStammRegelAbweichungen _abweichung;
        /// <summary>
        /// The caller's object, kept separately from the working copy. It is written to only in
        /// OnSpeichernClick after validation passes, and it is passed to ValidateCallback as its
        /// third argument.
        /// </summary>
        private readonly DataQsStammRegelAbweichungen _originalAbweichung;
        /// <summary>
        /// Starting label texts, shown until UpdateLabels in the constructor replaces them to match
        /// the loaded basis and type.
        /// </summary>
        private string _selectionLabel = MyGlobal.GetTranslation(@"GlobalLabel-Lohnart");
        private string _wertVonLabel = MyGlobal.GetTranslation(@"GlobalLabel-WertVon");
        private string _wertBisLabel = MyGlobal.GetTranslation(@"GlobalLabel-WertBis");

        /// <summary>
        /// tableLohnarten and tableVorerfassungsfelder supply the rows for the two picker dialogs.
        /// validateCallback receives the basis, a number (0 for types that may occur only once) and
        /// the original object, and returning false blocks saving.
        /// </summary>
        public DlgEditAbweichung(DataQsStammRegelAbweichungen abweichung, bool isNeu, RadObservableCollection<DataLohnLuGLohnart> tableLohnarten,
            RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> tableVorerfassungsfelder, bool isReadOnly = false,
            Func<DataQsStammRegelAbweichungen.eBasisAbweichung, int, DataQsStammRegelAbweichungen, bool>? validateCallback = null)
        {
            InitializeComponent();

            Title = isNeu ? MyGlobal.GetTranslation(@"GlobalHeader-NeueAbweichung") : MyGlobal.GetTranslation(@"GlobalHeader-AbweichnungBearbeiten");

            TableLohnarten = tableLohnarten;
            TableVorerfassungsfelder = tableVorerfassungsfelder;
            
            // Owner muss ein ContentControl sein für ChildElementsExtension
            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            this.SetIsShadow(true);

            // Only the reference is kept here; the values are copied into the working instance
            // below.
            _originalAbweichung = abweichung;
            ValidateCallback = validateCallback;

            // Create a copy of the data to work with
            Abweichung = new DataQsStammRegelAbweichungen();
            // All bindings edit this separate instance, which is why cancelling needs no undo: the
            // caller's object only receives the values through CopyFrom on save.
            Abweichung.CopyFrom(abweichung);

            // Read-only mode changes only what Speichern does; it still closes the window but
            // skips validation and writing back.
            IsReadOnly = isReadOnly;

            // Initialize combo box values (like other dialogs)
            CbBasisAbweichung.ItemsSource = DataQsStammRegelAbweichungen.TableBasisAbweichung
                .Where(item => item.Wert != DataQsStammRegelAbweichungen.eBasisAbweichung.Unbekannt)
                .ToList();

            // This must run after Abweichung is set because it reads the basis. For
            // Vorerfassungsfeld, Reisekosten or Durchschnitt it already rewrites WertRelativ or
            // WertProzentual on the working copy to Wert before the user changes anything.
            UpdateArtAbweichungItemsSource();

            // Initialize durchschnitt combo box (1-10)
            var durchschnittItems = new List<ComboBoxItem>();
            // The range 1 to 10 matches the Durchschnitt check in ValidateInput. For i = 3 the
            // entry shows the translated pattern filled with 3, and its Wert is 3.
            for (int i = 1; i <= 10; i++)
            {
                durchschnittItems.Add(new ComboBoxItem { Wert = i, BezeichnungGlobal = string.Format(MyGlobal.GetTranslation(@"Combobox-DurchschnittNummer"), i) });
            }

            CbDurchschnitt.ItemsSource = durchschnittItems;

            // The effect box sets IsFehler: false is a warning, true an error.
            CbAuswirkung.ItemsSource = new List<DataCombobox<bool>>
            {
                new DataCombobox<bool> { Wert = false, BezeichnungKey = "Combobox-Warnung" },
                new DataCombobox<bool> { Wert = true, BezeichnungKey = "Combobox-Fehler" },
            };
            
            // Bindings resolve against the window's own properties, so Abweichung, the Show flags
            // and the labels are all paths relative to this window.
            DataContext = this;
            IsOk = false;
            // Visibility is computed before the labels, and both read the working copy that the
            // combo sources were built from.
            UpdateFieldVisibility();
            UpdateLabels();
        }

        /// <summary>
        /// Null means no uniqueness check; ValidateUniqueness then always passes.
        /// </summary>
        public Func<DataQsStammRegelAbweichungen.eBasisAbweichung, int, DataQsStammRegelAbweichungen, bool>? ValidateCallback { get; private set; }

        /// <summary>
        /// Becomes true only when OnSpeichernClick has validated and copied back. A read-only close
        /// or a cancel leaves it false, so callers can use it to decide whether to reload.
        /// </summary>
        public bool IsOk { get; private set; }

        public bool IsNotReadOnly => !IsReadOnly;

        public string TranslateAbbrechen => MyGlobal.GetTranslation(@"GlobalHeader-Abbrechen");

        public string TranslateSpeichern => MyGlobal.GetTranslation(@"GlobalHeader-Speichern");

        public string TranslateOk => MyGlobal.GetTranslation(@"GlobalHeader-Ok");

        public bool ShowNummerAndName
        {
            get { return _showNummerAndName; }
            set { SetProperty(ref _showNummerAndName, value); }
        }

        public bool ShowLohnartSelection
        {
            get { return _showLohnartSelection; }
            set { SetProperty(ref _showLohnartSelection, value); }
        }

        public bool ShowDurchschnittSelection
        {
            get { return _showDurchschnittSelection; }
            set { SetProperty(ref _showDurchschnittSelection, value); }
        }

        public bool ShowVorerfassungsfeldSelection
        {
            get { return _showVorerfassungsfeldSelection; }
            set { SetProperty(ref _showVorerfassungsfeldSelection, value); }
        }

        public bool ShowDurchschnittFields
        {
            get { return _showDurchschnittFields; }
            set { SetProperty(ref _showDurchschnittFields, value); }
        }

        public bool ShowNurBeiWertenPruefenFlag
        {
            get { return _showNurBeiWertenPruefenFlag; }
            set { SetProperty(ref _showNurBeiWertenPruefenFlag, value); }
        }

        public string SelectionLabel
        {
            get { return _selectionLabel; }
            set { SetProperty(ref _selectionLabel, value); }
        }

        public string WertVonLabel
        {
            get { return _wertVonLabel; }
            set { SetProperty(ref _wertVonLabel, value); }
        }

        public string WertBisLabel
        {
            get { return _wertBisLabel; }
            set { SetProperty(ref _wertBisLabel, value); }
        }

        /// <summary>
        /// Falls back to an empty string when either the working copy or its Name is null, so the
        /// bound text never receives null.
        /// </summary>
        public string VorerfassungsfeldDisplayName
        {
            get
            {
                return Abweichung?.Name ?? "";
            }
        }

        public DataQsStammRegelAbweichungen Abweichung
        {
            get { return _abweichung; }
            set { SetProperty(ref _abweichung, value); }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        /// <summary>
        /// True for every type other than WertProzentual, and also when Abweichung is null, because
        /// a null type does not equal WertProzentual.
        /// </summary>
        public bool ShowWertVonAsDecimal
        {
            get
            {
                return Abweichung?.ArtAbweichung != DataQsStammRegelAbweichungen.eArtAbweichung.WertProzentual;
            }
        }

        /// <summary>
        /// Always the opposite of ShowWertVonAsDecimal. For a null Abweichung it is false, so the
        /// decimal editor is the default.
        /// </summary>
        public bool ShowWertVonAsPercent
        {
            get
            {
                return Abweichung?.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertProzentual;
            }
        }

        /// <summary>
        /// Derives the caption of the selection field from the basis and the captions of the range
        /// fields from the type. For example, type WertProzentual gives the ProzentVon/ProzentBis
        /// labels and every other type gives the WertVon/WertBis labels.
        /// </summary>
        private void UpdateLabels()
        {
            // Bases without a selection field, such as Nettobetrag, match none of these branches
            // and keep the previous SelectionLabel. That field is hidden for them anyway.
            if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Lohnart)
            {
                SelectionLabel = MyGlobal.GetTranslation(@"GlobalLabel-Lohnart");
            }
            else if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt)
            {
                SelectionLabel = MyGlobal.GetTranslation(@"GlobalLabel-Durchschnitt");
            }
            else if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Vorerfassungsfeld)
            {
                SelectionLabel = MyGlobal.GetTranslation(@"GlobalLabel-Vorerfassungsfeld");
            }

            bool isProzentual = Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertProzentual;
            WertVonLabel = MyGlobal.GetTranslation(isProzentual ? @"GlobalLabel-ProzentVon" : @"GlobalLabel-WertVon");
            WertBisLabel = MyGlobal.GetTranslation(isProzentual ? @"GlobalLabel-ProzentBis" : @"GlobalLabel-WertBis");

            // Notify that ShowWertVonAsDecimal/ShowWertVonAsPercent might have changed
            OnPropertyChanged(nameof(SelectionLabel));
            OnPropertyChanged(nameof(WertVonLabel));
            OnPropertyChanged(nameof(WertBisLabel));
            OnPropertyChanged(nameof(ShowWertVonAsDecimal));
            OnPropertyChanged(nameof(ShowWertVonAsPercent));
        }

        public RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; }

        public RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> TableVorerfassungsfelder { get; }

        /// <summary>
        /// The order matters here. Visibility is recomputed first so ShowNummerAndName already
        /// reflects the new basis before Nummer and Name are cleared. Labels follow, then the
        /// allowed types, which may reset the type to Wert.
        /// </summary>
        private void CbBasisAbweichung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateFieldVisibility();

            // Switching to a basis without a number, e.g. from Lohnart 100 to Gesamtbrutto, drops
            // the stale number and name. Validation and the uniqueness callback then see Nummer 0.
            if (!ShowNummerAndName)
            {
                Abweichung.Nummer = 0;
                Abweichung.Name = "";
            }
            
            UpdateLabels();
            UpdateArtAbweichungItemsSource();
        }

        /// <summary>
        /// The type affects the range labels, the percent or decimal editor and whether the
        /// Durchschnitt fields show, so all of these are refreshed.
        /// </summary>
        private void CbArtAbweichung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateFieldVisibility();
            UpdateLabels();
        }

        /// <summary>
        /// Restricts the type combo to the types allowed for the current basis. If the current type
        /// is no longer allowed, it is coerced on the working copy before the new list is assigned.
        /// </summary>
        private void UpdateArtAbweichungItemsSource()
        {
            // For these three bases the list holds only Wert. Every other basis offers every type
            // except Unbekannt.
            if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Vorerfassungsfeld
                || Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Reisekosten
                || Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt)
            {
                // Nur WERT ist erlaubt
                if (Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertRelativ
                    || Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertProzentual)
                {
                    Abweichung.ArtAbweichung = DataQsStammRegelAbweichungen.eArtAbweichung.Wert;
                }

                // The list is rebuilt on each call, so the combo gets a fresh ItemsSource; the
                // UpdateTarget below makes the selection appear in the new list.
                var allowed = DataQsStammRegelAbweichungen.TableArtAbweichung
                    .Where(item => item.Wert == DataQsStammRegelAbweichungen.eArtAbweichung.Wert)
                    .ToList();

                CbArtAbweichung.ItemsSource = allowed;
            }
            else
            {
                var allowed = DataQsStammRegelAbweichungen.TableArtAbweichung
                    .Where(item => item.Wert != DataQsStammRegelAbweichungen.eArtAbweichung.Unbekannt)
                    .ToList();

                CbArtAbweichung.ItemsSource = allowed;
            }

            // Force SelectedValue evaluation again if re-assigned (so formatting is correct)
            CbArtAbweichung.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedValueProperty)?.UpdateTarget();
        }

        /// <summary>
        /// Derives every visibility flag from the working copy's current basis and type. Only
        /// ShowDurchschnittFields depends on the type; the other five depend on the basis.
        /// </summary>
        private void UpdateFieldVisibility()
        {
            ShowNummerAndName = IsNummerAndNameRequired(Abweichung.BasisAbweichung);
            ShowLohnartSelection = Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Lohnart;
            ShowDurchschnittSelection = Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt;
            ShowVorerfassungsfeldSelection = Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Vorerfassungsfeld;
            // Shows for the relative and percentage types whatever the basis; for the three
            // Wert-only bases the type has already been forced to Wert, so it stays hidden there.
            ShowDurchschnittFields = Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertRelativ || Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.WertProzentual;
            ShowNurBeiWertenPruefenFlag = Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt;

            // Explicitly notify WPF that these properties have changed
            OnPropertyChanged(nameof(ShowNummerAndName));
            OnPropertyChanged(nameof(ShowLohnartSelection));
            OnPropertyChanged(nameof(ShowDurchschnittSelection));
            OnPropertyChanged(nameof(ShowVorerfassungsfeldSelection));
            OnPropertyChanged(nameof(ShowDurchschnittFields));
            OnPropertyChanged(nameof(ShowNurBeiWertenPruefenFlag));
        }

        /// <summary>
        /// Returns false for Unbekannt and the four fixed totals and true for every other basis.
        /// This is the set that drives the clearing in CbBasisAbweichung_SelectionChanged and the
        /// branch in ValidateInput.
        /// </summary>
        private bool IsNummerAndNameRequired(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            return basisAbweichung != DataQsStammRegelAbweichungen.eBasisAbweichung.Unbekannt
                && basisAbweichung != DataQsStammRegelAbweichungen.eBasisAbweichung.Auszahlungsbetrag
                && basisAbweichung != DataQsStammRegelAbweichungen.eBasisAbweichung.Gesamtbrutto
                && basisAbweichung != DataQsStammRegelAbweichungen.eBasisAbweichung.Nettobetrag
                && basisAbweichung != DataQsStammRegelAbweichungen.eBasisAbweichung.Reisekosten;
        }

        /// <summary>
        /// In read-only mode the window closes without validating or copying, so IsOk stays false.
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            if (IsReadOnly)
            {
                Close();
                return;
            }

            // A failed check has already shown its alert; the window stays open with the user's
            // input intact.
            if (!ValidateInput())
                return;

            // Copy data back to the input object
            _originalAbweichung.CopyFrom(Abweichung);
            IsOk = true;
            Close();
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure shows its message and returns
        /// false. The order is: basis, type, the rules for each basis, the range, then uniqueness,
        /// so the callback runs only for otherwise valid input.
        /// </summary>
        private bool ValidateInput()
        {
            // Validate Basis Abweichung
            if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Unbekannt)
            {
                MyRadWindow.Alert(@"GlobalHeader-MsgQsBasisAbweichungWaehlen");
                return false;
            }

            // Validate Art Abweichung
            if (Abweichung.ArtAbweichung == DataQsStammRegelAbweichungen.eArtAbweichung.Unbekannt)
            {
                MyRadWindow.Alert(@"GlobalHeader-MsgQsArtAbweichungWaehlen");
                return false;
            }

            // Validate specific requirements for different types
            if (ShowNummerAndName)
            {
                // This relies on ShowNummerAndName having been refreshed for the current basis by
                // the selection handlers or the constructor.
                if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Lohnart)
                {
                    if (string.IsNullOrWhiteSpace(Abweichung.Name))
                    {
                        MyRadWindow.Alert(@"GlobalHeader-MsgQsNameLeer");
                        return false;
                    }
                    // A name alone is not enough; choosing a Lohnart through the picker sets both
                    // values together.
                    if (Abweichung.Nummer <= 0)
                    {
                        MyRadWindow.Alert(@"GlobalHeader-MsgQsNummerGroesserNull");
                        return false;
                    }
                }
                else if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt)
                {
                    // Accepts exactly the values offered by the Durchschnitt combo; 0 or 11 is
                    // rejected.
                    if (Abweichung.Nummer <= 0 || Abweichung.Nummer > 10)
                    {
                        MyRadWindow.Alert(@"GlobalHeader-MsgQsDurchschnitt1Bis10");
                        return false;
                    }
                }
                else if (Abweichung.BasisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Vorerfassungsfeld)
                {
                    // Guid.Empty means no field has been picked yet through
                    // OnVorerfassungsfeldAuswaehlen.
                    if (Abweichung.IdVorerfassungfeld == System.Guid.Empty)
                    {
                        MyRadWindow.Alert(@"GlobalHeader-MsgQsVorerfassungsfeldWaehlen");
                        return false;
                    }
                }
            }

            // Validate Wert range
            if (Abweichung.WertVon > Abweichung.WertBis)
            {
                // Equal bounds pass; only WertVon strictly above WertBis, e.g. 10 to 5, is
                // rejected.
                MyRadWindow.Alert(@"GlobalHeader-MsgQsWertVonGroesserWertBis");
                return false;
            }

            // Check uniqueness via callback
            if (!ValidateUniqueness())
                return false;

            return true;
        }

        /// <summary>
        /// Asks the caller whether the rule would collide with an existing one. The four
        /// fixed-total bases pass 0 as the number because only the type has to be unique. Lohnart,
        /// Durchschnitt and Vorerfassungsfeld pass Nummer, so e.g. Lohnart 100 may exist once. Any
        /// other basis passes without a call.
        /// </summary>
        private bool ValidateUniqueness()
        {
            if (ValidateCallback == null)
                return true;

            var basisAbweichung = Abweichung.BasisAbweichung;

            if (IsUniqueTypeRequired(basisAbweichung))
            {
                // Typ darf nur einmalig vorkommen
                if (!ValidateCallback.Invoke(basisAbweichung, 0, _originalAbweichung))
                {
                    // Uses the localized name of the basis in the message, falling back to the
                    // enum name.
                    string displayName = GetBasisAbweichungDisplayName(basisAbweichung);
                    MyRadWindow.Alert(string.Format(MyGlobal.GetTranslation(@"GlobalHeader-MsgQsTypNurEinmalig"), displayName), true);
                    return false;
                }
            }
            else if (IsNummerUniqueRequired(basisAbweichung))
            {
                // Typ + Nummer Kombination darf nur einmalig vorkommen
                if (!ValidateCallback.Invoke(basisAbweichung, Abweichung.Nummer, _originalAbweichung))
                {
                    string displayName = GetBasisAbweichungDisplayName(basisAbweichung);
                    MyRadWindow.Alert(
                        string.Format(MyGlobal.GetTranslation(@"GlobalHeader-MsgQsNummerFuerTypVorhanden"), Abweichung.Nummer, displayName),
                        true);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens a grid picker over the Lohnarten supplied by the caller. Cancelling, which yields
        /// a null SelectedItem, leaves the working copy unchanged.
        /// </summary>
        private void OnLohnartAuswaehlen(object sender, RoutedEventArgs e)
        {
            var columns = new[]
            {
                new Telerik.Windows.Controls.GridViewDataColumn
                {
                    Header = MyGlobal.GetTranslation(@"GlobalHeader-Bezeichnung"),
                    DataMemberBinding = new System.Windows.Data.Binding(nameof(DataLohnLuGLohnart.BezeichnungDeutsch)),
                    Width = Telerik.Windows.Controls.GridViewLength.Auto,
                    MinWidth = 200
                },
                new Telerik.Windows.Controls.GridViewDataColumn
                {
                    DataMemberBinding = new System.Windows.Data.Binding(nameof(DataLohnLuGLohnart.Nummer)),
                    Header = MyGlobal.GetTranslation(@"GlobalHeader-Nummer"),
                    Width = Telerik.Windows.Controls.GridViewLength.Auto,
                    MinWidth = 300
                },
            };

            // The two property names list the columns that the picker offers for searching.
            var dlgSelect = new DlgRealGenericAuswahl<DataLohnLuGLohnart>(
                MyGlobal.GetTranslation(@"GlobalHeader-LohnartAuswaehlen"),
                TableLohnarten.ToList(),
                columns,
                new string[] { nameof(DataLohnLuGLohnart.BezeichnungDeutsch), nameof(DataLohnLuGLohnart.Nummer) },
                900,
                800);

            dlgSelect.ShowDialog();

            if (dlgSelect.SelectedItem is null)
                return;

            // Number and name are taken from the same row, which is what the Lohnart checks in
            // ValidateInput expect.
            Abweichung.Nummer = dlgSelect.SelectedItem.Nummer;
            Abweichung.Name = dlgSelect.SelectedItem.BezeichnungDeutsch;
        }

        /// <summary>
        /// Opens a grid picker over the Vorerfassungsfelder supplied by the caller. On a choice it
        /// stores the field's Id and builds the name from mask and field, e.g. mask "Stunden" with
        /// field "Total" gives "Stunden - Total".
        /// </summary>
        private void OnVorerfassungsfeldAuswaehlen(object sender, RoutedEventArgs e)
        {
            var columns = new[]
            {
                new Telerik.Windows.Controls.GridViewDataColumn
                {
                    Header = MyGlobal.GetTranslation(@"GlobalHeader-Maskenname"),
                    DataMemberBinding = new System.Windows.Data.Binding(nameof(DataLohnMonatsdatenVorefassungFeld.MaskeBezeichnung)),
                    Width = Telerik.Windows.Controls.GridViewLength.Auto,
                    MinWidth = 200
                },
                new Telerik.Windows.Controls.GridViewDataColumn
                {
                    DataMemberBinding = new System.Windows.Data.Binding(nameof(DataLohnMonatsdatenVorefassungFeld.FeldBezeichnung)),
                    Header = MyGlobal.GetTranslation(@"GlobalHeader-Feldname"),
                    Width = Telerik.Windows.Controls.GridViewLength.Auto,
                    MinWidth = 200
                },
            };

            var dlgSelect = new DlgRealGenericAuswahl<DataLohnMonatsdatenVorefassungFeld>(
                MyGlobal.GetTranslation(@"GlobalHeader-VorerfassungsfeldAuswaehlen"),
                TableVorerfassungsfelder.ToList(),
                columns,
                new string[] { @"Maskenname", @"Feldname" },
                900,
                800);

            dlgSelect.ShowDialog();

            if (dlgSelect.SelectedItem is null)
                return;

            Abweichung.IdVorerfassungfeld = dlgSelect.SelectedItem.Id;
            Abweichung.Name = dlgSelect.SelectedItem.MaskeBezeichnung + " - " + dlgSelect.SelectedItem.FeldBezeichnung;
            // VorerfassungsfeldDisplayName is computed from Name and has no setter, so its change
            // must be announced by hand.
            OnPropertyChanged(nameof(VorerfassungsfeldDisplayName));
        }

        /// <summary>
        /// The fixed-total bases, which may occur only once per rule whatever the number. This set
        /// is disjoint from IsNummerUniqueRequired.
        /// </summary>
        private bool IsUniqueTypeRequired(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            return basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Auszahlungsbetrag
                || basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Gesamtbrutto
                || basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Nettobetrag
                || basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Reisekosten;
        }

        /// <summary>
        /// Bases whose uniqueness is judged by the pair of basis and number.
        /// </summary>
        private bool IsNummerUniqueRequired(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            return basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Lohnart
                || basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Durchschnitt
                || basisAbweichung == DataQsStammRegelAbweichungen.eBasisAbweichung.Vorerfassungsfeld;
        }

        /// <summary>
        /// Looks up the localized text of the basis in TableBasisAbweichung; if no entry matches,
        /// the enum name is used, so the message never shows an empty name.
        /// </summary>
        private string GetBasisAbweichungDisplayName(DataQsStammRegelAbweichungen.eBasisAbweichung basisAbweichung)
        {
            var item = DataQsStammRegelAbweichungen.TableBasisAbweichung.FirstOrDefault(x => x.Wert == basisAbweichung);
            return item?.BezeichnungGlobal ?? basisAbweichung.ToString();
        }

        /// <summary>
        /// The working copy is simply discarded; the caller's object was never written to.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            IsOk = false;
            Close();
        }

        /// <summary>
        /// Item type of the Durchschnitt combo: Wert holds the number from 1 to 10 and
        /// BezeichnungGlobal the formatted display text.
        /// </summary>
        public class ComboBoxItem
        {
            public int Wert { get; set; }

            public string BezeichnungGlobal { get; set; }

        }

    }
}
