/*
 * Describes one access-right entry with bindable properties: its own number, a parent number, an
 * element name, a description, the IsNurFuerKanzelitmitarbeiter flag and a list of required
 * license right numbers. The constructor assigns every scalar through its setter, giving zeros,
 * empty strings and false, and creates an empty list.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Extras
{
    public class DataExtrasZugriffExecute: BindableBase
    {
        public DataExtrasZugriffExecute()
        {
            ExtrasZugriffExecuteLfdNr = 0;
            FkExtrasZugriffExecuteParentLfdNr = 0;
            Beschreibung = "";
            ElementName = "";
            IsNurFuerKanzelitmitarbeiter = false;
            // A new list per instance, so two entries never share one list unless a caller assigns
            // the same object.
            ErforderlicheRechteLizenz = new List<int>();
        }

        private int _extrasZugriffExecuteLfdNr;
        private int _fkExtrasZugriffExecuteParentLfdNr;
        /// <summary>
        /// No initializers, so these two strings are null until the constructor assigns empty
        /// strings.
        /// </summary>
        private string _elementName;
        private string _beschreibung;
        private bool _isNurFuerKanzelitmitarbeiter;

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public int ExtrasZugriffExecuteLfdNr
        {
            get { return _extrasZugriffExecuteLfdNr; }
            set { SetProperty(ref _extrasZugriffExecuteLfdNr, value); }
        }

        /// <summary>
        /// Eigenschaft (Primary or Foreign Key)
        /// </summary>
        public int FkExtrasZugriffExecuteParentLfdNr
        {
            get { return _fkExtrasZugriffExecuteParentLfdNr; }
            set { SetProperty(ref _fkExtrasZugriffExecuteParentLfdNr, value); }
        }

        /// <summary>
        /// ElementName
        /// </summary>
        public string ElementName
        {
            get { return _elementName; }
            set { SetProperty(ref _elementName, value); }
        }

        /// <summary>
        /// Beschreibung des Rechtes
        /// </summary>
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

        /// <summary>
        /// Exklusiv Kanzleimitarbeiter
        /// </summary>
        public bool IsNurFuerKanzelitmitarbeiter
        {
            get { return _isNurFuerKanzelitmitarbeiter; }
            set { SetProperty(ref _isNurFuerKanzelitmitarbeiter, value); }
        }

        /// <summary>
        /// Auto-property outside SetProperty: replacing the list or changing its contents goes past
        /// the inherited SetProperty.
        /// </summary>
        public List<int> ErforderlicheRechteLizenz { get; set; }
        #endregion
    }
}
