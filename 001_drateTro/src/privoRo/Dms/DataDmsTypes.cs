using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using privoRo.DatevReweData;
using privoRo.Global;
using privoRo.Lohn;

namespace privoRo.Dms
{
    /// <summary>
    /// The stored file of a DMS document: its bytes and format.
    /// </summary>
    public class DataDmsDocumentContent
    {
        public DataDmsDocumentContent()
        {
            Id = Guid.Empty;
            Content = null;
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
        }

        public Guid Id { get; set; }

        public byte[] Content { get; set; }

        public MyGlobalEnums.eDateiformat Dateiformat { get; set; }
    }

    /// <summary>
    /// Master data of a client that the archive dialogs offer: creditor accounts by account number
    /// and cost centres by their number.
    /// </summary>
    public class DataDmsStammMandant
    {
        public DataDmsStammMandant()
        {
            DmsStammKreditoren = new Dictionary<int, XmlDatevReweKonto>();
            DmsStammKostenstellen = new Dictionary<string, DataKorKostKostenstellen>();
        }

        public Dictionary<int, XmlDatevReweKonto> DmsStammKreditoren { get; set; }

        public Dictionary<string, DataKorKostKostenstellen> DmsStammKostenstellen { get; set; }
    }

    /// <summary>
    /// A journal entry in short form (account, offset account, date, amounts, receipt number),
    /// as listed for the receipts of an account.
    /// </summary>
    public class DataDmsDocumentKurzform : IDmsDocument
    {
        public DataDmsDocumentKurzform()
        {
            Kontonummer = 0;
            Kontoname = "";
            Gegenkontonummer = 0;
            Gegenkontoname = "";
            DatumBeleg = DateTime.MinValue;
            FibuBetragSoll = 0m;
            FibuBetragHaben = 0m;
            Beleg1 = "";
            Bemerkung = "";
            Id = Guid.Empty;
            ContentId = Guid.Empty;
            Periode = DateTime.MinValue;
            DatumDokument = DateTime.MinValue;
            IsReadOnly = false;
            Kost1 = "";
            Kost2 = "";
            FibuBetrag = 0m;
            Barcode = "";
            Description = "";
            Name = "";
            DocumentType = "";
            IstVerbucht = false;
        }

        public int Kontonummer { get; set; }

        public string Kontoname { get; set; }

        public int Gegenkontonummer { get; set; }

        public string Gegenkontoname { get; set; }

        public DateTime DatumBeleg { get; set; }

        public decimal FibuBetragSoll { get; set; }

        public decimal FibuBetragHaben { get; set; }

        public string Beleg1 { get; set; }

        public string Bemerkung { get; set; }

        /// <summary>
        /// The document info and content of the receipt in the DMS; Guid.Empty when none is filed.
        /// </summary>
        public Guid Id { get; set; }

        public Guid ContentId { get; set; }

        public DateTime Periode { get; set; }

        public DateTime DatumDokument { get; set; }

        public bool IsReadOnly { get; set; }

        public string Kost1 { get; set; }

        public string Kost2 { get; set; }

        /// <summary>
        /// The amount as one signed figure, for lists that show debit and credit in one column.
        /// </summary>
        public decimal FibuBetrag { get; set; }

        public string Barcode { get; set; }

        public string Description { get; set; }

        public string Name { get; set; }

        public string DocumentType { get; set; }

        /// <summary>
        /// True once the receipt has been booked (transferred to the bookkeeping).
        /// </summary>
        public bool IstVerbucht { get; set; }

        /// <summary>
        /// The row numbers of the receipt in the DMS and in the filing; 0 when unknown.
        /// </summary>
        public int DmsDocumentInfoLfdNr { get; set; }

        public int DmsDocumentContentLfdNr { get; set; }

        public int AblageFileLfdNr { get; set; }
    }

    /// <summary>
    /// A document type (Postart) of the payroll archive and the folder it is filed in.
    /// </summary>
    public class DataDmsLohnPostart : BindableBase
    {
        private int _postartLfdNr;
        private string _bezeichnungPostart = "";
        private string _bezeichnungOrdner = "";

        public int PostartLfdNr
        {
            get => _postartLfdNr;
            set => SetProperty(ref _postartLfdNr, value);
        }

        public string BezeichnungPostart
        {
            get => _bezeichnungPostart;
            set => SetProperty(ref _bezeichnungPostart, value);
        }

        public string BezeichnungOrdner
        {
            get => _bezeichnungOrdner;
            set => SetProperty(ref _bezeichnungOrdner, value);
        }
    }

    /// <summary>
    /// A keyword of the personnel file of a client and the document type (Postart) documents with
    /// it are filed under. IsModified compares with the state last loaded by CopyFrom.
    /// </summary>
    public class DataDmsLohnStichwortPostart : BindableBaseBezeichnung, IDataStammdaten<DataDmsLohnStichwortPostart>
    {
        private int _lohnPersonalakteStichwortPostartLfdNr;
        private int _fkMandantLfdNr;
        private int _postartLfdNr;
        private string _postartBezeichnung = "";
        private string _postartOrdner = "";
        private bool _isMitMitarbeiternummer;
        private bool _isZugriffSteuerberater;
        private MyGlobalEnums.eSpecialFunction _specialFunction;
        private MyGlobalEnums.eFormatZeitraum _formatZeitraum;

        [JsonIgnore]
        private DataDmsLohnStichwortPostart _shadowCopy;

