/*
 * Hosts the PDF pages as a list with one PdfPageView container per page, and keeps the scroll
 * position and the parent MyPdfControl's current page in step. Setting ParentPdfControl registers
 * this control as that parent's PagesControl. Scroll changes pick a new current page.
 * ScrollToPageAsync works the other way: it scrolls to a page at once and, if the page's container
 * is not yet generated, again after the next generator status change. In fit-to-viewer zoom the
 * vertical offset is a page index; otherwise pages are located by their rotated rectangles.
 */
using zendedor.PdfModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

#pragma warning disable 1591

namespace zendedor.Controls.PdfControl
{
    /// <summary>
    /// Represents the pages area of the Pdf Viewer control.
    /// </summary>
    internal class PdfPagesControl : ListControl
	{
		#region fields
		/// <summary>
		/// Identifies the <see cref="ParentPdfControl" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty ParentPdfControlProperty = DependencyProperty.Register(
			"ParentPdfControl",
			typeof(MyPdfControl),
			typeof(PdfPagesControl),
			new FrameworkPropertyMetadata(null));

		/// <summary>
		/// The latest queued scroll, which ScrollToPageAsync aborts if it is still pending.
		/// </summary>
		DispatcherOperation _scrollOperation;
		ScrollViewer _scrollViewer;
		/// <summary>
		/// A page still waiting to be scrolled to once its container exists; cleared when the
		/// status handler takes it or when the container is found.
		/// </summary>
		IMyPdfPage _pageToScroll;
		/// <summary>
		/// A counter rather than a flag, so nested disable and enable pairs keep scroll-driven page
		/// changes off until the outermost enable; it is changed with Interlocked.
		/// </summary>
		int _disableScrollToCurrentPage;

		private static readonly IReadOnlyList<IMyPdfPage> EmptyPageList = Array.Empty<IMyPdfPage>();
		#endregion

		public PdfPagesControl()
		{
			ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
		}

		private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
		{
			ParentPdfControl?.OnItemContainerGeneratorStatusChanged();

			// Takes and clears the pending page before queuing, so this handler applies each
			// request at most once.
			var pageToScroll = _pageToScroll;
			_pageToScroll = null;
			if (pageToScroll != null)
			{
				_scrollOperation = Dispatcher.InvokeAsync(async () =>
				{
					await ApplyPageScroll(pageToScroll);
				});
			}
		}

		#region overrides

		protected override DependencyObject GetContainerForItemOverride()
		{			
			return new PdfPageView();
		}

