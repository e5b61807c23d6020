/*
 * Bindable supplier record. Each setter passes its backing field to the base class SetProperty.
 * The constructor gives every string an empty value and sets LevInkop to zero, so no property
 * starts null.
 */
using privoRo.Global;

namespace drateTro.Custom.Bralatra
{
    public class XmlLieferant : BindableBase
    {
        private string _levNaam;
        private string _levLandCd;
        private string _levPlaats;
        private string _levPc;
        private string _levAdres;
        private string _levCode;
        private decimal _levInkop;

        /// <summary>
        /// Entries built from breeders, and the fixed packaging entry, set only LevCode and
        /// LevNaam. Their address fields and LevInkop therefore keep these defaults.
        /// </summary>
        public XmlLieferant()
        {
            LevNaam = "";
            LevLandCd = "";
            LevPlaats = "";
            LevPc = "";
            LevAdres = "";
            LevCode = "";
            LevInkop = decimal.Zero;
        }

        public string LevNaam
        {
            get { return _levNaam; }
            set { SetProperty(ref _levNaam, value); }
        }

        public string LevLandCd
        {
            get { return _levLandCd; }
            set { SetProperty(ref _levLandCd, value); }
        }

        public string LevPlaats
        {
            get { return _levPlaats; }
            set { SetProperty(ref _levPlaats, value); }
        }

        public string LevPc
        {
            get { return _levPc; }
            set { SetProperty(ref _levPc, value); }
        }

        public string LevAdres
        {
            get { return _levAdres; }
            set { SetProperty(ref _levAdres, value); }
        }

        public string LevCode
        {
            get { return _levCode; }
            set { SetProperty(ref _levCode, value); }
        }

        public decimal LevInkop
        {
            get { return _levInkop; }
            set { SetProperty(ref _levInkop, value); }
        }
    }
}
