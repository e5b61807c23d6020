/*
 * Bindable scanner model that exposes the scanner choice, its capabilities and the acquisition
 * options to the UI. It drives GdPicture through WIA or TWAIN, as IsUseWia selects. The usual
 * order is QueryScanners to fill the list and pick AktScanner, then QueryScannerCapabilities to
 * probe that device. After that come InitScanner, repeated AcquireImage calls checked by
 * IsNextPage, and CloseScanner, all on one caller-owned GdPictureImaging. TWAIN calls need
 * HwndHandle to be set first. LoadSettings and SaveSettings copy resolution, image mode, dialog
 * and WIA choice between these properties and the session's login settings, which also supply the
 * starting resolution.
 */
using System;
using GdPicture14;
using privoRo.Global;
using drateTro.Global;
using drateTro.Session;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.Global
{
    public class MyScanner : BindableBase
    {
        /// <summary>
        /// Its Handle is the parent window for every TWAIN call. It is null until set, and the
        /// TWAIN paths dereference it.
        /// </summary>
        System.Windows.Interop.HwndSource _hwndHandle;
        string _aktScanner;
        int _scannerAufloesung;
        bool _isUseWia;
        /// <summary>
        /// The paper source is a group of three flags: single-sided feeder, double-sided feeder or
        /// single sheet. InitScanner treats either feeder flag as feeder use.
        /// </summary>
        bool _isPapierEinseitig;
        bool _isPapierDoppelseitig;
        bool _isPapierEinzelblatt;
        /// <summary>
        /// Resolution is a group of radio-style flags. SaveSettings checks them in order, so if
        /// several are set the last one wins.
        /// </summary>
        bool _is200Dpi;
        bool _is300Dpi;
        bool _is400Dpi;
        bool _isFeeder;
        bool _isFlatbet;
        bool _isScannerOnline;
        bool _isDuplex;
        /// <summary>
        /// InitScanner applies the mode flags in sequence, each overriding the one before. If
        /// several are set, color beats grayscale and grayscale beats black-and-white.
        /// </summary>
        bool _isModusSchwarzWeiss;
        bool _isModusGraustufen;
        bool _isModusFarbe;
        bool _isScannerDialog;
        DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung _scannerBildoptimierung;

        RadObservableCollection<DataScanner> _tableScanners;

        /// <summary>
        /// Defaults to grayscale and the 300 dpi flag with no paper mode chosen. ScannerAufloesung
        /// itself comes from the session settings, which must therefore be loaded before
        /// construction.
        /// </summary>
        public MyScanner()
        {
            TableScanners = new RadObservableCollection<DataScanner>();
            AktScanner = "";
            IsPapierDoppelseitig = false;
            IsPapierEinseitig = false;
            IsPapierEinzelblatt = false;
            IsScannerOnline = false;
            IsDuplex = false;
            IsFeeder = false;
            IsFlatbet = false;
            Is200Dpi = false;
            Is300Dpi = true;
            Is400Dpi = false;
            IsModusSchwarzWeiss = false;
            IsModusGraustufen = true;
            IsModusFarbe = false;
            IsScannerDialog = false;
            IsUseWia = false;
            ScannerBildoptimierung = DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.Mittel;
            ScannerAufloesung = MySession.BridalorZugriffLoginSettings.ScannerAufloesung;

       }

        /// <summary>
        /// Rebuilds the list from scratch and resets AktScanner, so an earlier selection is lost.
        /// </summary>
        public void QueryScanners()
        {
            TableScanners.Clear();
            AktScanner = "";
            using (GdPictureImaging pictureScanner = new GdPictureImaging())
            {
                if (IsUseWia)
                {
                    int count = pictureScanner.WiaGetSourceCount();
                    // WIA sources are 1-based. Each entry shows the name and device type but is
                    // keyed by the WIA device id, which is what WiaOpenSource later receives.
                    for (int i = 1; i <= count; i++)
                    {
                        string s = pictureScanner.WiaGetSourceName(i) + " - " + pictureScanner.WiaGetSourceType(i).ToString();
                        string id = pictureScanner.WiaGetSourceID(i);
                        TableScanners.Add(new DataScanner(s, id));
                    }
                    if (TableScanners.Count > 0)
                    {
                        // With WIA the first device becomes current. If none is found AktScanner
                        // stays empty, and capability queries then return early.
                        AktScanner = TableScanners[0].ScannerId;
                    }
                }
                else
                {
                    int count = pictureScanner.TwainGetSourceCount(HwndHandle.Handle);
                    // TWAIN indices are passed as i + 1, so the calls cover 1..count. The source
                    // name serves as both label and id.
                    for (int i = 0; i < count; i++)
                    {
                        string s = pictureScanner.TwainGetSourceName(HwndHandle.Handle, i + 1);
                        TableScanners.Add(new DataScanner(s, s));
                    }
                    // For TWAIN the default source is selected, not necessarily the first list
                    // entry.
                    AktScanner = pictureScanner.TwainGetDefaultSourceName(HwndHandle.Handle);
                }
            }
        }

        /// <summary>
        /// Probes the current scanner and derives a paper mode. A feeder selects single-sided
        /// feeding; failing that, a flatbed selects single sheet; with neither, both flags stay
        /// false. The double-sided flag is not touched here and keeps its earlier value. Does
        /// nothing when no scanner is selected.
        /// </summary>
        public void QueryScannerCapabilities()
        {
            if (String.IsNullOrWhiteSpace(AktScanner))
                return;

            IsPapierEinseitig = false;
            IsPapierEinzelblatt = false;

            using (GdPictureImaging pictureScanner = new GdPictureImaging())
            {
                // If WIA is on but opening the source fails, the scanner is reported offline.
                if (IsUseWia && pictureScanner.WiaOpenSource(AktScanner))
                {
                    IsScannerOnline = true;
                    IsDuplex = pictureScanner.WiaIsDuplexAvailable();
                    IsFeeder = pictureScanner.WiaHasFeeder();
                    IsFlatbet = pictureScanner.WiaHasFlatBed();
                    // The source is closed right after the capabilities are read, and InitScanner
                    // reopens it on the acquisition object.
                    pictureScanner.WiaCloseSource();
                    if (IsFeeder)
                    {
                        IsPapierEinseitig = true;
                        return;
                    }
                    if (IsFlatbet)
                    {
                        IsPapierEinzelblatt = true;
                        return;
                    }
                }
                else if (!IsUseWia && pictureScanner.TwainOpenSource(HwndHandle.Handle, AktScanner))
                {
                    // For TWAIN the online state comes from the device itself. Duplex counts as
                    // available only when the duplex mode reports 1.
                    IsScannerOnline = pictureScanner.TwainIsDeviceOnline();
                    IsDuplex = pictureScanner.TwainGetDuplexMode() == 1;
                    IsFeeder = pictureScanner.TwainHasFeeder();
                    IsFlatbet = pictureScanner.TwainHasFlatBed();
                    pictureScanner.TwainCloseSource();
                    if (IsFeeder)
                    {
                        IsPapierEinseitig = true;
                        return;
                    }
                    if (IsFlatbet)
                    {
                        IsPapierEinzelblatt = true;
                        return;
                    }
                }
                else
                {
                    // Reached when opening fails or the mode doesn't match, so the capability
                    // flags are cleared. The paper flags were already reset above.
                    IsScannerOnline = false;
                    IsDuplex = false;
                    IsFeeder = false;
                    IsFlatbet = false;
                }
            }
        }

        /// <summary>
        /// Opens the current scanner on the given object and applies every setting to it. The
        /// source stays open for AcquireImage until CloseScanner is called on the same object.
        /// </summary>
        public void InitScanner(GdPictureImaging oGdPictureImaging)
        {
            if (IsUseWia)
            {
                oGdPictureImaging.WiaOpenSource(AktScanner);
                // The feeder is selected when either feeder mode is set; single sheet passes
                // false.
                oGdPictureImaging.WiaSelectFeeder(IsPapierEinseitig || IsPapierDoppelseitig);
                if (IsModusSchwarzWeiss)
                {
                    oGdPictureImaging.WiaSetImageIntent(WiaImageIntent.WiaIntentImageTypeText);
                }
                if (IsModusGraustufen)
                {
                    oGdPictureImaging.WiaSetImageIntent(WiaImageIntent.WiaIntentImageTypeGrayscale);
                }
                if (IsModusFarbe)
                {
                    oGdPictureImaging.WiaSetImageIntent(WiaImageIntent.WiaIntentImageTypeColor);
                }
                // The same value is used for both axes, so 300 gives 300 × 300 dpi. The paper size
                // is fixed to A4.
                oGdPictureImaging.WiaSetHorizontalResolution(ScannerAufloesung);
                oGdPictureImaging.WiaSetVerticalResolution(ScannerAufloesung);
                oGdPictureImaging.WiaSetPaperSize(WiaPageSize.A4);
                oGdPictureImaging.WiaEnableDuplex(IsPapierDoppelseitig);
                if (IsScannerDialog)
                {
                    oGdPictureImaging.WiaShowSetupDialogSource();
                }

            }
            else
            {
                oGdPictureImaging.TwainOpenSource(HwndHandle.Handle, AktScanner);
                oGdPictureImaging.TwainSelectFeeder(IsPapierEinseitig || IsPapierDoppelseitig);
                // Duplex is only set when feeding; in single-sheet mode the device's duplex
                // setting is left as it is.
                if (IsPapierEinseitig || IsPapierDoppelseitig)
                {
                    oGdPictureImaging.TwainEnableDuplex(IsPapierDoppelseitig);
                }
                // Auto-feed and auto-scan follow the feeder choice.
                if (IsPapierEinseitig || IsPapierDoppelseitig)
                {
                    oGdPictureImaging.TwainSetAutoFeed(true);
                }
                else
                {
                    oGdPictureImaging.TwainSetAutoFeed(false);
                }
                oGdPictureImaging.TwainSetAutoScan(IsPapierEinseitig || IsPapierDoppelseitig);

                if (IsModusSchwarzWeiss)
                {
                    oGdPictureImaging.TwainSetPixelType(TwainPixelType.TWPT_BW);
                }
                if (IsModusGraustufen)
                {
                    oGdPictureImaging.TwainSetPixelType(TwainPixelType.TWPT_GRAY);
                }
                if (IsModusFarbe)
                {
                    oGdPictureImaging.TwainSetPixelType(TwainPixelType.TWPT_RGB);
                }
                oGdPictureImaging.TwainSetResolution(ScannerAufloesung);
                // Noise filter, auto brightness and deskew are enabled for every TWAIN scan.
                oGdPictureImaging.TwainSetNoiseFilter(TwainNoiseFilterMode.TWNF_AUTO);
                oGdPictureImaging.TwainSetAutoBrightness(true);
                oGdPictureImaging.TwainSetAutomaticDeskew(true);
                // The device's own UI is hidden unless the scanner dialog option is on.
                oGdPictureImaging.TwainSetHideUI(!IsScannerDialog);
            }
        }

        /// <summary>
        /// Returns the GdPicture image id of the acquired page. With TWAIN the window handle is
        /// needed again.
        /// </summary>
        public int AcquireImage(GdPictureImaging oGdPictureImaging)
        {
            if (IsUseWia)
            {
                return oGdPictureImaging.WiaAcquireToGdPictureImage();
            }
            return oGdPictureImaging.TwainAcquireToGdPictureImage(HwndHandle.Handle);
        }

        /// <summary>
        /// Decides whether the acquisition loop goes on. With WIA it continues while the last call
        /// succeeded. With TWAIN, single-sheet mode stops after one page; otherwise it continues
        /// while the TWAIN state is above 5, that is state 6 or 7, with transfers still pending.
        /// </summary>
        public bool IsNextPage(GdPictureImaging oGdPictureImaging)
        {
            if (IsUseWia)
            {
                WiaStatus status = oGdPictureImaging.WiaGetLastError();
                return status == WiaStatus.Success;
            }
            return (!IsPapierEinzelblatt && ((int)oGdPictureImaging.TwainGetState()) > 5);
        }

        /// <summary>
        /// Must get the same object that InitScanner opened, so that this source is the one closed.
        /// </summary>
        public void CloseScanner(GdPictureImaging oGdPictureImaging)
        {
            if (IsUseWia)
            {
                oGdPictureImaging.WiaCloseSource();
            }
            else
            {
                oGdPictureImaging.TwainCloseSource();
            }
        }

        /// <summary>
        /// Each flag is compared with the stored value, so a resolution other than 200, 300 or 400
        /// leaves all three dpi flags false.
        /// </summary>
        public void LoadSettings()
        {
            Is200Dpi = MySession.BridalorZugriffLoginSettings.ScannerAufloesung == 200;
            Is300Dpi = MySession.BridalorZugriffLoginSettings.ScannerAufloesung == 300;
            Is400Dpi = MySession.BridalorZugriffLoginSettings.ScannerAufloesung == 400;
            IsModusSchwarzWeiss = MySession.BridalorZugriffLoginSettings.ScannerBildmodus == DataLohnBridalorZugriffLoginSettings.eBildmodus.SchwarzWeiss;
            IsModusGraustufen = MySession.BridalorZugriffLoginSettings.ScannerBildmodus == DataLohnBridalorZugriffLoginSettings.eBildmodus.Graustufen;
            IsModusFarbe = MySession.BridalorZugriffLoginSettings.ScannerBildmodus == DataLohnBridalorZugriffLoginSettings.eBildmodus.Farbig;
            IsScannerDialog = MySession.BridalorZugriffLoginSettings.ScannerScannerdialog;
            IsUseWia = MySession.BridalorZugriffLoginSettings.ScannerUseWia;
            ScannerBildoptimierung = MySession.BridalorZugriffLoginSettings.ScannerBildoptimierung;
        }

        /// <summary>
        /// When no dpi flag is set, the stored resolution stays unchanged. ScannerAufloesung is
        /// then refreshed from the stored value before saving, so choosing Is400Dpi makes later
        /// InitScanner calls use 400.
        /// </summary>
        public void SaveSettings()
        {
            if (Is200Dpi)
            {
                MySession.BridalorZugriffLoginSettings.ScannerAufloesung = 200;
            }
            if (Is300Dpi)
            {
                MySession.BridalorZugriffLoginSettings.ScannerAufloesung = 300;
            }
            if (Is400Dpi)
            {
                MySession.BridalorZugriffLoginSettings.ScannerAufloesung = 400;
            }
            if (IsModusSchwarzWeiss)
            {
                MySession.BridalorZugriffLoginSettings.ScannerBildmodus = DataLohnBridalorZugriffLoginSettings.eBildmodus.SchwarzWeiss;
            }
            if (IsModusGraustufen)
            {
                MySession.BridalorZugriffLoginSettings.ScannerBildmodus = DataLohnBridalorZugriffLoginSettings.eBildmodus.Graustufen;
            }
            if (IsModusFarbe)
            {
                MySession.BridalorZugriffLoginSettings.ScannerBildmodus = DataLohnBridalorZugriffLoginSettings.eBildmodus.Farbig;
            }
            MySession.BridalorZugriffLoginSettings.ScannerScannerdialog = IsScannerDialog;
            MySession.BridalorZugriffLoginSettings.ScannerUseWia = IsUseWia;
            ScannerAufloesung = MySession.BridalorZugriffLoginSettings.ScannerAufloesung;
            MySession.SaveZugriffLoginSettings();

        }



        public System.Windows.Interop.HwndSource HwndHandle
        {
            get
            {
                return _hwndHandle;
            }
            set
            {
                SetProperty(ref _hwndHandle, value);
            }
        }
        /// <summary>
        /// Holds a WIA device id or a TWAIN source name, depending on the mode in force when the
        /// list was filled.
        /// </summary>
        public string AktScanner
        {
            get
            {
                return _aktScanner;
            }
            set
            {
                SetProperty(ref _aktScanner, value);
            }
        }
        public int ScannerAufloesung
        {
            get
            {
                return _scannerAufloesung;
            }
            set
            {
                SetProperty(ref _scannerAufloesung, value);
            }
        }
        /// <summary>
        /// Changing this after QueryScanners leaves AktScanner in the other mode's format, so
        /// QueryScanners has to run again.
        /// </summary>
        public bool IsUseWia
        {
            get
            {
                return _isUseWia;
            }
            set
            {
                SetProperty(ref _isUseWia, value);
            }
        }
        public bool IsPapierEinseitig
        {
            get
            {
                return _isPapierEinseitig;
            }
            set
            {
                SetProperty(ref _isPapierEinseitig, value);
            }
        }
        public bool IsPapierDoppelseitig
        {
            get
            {
                return _isPapierDoppelseitig;
            }
            set
            {
                SetProperty(ref _isPapierDoppelseitig, value);
            }
        }
        public bool IsPapierEinzelblatt
        {
            get
            {
                return _isPapierEinzelblatt;
            }
            set
            {
                SetProperty(ref _isPapierEinzelblatt, value);
            }
        }
        public bool Is200Dpi
        {
            get
            {
                return _is200Dpi;
            }
            set
            {
                SetProperty(ref _is200Dpi, value);
            }
        }

        public bool Is300Dpi
        {
            get
            {
                return _is300Dpi;
            }
            set
            {
                SetProperty(ref _is300Dpi, value);
            }
        }
        public bool Is400Dpi
        {
            get
            {
                return _is400Dpi;
            }
            set
            {
                SetProperty(ref _is400Dpi, value);
            }
        }
        public bool IsFeeder
        {
            get
            {
                return _isFeeder;
            }
            set
            {
                SetProperty(ref _isFeeder, value);
            }
        }
        public bool IsFlatbet
        {
            get
            {
                return _isFlatbet;
            }
            set
            {
                SetProperty(ref _isFlatbet, value);
            }
        }
        public bool IsScannerOnline
        {
            get
            {
                return _isScannerOnline;
            }
            set
            {
                SetProperty(ref _isScannerOnline, value);
            }
        }
        public bool IsDuplex
        {
            get
            {
                return _isDuplex;
            }
            set
            {
                SetProperty(ref _isDuplex, value);
            }
        }
        public bool IsModusSchwarzWeiss
        {
            get
            {
                return _isModusSchwarzWeiss;
            }
            set
            {
                SetProperty(ref _isModusSchwarzWeiss, value);
            }
        }
        public bool IsModusGraustufen
        {
            get
            {
                return _isModusGraustufen;
            }
            set
            {
                SetProperty(ref _isModusGraustufen, value);
            }
        }
        public bool IsModusFarbe
        {
            get
            {
                return _isModusFarbe;
            }
            set
            {
                SetProperty(ref _isModusFarbe, value);
            }
        }
        public bool IsScannerDialog
        {
            get
            {
                return _isScannerDialog;
            }
            set
            {
                SetProperty(ref _isScannerDialog, value);
            }
        }
        public DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung ScannerBildoptimierung
        {
            get
            {
                return _scannerBildoptimierung;
            }
            set
            {
                SetProperty(ref _scannerBildoptimierung, value);
            }
        }
        public RadObservableCollection<DataScanner> TableScanners
        {
            get
            {
                return _tableScanners;
            }
            set
            {
                SetProperty(ref _tableScanners, value);
            }
        }

        /// <summary>
        /// List entry with the display text and the identifier passed to the open calls; for TWAIN
        /// both are the source name.
        /// </summary>
        public class DataScanner : BindableBase
        {
            string _scannerName;
            string _scannerId;
            public DataScanner()
            {
                ScannerId = "";
                ScannerName = "";
            }
            public DataScanner(string scannerName, string scannerId)
            {
                ScannerName = scannerName;
                ScannerId = scannerId;
            }
            public string ScannerName
            {
                get
                {
                    return _scannerName;
                }
                set
                {
                    SetProperty(ref _scannerName, value);
                }
            }
            public string ScannerId
            {
                get
                {
                    return _scannerId;
                }
                set
                {
                    SetProperty(ref _scannerId, value);
                }
            }
        }
    }
}
