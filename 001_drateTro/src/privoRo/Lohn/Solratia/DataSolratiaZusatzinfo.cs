/*
 * Holds extra values for an A1 case that the code keeps alongside the posting: the entry and exit
 * dates, a hint text for missing details, and the chosen recipient of the A1 certificate. The
 * constructor calls Clear, which sets an empty text, DateTime.MinValue for both dates and
 * Unbekannt as the recipient. CopyFrom copies all four values from a source and clears them when
 * the source is null. Unlike the other data classes, it has no list overload.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Solratia
{
    /// <summary>
    /// Daten für SOLRATIA, die nicht in Datenbank gespeichert werden
    /// </summary>
    public class DataSolratiaZusatzinfo : BindableBase
    {
        /// <summary>
        /// Starts as Unbekannt even before Clear runs, because Unbekannt is the enum's zero value.
        /// </summary>
        private eEmpfaengerA1 _empfaengerA1;
        private DateTime _eintritt;
        private DateTime _austritt;
        private string _hinweistextA1FehlendeAngaben = "";

        #region ConstructorAndMethods
        public DataSolratiaZusatzinfo()
        {
            Clear();
        }
        public void Clear()
        {
            HinweistextA1FehlendeAngaben = "";
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            EmpfaengerA1 = eEmpfaengerA1.Unbekannt;
        }
        /// <summary>
        /// A null source resets every value, so the object never keeps a recipient or dates from an
        /// earlier case.
        /// </summary>
        public void CopyFrom(DataSolratiaZusatzinfo? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            HinweistextA1FehlendeAngaben = source.HinweistextA1FehlendeAngaben;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            EmpfaengerA1 = source.EmpfaengerA1;
        }
        #endregion

        #region Properties-HinweistextA1FehlendeAngaben
        /// <summary>
        /// Hinweistext für fehlende Angaben aus Vollmacht
        /// </summary>
        public string HinweistextA1FehlendeAngaben
        {
            get => this._hinweistextA1FehlendeAngaben;
            set => SetProperty(ref _hinweistextA1FehlendeAngaben, value);
        }
        #endregion

        #region Properties-Eintritt
        /// <summary>
        /// Das Eintrittsdatum in die DA-Firma
        /// </summary>
        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }
        #endregion

        #region Properties-Austritt
        /// <summary>
        /// Das Austrittsdatum aus der DA-Firma
        /// </summary>
        public DateTime Austritt
        {
            get => this._austritt;
            set => SetProperty(ref _austritt, value);
        }
        #endregion
        #region Properties-EmpfaengerA1
        /// <summary>
        /// Der Empfaenger für A1-Bescheinigung, Hinweistext etc.
        /// </summary>
        public eEmpfaengerA1 EmpfaengerA1
        {
            get => this._empfaengerA1;
            set => SetProperty(ref _empfaengerA1, value);
        }
        #endregion


        #region Enum-eEmpfaengerA1
        /// <summary>
        /// Definition für eEmpfaengerA1
        /// </summary>
        public enum eEmpfaengerA1
        {
            Unbekannt = 0, // Der Entscheid ist noch nicht erfolgt.
            /// <summary>
            /// The explicit numbers make each recipient a fixed integer. Reordering or renumbering
            /// them would change the meaning of any value already held as a number.
            /// </summary>
            Krankenkasse = 1,
            AbweichendeKrankenkasse = 2,
            Versorgungswerk = 3,
            Rentenversicherung = 4,
            KrankenkasseFehlt = 5,
            AbweichendeKrankenkasseFehlt = 6,
            A1NichtMoeglich = 7,
        }
        #endregion
    }
}
