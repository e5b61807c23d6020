// Stand-in for Telerik UI for WPF: drag and drop manager over WPF DragDrop (drag start, payload, feedback, drop).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WpfDragDrop = System.Windows.DragDrop;

namespace Telerik.Windows.DragDrop
{
    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void GiveFeedbackEventHandler(object sender, GiveFeedbackEventArgs e);

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public delegate void DragDropCompletedEventHandler(object sender, DragDropCompletedEventArgs e);

    /// <summary>Drag data that carries values under format names.</summary>
    public interface IDragPayload : IDataObject
    {
    }

    /// <summary>A payload that keeps its values in a WPF DataObject.</summary>
    internal sealed class DragPayload : IDragPayload
    {
        private readonly DataObject inner = new DataObject();

        public object GetData(string format) => inner.GetData(format);

        public object GetData(Type format) => inner.GetData(format);

        public object GetData(string format, bool autoConvert) => inner.GetData(format, autoConvert);

        public bool GetDataPresent(string format) => inner.GetDataPresent(format);

        public bool GetDataPresent(Type format) => inner.GetDataPresent(format);

        public bool GetDataPresent(string format, bool autoConvert) => inner.GetDataPresent(format, autoConvert);

        public string[] GetFormats() => inner.GetFormats();

        public string[] GetFormats(bool autoConvert) => inner.GetFormats(autoConvert);

        public void SetData(object data) => inner.SetData(data);

        public void SetData(string format, object data) => inner.SetData(format, data);

        public void SetData(Type format, object data) => inner.SetData(format, data);

        public void SetData(string format, object data, bool autoConvert) => inner.SetData(format, data, autoConvert);
    }

    public static class DragDropPayloadManager
    {
        /// <summary>
        /// The dataConverter argument is ignored in this stub, so the payload only ever holds the
        /// formats set on it directly, unlike Telerik, where the converter passed here supplies
        /// further formats when the data is read.
        /// </summary>
        public static IDragPayload GeneratePayload(object dataConverter) => new DragPayload();

        public static IEnumerable<string> GetFormats(object draggedData, bool autoConvert)
            => (draggedData as IDataObject)?.GetFormats(autoConvert) ?? new string[0];

        public static object GetDataFromObject(object draggedData, string format)
        {
            if (draggedData is IDataObject data)
                return data.GetDataPresent(format) ? data.GetData(format) : null;
            return null;
        }

        public static void SetData(object draggedData, string format, object value)
        {
            (draggedData as IDataObject)?.SetData(format, value);
        }
    }

    /// <summary>A drag-over, enter, leave or drop on a target, over the WPF drag arguments.</summary>
    public partial class DragEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.DragEventArgs inner;

        public DragEventArgs(System.Windows.DragEventArgs inner) : base(inner.RoutedEvent, inner.Source)
        {
            this.inner = inner;
        }

        public object Data => inner.Data;

        public DragDropEffects Effects
        {
            get => inner.Effects;
            set => inner.Effects = value;
        }

        public DragDropEffects AllowedEffects => inner.AllowedEffects;

        public DragDropKeyStates KeyStates => inner.KeyStates;

        public new bool Handled
        {
            get => inner.Handled;
            set => inner.Handled = value;
        }

        public new object OriginalSource => inner.OriginalSource;

