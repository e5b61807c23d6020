/*
 * Base for annotations drawn as WPF controls on the PDF control's annotation canvas. Bounds are
 * stored unzoomed, and ScaledBounds maps them through the control's zoom. Every property setter
 * goes through SetField, whose change notification also drives side effects: a Bounds change
 * repositions the control, a State change also reports IsCreating, and an IsSelected change adds
 * or removes the grips. Add and Remove attach and detach the control and its grips, and zoom
 * changes re-run positioning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using zendedor.Controls.Internal;
using zendedor.PdfModel;
using Brush = System.Drawing.Brush;


namespace zendedor.Controls.PdfControl.Annotations
{
    /// <summary>
    /// Represents a pdf annotation
    /// </summary>
    public abstract class MyAnnotation : Control, INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Unzoomed and relative to the page: ScaledBounds applies the zoom, and OnBoundsChanged
        /// adds the page origin.
        /// </summary>
        Rect _bounds;
        MyAnnotationGrips _grips;
        bool _isSelected;
        eMyAnnotationState _state;
        bool _visible;
		bool _isDirty;
        bool _canMove = true;
        bool _canResize = true;
        bool _canRotate;
        int _pageIndex;
        #endregion

        public MyAnnotation(MyPdfControl pdfControl)
        {
            this.PdfControl = pdfControl;
        }

        public MyPdfControl PdfControl { get; }

        public MyAnnotationGrips Grips
        {
            get { return _grips; }
            protected set { SetField(ref _grips, value); }
        }

        public Canvas AnnotationCanvas => this.PdfControl.AnnotationCanvas;

        /// <summary>
        /// Sizes the control to its scaled bounds, so it grows with zoom; an empty rectangle falls
        /// back to the base measure.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var bounds = ScaledBounds;
            if (bounds.IsEmpty)
                return base.MeasureOverride(constraint);

            return bounds.Size;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            return base.ArrangeOverride(arrangeBounds);
        }

		public abstract System.Windows.Media.Geometry GeometryForRender { get; }

		public abstract System.Windows.Media.Geometry GeometryForHitest { get; }

		/// <summary>
		/// The setter applies the inverse scale, so at zoom 2 an incoming rect is scaled by 0.5
		/// before it is stored; with zero zoom or an empty rect the value is stored unchanged.
		/// </summary>
		public Rect ScaledBounds
        {
            get
            {
                return Bounds.Scale(PdfControl.Zoom);
            }
            set
            {
                if (!value.IsEmpty && PdfControl.Zoom != 0)
                {
                    value = value.Scale(1 / PdfControl.Zoom);
                }
                Bounds = value;
            }
        }

        public int PageIndex
        {
            get { return _pageIndex; }
            set { SetField(ref _pageIndex, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetField(ref _isSelected, value); }
        }

        public bool CanMove
        {
            get { return _canMove; }
            set { SetField(ref _canMove, value); }
        }

        public bool CanResize
        {
            get { return _canResize; }
            set { SetField(ref _canResize, value); }
        }

        public bool IsCreating => State == eMyAnnotationState.Creating;

        public Rect Bounds
        {
            get { return _bounds; }
            set { SetField(ref _bounds, value); }
        }

        public eMyAnnotationState State
        {
            get { return _state; }
            set { SetField(ref _state, value); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { SetField(ref _visible, value); }
        }

		public bool IsDirty
		{
			get { return _isDirty; }
			set { SetField<bool>(ref _isDirty, value); }
		}

		public bool CanRotate
        {
            get { return _canRotate; }
            set { SetField(ref _canRotate, value); }
        }

		/// <summary>
		/// Tests against the fill area of the hit-test geometry, so any point inside the shape
		/// counts.
		/// </summary>
		public bool HitTest(Point pos)
		{
			return GeometryForHitest.FillContains(pos);
		}

		/// <summary>
		/// Grips are removed first, then the control leaves the canvas, and only then does the
		/// OnRemoved hook run.
		/// </summary>
		public void Remove()
        {
            Grips?.Remove();
            AnnotationCanvas?.Children.Remove(this);
            OnRemoved();
        }

        protected virtual void OnRemoved()
        {

        }

        public void Add()
        {
            if (AnnotationCanvas == null)
            {
                // That means annotation is destroyed (and annotation with null canvas will be reused).
                return;
            }


            // Prevents a second Add, since WPF rejects adding an element that already has a
            // parent.
            if (AnnotationCanvas.Children.Contains(this))
            {
                return;
            }

            AnnotationCanvas.Children.Add(this);
            // Only a selected annotation gets grips here; an unselected one gets them later
            // through the IsSelected change.
            if (IsSelected)
            {
                Grips?.Add();
            }

            OnAdded();
            // Places the new child, because Canvas.Left and Top are set only by OnBoundsChanged.
            OnBoundsChanged();
        }

        protected virtual void OnAdded()
        {

        }

        protected virtual void OnBoundsChanged()
        {
            var bounds = ScaledBounds;
            if (bounds.IsEmpty)
            {
                return;
            }

            var pageRect = PdfControl.GetRotatedPageRect(PdfControl.GetPage(PageIndex), double.NaN);
            // Rect.Empty has infinite coordinates, so an empty page rect is replaced by a zero
            // rect that leaves the bounds unshifted.
            if (pageRect.IsEmpty)
            {
                pageRect = new Rect();
            }
            bounds.Offset(pageRect.X, pageRect.Y);

            // Page origin plus scaled bounds: with the page at (0, 800) and scaled bounds at (50,
            // 40), Left is 50 and Top is 840.
            Canvas.SetLeft(this, bounds.Left);
            Canvas.SetTop(this, bounds.Top);
            OnPropertyChanged(nameof(ScaledBounds));
            InvalidateArrange();
            InvalidateMeasure();
            InvalidateVisual();
        }

        protected virtual void OnPageIndexChanged()
        {
            InvalidateArrange();
            InvalidateVisual();
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when the values are equal; the caller's member name
        /// becomes the property name, which the switch in OnPropertyChanged matches on.
        /// </summary>
        protected bool SetField<T>(ref T property, T value, [CallerMemberName]string propertyName = null)
        {
            if (Equals(property, value))
                return false;

            property = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            // Subscribers are notified before these side effects run.
            switch (propertyName)
            {
                case nameof(State):
                    OnPropertyChanged(nameof(IsCreating));
                    break;

                case nameof(Bounds):
                    OnBoundsChanged();
                    break;

                case nameof(IsSelected):
                    if (IsSelected)
                    {
                        Grips?.Add();
                    }
                    else
                    {
                        Grips?.Remove();
                    }
                    break;
            }
        }
        #endregion

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // If the annotation was already selected, the setter changes nothing, so the explicit
            // Add below is the only grip call in that case.
            IsSelected = true;
            Grips?.Add();
        }

		public virtual void OnZoomChanged()
		{
			OnBoundsChanged();
		}

		public virtual void OnCurrentPageIndexChanged()
		{
			// Re-evaluates Visibility, so any coercion tied to the current page runs again.
			this.CoerceValue(VisibilityProperty);
		}

		public Point PointFromCanvas(Point pos)
		{
			// Subtracts the page rect origin to turn a canvas point into a page point; with the
			// page at (20, 500), the point (120, 600) becomes (100, 100).
			var rect = PdfControl.GetRotatedPageRect(PageIndex, double.NaN, false, false, true).GetZeroSizeEmpty();
			pos.Offset(-rect.X, -rect.Y);
			return pos;
		}
    }

    /// <summary>
    /// Provides data for the <see cref="MyAnnotationsControl"/> drag events
    /// </summary>
    public class MyAnnotationDragEventArgs : System.ComponentModel.CancelEventArgs
    {
        public MyAnnotationDragEventArgs(eMyAnnotationGripAction action, eMyAnnotationState targetState)
        {
            this.Action = action;
            this.TargetState = targetState;
            // Starts as an empty array rather than null, so handlers can enumerate it without
            // checking.
            this.DragAnnotations = new AnnotationDragInfo[0];
        }


        public eMyAnnotationState TargetState { get; }

        public eMyAnnotationGripAction Action { get; }

        public AnnotationDragInfo[] DragAnnotations { get; set; }
    }
}
