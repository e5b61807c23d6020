/*
 * Holds one settings record of two int numbers, two scanner flags, a resolution and two enum
 * choices, plus a static list that pairs each eScannerBildoptimierung value with a text key. Clear
 * sets the numbers to 0, the flags to false, the resolution to 300 and the enums to Graustufen and
 * DurchScanner, and the constructor calls it. CopyFrom copies from a single instance only and
 * clears on null.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnBridalorZugriffLoginSettings : BindableBase
    {
        #region ----- Enums -----

        /// <summary>
        /// The values are numbered 0 to 2. DurchScanner is 0 and is also the value Clear sets.
        /// </summary>
        public enum eScannerBildoptimierung
        {
            DurchScanner = 0,
            Mittel = 1,
            Stark = 2
        }

        /// <summary>
        /// The values are numbered 0 to 2. Clear picks Graustufen (1), so default(eBildmodus),
        /// which is SchwarzWeiss, is not the reset value.
        /// </summary>
        public enum eBildmodus
        {
            SchwarzWeiss = 0,
            Graustufen = 1,
            Farbig = 2,
        }

        #endregion


        #region ----- Variablen -----
        
        private int bridalorZugriffLoginSettingsLfdNr;
        private int fkZugriffLoginLfdNr;
        private bool scannerScannerdialog;
        private bool scannerUseWia;
        /// <summary>
        /// No range is enforced here: the setter accepts any int, including 0 or negatives, and
        /// Clear puts it back to 300.
        /// </summary>
        private int scannerAufloesung;
        private eBildmodus scannerBildmodus;
        private eScannerBildoptimierung scannerBildoptimierung;

        #endregion


        #region ----- Init -----

        public DataLohnBridalorZugriffLoginSettings()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorZugriffLoginSettingsLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            ScannerAufloesung = 300;
            ScannerBildmodus = eBildmodus.Graustufen;
            ScannerScannerdialog = false;
            ScannerUseWia = false;
            ScannerBildoptimierung = eScannerBildoptimierung.DurchScanner;
        }

        /// <summary>
        /// All seven fields are copied. Unlike the other record classes in this namespace, this
        /// class has no CopyFrom overload for a list, so callers with a list must pick the element
        /// themselves.
        /// </summary>
        public void CopyFrom(DataLohnBridalorZugriffLoginSettings source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorZugriffLoginSettingsLfdNr = source.BridalorZugriffLoginSettingsLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            ScannerAufloesung = source.ScannerAufloesung;
            ScannerBildmodus = source.ScannerBildmodus;
            ScannerScannerdialog = source.ScannerScannerdialog;
            ScannerUseWia = source.ScannerUseWia;
            ScannerBildoptimierung = source.ScannerBildoptimierung;
        }
        #endregion

        #region ----- Properties ------
        public int BridalorZugriffLoginSettingsLfdNr
        {
            get { return bridalorZugriffLoginSettingsLfdNr; }
            set { SetProperty(ref bridalorZugriffLoginSettingsLfdNr, value); }
        }

        public int FkZugriffLoginLfdNr
        {
            get { return fkZugriffLoginLfdNr; }
            set { SetProperty(ref fkZugriffLoginLfdNr, value); }
        }

        public bool ScannerScannerdialog
        {
            get { return scannerScannerdialog; }
            set { SetProperty(ref scannerScannerdialog, value); }
        }

        public bool ScannerUseWia
        {
            get { return scannerUseWia; }
            set { SetProperty(ref scannerUseWia, value); }
        }

        public int ScannerAufloesung
        {
            get { return scannerAufloesung; }
            set { SetProperty(ref scannerAufloesung, value); }
        }

        public eBildmodus ScannerBildmodus
        {
            get { return scannerBildmodus; }
            set { SetProperty(ref scannerBildmodus, value); }
        }

        public eScannerBildoptimierung ScannerBildoptimierung
        {
            get { return scannerBildoptimierung; }
            set { SetProperty(ref scannerBildoptimierung, value); }
        }

        /// <summary>
        /// A new list of three entries is built on every read, in enum order 0 to 2, so each caller
        /// gets its own list. JsonIgnore keeps it out of Json.NET output. In this class only
        /// eScannerBildoptimierung gets such a list; eBildmodus does not.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung>> TableScannerBildoptimierung
        {
            get
            {
                return new List<DataCombobox<DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung>>
                {
                    new DataCombobox<DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung>{Wert = DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.DurchScanner, BezeichnungKey = "Combobox-DurchScanner" },
                    new DataCombobox<DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung>{Wert = DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.Mittel, BezeichnungKey = "Combobox-Mittel" },
                    new DataCombobox<DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung>{Wert = DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.Stark, BezeichnungKey = "Combobox-Stark" },
                };
            }
        }

        #endregion
    }
}
