/*
 * Holds one calendar entry for an employee: a Datum with an absence key number, a wage type, hours
 * and days, a deviating factor, a deviating wage change and a cost centre. Each value sits in a
 * private field and is written through the BindableBase SetProperty.
 */
namespace privoRo.Lohn {
    public class DataMitarbeiterKalender : privoRo.Global.BindableBase {
        #region Constructor

        /// <summary>
        /// Sets every number to zero, Datum to DateTime.MinValue and Kostenstelle to an empty
        /// string, so a new entry starts with no null text.
        /// </summary>
        public DataMitarbeiterKalender() {
            Datum = System.DateTime.MinValue;
            AusfallschluesselNummer = 0;
            Lohnart = 0;
            Stunden = 0;
            Tage = 0;
            // Both deviation values start at zero. Whether zero means that no deviation applies is
            // left to the code that reads them.
            AbweichenderFaktor = 0;
            AbweichendeLohnveraenderung = 0;
            Kostenstelle = "";
        }

        #endregion

        #region property

        private System.DateTime datum;

        public System.DateTime Datum {
            get => datum;
            set => this.SetProperty(ref datum, value);
        }

        private int ausfallschluesselNummer;

        public int AusfallschluesselNummer {
            get => ausfallschluesselNummer;
            set => this.SetProperty(ref ausfallschluesselNummer, value);
        }

        private int lohnart;

        public int Lohnart {
            get => lohnart;
            set => this.SetProperty(ref lohnart, value);
        }

        private decimal stunden;

        public decimal Stunden {
            get => stunden;
            set => this.SetProperty(ref stunden, value);
        }

        private decimal tage;

        public decimal Tage {
            get => tage;
            set => this.SetProperty(ref tage, value);
        }

        private decimal abweichenderFaktor;

        public decimal AbweichenderFaktor {
            get => abweichenderFaktor;
            set => this.SetProperty(ref abweichenderFaktor, value);
        }

        private decimal abweichendeLohnveraenderung;

        public decimal AbweichendeLohnveraenderung {
            get => abweichendeLohnveraenderung;
            set => this.SetProperty(ref abweichendeLohnveraenderung, value);
        }

        private string kostenstelle;

        public string Kostenstelle {
            get => kostenstelle;
            set => this.SetProperty(ref kostenstelle, value);
        }

        #endregion
    }
}