		protected override void ClearContainerForItemOverride(DependencyObject element, object item)
		{			
			base.ClearContainerForItemOverride(element, item);

			// A cleared container holds neither the control nor its old page.
			if (element is PdfPageView pageView)
			{
				pageView.ParentPdfControl = null;
				pageView.Page = null;
			}
		}

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);

			if (element is PdfPageView pageView)
			{
				pageView.ParentPdfControl = ParentPdfControl;				
				pageView.Page = item as IMyPdfPage;
			}
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			// A PdfPageView placed directly in the items is used as is; any other item gets a new
			// container.
			return item is PdfPageView;
		}

		#endregion

		public MyPdfControl ParentPdfControl
		{
			get { return (MyPdfControl)GetValue(ParentPdfControlProperty); }
			set { SetValue(ParentPdfControlProperty, value); }
		}

		public ScrollViewer ScrollViewer => _scrollViewer;

        /// <summary>
        /// Gets the AnnotationCanvas.
        /// </summary>
        public Canvas AnnotationCanvas { get; private set; }

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Tries two part names, then falls back to the ScrollViewer ancestor of the content
			// presenter.
			var scrollViewer = Template?.FindName("PART_ScrollViewer", this) as ScrollViewer ??
								Template?.FindName("ScrollViewer", this) as ScrollViewer ??
								(Template?.FindName("PART_ScrollContentPresenter", this) as ScrollContentPresenter)?.ParentOfType<ScrollViewer>();
			// Handlers move only when the viewer changed, so a re-applied template does not
			// subscribe twice.
			if (_scrollViewer != scrollViewer)
			{
				if (_scrollViewer != null)
				{
					_scrollViewer.PreviewMouseWheel -= OnScrollViewerPreviewMouseWheel;
					_scrollViewer.ScrollChanged -= OnScrollViewerScrollChanged;
				}

				_scrollViewer = scrollViewer;

				if (_scrollViewer != null)
				{
					_scrollViewer.PreviewMouseWheel += OnScrollViewerPreviewMouseWheel;
					_scrollViewer.ScrollChanged += OnScrollViewerScrollChanged;
				}
			}

            var annotationCanvas = Template?.FindName("PART_AnnotationCanvas", this) as Canvas;
            if (AnnotationCanvas != annotationCanvas)
            {
                AnnotationCanvas = annotationCanvas;
            }
        }

		#region event handlers

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			// Keeps MyPdfControl.PagesControl pointing at the pages control that currently has it
			// as parent.
			if (e.Property == ParentPdfControlProperty)
			{
				if (e.OldValue is MyPdfControl oldPdfControl)
				{
					oldPdfControl.PagesControl = null;
				}
				if (e.NewValue is MyPdfControl newPdfControl)
				{
					newPdfControl.PagesControl = this;
				}
			}
		}

		void OnScrollViewerPreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			if (ParentPdfControl is null)
			{
				return;
			}

			if (!ParentPdfControl.EnableMouseWheel)
			{
				return;
			}

			var mouseWheelMode = Keyboard.Modifiers.HasFlag(ModifierKeys.Control)
				? ParentPdfControl.CtrlMouseWheelMode
				: ParentPdfControl.MouseWheelMode;
			switch (mouseWheelMode)
			{
				case eMouseWheelMode.MouseWheelModeDisabled:
					return;
				case eMouseWheelMode.MouseWheelModeZoom:
					// Zoom mode consumes the wheel even when Delta is zero, so the viewer does not
					// scroll.
					e.Handled = true;

					if (e.Delta == 0)
					{
						return;
					}

					// Raising this counter around the zoom command makes
					// OnScrollViewerScrollChanged ignore the scroll changes the zoom causes.
					ParentPdfControl._mouseWheelActive++;

					if (e.Delta > 0)
					{
						ParentPdfControl.CommandDescriptors.ZoomInCommandDescriptor.Command.Execute(null, this);
					}
					else
					{
						ParentPdfControl.CommandDescriptors.ZoomOutCommandDescriptor.Command.Execute(null, this);
					}

					ParentPdfControl._mouseWheelActive--;
					return;
				case eMouseWheelMode.MouseWheelModeVerticalScroll:
				case eMouseWheelMode.MouseWheelModePageChange:
					// Here the offset is a page index, so one notch moves one page: offset 3 with
					// a positive Delta goes to 2. In other zoom modes the scroll viewer handles
					// the event itself.
					if (ParentPdfControl.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer)
					{
						var offset = (int)_scrollViewer.VerticalOffset;
						if (offset > 0 && e.Delta > 0)
						{
							_scrollViewer.ScrollToVerticalOffset(offset - 1);
						}
						else if (offset < ParentPdfControl.PageCount && e.Delta < 0)
						{
							_scrollViewer.ScrollToVerticalOffset(offset + 1);
						}
						e.Handled = true;
					}
					return;
			}
		}

		async void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// Ignores scroll changes during wheel zoom, while scroll-to-page is disabled, or when
			// nothing moved.
			if (ParentPdfControl._mouseWheelActive > 0)
			{
				return;
			}

			if (_disableScrollToCurrentPage > 0)
			{
				return;
			}

			if (e.VerticalChange == 0 && e.HorizontalChange == 0)
			{
				return;
			}

			// The zoom flag is consumed by the first scroll change after a zoom. In fit-to-viewer
			// mode the page at the offset index becomes current, and an out-of-range index selects
			// nothing.
			if (ParentPdfControl._zoomChanged)
			{
				ParentPdfControl._zoomChanged = false;
				if (ParentPdfControl.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer)
				{
					var index = (int)_scrollViewer.VerticalOffset;
					var page = index >= 0 && index < Pages.Count ? Pages[index] : null;
					if (page != null)
					{
						await ParentPdfControl.SetCurrentPageAsync(page);
					}
				}

				// Signature annotation might not be visible when viewing only a part of the signature page
				// I cannot see why but explicit coercion works.
				ParentPdfControl.SignatureAnnotation?.CoerceValue(UIElement.VisibilityProperty);
				return;
			}			
			else if (ParentPdfControl.Document == null)
			{
				return;
			}

			if (ParentPdfControl.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer)
			{
				var index = (int)_scrollViewer.VerticalOffset;
				var page = index >= 0 && index < Pages.Count ? Pages[index] : null;
				if (page != null)
				{
					await ParentPdfControl.SetCurrentPageAsync(page);
				}
			}
			else
			{
				// The page showing the most height in the viewport wins: each rect is shifted by
				// the offset and clipped to the viewport, e.g. viewport height 600, offset 900 and
				// a page from 800 to 1900 score 600. Pages with no container score zero. The sort
				// is stable, so ties and an all-zero result go to the earlier page.
				var viewrect = new Rect(0, 0, _scrollViewer.ViewportWidth, _scrollViewer.ViewportHeight);
				var page = Pages.OrderByDescending(i =>
				{
					if (GetPageView(i) == null)
					{
						return 0.0;
					}
					var rect = ParentPdfControl.GetRotatedPageRect(i, double.NaN);
					rect.Y = rect.Y - _scrollViewer.VerticalOffset;
					rect.Intersect(viewrect);
					if (!rect.IsEmpty)
					{
						return rect.Height;
					}
					return 0.0;
				}).FirstOrDefault();
				if (page != null && page != ParentPdfControl.CurrentPage)
				{
					await ParentPdfControl.SetCurrentPageAsync(page);
				}
			}
		}

		#endregion

		/// <summary>
		/// Never null: falls back to a shared empty list when there is no parent or it has no
		/// pages.
		/// </summary>
		public IReadOnlyList<IMyPdfPage> Pages => ParentPdfControl?.Pages ?? EmptyPageList;

		public PdfPageView GetPageView(IMyPdfPage page)
		{
			// Null when the page has no generated container, for example when it is virtualized
			// off screen.
			return ItemContainerGenerator.ContainerFromItem(page) as PdfPageView;
		}

		public void DisableScrollToCurrentPage()
		{
			Interlocked.Increment(ref _disableScrollToCurrentPage);
		}

		public void EnableScrollToCurrentPage()
		{
			Interlocked.Decrement(ref _disableScrollToCurrentPage);
		}

		public async Task ScrollToPageAsync(IMyPdfPage page)
		{
			if (page == null)
			{
				return;
			}

			// Only a still-pending earlier scroll is cancelled; one already running finishes.
			if (_scrollOperation?.Status == DispatcherOperationStatus.Pending)
			{
				_scrollOperation?.Abort();
			}

			_pageToScroll = page;

			// On another thread, the method re-posts itself to the dispatcher and returns without
			// waiting for the scroll.
			if (!CheckAccess())
			{
				_scrollOperation = Dispatcher.BeginInvoke(new Func<Task>(async () =>
				{
					await ScrollToPageAsync(page);
				}));
			}
			else
			{
				// Let items control catch up with the current dispach frame
				await Dispatcher.BeginInvoke(new Func<Task>(async () =>
				{
					// If the container exists, the pending request is cleared here; otherwise it
					// stays for the status handler to reapply. The scroll is applied either way.
					if (_pageToScroll == page && GetPageView(page) != null)
					{
						_pageToScroll = null;
					}
					await ApplyPageScroll(page);
				}));
			}
		}

		private async Task ApplyPageScroll(IMyPdfPage page)
		{
			if (page is null)
			{
				return;
			}

			// Wraps the scroll calls in the disable counter that OnScrollViewerScrollChanged
			// checks.
			DisableScrollToCurrentPage();

			// Fit-to-viewer offsets are page indexes; other modes scroll to the top of the page's
			// rotated rect, and do nothing when that rect is empty or there is no parent.
			if (ParentPdfControl?.ZoomMode == eViewerZoomMode.ZoomModeFitToViewer)
			{
				ScrollViewer?.ScrollToVerticalOffset(page.PageIndex);
			}
			else
			{
				var rect = ParentPdfControl?.GetRotatedPageRect(page, double.NaN, true) ?? Rect.Empty;
				if (!rect.IsEmpty)
				{
					ScrollViewer?.ScrollToVerticalOffset(rect.Top);
				}
			}

			EnableScrollToCurrentPage();

			await Task.CompletedTask;
		}

	}

	public class PdfPagesPanel : VirtualizingStackPanel
	{
		/// <summary>
		/// Gets or sets the viewport height of this panel.
		/// </summary>
		public double ViewportHeightForContentScroll { get; set; }

		protected override Size MeasureOverride(Size constraint)
		{
			var result = base.MeasureOverride(constraint);

			// Records ActualHeight on each measure pass as the height exposed to callers.
			this.ViewportHeightForContentScroll = this.ActualHeight;

			return result;
		}
	}

	internal class PdfPageView : ListItem
	{
		#region fields
		/// <summary>
		/// Identifies the <see cref="ParentPdfControl" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty ParentPdfControlProperty = DependencyProperty.Register(
			"ParentPdfControl",
			typeof(MyPdfControl),
			typeof(PdfPageView),
			new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Defines the <see cref="Page"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PageProperty =
			DependencyProperty.Register(
				nameof(Page),
				typeof(IMyPdfPage),
				typeof(PdfPageView),
				new PropertyMetadata(null));

		#endregion

		/// <summary>
		/// Initializes the <see cref="PdfPageView"/> type
		/// </summary>
		static PdfPageView()
		{
			// Points the default style key at this type, so its own theme style is used instead of
			// ListItem's.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PdfPageView), new FrameworkPropertyMetadata(typeof(PdfPageView)));
		}

		public PdfPageView()
		{
			this.Loaded += OnLoaded;
			this.Unloaded += OnUnloaded;
		}

		#region overrides

		protected override void OnVisualParentChanged(DependencyObject oldParent)
		{
			base.OnVisualParentChanged(oldParent);
		}

		protected override async void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseDown(e);

			// A preview press anywhere in a page, before any child handles it, makes that page
			// current; the base runs first.
			if (ParentPdfControl != null)
			{
				await ParentPdfControl.SetCurrentPageAsync(Page);
			}
		}

		#endregion

		#region event handlers

		void OnLoaded(object sender, RoutedEventArgs e)
		{
		}

		void OnUnloaded(object sender, RoutedEventArgs e)
		{
		}
		#endregion

		public MyPdfControl ParentPdfControl
		{
			get { return (MyPdfControl)GetValue(ParentPdfControlProperty); }
			set { SetValue(ParentPdfControlProperty, value); }
		}

		public IMyPdfPage Page
		{
			get => (IMyPdfPage)GetValue(PageProperty);
			set => SetValue(PageProperty, value);
		}
		
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			// Keeps Page in step with DataContext; a DataContext that is not a page sets Page to
			// null.
			if (e.Property == DataContextProperty)
			{
				Page = DataContext as IMyPdfPage;
			}
		}
		
	}

	/// <summary>
	/// A stack panel that only adds a ParentPdfControl dependency property, which defaults to null.
	/// </summary>
	internal class PdfVirtualizingStackPanel : VirtualizingStackPanel
	{
		/// <summary>
		/// Identifies the <see cref="ParentPdfControl" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty ParentPdfControlProperty = DependencyProperty.Register(
			"ParentPdfControl",
			typeof(MyPdfControl),
			typeof(PdfVirtualizingStackPanel),
			new PropertyMetadata(null));

		public MyPdfControl ParentPdfControl
		{
			get { return (MyPdfControl)GetValue(ParentPdfControlProperty); }
			set { SetValue(ParentPdfControlProperty, value); }
		}

	}
}
