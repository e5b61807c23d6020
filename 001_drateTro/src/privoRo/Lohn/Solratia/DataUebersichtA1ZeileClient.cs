/*
 * Holds one row of an A1 overview. It has the ids, dates and texts of a posting, plus the employee
 * and destination names, and it can hold an optional list of destinations. The constructor does
 * nothing: the string fields start as "", and the numbers, dates and list take their defaults. A
 * new row therefore matches a cleared one. CopyFrom copies every value except Reiseziele. The list
 * overload can leave the row untouched when the list is empty. Reiseziele is marked JsonIgnore, so
 * Newtonsoft.Json leaves it out.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Solratia
{
    /// <summary>
    /// Daten für 1 clsUebersichtA1ZeileClient
    /// </summary>
    public class DataUebersichtA1ZeileClient : BindableBase
    {
        #region Methods
        /// <summary>
        /// No Clear call is needed: the ints default to 0, the dates to default(DateTime), which
        /// equals DateTime.MinValue, the bool to false and Reiseziele to null. The strings start as
        /// "" through their initializers.
        /// </summary>
        public DataUebersichtA1ZeileClient()
        {}
        public void Clear()
        {
            SolratiaA1EntsendungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkReisekostenStammOrtLfdNr = 0;
            BezeichnungLand = "";
            BezeichnungMitarbeiter = "";
            DatumAntrag = DateTime.MinValue;
            EntsendungVon = DateTime.MinValue;
            EntsendungBis = DateTime.MinValue;
            IsKeineFesteBeschaeftigungsstelle = false;
            // Reiseziele is set to null, not to an empty list, so code reading it after Clear must
            // handle null.
            Reiseziele = null;
            BezeichnungStatus = "";
            BezeichnungReiseziel = "";
        }
        /// <summary>
        /// Reiseziele is not copied, so the target keeps its own list or null. A null source clears
        /// the row.
        /// </summary>
        public void CopyFrom(DataUebersichtA1ZeileClient? source)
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
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            DatumAntrag = source.DatumAntrag;
            EntsendungVon = source.EntsendungVon;
            EntsendungBis = source.EntsendungBis;
            IsKeineFesteBeschaeftigungsstelle = source.IsKeineFesteBeschaeftigungsstelle;
            BezeichnungStatus = source.BezeichnungStatus;
            BezeichnungReiseziel = source.BezeichnungReiseziel;
        }
        /// <summary>
        /// Example: an empty list with isClearOnEmpty true clears the row. With false, the row is
        /// left as it was. A non-empty list copies liste[0] whatever the flag is, and null counts
        /// as empty.
        /// </summary>
        public void CopyFrom(List<DataUebersichtA1ZeileClient> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                    return;
                }
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }
        #endregion

        #region Properties-SolratiaA1EntsendungLfdNr
        /// <summary>
        /// Laufende Nr. in der Tabelle "tbl_solratia_a1_entsendung"
        /// </summary>
        private int _solratiaA1EntsendungLfdNr;
        public int SolratiaA1EntsendungLfdNr
        {
            get => this._solratiaA1EntsendungLfdNr;
            set => SetProperty(ref _solratiaA1EntsendungLfdNr, value);
        }
        #endregion
        #region Properties-FkMandantLfdNr
        /// <summary>
        /// fk Mandant
        /// </summary>
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => this._fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }
        #endregion
        #region Properties-FkInternetMandantMitarbeiterLfdNr
        /// <summary>
        /// fk Internet-Mandant-Mitarbeiter
        /// </summary>
        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => this._fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }
        #endregion
        #region Properties-FkReisekostenStammOrtLfdNr
        private int _fkReisekostenStammOrtLfdNr;
        public int FkReisekostenStammOrtLfdNr
        {
            get => this._fkReisekostenStammOrtLfdNr;
            set => SetProperty(ref _fkReisekostenStammOrtLfdNr, value);
        }
        #endregion
        #region Properties-BezeichnungLand
        /// <summary>
        /// Initialized to "" so that a new row never returns null, even without Clear.
        /// </summary>
        private string _bezeichnungLand = "";
        public string BezeichnungLand
        {
            get => this._bezeichnungLand;
            set => SetProperty(ref _bezeichnungLand, value);
        }
        #endregion
        #region Properties-BezeichnungMitarbeiter
        private string _bezeichnungMitarbeiter = "";
        public string BezeichnungMitarbeiter
        {
            get => this._bezeichnungMitarbeiter;
            set => SetProperty(ref _bezeichnungMitarbeiter, value);
        }
        #endregion
        #region BezeichnungStatus
        private string _bezeichnungStatus = "";
        public string BezeichnungStatus
        {
            get => this._bezeichnungStatus;
            set => SetProperty(ref _bezeichnungStatus, value);
        }
        #endregion
        #region Properties-BezeichnungReiseziel
        private string _bezeichnungReiseziel = "";
        public string BezeichnungReiseziel
        {
            get => this._bezeichnungReiseziel;
            set => SetProperty(ref _bezeichnungReiseziel, value);
        }
        #endregion
        #region Properties-DatumAntrag
        /// <summary>
        /// default(DateTime) here is the same DateTime.MinValue that Clear sets.
        /// </summary>
        private DateTime _datumAntrag;
        public DateTime DatumAntrag
        {
            get => this._datumAntrag;
            set => SetProperty(ref _datumAntrag, value);
        }
        #endregion
        #region Properties-EntsendungVon
        /// <summary>
        /// Gibt die Startdatum der Entsendung zurück
        /// </summary>
        private DateTime _entsendungVon;
        public DateTime EntsendungVon
        {
            get => this._entsendungVon;
            set => SetProperty(ref _entsendungVon, value);
        }
        #endregion
        #region Properties-EntsendungBis
        /// <summary>
        /// Gibt das Enddatum der Entsendung zurück
        /// </summary>
        private DateTime _entsendungBis;
        public DateTime EntsendungBis
        {
            get => this._entsendungBis;
            set => SetProperty(ref _entsendungBis, value);
        }
        #endregion

        #region properties-IsKeineFesteBeschaeftigungsstelle
        private bool _isKeineFesteBeschaeftigungsstelle;
        /// <summary>
        /// False on a new row and after Clear, and copied as is by CopyFrom.
        /// </summary>
        public bool IsKeineFesteBeschaeftigungsstelle
        {
            get => this._isKeineFesteBeschaeftigungsstelle;
            set => SetProperty(ref _isKeineFesteBeschaeftigungsstelle, value);
        }
        #endregion

        #region List.-Reiseziele
        /// <summary>
        /// Liste mit den Reisezielen
        /// </summary>
        [JsonIgnore]
        public List<DataSolratiaA1ClientEntsendung.DataReiseziel>? Reiseziele { get; set; }
        #endregion

    }

}
