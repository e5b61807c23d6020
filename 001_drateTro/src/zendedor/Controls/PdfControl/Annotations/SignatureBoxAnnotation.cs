/*
 * Annotation that mirrors a SignatureBox model on a PDF page, keeping its own Bounds and PageIndex
 * in step with the box's BoundsInPixel and PageIndex in both directions. The
 * _inSignatureBoxPropertyChange flag marks updates that come from the other side so they are not
 * written back. The box's PropertyChanged handler is attached when the annotation is added, or
 * when a box is set while it already has a Parent, and removal detaches it and clears the box.
 * Visibility is coerced to Collapsed whenever there is nothing to show.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using zendedor.PdfModel;
using eSignatureBoxVisibility = zendedor.PdfModel.SignatureBox.eSignaturBoxVisibility;

namespace zendedor.Controls.PdfControl.Annotations
{
	public class SignatureBoxAnnotation : MyBoxAnnotation
	{
		#region Fields

		private SignatureBox _signatureBox;
		/// <summary>
		/// True while Bounds and BoundsInPixel are being copied one way, to stop the change echoing
		/// back.
		/// </summary>
		private bool _inSignatureBoxPropertyChange;

		#endregion

		#region Constructor

		static SignatureBoxAnnotation()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SignatureBoxAnnotation), new FrameworkPropertyMetadata(typeof(SignatureBoxAnnotation)));
			VisibilityProperty.OverrideMetadata(typeof(SignatureBoxAnnotation), new FrameworkPropertyMetadata(Visibility.Visible, null, CoerceVisibility));
		}		
		
		private static object CoerceVisibility(DependencyObject d, object basevalue)
		{
			if (d is SignatureBoxAnnotation o) {
				if (o.SignatureBox == null) {
					return Visibility.Collapsed;
				} else if (o.SignatureBox.SignaturBoxVisibility == eSignatureBoxVisibility.NeverVisible) {
					return Visibility.Collapsed;
				} else if (o.PdfControl.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer && o.PageIndex != o.PdfControl.CurrentPageIndex) {
					return Visibility.Collapsed;
				}
			}
			return basevalue;
		}

		public SignatureBoxAnnotation(MyPdfControl pdfControl) :
			base(pdfControl)
		{
		}

		#endregion

		#region Event requests

		private void OnSignatureBoxPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case nameof(SignatureBox.BoundsInPixel):
					if (!_inSignatureBoxPropertyChange) {
						_inSignatureBoxPropertyChange = true;
						Bounds = SignatureBox.BoundsInPixel;
						_inSignatureBoxPropertyChange = false;
						this.InvalidateArrange();
						this.InvalidateVisual();
					}
					break;
				case nameof(SignatureBox.PageIndex):
					PageIndex = SignatureBox.PageIndex;
					// A page change can alter the fit-to-viewer visibility rule, so the coerced
					// value is recomputed.
					this.CoerceValue(VisibilityProperty);
					this.InvalidateArrange();
					this.InvalidateVisual();
					break;
				case nameof(SignatureBox.SignaturBoxVisibility):
					this.CoerceValue(VisibilityProperty);
					this.InvalidateArrange();
					this.InvalidateVisual();
					break;
			}
		}

		protected override void OnRemoved()
		{
			base.OnRemoved();
			DetachSignatureBox();
		}

		protected override void OnAdded()
		{
			base.OnAdded();
			AttachSignatureBox();
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			// Pushes a Bounds change made on the annotation into the model, unless it was copied
			// from the model.
			if (propertyName == nameof(Bounds) && !_inSignatureBoxPropertyChange) {
				_inSignatureBoxPropertyChange = true;
				SignatureBox.BoundsInPixel = Bounds;
				_inSignatureBoxPropertyChange = false;
			}

			base.OnPropertyChanged(propertyName);
		}

		#endregion

		#region Properties

		public SignatureBox SignatureBox {
			get {
				return _signatureBox;
			}
			set {
				var oldSignatureBox = _signatureBox;
				if (!SetField(ref _signatureBox, value)) {
					return;
				}

				if (oldSignatureBox != null) {
					oldSignatureBox.PropertyChanged -= OnSignatureBoxPropertyChanged;
				}

				// With no box, PageIndex becomes -1, which OnRender treats as nothing to draw.
				PageIndex = _signatureBox?.PageIndex ?? -1;
				// The flag is set so this copy is not written back into the box through
				// OnPropertyChanged.
				_inSignatureBoxPropertyChange = true;
				Bounds = _signatureBox?.BoundsInPixel ?? Rect.Empty;
				_inSignatureBoxPropertyChange = false;

				// Without a Parent, the subscription is left to OnAdded.
				if (Parent != null) {
					AttachSignatureBox();
				}

				this.CoerceValue(VisibilityProperty);
			}
		}

		#endregion			  

		#region Methods

		public void SetBounds(int pageIndex, Rect signatureBoxBoundsInPixel)
		{
			PageIndex = pageIndex;
			Bounds = signatureBoxBoundsInPixel;
		}		
		
		protected override void OnRender(DrawingContext drawingContext)
		{
			if (PageIndex < 0) {
				return;
			}

			var signatureBox = SignatureBox;
			if (signatureBox == null) {
				return;
			}

			if (signatureBox.SignaturBoxVisibility == eSignatureBoxVisibility.NeverVisible) {
				return;
			}

			if (ScaledBounds.IsEmpty) {
				return;
			}

			base.OnRender(drawingContext);
		}

		private void DetachSignatureBox()
		{
			if (SignatureBox != null) {
				SignatureBox.PropertyChanged -= OnSignatureBoxPropertyChanged;
				// Going through the setter also resets PageIndex, Bounds and Visibility.
				SignatureBox = null;
			}
		}

		private void AttachSignatureBox()
		{
			if (SignatureBox != null) {
				// Removing the handler first keeps a single subscription when attach runs more
				// than once.
				SignatureBox.PropertyChanged -= OnSignatureBoxPropertyChanged;
				SignatureBox.PropertyChanged += OnSignatureBoxPropertyChanged;
			}
		}

		#endregion
	}
}
