/*
 * A selection dialog that lists string-valued choices in a grid and writes the chosen value into
 * one or more employee master-data records. The caller passes delegates that read and write the
 * target field, the row the dialog was opened for, and the rows selected in the calling grid. When
 * a row is activated or the select button is clicked, Save decides which records to change and
 * CopyFrom writes each one. Each changed record is then sent to the web API with the
 * UpdateLohnEinstellungenOnboardingGfos command. In time-model mode, the start week and start date
 * shown in the dialog are copied as well.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Onboarding;
using drateTro.WebApi;
using privoRo;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages.Onboarding
{
    /// <summary>
    /// Interaction logic for DlgGfosWertAuswaehlen.xaml
    /// </summary>
    public partial class DlgGfosWertAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Reads the record's current key, so CopyFrom can skip records that already hold the
        /// chosen value.
        /// </summary>
        public delegate string GetKey(DataGfosMitarbeiterStammdaten source);
        /// <summary>
        /// Writes a value into a record; the first instance gets the choice's Wert and the optional
        /// second gets its Bezeichnung.
        /// </summary>
        public delegate void SetKey(DataGfosMitarbeiterStammdaten target, string key);

        private bool _isZeitmodell;
        private int _startwocheZeitmodell;
        private DateTime _startdatumZeitmodell;

        private SetKey _setKey;
        /// <summary>
        /// May be null, in which case only the key is written.
        /// </summary>
        private SetKey _setKey2;
        private GetKey _getKey;
        /// <summary>
        /// Rows selected in the calling grid; entries may be null and are skipped by Save.
        /// </summary>
        private List<DataGfosMitarbeiterStammdaten> _selectedItems;
        private DataGfosMitarbeiterStammdaten _currentItem;

        public DlgGfosWertAuswaehlen(List<DataComboboxAuswahl<string>> liste, SetKey setKey, SetKey setKey2, GetKey getKey, DataGfosMitarbeiterStammdaten currentItem, List<DataGfosMitarbeiterStammdaten> selectedItems, bool isZeitmodell)
        {
            // The choice list and the time-model defaults are set before DataContext is assigned
            // further down.
            TableAuswahl = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<string>>();
            TableAuswahl.AddRange(liste);
            IsZeitmodell = isZeitmodell;
            // The default start is DateTime.Now.BeginOfMonth() and week 1; the user can change
            // both before choosing.
            StartdatumZeitmodell = DateTime.Now.BeginOfMonth();
            StartwocheZeitmodell = 1;

            InitializeComponent();
            _selectedItems = selectedItems;
            _currentItem = currentItem;
            _setKey = setKey;
            _setKey2 = setKey2;
            _getKey = getKey;

            // Making the main window the owner keeps the dialog above it.
            this.Owner = Application.Current.MainWindow;
            DataContext = this;
            GridAuswahl.ItemsSource = TableAuswahl;

            // Row activation, such as a double-click, saves and closes in one step, the same as
            // the select button.
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row that is not a RadRowItem holding a choice gives null, so nothing is saved, but
            // the dialog still closes.
            Save((e.Row as RadRowItem)?.Item as DataComboboxAuswahl<string>);

            this.Close();
        }

        private void Save(DataComboboxAuswahl<string> zeile)
        {
            if (zeile == null) { return; }

            // Example: the current row has number 7. If the selected rows have numbers 3, 7 and 9,
            // all three are updated. If they have only 3 and 9, only row 7 is updated.
            bool isInList = false;
            foreach(DataGfosMitarbeiterStammdaten mit in _selectedItems)
            {
                // Numbers below 1 never count as a match, so a row not linked to a payroll
                // employee cannot pull the whole selection in.
                if (mit != null && mit.FkInternetMandantLohnMitarbeiterLfdNr >= 1 && mit.FkInternetMandantLohnMitarbeiterLfdNr == _currentItem.FkInternetMandantLohnMitarbeiterLfdNr)
                {
                    isInList = true;
                }
            }

            if (isInList)
            {
                foreach (DataGfosMitarbeiterStammdaten mit in _selectedItems)
                {
                    if (mit != null && mit.FkInternetMandantLohnMitarbeiterLfdNr >= 1)
                    {
                        CopyFrom(mit, zeile);
                    }
                }
            }
            else
            {
                CopyFrom(_currentItem, zeile);
            }
        }

        private void CopyFrom(DataGfosMitarbeiterStammdaten target, DataComboboxAuswahl<string> source)
        {
            // Records not linked to a payroll employee are never written or sent.
            if (target.FkInternetMandantLohnMitarbeiterLfdNr < 1) { return; }
            // When the value is unchanged, no write and no web request happen.
            if (_getKey(target) == source.Wert) { return; }

            _setKey(target, source.Wert);
            if (_setKey2 != null) { _setKey2(target, source.Bezeichnung); }

            // Every record in one save gets the same start week and date from the dialog.
            if (IsZeitmodell)
            {
                target.StartwocheZeitmodell = StartwocheZeitmodell;
                target.StartdatumZeitmodell = StartdatumZeitmodell;      
            }

            // Each record is sent in its own request, so updating n selected rows makes n calls.
            LohnRequest inputMessage = new LohnRequest();
            inputMessage.GfosMitarbeiterStammdaten = target;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenOnboardingGfos, inputMessage);
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The button is enabled only when the change adds an item; a change that only removes
            // items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything.
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // If nothing is selected, the cast gives null and Save returns, but the dialog still
            // closes.
            Save(GridAuswahl.SelectedItem as DataComboboxAuswahl<string>);

            this.Close();
        }
        /// <summary>
        /// The time-model properties go through the base class's SetProperty so the dialog's
        /// bindings are updated.
        /// </summary>
        public bool IsZeitmodell
        {
            get { return _isZeitmodell; }
            set { SetProperty(ref _isZeitmodell, value); }
        }

        public int StartwocheZeitmodell
        {
            get { return _startwocheZeitmodell; }
            set { SetProperty(ref _startwocheZeitmodell, value); }
        }

        public DateTime StartdatumZeitmodell
        {
            get { return _startdatumZeitmodell; }
            set { SetProperty(ref _startdatumZeitmodell, value); }
        }
        /// <summary>
        /// The choices shown in GridAuswahl; filled once in the constructor.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<string>> TableAuswahl { get; set; }
    }
}
