/*
 * Holds one proposed field change for display and approval: field name, old and new value, a
 * take-over flag and display helpers, each raising change notifications through SetProperty.
 * Assigning NeuerWert derives the type flags IsDatum, IsText or IsInt from the runtime type of the
 * value. When IsInt applies, ItemsSource maps integer values to labels, which GetDisplayName
 * reads. NeuerWertDisplayName and AlterWert are plain strings set from outside.
 */
using System;
using System.Linq;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.LohnAufgabenModel
{
    /// <summary>
    /// Datenklasse für die Aufgabenmodells > einzelne Änderungsoperation
    /// </summary>
    public class ModelAenderungsElement : BindableBase
    {
        /// <summary>
        /// Plain auto-property that raises no change notification, so bindings do not see later
        /// assignments; the same holds for FeldName and TabIndex.
        /// </summary>
        public string AngefragterWert { get; set; }

        /// <summary>
        /// Name des zu ändernden Felds
        /// </summary>
        public string FeldName { get; set; }

        string _displayFeldName;
        /// <summary>
        /// Anzuzeigender Name des Felds, sonst FeldName
        /// </summary>
        public string DisplayFeldName
        {
            // Falls back only on null, so an empty string is shown as is.
            get { return (_displayFeldName == null) ? FeldName : _displayFeldName; }
            set { this.SetProperty(ref _displayFeldName, value); }
        }

        /// <summary>
        /// Neuer Rohwert des Feldes
        /// </summary>
        public object NeuerWert
        {
            get => _neuerWert;
            set
            {
                this.SetProperty(ref _neuerWert, value);
                // Runs after every assignment, even when SetProperty sees no change, so the type
                // flags follow the value just stored.
                this.UpdateNeuerWertTyp();
            }
        }

        /// <summary>
        /// Sets at most one flag per call and never resets one, so a string assigned after a
        /// DateTime leaves both IsDatum and IsText true; null, decimal and other types set nothing.
        /// </summary>
        private void UpdateNeuerWertTyp()
        {
            if (this.NeuerWert is DateTime)
                IsDatum = true;
            else if (this.NeuerWert is string)
                IsText = true;
            else if (this.NeuerWert is int)
                IsInt = true;
        }

        public string GetDisplayName(object newValue)
        {
            string name = "";
            if (newValue is int)
            {
                // Looks up the label whose Wert equals the value: 3 with an entry of Wert 3 and
                // Bezeichnung "Teilzeit" gives "Teilzeit". No match gives null, which becomes ""
                // below, and two entries with the same Wert make SingleOrDefault throw.
                name = this.ItemsSource?.SingleOrDefault(x => x.Wert == (int)newValue)?.Bezeichnung;
            }
            else
                name = newValue?.ToString();
            return name ?? "";
        }

        string _neuerWertDisplayName;
        /// <summary>
        /// Neuer Wert des Feldes, formatiert zur Anzeige
        /// </summary>
        public string NeuerWertDisplayName
        {
            get => _neuerWertDisplayName;
            set => this.SetProperty(ref _neuerWertDisplayName, value);
        }

        string _alterWert;
        /// <summary>
        /// Alter Wert des Feldes, formatiert zur Anzeige
        /// </summary>
        public string AlterWert
        {
            get => _alterWert;
            set => this.SetProperty(ref _alterWert, value);
        }

        bool _isUebernehmen;
        /// <summary>
        /// Ob der Wert übernommen werden soll
        /// </summary>
        public bool IsUebernehmen
        {
            get => _isUebernehmen;
            set => this.SetProperty(ref _isUebernehmen, value);
        }

        bool _isText;
        public bool IsText
        {
            get => _isText;
            set => this.SetProperty(ref _isText, value);
        }

        bool _isDatum;
        public bool IsDatum
        {
            get => _isDatum;
            set => this.SetProperty(ref _isDatum, value);
        }

        bool _isInt;
        /// <summary>
        /// Ob das Element eine Int-Auswahl ist
        /// </summary>
        public bool IsInt
        {
            get => _isInt;
            set => this.SetProperty(ref _isInt, value);
        }

        Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<int>> _itemsSource;
        /// <summary>
        /// Auswahl, wenn IsInt gesetzt ist
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<int>> ItemsSource
        {
            get => _itemsSource;
            set => this.SetProperty(ref _itemsSource, value);
        }

        bool _hasTooltip;
        public bool HasTooltip
        {
            get => _hasTooltip;
            set => this.SetProperty(ref _hasTooltip, value);
        }

        string _tooltipText;
        public string TooltipText
        {
            get => _tooltipText;
            set => this.SetProperty(ref _tooltipText, value);
        }

        private object _neuerWert;
        public int TabIndex { get; set; }

        public ModelAenderungsElement()
        {
            // Starts with an empty list, so callers can add choices without creating the
            // collection first.
            this.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>();
        }
    }
}