        public Point GetPosition(IInputElement relativeTo) => inner.GetPosition(relativeTo);
    }

    /// <summary>Feedback during a drag, raised on the drag source.</summary>
    public partial class GiveFeedbackEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.GiveFeedbackEventArgs inner;

        public GiveFeedbackEventArgs(System.Windows.GiveFeedbackEventArgs inner) : base(inner.RoutedEvent, inner.Source)
        {
            this.inner = inner;
        }

        public DragDropEffects Effects => inner.Effects;

        public bool UseDefaultCursors
        {
            get => inner.UseDefaultCursors;
            set => inner.UseDefaultCursors = value;
        }

        public new bool Handled
        {
            get => inner.Handled;
            set => inner.Handled = value;
        }

        public void SetCursor(Cursor cursor)
        {
            inner.UseDefaultCursors = false;
            Mouse.SetCursor(cursor);
        }
    }

    /// <summary>Raised on the source when a drag starts; handlers supply Data, AllowedEffects and DragVisual.</summary>
    public partial class DragInitializeEventArgs : RoutedEventArgs
    {
        public DragInitializeEventArgs(RoutedEvent routedEvent, object originalSource, Point relativeStartPoint) : base(routedEvent, originalSource)
        {
            RelativeStartPoint = relativeStartPoint;
        }

        public object Data { get; set; }

        public DragDropEffects AllowedEffects { get; set; } = DragDropEffects.All;

        public object DragVisual { get; set; }

        public Point DragVisualOffset { get; set; }

        public Point RelativeStartPoint { get; }

        public bool Cancel { get; set; }
    }

    public partial class DragDropCompletedEventArgs : RoutedEventArgs
    {
        public DragDropCompletedEventArgs(RoutedEvent routedEvent, object source, object data, DragDropEffects effects) : base(routedEvent, source)
        {
            Data = data;
            Effects = effects;
        }

        public object Data { get; }

        public DragDropEffects Effects { get; }
    }

    /// <summary>
    /// Starts drags from elements with AllowDrag (DragInitialize, then WPF DoDragDrop, then DragDropCompleted)
    /// and passes the WPF drag events on to the handlers added here in Telerik form.
    /// </summary>
    public static class DragDropManager
    {
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragDropCompletedEvent = EventManager.RegisterRoutedEvent(
            "DragDropCompleted", RoutingStrategy.Bubble, typeof(DragDropCompletedEventHandler), typeof(DragDropManager));

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        public static readonly DependencyProperty AllowCapturedDragProperty = DependencyProperty.RegisterAttached(
            "AllowCapturedDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        private static readonly ConditionalWeakTable<UIElement, DragStart> Starts = new ConditionalWeakTable<UIElement, DragStart>();
        private static readonly Dictionary<(DependencyObject, Delegate), Delegate> Wrappers = new Dictionary<(DependencyObject, Delegate), Delegate>();

        public static bool GetAllowDrag(DependencyObject element) => (bool)element.GetValue(AllowDragProperty);

        public static void SetAllowDrag(DependencyObject element, bool value) => element.SetValue(AllowDragProperty, value);

        public static bool GetAllowCapturedDrag(DependencyObject element) => (bool)element.GetValue(AllowCapturedDragProperty);

        public static void SetAllowCapturedDrag(DependencyObject element, bool value) => element.SetValue(AllowCapturedDragProperty, value);

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler, bool handledEventsToo = false)
            => (element as UIElement)?.AddHandler(DragInitializeEvent, handler, handledEventsToo);

        public static void RemoveDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler)
            => (element as UIElement)?.RemoveHandler(DragInitializeEvent, handler);

        public static void AddDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler, bool handledEventsToo = false)
            => (element as UIElement)?.AddHandler(DragDropCompletedEvent, handler, handledEventsToo);

        public static void RemoveDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler)
            => (element as UIElement)?.RemoveHandler(DragDropCompletedEvent, handler);

        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false)
            => AddDragHandler(element, WpfDragDrop.DragOverEvent, handler, handledEventsToo);

        public static void RemoveDragOverHandler(DependencyObject element, DragEventHandler handler)
            => RemoveWrapped(element, WpfDragDrop.DragOverEvent, handler);

        public static void AddDragEnterHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false)
            => AddDragHandler(element, WpfDragDrop.DragEnterEvent, handler, handledEventsToo);

        public static void RemoveDragEnterHandler(DependencyObject element, DragEventHandler handler)
            => RemoveWrapped(element, WpfDragDrop.DragEnterEvent, handler);

        public static void AddDragLeaveHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false)
            => AddDragHandler(element, WpfDragDrop.DragLeaveEvent, handler, handledEventsToo);

        public static void RemoveDragLeaveHandler(DependencyObject element, DragEventHandler handler)
            => RemoveWrapped(element, WpfDragDrop.DragLeaveEvent, handler);

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false)
            => AddDragHandler(element, WpfDragDrop.DropEvent, handler, handledEventsToo);

        public static void RemoveDropHandler(DependencyObject element, DragEventHandler handler)
            => RemoveWrapped(element, WpfDragDrop.DropEvent, handler);

        public static void AddGiveFeedbackHandler(DependencyObject element, GiveFeedbackEventHandler handler, bool handledEventsToo = false)
        {
            if (!(element is UIElement ui) || handler == null)
                return;
            System.Windows.GiveFeedbackEventHandler wrapper = (s, e) => handler(s, new GiveFeedbackEventArgs(e));
            Wrappers[(element, handler)] = wrapper;
            ui.AddHandler(WpfDragDrop.GiveFeedbackEvent, wrapper, handledEventsToo);
        }

        public static void RemoveGiveFeedbackHandler(DependencyObject element, GiveFeedbackEventHandler handler)
            => RemoveWrapped(element, WpfDragDrop.GiveFeedbackEvent, handler);

        private static void AddDragHandler(DependencyObject element, RoutedEvent wpfEvent, DragEventHandler handler, bool handledEventsToo)
        {
            if (!(element is UIElement ui) || handler == null)
                return;
            System.Windows.DragEventHandler wrapper = (s, e) => handler(s, new DragEventArgs(e));
            Wrappers[(element, handler)] = wrapper;
            ui.AllowDrop = true;
            ui.AddHandler(wpfEvent, wrapper, handledEventsToo);
        }

        private static void RemoveWrapped(DependencyObject element, RoutedEvent wpfEvent, Delegate handler)
        {
            if (element is UIElement ui && handler != null && Wrappers.TryGetValue((element, handler), out var wrapper))
            {
                ui.RemoveHandler(wpfEvent, wrapper);
                Wrappers.Remove((element, handler));
            }
        }

        private static void OnAllowDragChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element))
                return;
            if ((bool)e.NewValue)
                Starts.GetValue(element, el => new DragStart(el));
            else if (Starts.TryGetValue(element, out var start))
            {
                start.Detach();
                Starts.Remove(element);
            }
        }

        /// <summary>Watches mouse down and move on one element and runs a drag when the mouse has moved far enough.</summary>
        private sealed class DragStart
        {
            private readonly UIElement element;
            private Point? startPoint;
            private object startSource;
            private bool dragging;

            public DragStart(UIElement element)
            {
                this.element = element;
                element.PreviewMouseLeftButtonDown += OnDown;
                element.PreviewMouseMove += OnMove;
                element.PreviewMouseLeftButtonUp += OnUp;
            }

            public void Detach()
            {
                element.PreviewMouseLeftButtonDown -= OnDown;
                element.PreviewMouseMove -= OnMove;
                element.PreviewMouseLeftButtonUp -= OnUp;
            }

            private void OnDown(object sender, MouseButtonEventArgs e)
            {
                startPoint = e.GetPosition(element);
                startSource = e.OriginalSource;
            }

            private void OnUp(object sender, MouseButtonEventArgs e) => startPoint = null;

            private void OnMove(object sender, MouseEventArgs e)
            {
                if (dragging || startPoint == null || e.LeftButton != MouseButtonState.Pressed)
                    return;
                var position = e.GetPosition(element);
                if (Math.Abs(position.X - startPoint.Value.X) < SystemParameters.MinimumHorizontalDragDistance
                    && Math.Abs(position.Y - startPoint.Value.Y) < SystemParameters.MinimumVerticalDragDistance)
                    return;
                var init = new DragInitializeEventArgs(DragInitializeEvent, startSource, startPoint.Value);
                startPoint = null;
                (startSource as UIElement ?? element).RaiseEvent(init);
                if (init.Cancel || init.Data == null)
                    return;
                var data = init.Data as IDataObject ?? new DataObject(init.Data);
                Popup visual = null;
                System.Windows.GiveFeedbackEventHandler follow = null;
                if (init.DragVisual != null)
                {
                    visual = new Popup
                    {
                        Child = init.DragVisual as UIElement ?? new System.Windows.Controls.ContentControl { Content = init.DragVisual },
                        AllowsTransparency = true,
                        IsHitTestVisible = false,
                        Placement = PlacementMode.AbsolutePoint,
                    };
                    follow = (s, args) =>
                    {
                        if (GetCursorPos(out var p))
                        {
                            visual.HorizontalOffset = p.X - init.DragVisualOffset.X;
                            visual.VerticalOffset = p.Y - init.DragVisualOffset.Y;
                        }
                        if (!visual.IsOpen)
                            visual.IsOpen = true;
                    };
                    element.AddHandler(WpfDragDrop.GiveFeedbackEvent, follow, true);
                }
                dragging = true;
                DragDropEffects result;
                try
                {
                    result = WpfDragDrop.DoDragDrop(element, data, init.AllowedEffects);
                }
                finally
                {
                    dragging = false;
                    if (visual != null)
                    {
                        visual.IsOpen = false;
                        element.RemoveHandler(WpfDragDrop.GiveFeedbackEvent, follow);
                    }
                }
                (startSource as UIElement ?? element).RaiseEvent(new DragDropCompletedEventArgs(DragDropCompletedEvent, startSource, init.Data, result));
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NativePoint
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out NativePoint point);
    }
}

namespace Telerik.Windows.Controls
{
    public enum DropPosition
    {
        Before,
        Inside,
        After
    }
}
