/*
 * Draws and drives an annotation's interactive grips as a WPF adorner: four corner resize handles
 * plus a move area that covers the whole annotation. OnRender lays out each grip's
 * CalculatedBounds, and FindGrip later hit-tests them. A left press on a grip calls BeginDrag,
 * which captures the mouse and lets the PdfControl confirm or cancel through OnGripDragStart.
 * While the drag runs, mouse moves feed HandleResize for every annotation in the drag set. Button
 * release or lost capture ends the drag through EndDragging, which reports to OnGripDragEnd, and
 * UpdateGrips recomputes which grips are visible after state changes such as Add or BeginDrag.
 */
using zendedor.Controls.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace zendedor.Controls.PdfControl.Annotations
{
	public class MyAnnotationGrips : Adorner
	{
		/// <summary>
		/// Shared by every grip object created afterwards. The Move grip passes its own 1x1 size,
		/// which OnRender never uses because it overwrites the Move grip's bounds with the
		/// annotation's.
		/// </summary>
		public static Size DefaultGripSize =  new Size(10.0, 10.0);

		/// <summary>
		/// True only between a successful BeginDrag and EndDragging; OnMouseMove uses it to choose
		/// between resizing and setting the hover cursor.
		/// </summary>
		bool _resizeStarted = false;
		/// <summary>
		/// Position of the dragged grip; the signs of X and Y pick which edges HandleResize moves,
		/// e.g. (1,-1) means right and top.
		/// </summary>
		Point _resizeGripPoint;
		/// <summary>
		/// Name of the dragged grip; UpdateGrips uses it to keep only that grip visible during a
		/// drag.
		/// </summary>
		string _resizeGripName;
		eMyAnnotationGripAction _gripAction;
		/// <summary>
		/// Drag set returned through OnGripDragStart, which may hold more annotations than this
		/// one; it is null when no drag is running.
		/// </summary>
		private AnnotationDragInfo[] _resizingAnnotations;

		public MyAnnotationGrips(MyAnnotation annotation) : base(annotation)
		{
			Mouse.AddPreviewMouseUpOutsideCapturedElementHandler(this, OnPreviewMouseUpOutsideCapturedElement);
			Annotation = annotation;
			// Order matters: FindGrip returns the first grip that contains the point, and the Move
			// grip covers the whole annotation, so it must stay last for the corners to win where
			// they overlap it.
			AnnotationGrips = new MyAnnotationGrip[]
				                  {
					                  new MyAnnotationGrip(new Point(-1, -1), DefaultGripSize, eMyAnnotationGripAction.Resize, "TopLeft", eMyRectangleGrip.TopLeft),
					                  new MyAnnotationGrip(new Point(1, -1), DefaultGripSize, eMyAnnotationGripAction.Resize, "TopRight" ,eMyRectangleGrip.TopRight),
					                  new MyAnnotationGrip(new Point(1, 1), DefaultGripSize, eMyAnnotationGripAction.Resize, "BottomRight", eMyRectangleGrip.BottomRight),
					                  new MyAnnotationGrip(new Point(-1, 1), DefaultGripSize, eMyAnnotationGripAction.Resize, "BottomLeft", eMyRectangleGrip.BottomLeft),
					                  new MyAnnotationGrip(new Point( 0,0), new Size(1.0, 1.0), eMyAnnotationGripAction.Move, "Move", eMyRectangleGrip.None),
				                  };
		}

		public Canvas Canvas => this.Annotation.AnnotationCanvas;

		public MyAnnotation Annotation { get; }

		public MyAnnotationGrip[] AnnotationGrips { get; set; }
		internal AnnotationDragInfo AnnotationDragInfo { get; set; }

		/// <summary>
		/// Returns 0 when no drag info is set or the annotation is not moving, resizing or
		/// grip-moving, 1 when the drag info is the anchor, and 2 for any other annotation dragged
		/// along with it.
		/// </summary>
		public int IsMovingOrResizing
		{
			get
			{
				var info = AnnotationDragInfo;
				if (info == null)
					return 0;
				switch(this.Annotation.State)
				{					
					case eMyAnnotationState.Moving:
					case eMyAnnotationState.Resizing:
					case eMyAnnotationState.GripMoving:
						return info.IsAnchor ? 1 : 2;
					default:
						return 0;
				}
			}
		}

		public MyAnnotationGrip DraggingGrip { get; private set; }
		
		/// <summary>
		/// Detaches only when the parent is an adorner layer; otherwise does nothing.
		/// </summary>
		public void Remove()
		{
			(this.Parent as AdornerLayer)?.Remove(this);
		}

		/// <summary>
		/// Attaches to the adorned element's adorner layer, first leaving any other parent; if
		/// already there, it only refreshes grip visibility. When no adorner layer exists, the
		/// adorner stays detached but UpdateGrips still runs.
		/// </summary>
		public void Add()
		{
			var adornerLayer = AdornerLayer.GetAdornerLayer(this.AdornedElement);
			if (this.Parent == adornerLayer)
			{
				this.UpdateGrips();
				return;
			}

			this.Remove();
			adornerLayer?.Add(this);
			this.UpdateGrips();
		}

		private RotateTransform _transform = null;
		/// <summary>
		/// Grip bounds are computed only for a visible, selected annotation that is not in edit
		/// mode and is at least 1x1; in every other case all CalculatedBounds are emptied, so
		/// FindGrip finds nothing.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			_transform = null;

			var ann = this.Annotation;
			if (ann == null || !ann.IsVisible || Annotation is IEditableAnnotation { EditMode: true })
			{
				foreach (var gg in this.AnnotationGrips)
				{
					gg.CalculatedBounds = Rect.Empty;
				}
				return;
			}
			var annBounds = ann.ScaledBounds;
			if (annBounds.IsEmpty || annBounds.Width < 1.0 || annBounds.Height < 1.0)
			{
				foreach (var gg in this.AnnotationGrips)
				{
					gg.CalculatedBounds = Rect.Empty;
				}
				return;
			}

			var zoom = this.Annotation.PdfControl.Zoom;
			if (zoom > 0.0)
				zoom = 1.0/zoom;

			var myCenter = annBounds.CenterOf();

			if (ann.IsSelected)
			{
				foreach (var g in this.AnnotationGrips)
				{
					if (g.Action == eMyAnnotationGripAction.Move)
					{
						g.CalculatedBounds = annBounds;
						continue;
					}

					// Each corner grip is centred on the annotation and pushed out along its
					// Position signs by half the annotation size plus a third of the grip size.
					// Example: bounds (0,0,100,50) and a 10x10 TopLeft grip give X = 45 - 53.33 =
					// -8.33 and Y = 20 - 28.33 = -8.33, so the grip spans -8.33 to 1.67 and sits
					// mostly outside the corner.
					var r = new Rect(g.Size).CenterAtPoint(myCenter);
					r.X += g.Position.X * (annBounds.Width/2.0 + r.Width/3.0);
					r.Y += g.Position.Y * (annBounds.Height/2.0 + r.Height/3.0);

					g.CalculatedBounds = r;
				}

				int pushCount = 0;
				double lineThickness = 1.0;

				foreach (var g in this.AnnotationGrips)
				{
					if (g.CalculatedBounds.IsEmpty)
						continue;
					if (!g.IsVisible)
						continue;

					Rect r = g.CalculatedBounds;
					// CalculatedBounds stay in the ScaledBounds coordinates that FindGrip compares
					// against; only the drawn copy is shifted so the annotation's top-left becomes
					// the drawing origin.
					r.Offset(-annBounds.X, -annBounds.Y);

					switch(g.Action)
					{
						case eMyAnnotationGripAction.Move:
							if (ann.CanMove == false)
								continue;
							// A transparent fill, unlike a null brush, is hit-testable in WPF, so
							// the whole annotation shape receives mouse input for moving while
							// nothing visible is drawn.
							drawingContext.DrawGeometry(Brushes.Transparent, null, Annotation.GeometryForHitest);
							continue;
						// Corner handles are skipped for grips with no corner role or a rotation
						// role, and for every grip while the annotation is being created.
						case eMyAnnotationGripAction.Resize:
							if (ann.CanResize == false)
								continue;
							if (g.RectangleGrip == eMyRectangleGrip.None)
								continue;
							if (g.RectangleGrip == eMyRectangleGrip.Rotation)
								continue;
							if (ann.IsCreating)
								continue;
							drawingContext.DrawRectangle(Brushes.White, new Pen(Brushes.Black, Math.Round(lineThickness, 1)), r);
							continue;
						case eMyAnnotationGripAction.Independent:
							// A grip with this name gets a transparent but hit-testable rectangle
							// instead of a visible handle.
							if (g.Name == "MoveTextBox")
							{
								// do not display if we don't need
								drawingContext.DrawRectangle(Brushes.Transparent, null, r);
							}
							else
							{
								if (ann.IsCreating)
									continue;
									drawingContext.DrawRectangle(Brushes.White, new Pen(Brushes.Black, Math.Round(lineThickness, 1)), r);
							}

							continue;
					}
				}

				while (pushCount-- > 0)
				{
					drawingContext.Pop();
				}
				return;
			}

			foreach (var g in this.AnnotationGrips)
			{
				g.CalculatedBounds = Rect.Empty;
			}
		}

		/// <summary>
		/// Returns the first grip, in array order, whose CalculatedBounds contains the point, or
		/// null; emptied bounds never match, so grips cleared in OnRender cannot be hit.
		/// </summary>
		private MyAnnotationGrip? FindGrip(Point pos)
		{
			Point posOrg = pos;
			if (_transform!=null)
				posOrg = this._transform.Transform(pos);
			foreach (var g in this.AnnotationGrips)
				if (g.CalculatedBounds.Contains(posOrg))
					return g;
			return null;
		}

		/// <summary>
		/// Starts the drag that sizes a new annotation. Box annotations drag their bottom-right
		/// corner so the box grows from the press point; other annotations use the Move grip.
		/// Returns false unless the annotation is in creating state, and Add runs first so the
		/// adorner sits in a layer before it captures the mouse.
		/// </summary>
		public  bool BeginDragForCreate(MouseButtonEventArgs? e = null, bool centerAtMousePos = true)
		{
			if (!this.Annotation.IsCreating)
				return false;

			MyAnnotationGrip? adjustGrip;
			if (this.Annotation is MyBoxAnnotation)
			{
				adjustGrip = this.AnnotationGrips.FirstOrDefault(i => i.RectangleGrip == eMyRectangleGrip.BottomRight);
			}
			else
			{
				adjustGrip = this.AnnotationGrips.FirstOrDefault(i => i.Action == eMyAnnotationGripAction.Move);
			}

			this.Add();
			return this.BeginDrag(adjustGrip, eMyAnnotationState.Creating, e, centerAtMousePos: centerAtMousePos);
		}
		/// <summary>
		/// Returns false before any state change when there is no grip, the state is not a drag
		/// state, or mouse capture fails.
		/// </summary>
		private bool BeginDrag(MyAnnotationGrip? g, eMyAnnotationState targetState, MouseButtonEventArgs? e, Point? position = null, bool centerAtMousePos = true)
		{
			if (g == null)
				return false;
			if (targetState != eMyAnnotationState.Moving &&
			    targetState != eMyAnnotationState.GripMoving &&
			    targetState != eMyAnnotationState.Resizing &&
			    targetState != eMyAnnotationState.Rotating &&
			    targetState != eMyAnnotationState.Creating)
			    return false;

			if (CaptureMouse() == false)
				return false;

			Point pos = position ?? GetMousePosition();

			// An empty or near-zero-area annotation becomes a zero-size rectangle at the mouse;
			// otherwise it keeps its size and is recentred there.
			if (targetState == eMyAnnotationState.Creating && centerAtMousePos)
			{
				if (Annotation.Bounds.IsEmpty || Annotation.ScaledBounds.Area() < 0.1)
				{
					Annotation.ScaledBounds = new Rect(pos, new Size());
				}
				else
				{
					Annotation.ScaledBounds = Annotation.ScaledBounds.CenterAtPoint(pos);
				}
			}

			var e2 = new MyAnnotationDragEventArgs(g.Action, targetState);
			e2.DragAnnotations = new[] {new AnnotationDragInfo(this.Annotation, true)};
			// The PdfControl can cancel the drag or replace DragAnnotations; on cancel, the
			// capture taken above is released so the mouse is not left captured.
			this.Annotation.PdfControl.OnGripDragStart(this.Annotation, e2);
			if (e2.Cancel)
			{
				this.ReleaseMouseCapture();
				return false;
			}

			this._resizeStarted = true;
			this._resizingAnnotations = e2.DragAnnotations;

			this._gripAction = g.Action;
			this._resizeGripPoint = g.Position;
			this._resizeGripName = g.Name;
			this.DraggingGrip = g;

			foreach (var info in _resizingAnnotations)
			{
				switch (targetState)
				{
					case eMyAnnotationState.Moving:
					case eMyAnnotationState.Resizing:
					case eMyAnnotationState.Rotating:
					case eMyAnnotationState.GripMoving:
						
						info.ResizeStartPos = pos;
						break;
					// For creation, the start point is the annotation's centre, which equals the
					// mouse position for a zero-size rectangle placed at the mouse.
					case eMyAnnotationState.Creating:
						info.ResizeStartPos = info.Annotation.ScaledBounds.CenterOf();
						break;
				}
				info.OnDragStart();
				info.UpdateStartPos();
			}
			this.Annotation.Visible = true;
			this.UpdateGrips();

			InvalidateArrange();
			return true;
		}

		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseLeftButtonUp(e);
		}

		void OnPreviewMouseUpOutsideCapturedElement(object sender, MouseButtonEventArgs e)
		{
		}

		/// <summary>
		/// Rotate and unknown actions start nothing, and the event is marked handled only when a
		/// drag actually began, so other presses keep routing.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);

			var pos = GetMousePosition(e);
			var grip = FindGrip(pos);
			if (grip == null)
				return;
			eMyAnnotationState nextState;
			switch (grip.Action)
			{
				case eMyAnnotationGripAction.Move:
					nextState = eMyAnnotationState.Moving;
					break;
				case eMyAnnotationGripAction.Resize:
					nextState = eMyAnnotationState.Resizing;
					break;
				case eMyAnnotationGripAction.Independent:
					nextState = eMyAnnotationState.GripMoving;
					break;
				default:
				case eMyAnnotationGripAction.Rotate:
					return;
			}

			if (BeginDrag(grip, nextState, e))
				e.Handled = true;
		}

		/// <summary>
		/// Returns (0,0) when there is no canvas. Otherwise it reads the position from the event,
		/// or from the current mouse when there is no event, and converts it with the annotation's
		/// PointFromCanvas.
		/// </summary>
		private Point GetMousePosition(MouseEventArgs? e = null)
		{
			var c = Canvas;
			if (c == null)
				return new Point();
			var pos = e?.GetPosition(c) ?? Mouse.GetPosition(c);
			return this.Annotation.PointFromCanvas(pos);
		}
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			this.EndDragging(false);
		}
		/// <summary>
		/// Drag state is cleared before ReleaseMouseCapture because releasing raises
		/// OnLostMouseCapture, which calls EndDragging(true) again. With _resizeStarted already
		/// false, that second call returns false, so OnGripDragEnd runs once and a normal release
		/// is not reported as canceled.
		/// </summary>
		internal bool EndDragging(bool canceled)
		{
			if (!this._resizeStarted)
				return false;
			var annotations = this._resizingAnnotations;
			this._resizingAnnotations = null;
			this._resizeStarted = false;
			this.ReleaseMouseCapture();
			this.Annotation.PdfControl.OnGripDragEnd(this.Annotation, this._gripAction, annotations, canceled);
			this.DraggingGrip = null;

			return true;
		}

		/// <summary>
		/// Losing capture to anything else ends a running drag as canceled.
		/// </summary>
		protected override void OnLostMouseCapture(MouseEventArgs e)
		{
			base.OnLostMouseCapture(e);
			EndDragging(true);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);


			Point newPos= GetMousePosition(e);
			
			if (_resizeStarted)
			{
				e.Handled = true;
				Cursor = null;

				// thOthers starts as null on each move event, so the first annotation computes the
				// thickness and the rest of the drag set reuse it.
				if ((_resizingAnnotations?.Length??0)>0)
				{
					Thickness? thOthers = null;
					foreach (var info in _resizingAnnotations)
					{
						HandleResize(info, newPos, ref thOthers);
					}
				}
			}
			else
			{
				// When not dragging, the cursor shows what a press here would do; with no grip
				// hit, the cursor override is cleared.
				Cursor? cur = null;
				var g = FindGrip(newPos);
				switch (g?.RectangleGrip)
				{
					case eMyRectangleGrip.None:
						switch (g?.Action)
						{
							case eMyAnnotationGripAction.Move:
							case eMyAnnotationGripAction.Independent:
								cur = Cursors.SizeAll;
								break;
						}
						break;
					case eMyRectangleGrip.TopLeft:
					case eMyRectangleGrip.BottomRight:
						cur = Cursors.SizeNWSE;
						break;
					case eMyRectangleGrip.TopCenter:
					case eMyRectangleGrip.BottomCenter:
						cur = Cursors.SizeNS;
						break;
					case eMyRectangleGrip.TopRight:
					case eMyRectangleGrip.BottomLeft:
						cur = Cursors.SizeNESW;
						break;
					case eMyRectangleGrip.Rotation:
						cur = Cursors.SizeAll;
						break;
					case eMyRectangleGrip.CenterLeft:
					case eMyRectangleGrip.CenterRight:
						cur = Cursors.SizeWE;
						break;
				}

				Cursor = cur;
			}
		}

		/// <summary>
		/// Updates one annotation of the drag set from its OriginalBounds, so each call recomputes
		/// from the drag start rather than adding to the previous step. Returns early, leaving the
		/// bounds unchanged, when the annotation lacks a grip of the dragged kind on the needed
		/// side.
		/// </summary>
		private void HandleResize(AnnotationDragInfo info, Point newPos, ref Thickness? thOthers)
		{
			MyAnnotation ann = info.Annotation;
			Rect visualBounds = info.OriginalBounds;

			if (ann.Grips == null)
				return;

			if (_transform!=null)
				newPos = _transform.Inverse?.Transform(newPos) ?? newPos;

			if (_gripAction == eMyAnnotationGripAction.Move)
			{
				if (!ann.Grips.AnnotationGrips.Any(i =>
					    i.Action == _gripAction && i.RectangleGrip == eMyRectangleGrip.None))
					return;
				// Moving offsets the original bounds by the mouse travel since ResizeStartPos.
				// Example: original (10,10,40,20), start (20,15) and mouse (30,25) give
				// (20,20,40,20) before the 1/Zoom scaling into Bounds.
				Rect bounds = visualBounds;
				if (bounds.IsEmpty)
					bounds = new Rect(ann.ScaledBounds.Location, new Size());
				bounds.Offset(newPos - info.ResizeStartPos);
				bounds = bounds.Scale(1.0/this.Annotation.PdfControl.Zoom);
				ann.Bounds = bounds;
				ann.Grips.InvalidateVisual();
				return;
			}

			var th = new Thickness(0.0);
			if (_gripAction == eMyAnnotationGripAction.Resize)
			{
				if (_resizeGripPoint.X > 0) // Right - resize border
				{
					if (!ann.Grips.AnnotationGrips.Any(i =>
						    i.Action == _gripAction && i.Position.X > 0))
						return;

					// Once an earlier annotation of the drag set has computed a thickness, it is
					// reused whole, so every annotation changes by the same amounts.
					if (thOthers != null)
						th = thOthers.Value;
					else if (newPos.X > visualBounds.X)
						th.Right = newPos.X - info.ResizeStartPos.X;
					else if (newPos.X < visualBounds.X)
					{
						// Mouse left of the original left edge flips the box: X=10, Width=40 and
						// mouse at 4 give Left 6 and Right -40, spanning 4 to 10. A mouse exactly
						// on the left edge makes no horizontal change.
						th.Left = visualBounds.X - newPos.X;
						th.Right = -visualBounds.Width;
					}
				}
				else if (_resizeGripPoint.X < 0) // Left - resize border
				{
					if (!ann.Grips.AnnotationGrips.Any(i =>
						    i.Action == _gripAction && i.Position.X < 0))
						return;

					if (thOthers != null)
						th = thOthers.Value;
					else if (newPos.X > visualBounds.Right)
					{
						// The left grip mirrors the right one, but its normal case sets the left
						// edge from the absolute mouse position instead of the travel since
						// ResizeStartPos; past the original right edge, the box flips to span from
						// that edge to the mouse.
						th.Right = newPos.X - visualBounds.Right;
						th.Left = -visualBounds.Width;
					}
					else if (newPos.X < visualBounds.Right)
					{
						th.Left = visualBounds.X - newPos.X;
					}
				}

				if (_resizeGripPoint.Y > 0) // Bottom - resize border
				{
					if (!ann.Grips.AnnotationGrips.Any(i =>
						    i.Action == _gripAction && i.Position.Y > 0))
						return;

					// The bottom and top grips apply the same rules on Y.
					if (thOthers != null)
						th = thOthers.Value;
					else if (newPos.Y > visualBounds.Y)
						th.Bottom = newPos.Y - info.ResizeStartPos.Y;
					else if (newPos.Y < visualBounds.Y)
					{
						th.Top = visualBounds.Y - newPos.Y;
						th.Bottom = -visualBounds.Height;
					}
				}
				else if (_resizeGripPoint.Y < 0) // Top - resize border
				{
					if (!ann.Grips.AnnotationGrips.Any(i =>
						    i.Action == _gripAction && i.Position.Y < 0))
						return;

					if (thOthers != null)
						th = thOthers.Value;
					else if (newPos.Y > visualBounds.Bottom)
					{
						th.Bottom = newPos.Y - visualBounds.Bottom;
						th.Top = -visualBounds.Height;
					}
					else if (newPos.Y < visualBounds.Bottom)
						th.Top = visualBounds.Y - newPos.Y;
				}

				// An all-zero thickness leaves Bounds untouched; otherwise the original bounds
				// inflated by the thickness are scaled by 1/Zoom and stored.
				if (!th.IsEmpty())
				{
					Rect r = visualBounds.Inflate(th).Scale(1.0/Annotation.PdfControl.Zoom);

					ann.Bounds = r;

					ann.Grips.InvalidateVisual();
				}
			}

			// Keeps the first thickness computed in this move event, even an all-zero one, for the
			// remaining annotations.
			thOthers ??= th;
		}

		/// <summary>
		/// Grips are hidden while the annotation is being created, and during a move or resize only
		/// the dragged grip of the anchor annotation stays. Each grip still needs the matching Can*
		/// permission, with Independent grips following CanResize. Layout and rendering are
		/// invalidated only when some visibility changed or the annotation reports itself dirty.
		/// </summary>
		public void UpdateGrips()
		{
			bool dirty = false;
			foreach (var grip in this.AnnotationGrips)
			{	
				var visible = !this.Annotation.IsCreating;
				if (visible && this.IsMovingOrResizing!=0)
					visible = this.IsMovingOrResizing == 1 && _resizeGripName == grip.Name;
				if (visible)
				{
					switch (grip.Action)
					{
						case eMyAnnotationGripAction.Move:
							visible = this.Annotation.CanMove;
							break;
						case eMyAnnotationGripAction.Resize:
							visible = this.Annotation.CanResize;
							break;
						case eMyAnnotationGripAction.Rotate:
							visible = this.Annotation.CanRotate;
							break;
						case eMyAnnotationGripAction.Independent:
							visible = this.Annotation.CanResize;
							break;
						default:
							visible = false;
							break;
					}
				}

				dirty |= grip.SetVisible(visible);
			}
			
			if (dirty || Annotation.IsDirty)
			{
				this.InvalidateMeasure();

				this.InvalidateArrange();
				this.InvalidateVisual();
			}
		}

		/// <summary>
		/// Starts a drag from code at pos. With no filter, the grip under pos is used, falling back
		/// to the Move grip so a press anywhere still moves the annotation; with filters, the first
		/// matching grip is used. pos is passed on so BeginDrag does not read the mouse, and unlike
		/// a mouse press, a Rotate grip starts a Rotating drag.
		/// </summary>
		public bool StartDragging(Point pos, eMyAnnotationGripAction? action = null, eMyRectangleGrip? rectangleGrip = null)
		{
			MyAnnotationGrip? g;

			if (action == null && rectangleGrip == null)
			{
				g = this.FindGrip(pos);
				if (g == null)
				{
					action = eMyAnnotationGripAction.Move;
					rectangleGrip = eMyRectangleGrip.None;
					g = this.AnnotationGrips.FirstOrDefault(i => i.Action == action && i.RectangleGrip == rectangleGrip);
				}
			}
			else if (action == null)
			{
				g = this.AnnotationGrips.FirstOrDefault(i => i.RectangleGrip == rectangleGrip);
			}
			else if (rectangleGrip == null)
			{
				g = this.AnnotationGrips.FirstOrDefault(i => i.Action == action);
			}
			else
			{
				g = this.AnnotationGrips.FirstOrDefault(i =>
					i.Action == action && i.RectangleGrip == rectangleGrip);
			}

			if (g != null)
			{
				eMyAnnotationState state;
				switch (g.Action)
				{
					case eMyAnnotationGripAction.Move:
						state = eMyAnnotationState.Moving;
						break;
					case eMyAnnotationGripAction.Resize:
						state = eMyAnnotationState.Resizing;
						break;
					case eMyAnnotationGripAction.Rotate:
						state = eMyAnnotationState.Rotating;
						break;
					case eMyAnnotationGripAction.Independent:
						state = eMyAnnotationState.GripMoving;
						break;
					default:
						return false;
				}

				return this.BeginDrag(g, state, null, pos);
			}

			return false;
		}

		
	}
}
