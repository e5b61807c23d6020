/*
 * Holds where a signature sits on a page and how it is shown, and raises change notifications
 * through SetField. Bounds is the only stored rectangle, in millimetres. BoundsInPixel has no
 * field of its own: it converts on every get and set, so a set of it goes through Bounds and both
 * notifications fire.
 */
using System.Windows;
using zendedor.Controls.Internal;
using zendedor.PdfModel.Core;

namespace zendedor.PdfModel
{
    /// <summary>
    /// Place of the signature on a page: Bounds in mm, BoundsInPixel the same at 96 dpi.
    /// </summary>
    public class SignatureBox : BaseNotifyPropertyChanged
    {
        public enum eSignaturBoxVisibility
        {
            None,
            NeverVisible,
            ReadOnly,
            EditBox
        }

        private Rect _bounds = Rect.Empty;
        /// <summary>
        /// Starts at -1, below any page index, until a page is assigned.
        /// </summary>
        private int _pageIndex = -1;
        private eSignaturBoxVisibility _signaturBoxVisibility;

        public Rect Bounds
        {
            get { return _bounds; }
            set
            {
                if (SetField(ref _bounds, value))
                {
                    // BoundsInPixel is derived from _bounds, so its listeners are told only when
                    // SetField reports that the stored value really changed.
                    OnPropertyChanged(nameof(BoundsInPixel));
                }
            }
        }

        public Rect BoundsInPixel
        {
            // An empty Rect is passed through as is rather than converted, in both directions.
            get { return _bounds.IsEmpty ? Rect.Empty : _bounds.MmToDpi(); }
            set { Bounds = value.IsEmpty ? Rect.Empty : value.DpiToMm(); }
        }

        public int PageIndex
        {
            get { return _pageIndex; }
            set { SetField(ref _pageIndex, value); }
        }

        public eSignaturBoxVisibility SignaturBoxVisibility
        {
            get { return _signaturBoxVisibility; }
            set { SetField(ref _signaturBoxVisibility, value); }
        }
    }
}
