/*
 * Holds the metadata of one filed document (record numbers, dates, format, origin, purpose,
 * barcodes, note text) together with optional raw bytes, and maps file extensions to and from a
 * format enum. The constructor runs Clear, so every instance starts with zeros, empty strings,
 * DateTime.MinValue, the Unbekannt or Keine enum values and its own empty Barcodes list. CopyFrom
 * relies on that list existing, because it refills the target's list in place. ImageData and the
 * derived Dateiname2 are excluded from Newtonsoft.Json output. The static Table properties build
 * fresh lists that pair enum values with German display labels.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace privoRo.Ablage
{
    public class DataAblageFile
    {
        /// <summary>
        /// Running Clear here is what guarantees a non-null Barcodes list and non-null strings,
        /// which Copy and Dateiname2 depend on.
        /// </summary>
        public DataAblageFile()
        {
            this.Clear();
        }

        /// <summary>
        /// Barcodes gets a new list rather than being emptied, so a list still held by another
        /// object is left untouched. Dates use DateTime.MinValue and numeric keys use 0 as their
        /// reset values.
        /// </summary>
        public void Clear()
        {
            AblageFileLfdNr = 0;
            FkAblageFolderLfdNr = 0;
            FkMandantLfdNr = 0;
            this.FkAblageQueueLfdNr = 0;
            this.FkMandantMitarbeiterLfdNr = 0;
            this.FkLohnPersonalakteStichwortPostartLfdNr = 0;
            this.DmsDocumentInfoId = Guid.Empty;
            this.ImageData = null;
            this.SpecialFunction = eSpecialFunction.Unbekannt;
            Herkunft = eHerkunft.Unbekannt;
            Dateiformat = eDateiformat.Unbekannt;
            IsHidden = false;
            IsReplaceDuplicates = false;
            CreationDate = DateTime.MinValue;
            LastUpdate = DateTime.MinValue;
            this.LastBackup = DateTime.MinValue;
            this.PrintDate = DateTime.MinValue;
            this.FreigabeMandantMitarbeiterAb = DateTime.MinValue;
            Monat = 0;
            Jahr = 0;
            Barcodes = new List<string>();
            Bezeichnung = "";
            Dateiname = "";
            this.Notizfeld = "";
            this.LastUpdateZugriffLoginLfdNr = 0;
            this.Verschluesselung = eVerschluesselung.Keine;
        }

        /// <summary>
        /// Overwrites this instance's values with those of source. The Barcodes list object itself
        /// is kept and only its entries are replaced.
        /// </summary>
        public void CopyFrom(DataAblageFile source)
        {
            Copy(this, source);
        }

        /// <summary>
        /// Both objects must have non-null Barcodes, because the target's list is cleared and
        /// refilled. Clear provides this unless a caller assigns null. ImageData is an array, so
        /// after the copy both instances share the same byte array, while barcode strings end up in
        /// the target's own list. Later edits to the source's list therefore do not reach the
        /// target.
        /// </summary>
        private void Copy(DataAblageFile target, DataAblageFile source)
        {
            target.AblageFileLfdNr = source.AblageFileLfdNr;
            target.FkAblageFolderLfdNr = source.FkAblageFolderLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.LastUpdateZugriffLoginLfdNr = source.LastUpdateZugriffLoginLfdNr;
            target.FkAblageQueueLfdNr = source.FkAblageQueueLfdNr;
            target.FkMandantMitarbeiterLfdNr = source.FkMandantMitarbeiterLfdNr;
            target.FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            target.DmsDocumentInfoId = source.DmsDocumentInfoId;
            target.ImageData = source.ImageData;
            target.SpecialFunction = source.SpecialFunction;
            target.Herkunft = source.Herkunft;
            target.Dateiformat = source.Dateiformat;
            target.IsHidden = source.IsHidden;
            target.CreationDate = source.CreationDate;
            target.LastUpdate = source.LastUpdate;
            target.LastBackup = source.LastBackup;
            target.PrintDate = source.PrintDate;
            target.FreigabeMandantMitarbeiterAb = source.FreigabeMandantMitarbeiterAb;
            target.Monat = source.Monat;
            target.Jahr = source.Jahr;
            target.Bezeichnung = source.Bezeichnung;
            target.Dateiname = source.Dateiname;
            target.Notizfeld = source.Notizfeld;
            target.Verschluesselung = source.Verschluesselung;
            target.Barcodes.Clear();
            target.Barcodes.AddRange(source.Barcodes);
        }

        /// <summary>
        /// Integer record numbers. Clear resets all of them to 0.
        /// </summary>
        public int AblageFileLfdNr { get; set; }
        public int FkAblageFolderLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public int FkAblageQueueLfdNr { get; set; }
        public int FkMandantMitarbeiterLfdNr { get; set; }
        public int FkLohnPersonalakteStichwortPostartLfdNr { get; set; }

        public Guid DmsDocumentInfoId { get; set; }

        /// <summary>
        /// Left out of JSON, so an instance read back through the parameterless constructor keeps
        /// the null that Clear sets.
        /// </summary>
        [JsonIgnore]
        public byte[] ImageData { get; set; }
        public eSpecialFunction SpecialFunction { get; set; }
        public eHerkunft Herkunft { get; set; }
        public eDateiformat Dateiformat { get; set; }
        public bool IsHidden { get; set; }
        public bool IsReplaceDuplicates { get; set; }
        /// <summary>
        /// Each of these dates is DateTime.MinValue after Clear, until it is assigned.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdate { get; set; }
        public DateTime LastBackup { get; set; }
        public DateTime PrintDate { get; set; }
        public DateTime FreigabeMandantMitarbeiterAb { get; set; }
        /// <summary>
        /// Month and year both start at 0 after Clear.
        /// </summary>
        public int Monat { get; set; }
        public int Jahr { get; set; }
        public int LastUpdateZugriffLoginLfdNr { get; set; }
        public List<string> Barcodes { get; set; }
        public string Bezeichnung { get; set; }
        public string Dateiname { get; set; }

        /// <summary>
        /// Computed only, and excluded from JSON so it is neither written nor read back.
        /// </summary>
        [JsonIgnore]
        public string Dateiname2
        {
            get
            {
                // A whitespace-only Dateiname counts as missing. The name is then built from
                // Bezeichnung: colons and dots are removed, and backslashes and slashes become
                // hyphens. The extension for Dateiformat is appended. Example: "Lohn 3/4: A.B"
                // with Pdf gives "Lohn 3-4 AB.pdf". With Unbekannt the extension is "", so no
                // extension is added. Dots are removed before the extension is appended, so the
                // only dot left is the extension's.
                if (string.IsNullOrWhiteSpace(this.Dateiname))
                    return Bezeichnung.Replace(":", "").Replace("\\", "-").Replace("/", "-").Replace(".", "") + ConvertFileExtension(this.Dateiformat);

                return this.Dateiname;
            }
        }

        public string Notizfeld { get; set; }
        public eVerschluesselung Verschluesselung { get; set; }

        #region convert eDateiformat

        /// <summary>
        /// Members get implicit values from 0 in declared order. Newtonsoft.Json writes enums as
        /// these numbers by default, so inserting a member in the middle changes the meaning of
        /// stored values.
        /// </summary>
        public enum eDateiformat
        {
            Unbekannt,
            Pdf,
            Jpeg,
            Tiff,
            Png,
            Doc,
            Xls,
            DocX,
            XlsX,
            Rtf,
            Txt,
            Csv,
            Zip
        }

        /// <summary>
        /// The input is trimmed and lowercased before matching, so " .PDF " yields Pdf. The leading
        /// dot is required: "pdf" falls through to Unbekannt, as does any unlisted extension. The
        /// argument must not be null, because Trim is called on it. Both .jpg/.jpeg and .tif/.tiff
        /// are accepted.
        /// </summary>
        public static eDateiformat ConvertFileExtension(string s)
        {
            switch (s.Trim().ToLower())
            {
                case ".pdf":
                    return eDateiformat.Pdf;
                case ".jpg":
                    return eDateiformat.Jpeg;
                case ".jpeg":
                    return eDateiformat.Jpeg;
                case ".tif":
                    return eDateiformat.Tiff;
                case ".tiff":
                    return eDateiformat.Tiff;
                case ".png":
                    return eDateiformat.Png;
                case ".doc":
                    return eDateiformat.Doc;
                case ".docx":
                    return eDateiformat.DocX;
                case ".xls":
                    return eDateiformat.Xls;
                case ".xlsx":
                    return eDateiformat.XlsX;
                case ".rtf":
                    return eDateiformat.Rtf;
                case ".txt":
                    return eDateiformat.Txt;
                case ".csv":
                    return eDateiformat.Csv;
                case ".zip":
                    return eDateiformat.Zip;
                default:
                    return eDateiformat.Unbekannt;
            }
        }

        /// <summary>
        /// The reverse mapping. It returns one spelling per format, so ".jpeg" maps to Jpeg and
        /// back to ".jpg", and ".tiff" comes back as ".tif". Unbekannt and any undefined value
        /// yield "", which Dateiname2 appends unchanged.
        /// </summary>
        public static string ConvertFileExtension(eDateiformat format)
        {
            switch (format)
            {
                case eDateiformat.Pdf:
                    return ".pdf";
                case eDateiformat.Jpeg:
                    return ".jpg";
                case eDateiformat.Tiff:
                    return ".tif";
                case eDateiformat.Png:
                    return ".png";
                case eDateiformat.Doc:
                    return ".doc";
                case eDateiformat.DocX:
                    return ".docx";
                case eDateiformat.Xls:
                    return ".xls";
                case eDateiformat.XlsX:
                    return ".xlsx";
                case eDateiformat.Rtf:
                    return ".rtf";
                case eDateiformat.Txt:
                    return ".txt";
                case eDateiformat.Csv:
                    return ".csv";
                case eDateiformat.Zip:
                    return ".zip";
                default:
                    return "";
            }
        }
        #endregion

        /// <summary>
        /// Origin of the document. Unbekannt is the value Clear assigns.
        /// </summary>
        public enum eHerkunft
        {
            Unbekannt,
            Client,
            Handy,
            Mail,
            Misnet,
        }

        /// <summary>
        /// The purpose the document is filed for. Clear resets it to Unbekannt.
        /// </summary>
        public enum eSpecialFunction
        {
            Unbekannt,
            MitarbeiterPersonalakteKrankenschein,
            FibuBeleg,
            ManuellZuordnen,
            Posteingang,
            FibuBelegRechnungseingang,
            FibuBelegRechnungsausgang,
            FibuBelegSonstiges,
            FibuBelegDatenuebernahme,
        }

        /// <summary>
        /// Encryption mode. Clear resets it to Keine.
        /// </summary>
        public enum eVerschluesselung
        {
            Keine, Version01, Intern01,
        }

        #region tables

        /// <summary>
        /// A new collection is built on each read, so callers may modify it freely. It lists all 13
        /// eDateiformat members once each, ordered by display label rather than by enum value.
        /// </summary>
        static public ObservableCollection<Global.DataCombobox<eDateiformat>> TableDateiformat
        {
            get
            {
                var list = new ObservableCollection<Global.DataCombobox<eDateiformat>>();
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Unbekannt, BezeichnungDeutsch = "unbekannt" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Pdf, BezeichnungDeutsch = "Acrobat (.pdf)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Jpeg, BezeichnungDeutsch = "Bild (.jpg)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Png, BezeichnungDeutsch = "Bild (.png)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Tiff, BezeichnungDeutsch = "Bild (.tif)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Csv, BezeichnungDeutsch = "Excel (.csv)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Xls, BezeichnungDeutsch = "Excel (.xls)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.XlsX, BezeichnungDeutsch = "Excel (.xlsx)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Txt, BezeichnungDeutsch = "Text (.txt)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Doc, BezeichnungDeutsch = "Word (.doc)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.DocX, BezeichnungDeutsch = "Word (.docx)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Rtf, BezeichnungDeutsch = "Word (.rtf)" });
                list.Add(new Global.DataCombobox<eDateiformat>() { Wert = eDateiformat.Zip, BezeichnungDeutsch = "Zip (.zip)" });
                return list;
            }
        }

        /// <summary>
        /// Contains every eSpecialFunction member except FibuBelegDatenuebernahme. It is rebuilt on
        /// each read.
        /// </summary>
        static public ObservableCollection<Global.DataCombobox<eSpecialFunction>> TableSonderfunktion
        {
            get
            {
                var list = new ObservableCollection<Global.DataCombobox<eSpecialFunction>>();
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.Unbekannt, BezeichnungDeutsch = "unbekannt" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBeleg, BezeichnungDeutsch = "Fibu Beleg" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.ManuellZuordnen, BezeichnungDeutsch = "manuell Zuordnen" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.MitarbeiterPersonalakteKrankenschein, BezeichnungDeutsch = "Krankenschein" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.Posteingang, BezeichnungDeutsch = "Posteingang" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegRechnungseingang, BezeichnungDeutsch = "Fibu Rechnungseingang" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegRechnungsausgang, BezeichnungDeutsch = "Fibu Rechnungsausgang" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegSonstiges, BezeichnungDeutsch = "Fibu Sonstiges" });
                return list;
            }
        }

        /// <summary>
        /// Only the four Fibu subtypes, including FibuBelegDatenuebernahme. Plain FibuBeleg and the
        /// non-Fibu values are absent. It is rebuilt on each read.
        /// </summary>
        static public ObservableCollection<Global.DataCombobox<eSpecialFunction>> TableSonderfunktionFibu
        {
            get
            {
                var list = new ObservableCollection<Global.DataCombobox<eSpecialFunction>>();
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegRechnungseingang, BezeichnungDeutsch = "Fibu Rechnungseingang" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegRechnungsausgang, BezeichnungDeutsch = "Fibu Rechnungsausgang" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegSonstiges, BezeichnungDeutsch = "Fibu Sonstiges" });
                list.Add(new Global.DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.FibuBelegDatenuebernahme, BezeichnungDeutsch = "Fibu Datenübernahme" });
                return list;
            }
        }

        #endregion
    }
}
