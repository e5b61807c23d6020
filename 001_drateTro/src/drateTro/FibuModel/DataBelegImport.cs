/*
 * A bindable row model for one imported document page. It holds the page's PDF content and page
 * number, barcode results, deletion and upload flags, a period and a document kind. Each setter
 * goes through SetProperty. Where a computed display property (StatusBarcode, StatusUpload,
 * Belegtyp, RowBackground) depends on the changed value, the setter also raises a change
 * notification for that property, so a bound grid row refreshes its icon, kind code or color. The
 * computed properties derive their values only from the backing fields and ignore assignments.
 */
using drateTro.FibuModel;
using privoRo.Global;
using GdPicture14;
using System;
using System.Collections.Generic;

namespace drateTro.FibuModel
{
    public class DataBelegImport : privoRo.Global.BindableBase, privoRo.Global.IGridViewRowColor
    {
        private privoRo.Global.MyGlobalEnums.eSpecialFunction _specialFunction;
        private string _notizfeld;
        private int _ablageFileLfdNr;
        private int _seite;
        /// <summary>
        /// Holds the page as a PDF object; the constructor leaves it null until a page is assigned.
        /// </summary>
        private GdPicturePDF _content;
        private bool _isDeleted;
        private bool _isBarcode;
        private bool _isUploadOk;
        private string _barcode;
        private string _text;
        private List<string> _barcodes;
        private DateTime _periode;

        /// <summary>
        /// Defaults go through the property setters, so change notifications fire here too. A new
        /// item has an empty barcode list, Periode set to DateTime.MinValue and the kind
        /// FibuBelegRechnungseingang, which Belegtyp shows as "RE".
        /// </summary>
        public DataBelegImport()
        {
            this.Seite = 0;
            this.Content = null;
            this.IsDeleted = false;
            this.IsBarcode = false;
            this.IsUploadOk = false;
            this.Barcode = "";
            this.Barcodes = new List<string>();
            this.Text = "";
            this.AblageFileLfdNr = 0;
            this.Periode = DateTime.MinValue;
            this.SpecialFunction = privoRo.Global.MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang;
            this.Notizfeld = "";
        }

        /// <summary>
        /// Returns an icon key only while IsBarcode is true, otherwise an empty string. The empty
        /// setter lets a two-way binding assign a value without any effect.
        /// </summary>
        public string StatusBarcode
        {
            get { return IsBarcode ? "Barcode16" : ""; }
            set { }
        }

        public string StatusUpload
        {
            get { return IsUploadOk ? "Cloud_Check16" : ""; }
            set { }
        }

        /// <summary>
        /// Maps the four known kinds to a short code; for example, FibuBelegRechnungsausgang gives
        /// "RA". Any other enum value yields an empty string.
        /// </summary>
        public string Belegtyp
        {
            get
            {
                switch (SpecialFunction)
                {
                    case MyGlobalEnums.eSpecialFunction.FibuBelegDatenuebernahme:   return "DÜ";
                    case MyGlobalEnums.eSpecialFunction.FibuBelegRechnungsausgang:  return "RA";
                    case MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang:  return "RE";
                    case MyGlobalEnums.eSpecialFunction.FibuBelegSonstiges:         return "SO";
                }
                return "";
            }
            set { }
        }

        public MyGlobalEnums.eSpecialFunction SpecialFunction
        {
            get { return _specialFunction; }
            set
            {
                // SetProperty returns false when the value is unchanged, so the dependent Belegtyp
                // notification is raised only on a real change.
                if (!SetProperty(ref _specialFunction, value)) { return; }
                OnPropertyChanged("Belegtyp");
            }
        }

        #region Belegdaten / Belegfamilie
        public string Notizfeld
        {
            get { return _notizfeld; }
            set { SetProperty(ref _notizfeld, value); }
        }
        #endregion

        #region Filearchiv
        public int AblageFileLfdNr
        {
            get { return _ablageFileLfdNr; }
            set { SetProperty(ref _ablageFileLfdNr, value); }
        }
        #endregion

        public int Seite
        {
            get { return _seite; }
            set { SetProperty(ref _seite, value); }
        }

        public GdPicturePDF Content
        {
            get { return _content; }
            set { SetProperty(ref _content, value); }
        }

        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                // RowBackground has no backing field of its own, so this notification is the only
                // thing that makes a bound row recolor when the flag changes.
                if (!SetProperty(ref _isDeleted, value)) { return; }
                OnPropertyChanged("RowBackground");
            }
        }

        public bool IsBarcode
        {
            get { return _isBarcode; }
            set
            {
                if (!SetProperty(ref _isBarcode, value)) { return; }
                OnPropertyChanged("StatusBarcode");
            }
        }

        public bool IsUploadOk
        {
            get { return _isUploadOk; }
            set
            {
                if (!SetProperty(ref _isUploadOk, value)) { return; }
                OnPropertyChanged("StatusUpload");
            }
        }

        public string Barcode
        {
            get { return _barcode; }
            set { SetProperty(ref _barcode, value); }
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        /// <summary>
        /// Only replacing the whole list passes through this setter. Adding or removing entries
        /// does not, so it raises no notification from this class.
        /// </summary>
        public List<String> Barcodes
        {
            get { return _barcodes; }
            set { SetProperty(ref _barcodes, value); }
        }

        #region AblageFile
        public DateTime Periode
        {
            get { return _periode; }
            set { SetProperty(ref _periode, value); }
        }

        #endregion

        /// <summary>
        /// Deleted rows get the SchriftGrau color and all other rows are transparent. The value is
        /// recomputed on each read and refreshed through the IsDeleted setter.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                if (IsDeleted) { return MyGlobalEnums.eColor.SchriftGrau; }
                else { return MyGlobalEnums.eColor.Transparent; }
            }
            set { }
        }
    }
}
