/*
 * Extends DataDmsDocumentBase with the members of one document entry: integer references,
 * descriptive texts, a staff number, a special-function value, a barcode Guid, print and sign
 * dates, and a document status. Clear and CopyFrom each call the base version first for the base
 * class's members and then handle this class's own, so both parts are always reset or copied
 * together. The constructor's body only calls Clear. The list overload of CopyFrom takes the first
 * entry, or clears on a null or empty list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Vorlage
{
    public class DataVorlageUnterschriftsmappe : DataDmsDocumentBase
    {
        private int _fkLohnPersonalakteStichwortPostartLfdNr = 0;
        private string _bezeichnungDokument = "";
        public string _bezeichnungPostart = "";
        private string _bezeichnungMitarbeiter = "";
        private int _mitarbeiternummer = 0;
        private string _bezeichnungDokumentstatus = "";
        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private int _fkAblageFileLfdNr = 0;
        private int _fkAblageFileVorlageLfdNr = 0;
        private Global.MyGlobalEnums.eSpecialFunction _specialFunctionVorlage = Global.MyGlobalEnums.eSpecialFunction.Unbekannt;
        /// <summary>
        /// Guid.Empty, DateTime.MinValue and Unbekannt are the starting values, and Clear writes
        /// the same ones back.
        /// </summary>
        private System.Guid _barcodeGuid = System.Guid.Empty;
        private System.DateTime _lastPrintDate = System.DateTime.MinValue;
        /// <summary>
        /// _signDate is the backing field of LastSignDate, so a search for the property name will
        /// not find this field.
        /// </summary>
        private System.DateTime _signDate = System.DateTime.MinValue;
        private Global.MyGlobalEnums.eStatusDokumentMitVorlage _statusDokument = Global.MyGlobalEnums.eStatusDokumentMitVorlage.Unbekannt;

        /// <summary>
        /// The base constructor runs before this body. Clear then puts both the base members and
        /// this class's own members into their reset state.
        /// </summary>
        public DataVorlageUnterschriftsmappe() { Clear(); }

        /// <summary>
        /// Because this overrides the base Clear, a call made through a DataDmsDocumentBase
        /// reference also resets the members declared here. base.Clear runs first, then this
        /// class's fields are reset.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkAblageFileLfdNr = 0;
            FkAblageFileVorlageLfdNr = 0;
            SpecialFunctionVorlage = Global.MyGlobalEnums.eSpecialFunction.Unbekannt;
            BarcodeGuid = System.Guid.Empty;
            LastPrintDate = System.DateTime.MinValue;
            LastSignDate = System.DateTime.MinValue;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            StatusDokument = Global.MyGlobalEnums.eStatusDokumentMitVorlage.Unbekannt;
            Mitarbeiternummer = 0;
            BezeichnungDokument = "";
            BezeichnungDokumentstatus = "";
            BezeichnungMitarbeiter = "";
            BezeichnungPostart = "";
        }

        /// <summary>
        /// A null source clears both parts of the object. Otherwise the whole source goes to the
        /// base CopyFrom for the base class's members, and the assignments below copy this class's
        /// own. A member added here needs a line both in Clear and below, or it keeps its old
        /// value.
        /// </summary>
        public void CopyFrom(DataVorlageUnterschriftsmappe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkAblageFileVorlageLfdNr = source.FkAblageFileVorlageLfdNr;
            SpecialFunctionVorlage = source.SpecialFunctionVorlage;
            BarcodeGuid = source.BarcodeGuid;
            // Both dates are copied as plain DateTime values, so a DateTime.MinValue in the source
            // stays MinValue here.
            LastPrintDate = source.LastPrintDate;
            LastSignDate = source.LastSignDate;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            StatusDokument = source.StatusDokument;
            Mitarbeiternummer = source.Mitarbeiternummer;
            BezeichnungDokument = source.BezeichnungDokument;
            BezeichnungDokumentstatus = source.BezeichnungDokumentstatus;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            BezeichnungPostart = source.BezeichnungPostart;
        }

        /// <summary>
        /// Uses only liste[0], and a null or empty list clears the object. Example: with two
        /// entries, the second is ignored.
        /// </summary>
        public void CopyFrom(List<DataVorlageUnterschriftsmappe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #region *** properties ***
        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return _fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }

        public string BezeichnungDokument
        {
            get { return _bezeichnungDokument; }
            set { SetProperty(ref _bezeichnungDokument, value); }
        }

        public string BezeichnungPostart
        {
            get { return _bezeichnungPostart; }
            set { SetProperty(ref _bezeichnungPostart, value); }
        }

        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        public string BezeichnungDokumentstatus
        {
            get { return _bezeichnungDokumentstatus; }
            set { SetProperty(ref _bezeichnungDokumentstatus, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value); }
        }

        /// <summary>
        /// This number is kept separate from FkAblageFileLfdNr; Clear and CopyFrom handle the two
        /// independently.
        /// </summary>
        public int FkAblageFileVorlageLfdNr
        {
            get { return _fkAblageFileVorlageLfdNr; }
            set { SetProperty(ref _fkAblageFileVorlageLfdNr, value); }
        }

        public Global.MyGlobalEnums.eSpecialFunction SpecialFunctionVorlage
        {
            get { return _specialFunctionVorlage; }
            set { SetProperty(ref _specialFunctionVorlage, value); }
        }

        public System.Guid BarcodeGuid
        {
            get { return _barcodeGuid; }
            set { SetProperty(ref _barcodeGuid, value); }
        }

        public System.DateTime LastPrintDate
        {
            get { return _lastPrintDate; }
            set { SetProperty(ref _lastPrintDate, value); }
        }

        public System.DateTime LastSignDate
        {
            get { return _signDate; }
            set { SetProperty(ref _signDate, value); }
        }

        /// <summary>
        /// This has the same enum type as DataVorlageFilter.StatusDokument, so a value read here
        /// can be assigned directly to that filter property, as can SpecialFunctionVorlage and
        /// BarcodeGuid.
        /// </summary>
        public Global.MyGlobalEnums.eStatusDokumentMitVorlage StatusDokument
        {
            get { return _statusDokument; }
            set { SetProperty(ref _statusDokument, value); }
        }
        #endregion
    }
}
