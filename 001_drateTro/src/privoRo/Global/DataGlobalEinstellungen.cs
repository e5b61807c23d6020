/*
 * Holds one settings record, keyed by InternetGlobalEinstellungLfdNr and FkMandantLfdNr, with an
 * optional Lohn section and an optional Fibu section, and detects edits by comparing against a
 * private snapshot. Values are loaded in one of two ways: through CopyFrom, or through JSON
 * deserialization, whose OnDeserialized hook runs afterwards. Both ways leave a snapshot equal to
 * the current values. IsModified then compares the live fields, and each nested section's own
 * IsModified, against that snapshot. A shared Copy helper does the deep copy for both ways, and
 * static lists pair enum values with key strings for combo boxes.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace privoRo.Global
{
    /// <summary>
    /// Implements IDataStammdaten through the PrimaryKey and ForeignKey aliases and CopyFrom.
    /// Property setters go through SetProperty from BindableBase, so changed values raise
    /// property-change notifications.
    /// </summary>
    public class DataGlobalEinstellungen : BindableBase, IDataStammdaten<DataGlobalEinstellungen>
    {
        /// <summary>
        /// Snapshot of the last loaded values. It stays null until CopyFrom or deserialization
        /// runs, which is why a freshly constructed object reports IsModified as false.
        /// </summary>
        [JsonIgnore]
        private DataGlobalEinstellungen _shadowCopy;

        /// <summary>
        /// Starts with no Lohn and no Fibu section, key fields at 0 and Auswertung at Unbekannt. No
        /// snapshot exists yet.
        /// </summary>
        public DataGlobalEinstellungen()
        {
            FkMandantLfdNr = 0;
            Auswertung = eAuswertung.Unbekannt;

            Lohn = null;
            Fibu = null;
        }

        /// <summary>
        /// Alias of InternetGlobalEinstellungLfdNr for the IDataStammdaten contract. It is kept out
        /// of JSON so the value is written only once, under the underlying property's name.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return InternetGlobalEinstellungLfdNr; }
            set { InternetGlobalEinstellungLfdNr = value; }
        }

        /// <summary>
        /// Alias of FkMandantLfdNr, likewise kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }
            set { FkMandantLfdNr = value; }
        }

        /// <summary>
        /// Loads values from source into this object and into the snapshot, so IsModified is false
        /// afterwards until a property changes again. The snapshot is created on first use and
        /// reused on later calls. Source must not be null, because Copy reads its fields directly.
        /// </summary>
        public void CopyFrom(DataGlobalEinstellungen source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataGlobalEinstellungen();
            }

            // Copying into this object goes through the setters and raises notifications for
            // values that differ. The snapshot copy follows, so both end equal to source.
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Compares FkMandantLfdNr, Auswertung and the nested sections against the snapshot;
        /// InternetGlobalEinstellungLfdNr is not part of the comparison. Example: after CopyFrom
        /// with Auswertung = Fibu, setting Auswertung = Lohn makes this true, and setting it back
        /// to Fibu makes it false again.
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Without a snapshot there is nothing to compare with, so a never-loaded object
                // reports no changes.
                if (_shadowCopy == null)
                {
                    return false;
                }

                bool isModified = (FkMandantLfdNr != _shadowCopy.FkMandantLfdNr || Auswertung != _shadowCopy.Auswertung);
                // A section that is null now is skipped. A section that exists now but was null in
                // the snapshot counts as modified, because the nested IsModified returns true for
                // a null snapshot.
                if (Lohn != null)
                {
                    isModified |= Lohn.IsModified(_shadowCopy.Lohn);
                }
                if (Fibu != null)
                {
                    isModified |= Fibu.IsModified(_shadowCopy.Fibu);
                }

                return isModified;
            }
        }

        /// <summary>
        /// Runs after Newtonsoft.Json has filled the object and turns the values just read into the
        /// snapshot, so deserialized settings start out unmodified.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataGlobalEinstellungen();
            }
            // Here the snapshot is the target and this object is the source, the reverse of the
            // first Copy call in CopyFrom.
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Deep-copies the three scalar fields and both nested sections from source to target. A
        /// null section in source becomes null in target. Otherwise the target's section is
        /// overwritten field by field through its CopyFrom, and is created first if missing, so
        /// sections are copied by value instead of by assigning the reference.
        /// </summary>
        private void Copy(DataGlobalEinstellungen target, DataGlobalEinstellungen source)
        {
            target.InternetGlobalEinstellungLfdNr = source.InternetGlobalEinstellungLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.Auswertung = source.Auswertung;

            if (source.Lohn == null)
            {
                target.Lohn = null;
            }
            else
            {
                // Reusing an existing section object keeps any reference already held to
                // target.Lohn valid and pointing at the updated values.
                if (target.Lohn == null)
                {
                    target.Lohn = new DataEinstellungenLohn();
                }
                target.Lohn.CopyFrom(source.Lohn);
            }

            if (source.Fibu == null)
            {
                target.Fibu = null;
            }
            else
            {
                if (target.Fibu == null)
                {
                    target.Fibu = new DataEinstellungenFibu();
                }
                target.Fibu.CopyFrom(source.Fibu);
            }
         }


        /// <summary>
        /// Backing value for PrimaryKey; setting it through either name raises the same
        /// notification.
        /// </summary>
        private int internetGlobalEinstellungLfdNr;
        public int InternetGlobalEinstellungLfdNr
        {
            get
            {
                return internetGlobalEinstellungLfdNr;
            }
            set
            {
                SetProperty(ref internetGlobalEinstellungLfdNr, value);
            }
        }

        
        /// <summary>
        /// Backing value for ForeignKey; it is compared in IsModified.
        /// </summary>
        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get
            {
                return fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref fkMandantLfdNr, value);
            }
        }


        /// <summary>
        /// The numeric values are explicit. Unbekannt (0) is both the enum default and the
        /// constructor's choice.
        /// </summary>
        public enum eAuswertung : int
        {
            Unbekannt = 0,
            Fibu = 1,
            Lohn = 2
        }

        private eAuswertung auswertung;
        public eAuswertung Auswertung
        {
            get
            {
                return auswertung;
            }
            set
            {
                SetProperty(ref auswertung, value);
            }
        }


        /// <summary>
        /// Null means no Lohn section, and Copy and IsModified both handle null. This is a plain
        /// auto-property, so replacing the whole object raises no change notification.
        /// </summary>
        public DataEinstellungenLohn Lohn { get; set; }

        /// <summary>
        /// Nested settings block. Its values are copied with CopyFrom and compared field by field
        /// with IsModified against the snapshot's Lohn section.
        /// </summary>
        public class DataEinstellungenLohn : BindableBase
        {
            public DataEinstellungenLohn()
            {
                IsUseBetrieblichePersonalnummer = false;
                // Starts at 1, while the two FkPersonalakte values start at 0, the int default.
                FkLohnBetriebspruefungDokumenttypGruppeLfdNr = 1;
                ZugriffsrechtegruppeMitarbeiterportalDefault = 0; // kein Zugriff auf das Mitarbeiterportal
                AusgeschiedeneMitarbeiterAusblendenMonate = 6; // Mitarbeiter, die bereits >= 6 Monate ausgeschieden sind, werden ausgeblendet
                IsMonatserfassungBetrieblichePersonalnummer = false;
                GruppierungMitarbeiter = eGruppierungMitarbeiter.Keine;
                FeldStatusMonatsdatenDefault = MyGlobalEnums.eFeldStatus.Freigegeben;
            }

            private bool isUseBetrieblichePersonalnummer;
            public bool IsUseBetrieblichePersonalnummer
            {
                get { return isUseBetrieblichePersonalnummer; }
                set
                {
                    SetProperty(ref isUseBetrieblichePersonalnummer, value);
                }
            }

            /// <summary>
            /// Number of months. The constructor sets 6, and no range check is applied here, so 0
            /// or negative values are stored as given.
            /// </summary>
            private int ausgeschiedeneMitarbeiterAusblendenMonate;
            public int AusgeschiedeneMitarbeiterAusblendenMonate
            {
                get { return ausgeschiedeneMitarbeiterAusblendenMonate; }
                set
                {
                    SetProperty(ref ausgeschiedeneMitarbeiterAusblendenMonate, value);
                }
            }

            private bool isMonatserfassungBetrieblichePersonalnummer;
            public bool IsMonatserfassungBetrieblichePersonalnummer
            {
                get { return isMonatserfassungBetrieblichePersonalnummer; }
                set
                {
                    SetProperty(ref isMonatserfassungBetrieblichePersonalnummer, value);
                }
            }

            /// <summary>
            /// Keyword groups of the personnel files of the client and of the employees; 0 means
            /// none is chosen.
            /// </summary>
            public int FkPersonalakteStichwortGruppeMandantLfdNr { get; set; }
            /// <summary>
            /// Like the value above, this is a plain auto-property that raises no change
            /// notification, but CopyFrom and IsModified still include it.
            /// </summary>
            public int FkPersonalakteStichwortGruppeMitarbeiterLfdNr { get; set; }

            private int fkLohnBetriebspruefungDokumenttypGruppeLfdNr;
            public int FkLohnBetriebspruefungDokumenttypGruppeLfdNr
            {
                get { return fkLohnBetriebspruefungDokumenttypGruppeLfdNr; }
                set
                {
                    SetProperty(ref fkLohnBetriebspruefungDokumenttypGruppeLfdNr, value);
                }
            }



            private eGruppierungMitarbeiter gruppierungMitarbeiter;
            public eGruppierungMitarbeiter GruppierungMitarbeiter
            {
                get { return gruppierungMitarbeiter; }
                set
                {
                    SetProperty(ref gruppierungMitarbeiter, value);
                }
            }
            
            private MyGlobalEnums.eFeldStatus feldStatusMonatsdatenDefault;
            public MyGlobalEnums.eFeldStatus FeldStatusMonatsdatenDefault
            {
                get { return feldStatusMonatsdatenDefault; }
                set
                {
                    SetProperty(ref feldStatusMonatsdatenDefault, value);
                }
            }

            private int zugriffsrechtegruppeMitarbeiterportalDefault;
            public int ZugriffsrechtegruppeMitarbeiterportalDefault
            {
                get { return zugriffsrechtegruppeMitarbeiterportalDefault; }
                set
                {
                    SetProperty(ref zugriffsrechtegruppeMitarbeiterportalDefault, value);
                }
            }

            /// <summary>
            /// Returns true when any of the nine fields differs from shadowCopy, or when shadowCopy
            /// is null, which happens when the section did not exist when the snapshot was taken. A
            /// new field must be added here and in CopyFrom, or edits to it go undetected.
            /// </summary>
            internal bool IsModified(DataEinstellungenLohn shadowCopy)
            {
                if (shadowCopy == null)
                {
                    return true;
                }

                return (IsUseBetrieblichePersonalnummer != shadowCopy.IsUseBetrieblichePersonalnummer ||
                    AusgeschiedeneMitarbeiterAusblendenMonate != shadowCopy.AusgeschiedeneMitarbeiterAusblendenMonate ||
                    IsMonatserfassungBetrieblichePersonalnummer != shadowCopy.IsMonatserfassungBetrieblichePersonalnummer ||
                    FkLohnBetriebspruefungDokumenttypGruppeLfdNr != shadowCopy.FkLohnBetriebspruefungDokumenttypGruppeLfdNr ||
                    FkPersonalakteStichwortGruppeMandantLfdNr != shadowCopy.FkPersonalakteStichwortGruppeMandantLfdNr ||
                    FkPersonalakteStichwortGruppeMitarbeiterLfdNr != shadowCopy.FkPersonalakteStichwortGruppeMitarbeiterLfdNr ||
                    GruppierungMitarbeiter != shadowCopy.GruppierungMitarbeiter ||
                    FeldStatusMonatsdatenDefault != shadowCopy.FeldStatusMonatsdatenDefault ||
                    ZugriffsrechtegruppeMitarbeiterportalDefault != shadowCopy.ZugriffsrechtegruppeMitarbeiterportalDefault);
            }

            /// <summary>
            /// Overwrites all nine fields from source, which must not be null. Fields set through
            /// SetProperty raise notifications when their value differs; the two auto-properties do
            /// not.
            /// </summary>
            internal void CopyFrom(DataEinstellungenLohn source)
            {
                IsUseBetrieblichePersonalnummer = source.IsUseBetrieblichePersonalnummer;
                AusgeschiedeneMitarbeiterAusblendenMonate = source.AusgeschiedeneMitarbeiterAusblendenMonate;
                IsMonatserfassungBetrieblichePersonalnummer = source.IsMonatserfassungBetrieblichePersonalnummer;
                FkLohnBetriebspruefungDokumenttypGruppeLfdNr = source.FkLohnBetriebspruefungDokumenttypGruppeLfdNr;
                FkPersonalakteStichwortGruppeMandantLfdNr = source.FkPersonalakteStichwortGruppeMandantLfdNr;
                FkPersonalakteStichwortGruppeMitarbeiterLfdNr = source.FkPersonalakteStichwortGruppeMitarbeiterLfdNr;
                GruppierungMitarbeiter = source.GruppierungMitarbeiter;
                FeldStatusMonatsdatenDefault = source.FeldStatusMonatsdatenDefault;
                ZugriffsrechtegruppeMitarbeiterportalDefault = source.ZugriffsrechtegruppeMitarbeiterportalDefault;
            }
        }

        /// <summary>
        /// Values for DataEinstellungenLohn.GruppierungMitarbeiter. Keine (0) is the constructor
        /// default, and GruppierungenMitarbeiter lists all five members in declaration order.
        /// </summary>
        public enum eGruppierungMitarbeiter : int
        {
            Keine = 0,
            LuGGruppe = 1,
            LuGAbteilung = 2,
            Gruppe1 = 3,
            Gruppe2 = 4
        }


        /// <summary>
        /// Null means no Fibu section; it is handled the same way as Lohn in Copy and IsModified.
        /// </summary>
        public DataEinstellungenFibu Fibu { get; set; }

        /// <summary>
        /// Scanner, barcode and folder settings, compared and copied field by field like
        /// DataEinstellungenLohn. Its thirteen fields must appear in both IsModified and CopyFrom.
        /// </summary>
        public class DataEinstellungenFibu : BindableBase
        {
            public DataEinstellungenFibu()
            {
                // The string fields start as empty strings rather than null. This matters because
                // IsModified compares them with != and treats null and empty as different.
                ScannerAufloesung = 300;
                ScannerBildmodus = eBildmodus.Graustufen;
                ScannerBarcodes = eBarcodes.DataMatrix;
                ScannerScannerdialog = false;
                ScannerUseWia = false;
                ScannerBildoptimierung = eScannerBildoptimierung.DurchScanner;
                BelegeEinlesenIsDownloadVerzeichnisEnabled = true;
                BelegeEinlesenDefaultVerzeichnis = "";
                IsBarcodeInKostenstelle1 = false;
                IsDoppelteBarcodesUeberschreiben = false;
                IsBarcodeCustomRegex = false;
                BarcodeCustomRegex = "";
                VerzeichnisRelativImportierteDokumente = "importiert";
            }

            private bool scannerScannerdialog;
            public bool ScannerScannerdialog
            {
                get { return scannerScannerdialog; }
                set
                {
                    SetProperty(ref scannerScannerdialog, value);
                }
            }

            private bool scannerUseWia;
            public bool ScannerUseWia
            {
                get { return scannerUseWia; }
                set
                {
                    SetProperty(ref scannerUseWia, value);
                }
            }

            private int scannerAufloesung;
            public int ScannerAufloesung
            {
                get { return scannerAufloesung; }
                set
                {
                    SetProperty(ref scannerAufloesung, value);
                }
            }

            private eBildmodus scannerBildmodus;
            public eBildmodus ScannerBildmodus
            {
                get { return scannerBildmodus; }
                set
                {
                    SetProperty(ref scannerBildmodus, value);
                }
            }


            private eBarcodes scannerBarcodes;
            public eBarcodes ScannerBarcodes
            {
                get { return scannerBarcodes; }
                set
                {
                    SetProperty(ref scannerBarcodes, value);
                }
            }


            private bool belegeEinlesenIsDownloadVerzeichnisEnabled;
            public bool BelegeEinlesenIsDownloadVerzeichnisEnabled
            {
                get { return belegeEinlesenIsDownloadVerzeichnisEnabled; }
                set
                {
                    SetProperty(ref belegeEinlesenIsDownloadVerzeichnisEnabled, value);
                }
            }

            private bool isBarcodeInKostenstelle1;
            public bool IsBarcodeInKostenstelle1
            {
                get { return isBarcodeInKostenstelle1; }
                set
                {
                    SetProperty(ref isBarcodeInKostenstelle1, value);
                }
            }
            
            private bool isDoppelteBarcodesUeberschreiben;
            public bool IsDoppelteBarcodesUeberschreiben
            {
                get { return isDoppelteBarcodesUeberschreiben; }
                set
                {
                    SetProperty(ref isDoppelteBarcodesUeberschreiben, value);
                }
            }
            
            private bool isBarcodeCustomRegex;
            public bool IsBarcodeCustomRegex
            {
                get { return isBarcodeCustomRegex; }
                set
                {
                    SetProperty(ref isBarcodeCustomRegex, value);
                }
            }

            private eScannerBildoptimierung scannerBildoptimierung;
            public eScannerBildoptimierung ScannerBildoptimierung
            {
                get { return scannerBildoptimierung; }
                set
                {
                    SetProperty(ref scannerBildoptimierung, value);
                }
            }



            private string barcodeCustomRegex;
            public string BarcodeCustomRegex
            {
                get { return barcodeCustomRegex; }
                set
                {
                    SetProperty(ref barcodeCustomRegex, value);
                }
            }

            private string belegeEinlesenDefaultVerzeichnis;
            public string BelegeEinlesenDefaultVerzeichnis
            {
                get { return belegeEinlesenDefaultVerzeichnis; }
                set
                {
                    SetProperty(ref belegeEinlesenDefaultVerzeichnis, value);
                }
            }

            private string verzeichnisRelativImportierteDokumente;

            public string VerzeichnisRelativImportierteDokumente
            {
                get { return verzeichnisRelativImportierteDokumente; }
                set
                {
                    // When SetProperty returns true, a second notification named IsModified is
                    // also raised from this Fibu object. It is the only setter in the class that
                    // does this.
                    if (SetProperty(ref verzeichnisRelativImportierteDokumente, value))
                    {
                        OnPropertyChanged("IsModified");
                    }
                }
            }

            /// <summary>
            /// Same rule as the Lohn version: a null shadowCopy means modified. Strings compare by
            /// value, so changing a folder from empty to null still counts as a change.
            /// </summary>
            internal bool IsModified(DataEinstellungenFibu shadowCopy)
            {
                if (shadowCopy == null)
                {
                    return true;
                }

                return (ScannerScannerdialog != shadowCopy.ScannerScannerdialog ||
                    ScannerUseWia != shadowCopy.ScannerUseWia ||
                    ScannerAufloesung != shadowCopy.ScannerAufloesung ||
                    ScannerBildmodus != shadowCopy.ScannerBildmodus ||
                    ScannerBarcodes != shadowCopy.ScannerBarcodes ||
                    ScannerBildoptimierung != shadowCopy.ScannerBildoptimierung || 
                    IsBarcodeInKostenstelle1 != shadowCopy.IsBarcodeInKostenstelle1 || 
                    IsDoppelteBarcodesUeberschreiben != shadowCopy.IsDoppelteBarcodesUeberschreiben || 
                    BelegeEinlesenIsDownloadVerzeichnisEnabled != shadowCopy.BelegeEinlesenIsDownloadVerzeichnisEnabled ||
                    BelegeEinlesenDefaultVerzeichnis != shadowCopy.BelegeEinlesenDefaultVerzeichnis ||
                    IsBarcodeCustomRegex != shadowCopy.IsBarcodeCustomRegex ||
                    BarcodeCustomRegex != shadowCopy.BarcodeCustomRegex ||
                    VerzeichnisRelativImportierteDokumente != shadowCopy.VerzeichnisRelativImportierteDokumente);
            }

            /// <summary>
            /// Assigns all thirteen fields from source, which must not be null. The assignment to
            /// VerzeichnisRelativImportierteDokumente can also raise the extra IsModified
            /// notification.
            /// </summary>
            internal void CopyFrom(DataEinstellungenFibu source)
            {
                ScannerScannerdialog = source.ScannerScannerdialog;
                ScannerUseWia = source.ScannerUseWia;
                ScannerAufloesung = source.ScannerAufloesung;
                ScannerBildmodus = source.ScannerBildmodus;
                ScannerBarcodes = source.ScannerBarcodes;
                IsBarcodeInKostenstelle1 = source.IsBarcodeInKostenstelle1;
                IsDoppelteBarcodesUeberschreiben = source.IsDoppelteBarcodesUeberschreiben;
                ScannerBildoptimierung = source.ScannerBildoptimierung;
                BelegeEinlesenIsDownloadVerzeichnisEnabled = source.BelegeEinlesenIsDownloadVerzeichnisEnabled;
                BelegeEinlesenDefaultVerzeichnis = source.BelegeEinlesenDefaultVerzeichnis;
                IsBarcodeCustomRegex = source.IsBarcodeCustomRegex;
                BarcodeCustomRegex = source.BarcodeCustomRegex;
                VerzeichnisRelativImportierteDokumente = source.VerzeichnisRelativImportierteDokumente;
            }
        }

        /// <summary>
        /// Values for ScannerBildmodus; Graustufen (1) is the constructor default.
        /// </summary>
        public enum eBildmodus : int
        {
            SchwarzWeiss = 0,
            Graustufen = 1,
            Farbig = 2
        }

        /// <summary>
        /// Values for ScannerBarcodes, listed by the Barcodes property. DataMatrix (1) is the
        /// default.
        /// </summary>
        public enum eBarcodes : int
        {
            Ean128 = 0,
            DataMatrix = 1
        }

        /// <summary>
        /// Values for ScannerBildoptimierung. DurchScanner (0) is the default, and
        /// TableScannerBildoptimierung lists all three.
        /// </summary>
        public enum eScannerBildoptimierung : int
        {
            DurchScanner = 0,
            Mittel = 1,
            Stark = 2
        }

        /// <summary>
        /// Builds a new list on each read, so a caller can change its copy without affecting
        /// others. Each entry pairs an enum value with a key string. The list is static and kept
        /// out of JSON, so it is never part of the stored settings.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eBarcodes>> Barcodes
        {
            get
            {
                return new List<DataCombobox<eBarcodes>>
                {
                    new DataCombobox<eBarcodes>{ Wert = eBarcodes.Ean128, BezeichnungKey = "Combobox-Ean128" },
                    new DataCombobox<eBarcodes>{ Wert = eBarcodes.DataMatrix, BezeichnungKey = "Combobox-DataMatrix" },
                };
            }
        }

        /// <summary>
        /// Lists all three eScannerBildoptimierung members with their key strings, again as a new
        /// list on each read.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eScannerBildoptimierung>> TableScannerBildoptimierung
        {
            get
            {
                return new List<DataCombobox<eScannerBildoptimierung>>
                {
                    new DataCombobox<eScannerBildoptimierung>{ Wert = eScannerBildoptimierung.DurchScanner, BezeichnungKey = "Combobox-DurchScanner" },
                    new DataCombobox<eScannerBildoptimierung>{ Wert = eScannerBildoptimierung.Mittel, BezeichnungKey = "Combobox-Mittel" },
                    new DataCombobox<eScannerBildoptimierung>{ Wert = eScannerBildoptimierung.Stark, BezeichnungKey = "Combobox-Stark" },
                };
            }
        }

        /// <summary>
        /// Lists all five eGruppierungMitarbeiter members with their key strings, again as a new
        /// list on each read.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eGruppierungMitarbeiter>> GruppierungenMitarbeiter
        {
            get
            {
                return new List<DataCombobox<eGruppierungMitarbeiter>>
                {
                    new DataCombobox<eGruppierungMitarbeiter>{ Wert = eGruppierungMitarbeiter.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eGruppierungMitarbeiter>{ Wert = eGruppierungMitarbeiter.LuGGruppe, BezeichnungKey = "Combobox-LuGGruppe" },
                    new DataCombobox<eGruppierungMitarbeiter>{ Wert = eGruppierungMitarbeiter.LuGAbteilung, BezeichnungKey = "Combobox-LuGAbteilung" },
                    new DataCombobox<eGruppierungMitarbeiter>{ Wert = eGruppierungMitarbeiter.Gruppe1, BezeichnungKey = "Combobox-Gruppe1" },
                    new DataCombobox<eGruppierungMitarbeiter>{ Wert = eGruppierungMitarbeiter.Gruppe2, BezeichnungKey = "Combobox-Gruppe2" },
                };
            }
        }
    }
}