        public DataDmsLohnStichwortPostart()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            LohnPersonalakteStichwortPostartLfdNr = 0;
            FkMandantLfdNr = 0;
            PostartLfdNr = 0;
            PostartBezeichnung = "";
            PostartOrdner = "";
            IsMitMitarbeiternummer = false;
            IsZugriffSteuerberater = false;
            SpecialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;
            FormatZeitraum = MyGlobalEnums.eFormatZeitraum.Ohne;
        }

        /// <summary>
        /// Load path: copies into this instance and into the saved state, so IsModified is false
        /// afterwards.
        /// </summary>
        public void CopyFrom(DataDmsLohnStichwortPostart source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataDmsLohnStichwortPostart();

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        private static void Copy(DataDmsLohnStichwortPostart target, DataDmsLohnStichwortPostart source)
        {
            target.CopyFrom((BindableBaseBezeichnung)source);
            target.LohnPersonalakteStichwortPostartLfdNr = source.LohnPersonalakteStichwortPostartLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.PostartLfdNr = source.PostartLfdNr;
            target.PostartBezeichnung = source.PostartBezeichnung;
            target.PostartOrdner = source.PostartOrdner;
            target.IsMitMitarbeiternummer = source.IsMitMitarbeiternummer;
            target.IsZugriffSteuerberater = source.IsZugriffSteuerberater;
            target.SpecialFunction = source.SpecialFunction;
            target.FormatZeitraum = source.FormatZeitraum;
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                return LohnPersonalakteStichwortPostartLfdNr != _shadowCopy.LohnPersonalakteStichwortPostartLfdNr ||
                       FkMandantLfdNr != _shadowCopy.FkMandantLfdNr ||
                       PostartLfdNr != _shadowCopy.PostartLfdNr ||
                       PostartBezeichnung != _shadowCopy.PostartBezeichnung ||
                       PostartOrdner != _shadowCopy.PostartOrdner ||
                       IsMitMitarbeiternummer != _shadowCopy.IsMitMitarbeiternummer ||
                       IsZugriffSteuerberater != _shadowCopy.IsZugriffSteuerberater ||
                       SpecialFunction != _shadowCopy.SpecialFunction ||
                       FormatZeitraum != _shadowCopy.FormatZeitraum ||
                       BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                       BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                       BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                       BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                       BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch;
            }
        }

        [JsonIgnore]
        public int PrimaryKey
        {
            get => LohnPersonalakteStichwortPostartLfdNr;
            set => LohnPersonalakteStichwortPostartLfdNr = value;
        }

        [JsonIgnore]
        public int ForeignKey
        {
            get => FkMandantLfdNr;
            set => FkMandantLfdNr = value;
        }

        public int LohnPersonalakteStichwortPostartLfdNr
        {
            get => _lohnPersonalakteStichwortPostartLfdNr;
            set => SetProperty(ref _lohnPersonalakteStichwortPostartLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int PostartLfdNr
        {
            get => _postartLfdNr;
            set => SetProperty(ref _postartLfdNr, value);
        }

        public string PostartBezeichnung
        {
            get => _postartBezeichnung;
            set => SetProperty(ref _postartBezeichnung, value);
        }

        public string PostartOrdner
        {
            get => _postartOrdner;
            set => SetProperty(ref _postartOrdner, value);
        }

        public bool IsMitMitarbeiternummer
        {
            get => _isMitMitarbeiternummer;
            set => SetProperty(ref _isMitMitarbeiternummer, value);
        }

        public bool IsZugriffSteuerberater
        {
            get => _isZugriffSteuerberater;
            set => SetProperty(ref _isZugriffSteuerberater, value);
        }

        public MyGlobalEnums.eSpecialFunction SpecialFunction
        {
            get => _specialFunction;
            set => SetProperty(ref _specialFunction, value);
        }

        public MyGlobalEnums.eFormatZeitraum FormatZeitraum
        {
            get => _formatZeitraum;
            set => SetProperty(ref _formatZeitraum, value);
        }
    }

    /// <summary>
    /// A folder of the payroll archive or personnel file: its sub folders and the payroll
    /// documents in it, for a month or year, or a dialog it opens instead.
    /// </summary>
    public class DataDmsFolder
    {
        public DataDmsFolder()
        {
            Bezeichnung = "";
            Jahr = 0;
            Monat = 0;
            DialogExtern = MyDmsEnums.eDialogExtern.unbekannt;
            OrdnerSonderfunktion = MyDmsEnums.eOrdnerSonderfunktion.keine;
            ChildFolder = new List<DataDmsFolder>();
            DokumenteLohn = new List<DataDmsDocumentLohnIntern>();
        }

        public string Bezeichnung { get; set; }

        public int Jahr { get; set; }

        public int Monat { get; set; }

        public MyDmsEnums.eDialogExtern DialogExtern { get; set; }

        public MyDmsEnums.eOrdnerSonderfunktion OrdnerSonderfunktion { get; set; }

        public List<DataDmsFolder> ChildFolder { get; set; }

        public List<DataDmsDocumentLohnIntern> DokumenteLohn { get; set; }
    }

    /// <summary>
    /// A payroll document as a folder lists it; the employee, evaluation type and version it
    /// carries are those of DataDmsDocumentLohn.
    /// </summary>
    public class DataDmsDocumentLohnIntern : DataDmsDocumentLohn
    {
    }
}
