/*
 * Holds one stored report definition: the evaluation it belongs to, a variant number, a language
 * and the report's raw bytes. Like the key/value rows, it keeps a shadow snapshot, taken in
 * CopyFrom and after JSON deserialization, and IsModified compares against it. It raises no change
 * notifications. Its ForeignKey value is never copied, cleared or compared.
 */
using Newtonsoft.Json;
using System.Linq;

namespace privoRo.Global
{

    public class DataListLabelReport : IDataStammdaten<DataListLabelReport>
    {

        /// <summary>
        /// Gibt die Auswertung an.
        /// </summary>
        public eAuswertung Auswertung;

        /// <summary>
        /// Daten des Berichts
        /// </summary>
        public byte[] ReportData;

        /// <summary>
        /// Snapshot of the last loaded state; null until CopyFrom or deserialization runs, and kept
        /// out of JSON.
        /// </summary>
        [JsonIgnore]
        private DataListLabelReport _shadowCopy;

        /// <summary>
        /// Die Enum-Werte müssen mit denen im Server und in der Datenbank übereinstimmen!
        /// </summary>
        public enum eAuswertung
        {
            Unbekannt = 0,
            FibuSummenSaldenliste = 1,
            FibuKonto = 2,
            LohnZahlungsdatei = 3,
            FibuBarcodes = 4,
            /// <summary>
            /// LohnMonatsdatenReport Standard
            /// </summary>
            LohnMonatsdatenReportStandard = 5,
            FibuAllelor = 6,
        }

        public DataListLabelReport()
        {
            this.Clear();
        }

        public void Clear()
        {
            this.ListLabelReportLfdNr = 0;
            this.Auswertung = eAuswertung.Unbekannt;
            this.Variante = 0;
            this.Sprache = MyGlobal.eSprache.deutsch;
            // Null means no report bytes; Copy and IsModified both treat null as a state of its
            // own.
            this.ReportData = null;
        }

        [JsonIgnore]
        public int PrimaryKey
        {
            get { return this.ListLabelReportLfdNr; }
            set { this.ListLabelReportLfdNr = value; }
        }

        [JsonIgnore]
        public int ForeignKey { get; set; }

        public void CopyFrom(DataListLabelReport source)
        {
            if (this._shadowCopy == null)
            {
                this._shadowCopy = new DataListLabelReport();
            }

            // Loading both this object and the snapshot from the same source leaves IsModified
            // false afterwards.
            this.Copy(this, source);
            this.Copy(this._shadowCopy, source);
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (this._shadowCopy == null)
                {
                    return false;
                }
                else
                {
                    bool reportDataEqual;
                    // Four cases: both null count as equal, exactly one null counts as a change,
                    // and two arrays compare element by element. Example: {1,2} against a separate
                    // {1,2} is equal, while {1,2} against {1,3} or against null is a change.
                    if (this.ReportData == null && this._shadowCopy.ReportData == null)
                    {
                        reportDataEqual = true;
                    }
                    else if (this.ReportData == null && this._shadowCopy.ReportData != null)
                    {
                        reportDataEqual = false;
                    }
                    else if (this.ReportData != null && this._shadowCopy.ReportData == null)
                    {
                        reportDataEqual = false;
                    }
                    else
                    {
                        reportDataEqual = this.ReportData.SequenceEqual(this._shadowCopy.ReportData);
                    }

                    return 
                        this.ListLabelReportLfdNr != this._shadowCopy.ListLabelReportLfdNr ||
                        this.Auswertung != this._shadowCopy.Auswertung ||
                        this.Variante != this._shadowCopy.Variante ||
                        this.Sprache != this._shadowCopy.Sprache ||
                        reportDataEqual == false;
                }

            }

        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (this._shadowCopy == null)
            {
                this._shadowCopy = new DataListLabelReport();
            }

            // Newtonsoft.Json calls this once the values are filled, so a report read from JSON
            // starts out unmodified.
            this.Copy(this._shadowCopy, this);
        }

        private void Copy(DataListLabelReport target, DataListLabelReport source)
        {
            target.ListLabelReportLfdNr = source.ListLabelReportLfdNr;
            target.Auswertung = source.Auswertung;
            target.Variante = source.Variante;
            target.Sprache = source.Sprache;

            if (source.ReportData == null)
            {
                target.ReportData = null;
            }
            else
            {
                // ToArray gives the target its own array. If the array were shared, byte edits on
                // this object would also show up in the snapshot, and IsModified could not see
                // them.
                target.ReportData = source.ReportData.ToArray();
            }
        }

        public int ListLabelReportLfdNr { get; set; }
        public int Variante { get; set; }
        public MyGlobal.eSprache Sprache { get; set; }

    }

}
