/*
 * Edits one advance-entry master record in a dialog. The constructor wraps the given record, or a
 * new empty one, in a model and binds the grids and combo boxes straight to the record's value
 * list, its rule list and static lookup tables. Add and remove buttons change those lists in
 * place, and each time `CheckValues` runs. `CheckValues` enables the rule fields only while a rule
 * row is selected, then lets the model check again. OK calls `Speichern` and then closes. Cancel
 * only closes, but list changes were already made on the record object itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using privoRo.Global;

using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatsdatenVorerfassungStamm.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenVorerfassungStamm : MyRadWindowBase
    {
        /// <summary>
        /// Shared by every handler: holds the edited record, the lookup tables and the model-side
        /// checks.
        /// </summary>
        private ModelLohnEinstellungenMonatsdatenVorerfassungStamm _model;

        /// <summary>
        /// Dialog for one advance-entry master record: the employee values, the calculation rules
        /// that refer to them, and the months the record applies to. The page hands in its rights
        /// when it opens a stored record.
        /// </summary>
        public DlgLohnMonatsdatenVorerfassungStamm(DataLohnLuGMandant lohnMandant, DataLohnMonatsdatenVorerfassungStamm data, RadObservableCollection<DataLohnLuGLohnart> tableLohnarten, MyZugriffsrechte zugriffsrechte = null)
        {
            this._model = new ModelLohnEinstellungenMonatsdatenVorerfassungStamm();
            // A null record gives a fresh empty one, so the same dialog creates new records and
            // edits stored ones.
            this._model.AktStammdaten= data == null ? new DataLohnMonatsdatenVorerfassungStamm() : data;
            // Sorting runs before the grids are bound below, so the rows first appear in sorted
            // order.
            this._model.SortCollections();

            // The dialog gets its own list built from the caller's wage types, so the caller's
            // collection is not changed; the items themselves are the same objects.
            this._model.TableLohnarten = new RadObservableCollection<DataLohnLuGLohnart>(tableLohnarten);
            this._model.LohnMandant = lohnMandant;

            // Must run before any named control is used below, since the controls are created
            // here.
            InitializeComponent();

            this._model.Parent=this;
            this.Owner = (ContentControl)Application.Current.MainWindow;
            this.DataContext = this._model;
            // Both grids show the record's live collections, so the `Add` and `Remove` calls in
            // the handlers appear at once without rebinding.
            GridMonatswerteMitarbeiter.ItemsSource=this._model.AktStammdaten.WerteStamm;
            GridBerechnungsvorschriften.ItemsSource=this._model.AktStammdaten.Berechnungsvorschriften;

            // Both value pickers list this record's own employee values, so a rule can only refer
            // to values defined in this dialog.
            CbWert1.ItemsSource=this._model.AktStammdaten.WerteStamm;
            CbWert2.ItemsSource=this._model.AktStammdaten.WerteStamm;

            CbFormel.ItemsSource=DataLohnMonatsdatenVorerfassungStamm.TableFormel;
            CbErgebnis.ItemsSource=DataLohnMonatsdatenVorerfassungStamm.TableErgebnis;

            CbZuordnungsmonat.ItemsSource=DataLohnMonatsdatenVorerfassungStamm.TableZuordnungsmonat;
            CbKostenstelle.ItemsSource=this._model.TableKostenstellen;

            GridMonatswerteMitarbeiter.PreparingCellForEdit += GridMonatswerteMitarbeiter_PreparingCellForEdit;
            GridMonatswerteMitarbeiter.SelectionChanged += GridMonatswerteMitarbeiter_SelectionChanged;

            GridBerechnungsvorschriften.SelectionChanged+=GridBerechnungsvorschriften_SelectionChanged;

            // Model initialisation is put off until `Loaded`, when the grid columns exist.
            this.Loaded += DlgLohnMonatsdatenVorerfassungStamm_Loaded;
        }

        void DlgLohnMonatsdatenVorerfassungStamm_Loaded(object sender, RoutedEventArgs e)
        {
            // Each grid's fourth column must be a `GridViewComboBoxColumn`; otherwise the `as`
            // cast gives null and setting `ItemsSource` throws.
            this._model.Init();
            (GridMonatswerteMitarbeiter.Columns[3] as GridViewComboBoxColumn).ItemsSource = MyGlobalEnums.TableEinheit;
            (GridBerechnungsvorschriften.Columns[3] as GridViewComboBoxColumn).ItemsSource = DataLohnMonatsdatenVorerfassungStamm.TableFormel;

            // Sets the first enabled state; no rule is selected yet, so the rule fields start
            // disabled.
            CheckValues();
        }

        /// <summary>
        /// Only checkbox editors are shifted 12 units right; other editing elements are left
        /// unchanged.
        /// </summary>
        private void GridMonatswerteMitarbeiter_PreparingCellForEdit(object sender, GridViewPreparingCellForEditEventArgs e)
        {
            //Ausrichtung der Checkboxen ändern
            var checkbox = e.EditingElement as CheckBox;
            if (checkbox != null)
            {
               checkbox.Margin=new Thickness(12.0, 0.0, 0.0, 0.0);
            }
        }

        private void GridMonatswerteMitarbeiter_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            this.CheckValues();
        }

        private void OnClickNewMonatswertMitarbeiter(object sender, RoutedEventArgs e)
        {
            this._model.AktStammdaten.WerteStamm.Add(new DataLohnMonatsdatenVorerfassungStamm.DataWertStamm());
            CheckValues();
        }

        /// <summary>
        /// The button arrives as a selection event; each item in `AddedItems` is a row to remove
        /// from the record's value list.
        /// </summary>
        private void OnClickRemoveMonatswertMitarbeiter(object sender, SelectionChangedEventArgs e)
        {
            //Alle Werte entfernen
            foreach (var item in e.AddedItems)
            {
                this._model.AktStammdaten.WerteStamm.Remove(item as DataLohnMonatsdatenVorerfassungStamm.DataWertStamm);
            }
            this.CheckValues();
        }

        /// <summary>
        /// Each item is cast in the `foreach`, so any item that is not a `DataWertStamm` throws;
        /// each valid row is handed to the model in turn.
        /// </summary>
        private void OnMonatswertMitarbeiterDetailsClick(object sender, SelectionChangedEventArgs e)
        {
            //Quelle öffnen
            foreach (DataLohnMonatsdatenVorerfassungStamm.DataWertStamm stammdaten in e.AddedItems)
            {
                this._model.OnMonatswertMitarbeiterDetailsClick(stammdaten);
            }
        }



        /// <summary>
        /// The text is cleared first, so an empty selection or a rule whose wage type is not in the
        /// table shows nothing. If several items match, the last match wins. Example: wage type 42
        /// with description "Bonus" gives "0042 Bonus".
        /// </summary>
        private void GridBerechnungsvorschriften_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            _model.AktLohnartText=string.Empty;

            foreach (var item in e.AddedItems)
            {
                var vorschrift = item as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift;

                if (vorschrift != null)
                {
                    foreach (var lohnart in this._model.TableLohnarten)
                    {
                        if (vorschrift.Lohnart == lohnart.Nummer)
                        {
                            this._model.AktLohnartText = lohnart.Nummer.ToString("0000") + " " + lohnart.BezeichnungGlobal;
                        }
                    }
                }
            }

            CheckValues();
        }

        private void OnClickNewBerechnungsvorschriften(object sender, RoutedEventArgs e)
        {
            this._model.AktStammdaten.Berechnungsvorschriften.Add(new DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift());
            CheckValues();
        }

        private void OnClickRemoveBerechnungsvorschriften(object sender, SelectionChangedEventArgs e)
        {
            //Alle Einträge entfernen
            foreach (var item in e.AddedItems)
            {
                this._model.AktStammdaten.Berechnungsvorschriften.Remove(item as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift);
            }
            CheckValues();
        }

        /// <summary>
        /// Clears the picker and writes `Guid.Empty` as the rule's first value reference. With no
        /// rule selected, only the picker is cleared.
        /// </summary>
        private void OnWert1RemoveClick(object sender, RoutedEventArgs e)
        {
            this.CbWert1.SelectedIndex = -1;

            var vorschrift = this.GridBerechnungsvorschriften.SelectedItem as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift;

            if (vorschrift != null)
            {
                vorschrift.Wert1Id = Guid.Empty;
            }
 
        }

        /// <summary>
        /// Same as for the first value, but for the second picker and `Wert2Id`.
        /// </summary>
        private void OnWert2RemoveClick(object sender, RoutedEventArgs e)
        {
            this.CbWert2.SelectedIndex = -1;

            var vorschrift = this.GridBerechnungsvorschriften.SelectedItem as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift;

            if (vorschrift != null)
            {
                vorschrift.Wert2Id = Guid.Empty;
            }

        }

        private void OnLohnLohnartClick(object sender, RoutedEventArgs e)
        {
            this._model.OnLohnLohnartClick();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Saves through the model before closing; `Close` alone, as in `OnAbbrechenClick`, skips
        /// `Speichern`.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this._model.Speichern();
            this.Close();
        }

        /// <summary>
        /// Both lines use the same condition: every rule field is enabled exactly when a rule row
        /// is selected. The model's check runs after that.
        /// </summary>
        private void CheckValues()
        {
            this.CbWert1.IsEnabled = this.CbWert2.IsEnabled = this.CbFormel.IsEnabled = this.CbErgebnis.IsEnabled = this.CbKostenstelle.IsEnabled = (this.GridBerechnungsvorschriften.SelectedItem != null);
            this.TxtBezeichnung.IsEnabled = this.TxtFehlermeldung.IsEnabled = this.CbZuordnungsmonat.IsEnabled = this.TxtMultiplikator.IsEnabled = this.TxtZeile.IsEnabled = this.BtnWert1Remove.IsEnabled = this.BtnWert2Remove.IsEnabled = (this.GridBerechnungsvorschriften.SelectedItem != null);

            this._model.CheckValues();
        }

        /// <summary>
        /// `state` is true if at least one month is unchecked, so the button first checks all
        /// twelve months and only unchecks them when all are already on. Example: eleven checked
        /// and one unchecked sets all twelve to true; a second click sets all to false.
        /// </summary>
        private void OnAlleMonateClick(object sender, RoutedEventArgs e)
        {
            //Alle an oder abwählen
            var state = !this._model.AktStammdaten.IsMonat01 || !this._model.AktStammdaten.IsMonat02 || !this._model.AktStammdaten.IsMonat03 || !this._model.AktStammdaten.IsMonat04 || !this._model.AktStammdaten.IsMonat05 || !this._model.AktStammdaten.IsMonat06 || !this._model.AktStammdaten.IsMonat07 || !this._model.AktStammdaten.IsMonat08 || !this._model.AktStammdaten.IsMonat09 || !this._model.AktStammdaten.IsMonat10 || !this._model.AktStammdaten.IsMonat11 || !this._model.AktStammdaten.IsMonat12;
            this._model.AktStammdaten.IsMonat01= state;
            this._model.AktStammdaten.IsMonat02= state;
            this._model.AktStammdaten.IsMonat03= state;
            this._model.AktStammdaten.IsMonat04= state;
            this._model.AktStammdaten.IsMonat05= state;
            this._model.AktStammdaten.IsMonat06= state;
            this._model.AktStammdaten.IsMonat07= state;
            this._model.AktStammdaten.IsMonat08= state;
            this._model.AktStammdaten.IsMonat09= state;
            this._model.AktStammdaten.IsMonat10= state;
            this._model.AktStammdaten.IsMonat11= state;
            this._model.AktStammdaten.IsMonat12= state;
        }

    }
}
