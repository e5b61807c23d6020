/*
 * Holds one A1 posting as a bindable object: its ids, the country and status texts, the
 * application date, the posting period, flags for the UI, and two lists of travel destinations and
 * log entries. Checking a column is left to whatever function is assigned to OnErrorCheck, which
 * is reached through the IDataErrorInfo indexer. The constructor creates both lists before it
 * calls Clear, and Clear empties those same list instances. CopyFrom copies the scalar values and
 * refills the lists with the source's element references, so the nested objects end up shared
 * between both postings. ImageDelete is not stored and is worked out from IsSaveEnabled.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Solratia
{
    /// <summary>
    /// Daten Solratia A1 Client
    /// </summary>
    public class DataSolratiaA1ClientEntsendung : BindableBase, IImageDelete, IDataErrorInfo
    {
        /// <summary>
        /// Enthält den Rückgabewert der Eingabekontrolle zu diesem Datenobjekt.
        /// </summary>
        [JsonIgnore]
        public OnErrorCheckHandler OnErrorCheck;
        /// <summary>
        /// Rückgabe des Eingabekontrollergebnisses zu diesem Datenobjekt
        /// </summary>
        [JsonIgnore]
        public string Error
        {
            // Always null, so no object-level error is reported. Messages come only through the
            // per-column indexer below.
            get { return null; }
        }

        private int solratiaA1EntsendungLfdNr;
        private int fkMandantLfdNr;
        private int fkInternetMandantMitarbeiterLfdNr;
        private int fkReisekostenStammOrtLfdNr;
        private string bezeichnungLand;
        private string bezeichnungStatus;
        private DateTime datumAntrag;
        private DateTime entsendungVon;
        private DateTime entsendungBis;
        private bool isSaveEnabled;
        private bool isStornoEnabled;
        private bool isZeitraumModifyEnabled;
        private bool isKeineFesteBeschaeftigungsstelle;

        #region IsKeineFesteBeschaeftigungsstelle
        public bool IsKeineFesteBeschaeftigungsstelle
        {
            get => this.isKeineFesteBeschaeftigungsstelle;
            set => SetProperty(ref isKeineFesteBeschaeftigungsstelle, value);
        }
        #endregion
        #region ConstructorAndMethods
        /// <summary>
        /// The lists must exist before Clear runs, because Clear calls Reiseziele.Clear() and
        /// Protokoll.Clear(). Reversing these steps would throw a NullReferenceException.
        /// </summary>
        public DataSolratiaA1ClientEntsendung()
        {
            Reiseziele = new List<DataReiseziel>();
            Protokoll = new List<DataProtokoll>();
            Clear();
        }

        /// <summary>
        /// Dates are reset to DateTime.MinValue, the same value that Protokoll entries use after
        /// their own Clear.
        /// </summary>
        public void Clear()
        {
            SolratiaA1EntsendungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkReisekostenStammOrtLfdNr = 0;
            BezeichnungLand = "";
            BezeichnungStatus = "";
            EntsendungVon = DateTime.MinValue;
            EntsendungBis = DateTime.MinValue;
            DatumAntrag = DateTime.MinValue;
            IsKeineFesteBeschaeftigungsstelle = false;
            IsSaveEnabled = false;
            IsStornoEnabled = false;
            IsZeitraumModifyEnabled = false;
            // The existing list instances are emptied, not replaced. Anything holding a reference
            // to them keeps the same, now empty, list. Both properties must be non-null here,
            // because their public setters allow a different list to be assigned.
            Reiseziele.Clear();
            Protokoll.Clear();
        }
        
        /// <summary>
        /// A null source clears this object completely, lists included, and returns early.
        /// </summary>
        public void CopyFrom(DataSolratiaA1ClientEntsendung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            SolratiaA1EntsendungLfdNr = source.SolratiaA1EntsendungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
            BezeichnungLand = source.BezeichnungLand;
            BezeichnungStatus = source.BezeichnungStatus;
            EntsendungVon = source.EntsendungVon;
            EntsendungBis = source.EntsendungBis;
            DatumAntrag = source.DatumAntrag;
            IsKeineFesteBeschaeftigungsstelle = source.IsKeineFesteBeschaeftigungsstelle;
            IsSaveEnabled = source.IsSaveEnabled;
            IsStornoEnabled = source.IsStornoEnabled;
            IsZeitraumModifyEnabled = source.IsZeitraumModifyEnabled;
            // The lists are emptied first so that entries from an earlier copy do not remain next
            // to the new ones.
            Reiseziele.Clear();
            Protokoll.Clear();
            // AddRange adds the same DataReiseziel and DataProtokoll objects, not copies of them.
            // An edit to an element through one posting shows up in the other.
            Reiseziele.AddRange(source.Reiseziele);
            Protokoll.AddRange(source.Protokoll);
        }

        /// <summary>
        /// Only the first element is copied. A null or empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataSolratiaA1ClientEntsendung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Delegate IDataErrorInfo
        /// <summary>
        /// Receives the name of the property being checked and returns its message.
        /// </summary>
        public delegate string OnErrorCheckHandler(string columnName);

        /// <summary>
        /// Returns null when no handler is assigned, so nothing is reported as wrong until
        /// OnErrorCheck is set. With a handler, the indexer returns whatever the handler returns
        /// for that column.
        /// </summary>
        public string this[string columnName] => OnErrorCheck?.Invoke(columnName);
        #endregion

        #region Properties-Solratia-A1EntsendungLfdNr
        /// <summary>
        /// Laufende Nr. in der Tabelle "tbl_solratia_a1_entsendung"
        /// </summary>
        public int SolratiaA1EntsendungLfdNr
        {
            get => this.solratiaA1EntsendungLfdNr;
            set => SetProperty(ref solratiaA1EntsendungLfdNr, value);
        }
        #endregion
        #region Properties-FkMandantLfdNr
        /// <summary>
        /// fk Mandant
        /// </summary>
        public int FkMandantLfdNr
        {
            get => this.fkMandantLfdNr;
            set => SetProperty(ref fkMandantLfdNr, value);
        }
        #endregion
        #region Properties-FkInternetMandantMitarbeiterLfdNr
        /// <summary>
        /// fk Internet-Mandant-Mitarbeiter
        /// </summary>
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => this.fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref fkInternetMandantMitarbeiterLfdNr, value);
        }
        #endregion
        #region Properties-FkReisekostenStammOrtLfdNr
        public int FkReisekostenStammOrtLfdNr
        {
            get => this.fkReisekostenStammOrtLfdNr;
            set => SetProperty(ref fkReisekostenStammOrtLfdNr, value);
        }
        #endregion
        #region Properties-BezeichnungLand
        public string BezeichnungLand
        {
            get => this.bezeichnungLand;
            set => SetProperty(ref bezeichnungLand, value);
        }
        #endregion
        #region Properties-BezeichnungStatus
        public string BezeichnungStatus
        {
            get => this.bezeichnungStatus;
            set => SetProperty(ref bezeichnungStatus, value);
        }
        #endregion

        #region Properties-DatumAntrag
        public DateTime DatumAntrag
        {
            get => this.datumAntrag;
            set => SetProperty(ref datumAntrag, value);
        }
        #endregion

        #region Properties-EntsendungVon
        /// <summary>
        /// Gibt die Startdatum der Entsendung zurück
        /// </summary>
        public DateTime EntsendungVon
        {
            get => this.entsendungVon;
            set => SetProperty(ref entsendungVon, value);
        }
        #endregion
        #region Properties-EntsendungBis
        /// <summary>
        /// Gibt das Enddatum der Entsendung zurück
        /// </summary>
        public DateTime EntsendungBis
        {
            get => this.entsendungBis;
            set => SetProperty(ref entsendungBis, value);
        }
        #endregion
        #region Properties-IsSaveEnabled
        public bool IsSaveEnabled
        {
            get { return isSaveEnabled; }
            // ImageDelete has no setter and reads IsSaveEnabled. This setter passes the name
            // ImageDelete to SetPropertyEx together with the new value, and it is the only setter
            // that names another property.
            set => SetPropertyEx(ref isSaveEnabled, value, nameof(ImageDelete));
        }
        #endregion
        #region Properties-IsStornoEnabled
        public bool IsStornoEnabled
        {
            get { return isStornoEnabled; }
            set => SetProperty(ref isStornoEnabled, value);
        }
        #endregion
        #region Properties-IsZeitraumModifyEnabled
        public bool IsZeitraumModifyEnabled
        {
            get { return isZeitraumModifyEnabled; }
            set => SetProperty(ref isZeitraumModifyEnabled, value);
        }
        #endregion

        #region Properties-ImageDelete
        /// <summary>
        /// Example: IsSaveEnabled false gives "blank16" and true gives "delete16". Only these two
        /// strings are ever returned.
        /// </summary>
        public string ImageDelete
        {
            get
            {
                if (!IsSaveEnabled)
                    return "blank16";
                return "delete16";
            }
        }
        #endregion
        #region class-DataReiseziel : BindableBase, IImageDelete, IGridViewRowColor
        /// <summary>
        /// Datenklasse für 1 Reiseziel
        /// </summary>
        public class DataReiseziel : BindableBase, IImageDelete, IGridViewRowColor
        {
            /// <summary>
            /// One travel destination row. Unlike the outer class, ImageDelete is a stored string
            /// here, and RowBackground holds the row colour.
            /// </summary>
            private int fkReisekostenStammReisezielLfdNr;
            private int fkReisekostenStammOrtLfdNr;
            private string bezeichnungReiseziel;
            private string imageDelete;
            private MyGlobalEnums.eColor rowBackground;

            #region Methods
            public DataReiseziel()
            {
                Clear();
            }
            public void Clear()
            {
                FkReisekostenStammReisezielLfdNr = 0;
                FkReisekostenStammOrtLfdNr = 0;
                BezeichnungReiseziel = "";
                ImageDelete = "";
                // Standard is the row colour used for a fresh or cleared destination.
                RowBackground = MyGlobalEnums.eColor.Standard;
            }
            /// <summary>
            /// Copies all five values, including the display values ImageDelete and RowBackground.
            /// A null source clears the row.
            /// </summary>
            public void CopyFrom(DataReiseziel source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                FkReisekostenStammReisezielLfdNr = source.FkReisekostenStammReisezielLfdNr;
                FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
                BezeichnungReiseziel = source.BezeichnungReiseziel;
                ImageDelete = source.ImageDelete;
                RowBackground = source.RowBackground;
            }
            #endregion

            #region Properties-FkReisekostenStammReisezielLfdNr
            public int FkReisekostenStammReisezielLfdNr
            {
                get => this.fkReisekostenStammReisezielLfdNr;
                set => SetProperty(ref fkReisekostenStammReisezielLfdNr, value);
            }
            #endregion
            #region Properties-FkReisekostenStammOrtLfdNr
            public int FkReisekostenStammOrtLfdNr
            {
                get => this.fkReisekostenStammOrtLfdNr;
                set => SetProperty(ref fkReisekostenStammOrtLfdNr, value);
            }
            #endregion
            #region Properties-BezeichnungReiseziel
            public string BezeichnungReiseziel
            {
                get => this.bezeichnungReiseziel;
                set => SetProperty(ref bezeichnungReiseziel, value);
            }
            #endregion

            #region Properties-ImageDelete
            public string ImageDelete
            {
                get => this.imageDelete;
                set => SetProperty(ref imageDelete, value);
            }
            #endregion
            #region Properties-RowBackground
            public MyGlobalEnums.eColor RowBackground
            {
                get => this.rowBackground;
                set => SetProperty(ref rowBackground, value);
            }
            #endregion
        }
        #endregion
        #region class-DataProtokoll : BindableBase
        /// <summary>
        /// One log entry of a posting, with a date, a remark and a hint text.
        /// </summary>
        public class DataProtokoll : BindableBase
        {
            private DateTime datum;
            private string bemerkung;
            private string hinweistext;

            #region Methods
            public DataProtokoll()
            {
                Clear();
            }
            public void Clear()
            {
                // Clear resets the date to DateTime.MinValue, the same reset value the outer class
                // uses for its dates.
                Datum = DateTime.MinValue;
                Bemerkung = "";
                Hinweistext = "";
            }
            public void CopyFrom(DataProtokoll source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                Datum = source.Datum;
                Bemerkung = source.Bemerkung;
                Hinweistext = source.Hinweistext;
            }
            #endregion

            #region Properties-Datum
            public DateTime Datum
            {
                get => this.datum;
                set => SetProperty(ref datum, value);
            }
            #endregion
            #region Properties-Bemerkung
            /// <summary>
            /// Declared nullable, so CopyFrom can carry a null from the source even though Clear
            /// always sets "".
            /// </summary>
            public string? Bemerkung
            {
                get => this.bemerkung;
                set => SetProperty(ref bemerkung, value);
            }
            #endregion
            #region Properties-Hinweistext
            public string? Hinweistext
            {
                get => this.hinweistext;
                set => SetProperty(ref hinweistext, value);
            }
            #endregion
        }
        #endregion

        #region List.-Reiseziele
        /// <summary>
        /// Liste mit den Reisezielen
        /// </summary>
        public List<DataReiseziel> Reiseziele { get; set; } = null!;
        #endregion
        #region List.-Protokoll
        /// <summary>
        /// Liste mit den Protokoll
        /// </summary>
        public List<DataProtokoll> Protokoll { get; set; } = null!;
        #endregion

    }
}
