/*
 * Holds one stored document's record in memory: ids of linked rows, dates, format, size, barcodes,
 * names, notes and three amounts, plus a byte array of image data that JSON serialization skips.
 * The constructor runs Clear, so every new instance starts with zero ids, empty strings,
 * DateTime.MinValue dates, default enum values and its own empty barcode list. CopyFrom overwrites
 * the values from another instance and refills the barcode list element by element rather than
 * taking over the source's list. The two static ConvertFileExtension overloads translate between
 * extensions and MyGlobalEnums.eDateiformat, and Dateiname2 uses the enum-to-extension direction
 * to build a file name when none was stored. Static Table properties build fresh combobox lists,
 * each entry pairing a value with a BezeichnungKey string, for the format, special-function and
 * period selectors.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace privoRo.Ablage
{
    public class DataAblageFile
    {
        /// <summary>
        /// Running Clear here makes Barcodes a non-null list from the start, which CopyFrom relies
        /// on when it calls Barcodes.Clear.
        /// </summary>
        public DataAblageFile()
        {
            Clear();
        }

        /// <summary>
        /// Resets every stored property, including Sprache and Herkunft, and replaces Barcodes with
        /// a new empty list, so code still holding the old list keeps its contents. Strings become
        /// "" rather than null, so Dateiname2 sees empty text.
        /// </summary>
        public void Clear()
        {
            AblageFileLfdNr = 0;
            FkAblageFolderLfdNr = 0;
            FkMandantLfdNr = 0;
            FkAblageQueueLfdNr = 0;
            FkMandantMitarbeiterLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            FkArbeitsmittelStammArbeitsmittelLfdNr = 0;
            FkAblageFileParentLfdNr = 0;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
            FkEmployeeSelfServiceMitarbeiterStammLfdNr = 0;

            DmsDocumentInfoId = Guid.Empty;
            DatevBeleglink = Guid.Empty;

            ImageData = null;

            SpecialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;

            IsReadOnly = false;
            IsAlteVersion = false;

            // All six dates drop to DateTime.MinValue, so comparing against MinValue tells whether
            // a date was assigned after the last reset.
            DocumentDate = DateTime.MinValue;
            CreationDate = DateTime.MinValue;
            LastUpdate = DateTime.MinValue;
            LastBackup = DateTime.MinValue;
            PrintDate = DateTime.MinValue;
            FreigabeMandantMitarbeiterAb = DateTime.MinValue;
            Monat = 0;
            Jahr = 0;

            ContentSize = 0;
            Barcodes = new List<string>();

            Bezeichnung = "";
            Dateiname = "";
            Notizfeld = "";
            Vkz = "";

            InfoGesamtbrutto = 0;
            InfoNettoverdienst = 0;
            InfoAuszahlungsbetrag = 0;

            LastUpdateZugriffLoginLfdNr = 0;
            Verschluesselung = DataAblageFile.eVerschluesselung.Keine;

            Sprache = MyGlobal.eSprache.deutsch;
            Herkunft = eHerkunft.Unbekannt;
        }

        /// <summary>
        /// A null source resets this instance instead of throwing. Otherwise each property is
        /// assigned from the source; ImageData is a byte array, so both instances then share the
        /// same array object, while Barcodes stays this instance's own list and only receives the
        /// source's entries. A source whose Barcodes was set to null makes AddRange throw
        /// ArgumentNullException after all other values are already copied.
        /// </summary>
        public void CopyFrom(DataAblageFile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            this.AblageFileLfdNr = source.AblageFileLfdNr;
            this.FkAblageFolderLfdNr = source.FkAblageFolderLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.LastUpdateZugriffLoginLfdNr = source.LastUpdateZugriffLoginLfdNr;
            this.FkAblageQueueLfdNr = source.FkAblageQueueLfdNr;
            this.FkMandantMitarbeiterLfdNr = source.FkMandantMitarbeiterLfdNr;
            this.FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            this.FkArbeitsmittelStammArbeitsmittelLfdNr = source.FkArbeitsmittelStammArbeitsmittelLfdNr;
            this.FkAblageFileParentLfdNr = source.FkAblageFileParentLfdNr;
            this.FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
            this.FkEmployeeSelfServiceMitarbeiterStammLfdNr = source.FkEmployeeSelfServiceMitarbeiterStammLfdNr;
            this.DmsDocumentInfoId = source.DmsDocumentInfoId;
            this.DatevBeleglink = source.DatevBeleglink;
            this.ImageData = source.ImageData;
            this.SpecialFunction = source.SpecialFunction;
            this.Dateiformat = source.Dateiformat;
            this.IsAlteVersion = source.IsAlteVersion;
            this.IsReadOnly = source.IsReadOnly;
            this.DocumentDate = source.DocumentDate;
            this.CreationDate = source.CreationDate;
            this.LastUpdate = source.LastUpdate;
            this.LastBackup = source.LastBackup;
            this.PrintDate = source.PrintDate;
            this.FreigabeMandantMitarbeiterAb = source.FreigabeMandantMitarbeiterAb;
            this.Monat = source.Monat;
            this.Jahr = source.Jahr;
            this.ContentSize = source.ContentSize;
            this.Bezeichnung = source.Bezeichnung;
            this.Dateiname = source.Dateiname;
            this.Notizfeld = source.Notizfeld;
            this.Verschluesselung = source.Verschluesselung;
            this.Vkz = source.Vkz;
            this.InfoGesamtbrutto = source.InfoGesamtbrutto;
            this.InfoNettoverdienst = source.InfoNettoverdienst;
            this.InfoAuszahlungsbetrag = source.InfoAuszahlungsbetrag;
            this.Herkunft = source.Herkunft;

            // Clearing first keeps the copy from appending to old barcodes: with two barcodes here
            // and three in the source, the result holds exactly the source's three.
            Barcodes.Clear();
            Barcodes.AddRange(source.Barcodes);
        }


        /// <summary>
        /// Members take the values 0, 1 and 2 in declaration order; Clear picks Keine.
        /// </summary>
        public enum eVerschluesselung
        {
            Keine,
            Version01,
            Intern01,
        }

        /// <summary>
        /// Where the file came from.
        /// </summary>
        public enum eHerkunft
        {
            /// <summary>
            /// Clear sets this value, so a record whose origin was never assigned reads as
            /// Unbekannt.
            /// </summary>
            Unbekannt,
            Client,
            Handy,
            Mail,
            Misnet,
        }

        public eHerkunft Herkunft { get; set; }

        public int AblageFileLfdNr { get; set; }

        public int FkAblageFolderLfdNr { get; set; }

        public int FkMandantLfdNr { get; set; }

        public int FkAblageQueueLfdNr { get; set; }

        public int FkMandantMitarbeiterLfdNr { get; set; }

        public int FkLohnPersonalakteStichwortPostartLfdNr { get; set; }

        public int FkArbeitsmittelStammArbeitsmittelLfdNr { get; set; }

        public int FkAblageFileParentLfdNr { get; set; }

        public int FkInternetMandantMitarbeiterStammKindLfdNr { get; set; }

        public int FkEmployeeSelfServiceMitarbeiterStammLfdNr { get; set; }

        public Guid DmsDocumentInfoId { get; set; }

        public Guid DatevBeleglink { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips this byte array in both directions, so JSON carries the record
        /// without the bytes, and a deserialized instance keeps the null set by Clear through the
        /// constructor.
        /// </summary>
        [JsonIgnore]
        public byte[] ImageData { get; set; }

        public MyGlobalEnums.eSpecialFunction SpecialFunction { get; set; }

        public MyGlobalEnums.eDateiformat Dateiformat { get; set; }

        public bool IsAlteVersion { get; set; }

        public bool IsReadOnly { get; set; }

        public DateTime CreationDate { get; set; }

        public DateTime LastUpdate { get; set; }

        public DateTime LastBackup { get; set; }

        public DateTime PrintDate { get; set; }

        public DateTime DocumentDate { get; set; }

        public DateTime FreigabeMandantMitarbeiterAb { get; set; }

        public int Monat { get; set; }

        public int Jahr { get; set; }

        public int LastUpdateZugriffLoginLfdNr { get; set; }

        public int ContentSize { get; set; }

        /// <summary>
        /// CopyFrom fills this list in place, so a reference taken before a copy sees the new
        /// entries.
        /// </summary>
        public List<string> Barcodes { get; set; }

        public string Bezeichnung { get; set; }
        /// <summary>
        /// Ist der Originale Dateiname aus dem der Ablageeintrag erstellt wurde
        /// </summary>
        public string Dateiname { get; set; }
        /// <summary>
        /// Get mit korrigiertem Dateinamen: Wenn Originaldateiname leer ist, hat ein Ersatz (Bezeichnung ohne Sonderzeichen mit Dateityp abber angehängt).
        /// </summary>
        [JsonIgnore]
        public string Dateiname2
        {
            // Returns the stored name when it has any non-white-space character; otherwise it
            // derives one from Bezeichnung by dropping colons and dots, turning backslashes and
            // slashes into hyphens, and appending the extension for Dateiformat. Example:
            // Bezeichnung "A/B: Teil.1" with Pdf gives "A-B Teil1.pdf". A null Bezeichnung yields
            // just the extension, and an unmapped format appends nothing, so both unset gives "".
            get
            {
                if (!string.IsNullOrWhiteSpace(Dateiname))
                {
                    return Dateiname;
                }
                else
                {
                    // Dots are stripped so the only dot left is the one from ConvertFileExtension,
                    // keeping the appended extension the name's sole suffix.
                    return Bezeichnung?.Replace(":", "").Replace("\\", "-").Replace("/", "-").Replace(".", "") + ConvertFileExtension(Dateiformat);
                }
            }
        }

        public string Notizfeld { get; set; }

        public string Vkz { get; set; }

        public decimal InfoGesamtbrutto { get; set; }

        public decimal InfoNettoverdienst { get; set; }

        public decimal InfoAuszahlungsbetrag { get; set; }
        public eVerschluesselung Verschluesselung { get; set; }
        public MyGlobal.eSprache Sprache { get; set; }

        /// <summary>
        /// Trims and lower-cases the input, so " .PDF " maps to Pdf; the leading dot is required,
        /// so "pdf" falls to Unbekannt. Both spellings .jpg/.jpeg and .tif/.tiff are accepted. A
        /// null argument throws NullReferenceException at Trim.
        /// </summary>
        public static MyGlobalEnums.eDateiformat ConvertFileExtension(string s)
        {
            switch (s.Trim().ToLower())
            {
                case ".pdf":
                    return MyGlobalEnums.eDateiformat.Pdf;
                case ".jpg":
                    return MyGlobalEnums.eDateiformat.Jpeg;
                case ".jpeg":
                    return MyGlobalEnums.eDateiformat.Jpeg;
                case ".tif":
                    return MyGlobalEnums.eDateiformat.Tiff;
                case ".tiff":
                    return MyGlobalEnums.eDateiformat.Tiff;
                case ".png":
                    return MyGlobalEnums.eDateiformat.Png;

                case ".doc":
                    return MyGlobalEnums.eDateiformat.Doc;
                case ".docx":
                    return MyGlobalEnums.eDateiformat.DocX;
                case ".xls":
                    return MyGlobalEnums.eDateiformat.Xls;
                case ".xlsx":
                    return MyGlobalEnums.eDateiformat.XlsX;
                case ".rtf":
                    return MyGlobalEnums.eDateiformat.Rtf;

                case ".txt":
                    return MyGlobalEnums.eDateiformat.Txt;
                case ".csv":
                    return MyGlobalEnums.eDateiformat.Csv;

                case ".zip":
                    return MyGlobalEnums.eDateiformat.Zip;
                case ".xml":
                    return MyGlobalEnums.eDateiformat.Xml;
                case ".html":
                    return MyGlobalEnums.eDateiformat.Html;
                default:
                    return MyGlobalEnums.eDateiformat.Unbekannt;
            }
        }
        /// <summary>
        /// Reverse mapping with one spelling per format, so a round trip normalises: ".jpeg"
        /// becomes Jpeg and then ".jpg", and ".tiff" becomes ".tif". Unbekannt and any unlisted
        /// value give "", which Dateiname2 appends as nothing.
        /// </summary>
        public static string ConvertFileExtension(MyGlobalEnums.eDateiformat format)
        {
            switch (format)
            {
                case MyGlobalEnums.eDateiformat.Pdf:
                    return ".pdf";
                case MyGlobalEnums.eDateiformat.Jpeg:
                    return ".jpg";
                case MyGlobalEnums.eDateiformat.Tiff:
                    return ".tif";
                case MyGlobalEnums.eDateiformat.Png:
                    return ".png";
                case MyGlobalEnums.eDateiformat.Doc:
                    return ".doc";
                case MyGlobalEnums.eDateiformat.DocX:
                    return ".docx";
                case MyGlobalEnums.eDateiformat.Xls:
                    return ".xls";
                case MyGlobalEnums.eDateiformat.XlsX:
                    return ".xlsx";
                case MyGlobalEnums.eDateiformat.Rtf:
                    return ".rtf";
                case MyGlobalEnums.eDateiformat.Txt:
                    return ".txt";
                case MyGlobalEnums.eDateiformat.Csv:
                    return ".csv";
                case MyGlobalEnums.eDateiformat.Zip:
                    return ".zip";
                case MyGlobalEnums.eDateiformat.Xml:
                    return ".xml";
                case MyGlobalEnums.eDateiformat.Html:
                    return ".html";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each read builds a new collection, so separate callers get separate instances and
        /// changes to one do not show in another; Unbekannt is listed first.
        /// </summary>
        public static ObservableCollection<DataCombobox<MyGlobalEnums.eDateiformat>> TableDateiformat
        {
            get
            {
                return new ObservableCollection<DataCombobox<MyGlobalEnums.eDateiformat>>
                {
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Pdf, BezeichnungKey = "Combobox-Pdf" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Jpeg, BezeichnungKey = "Combobox-Jpeg" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Png, BezeichnungKey = "Combobox-Png" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Tiff, BezeichnungKey = "Combobox-Tiff" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Csv, BezeichnungKey = "Combobox-Csv" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Xls, BezeichnungKey = "Combobox-Xls" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.XlsX, BezeichnungKey = "Combobox-XlsX" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Txt, BezeichnungKey = "Combobox-Txt" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Xml, BezeichnungKey = "Combobox-Xml" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Doc, BezeichnungKey = "Combobox-Doc" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.DocX, BezeichnungKey = "Combobox-DocX" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Rtf, BezeichnungKey = "Combobox-Rtf" },
                    new DataCombobox<MyGlobalEnums.eDateiformat>() { Wert = MyGlobalEnums.eDateiformat.Zip, BezeichnungKey = "Combobox-Zip" },
                };
            }
        }

        /// <summary>
        /// Offers only the four Fibu document values of eSpecialFunction, again as a fresh
        /// collection per read.
        /// </summary>
        public static ObservableCollection<DataCombobox<MyGlobalEnums.eSpecialFunction>> TableSonderfunktionFibu
        {
            get
            {
                return new ObservableCollection<DataCombobox<MyGlobalEnums.eSpecialFunction>>
                {
                    new DataCombobox<MyGlobalEnums.eSpecialFunction>() { Wert = MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang, BezeichnungKey = "Combobox-FibuBelegRechnungseingang" },
                    new DataCombobox<MyGlobalEnums.eSpecialFunction>() { Wert = MyGlobalEnums.eSpecialFunction.FibuBelegRechnungsausgang, BezeichnungKey = "Combobox-FibuBelegRechnungsausgang" },
                    new DataCombobox<MyGlobalEnums.eSpecialFunction>() { Wert = MyGlobalEnums.eSpecialFunction.FibuBelegSonstiges, BezeichnungKey = "Combobox-FibuBelegSonstiges" },
                    new DataCombobox<MyGlobalEnums.eSpecialFunction>() { Wert = MyGlobalEnums.eSpecialFunction.FibuBelegDatenuebernahme, BezeichnungKey = "Combobox-FibuBelegDatenuebernahme" },
                };
            }
        }

        /// <summary>
        /// Three period choices, none, year only, and month with year, built anew on every read.
        /// </summary>
        public static ObservableCollection<DataCombobox<MyGlobalEnums.eFormatZeitraum>> TableFormatZeitraum
        {
            get
            {
                return new ObservableCollection<DataCombobox<MyGlobalEnums.eFormatZeitraum>>
                {
                    new DataCombobox<MyGlobalEnums.eFormatZeitraum>() { Wert = MyGlobalEnums.eFormatZeitraum.Ohne, BezeichnungKey = "Combobox-Ohne" },
                    new DataCombobox<MyGlobalEnums.eFormatZeitraum>() { Wert = MyGlobalEnums.eFormatZeitraum.Jahr, BezeichnungKey = "Combobox-Jahr" },
                    new DataCombobox<MyGlobalEnums.eFormatZeitraum>() { Wert = MyGlobalEnums.eFormatZeitraum.MonatJahr, BezeichnungKey = "Combobox-MonatJahr" },
                };
            }


        }
    }
}
