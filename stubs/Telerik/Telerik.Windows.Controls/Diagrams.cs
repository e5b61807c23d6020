// Stand-in for Telerik UI for WPF: diagram with shapes and connections from a graph source, laid out as a tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Diagrams.Core
{
    public enum TreeLayoutType
    {
        Undefined,
        TreeDown,
        TreeUp,
        TreeLeft,
        TreeRight,
        TipOverTree,
        RadialTree,
        MindmapHorizontal,
        MindmapVertical
    }

    public enum LayoutType
    {
        Sugiyama,
        Tree
    }

    public interface IDiagramItem
    {
        object Content { get; set; }

        Visibility Visibility { get; set; }
    }

    public interface IShape : IDiagramItem
    {
        Point Position { get; set; }

        Rect Bounds { get; }

        double Width { get; set; }

        double Height { get; set; }

        IEnumerable<IConnection> IncomingLinks { get; }

        IEnumerable<IConnection> OutgoingLinks { get; }
    }

    public interface IConnection : IDiagramItem
    {
        IShape Source { get; set; }

        IShape Target { get; set; }

        Point StartPoint { get; set; }

        Point EndPoint { get; set; }

        string SourceConnectorPosition { get; set; }

        string TargetConnectorPosition { get; set; }

        IList<Point> ConnectionPoints { get; }
    }

    public interface IHitTestService
    {
        IEnumerable<IShape> GetTopShapesUnderPoint(Point point);
    }

    /// <summary>Computes the intermediate points of a connection.</summary>
    public interface IRouter
    {
        IList<Point> GetRoutePoints(IConnection connection, bool showLastLine);
    }

    /// <summary>Routes tree connections with one bend halfway between parent and child.</summary>
    public partial class OrgTreeRouter : IRouter
    {
        public TreeLayoutType TreeLayoutType { get; set; } = TreeLayoutType.TreeDown;

        public double ConnectionOuterSpacing { get; set; } = 20;

        public IList<Point> GetRoutePoints(IConnection connection, bool showLastLine)
        {
            var start = connection.StartPoint;
            var end = connection.EndPoint;
            bool vertical = TreeLayoutType == TreeLayoutType.TreeDown || TreeLayoutType == TreeLayoutType.TreeUp || TreeLayoutType == TreeLayoutType.TipOverTree;
            if (vertical)
            {
                double midY = (start.Y + end.Y) / 2;
                return new List<Point> { new Point(start.X, midY), new Point(end.X, midY) };
            }
            double midX = (start.X + end.X) / 2;
            return new List<Point> { new Point(midX, start.Y), new Point(midX, end.Y) };
        }
    }

    public partial class TreeLayoutSettings
    {
        public TreeLayoutType TreeLayoutType { get; set; } = TreeLayoutType.TreeDown;

        public double HorizontalSeparation { get; set; } = 40;

        public double VerticalSeparation { get; set; } = 60;

        public double UnderneathHorizontalOffset { get; set; } = 20;

        public double UnderneathVerticalSeparation { get; set; } = 20;

        public double UnderneathVerticalTopOffset { get; set; } = 20;

        public IList<IShape> Roots { get; } = new List<IShape>();

        public bool AnimateTransitions { get; set; }
    }
}

namespace Telerik.Windows.DragDrop
{
    /// <summary>Scrolls an element that offers IScrollingServiceCore while a drag is near its edges.</summary>
    public static class ScrollingSettingsBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled", typeof(bool), typeof(ScrollingSettingsBehavior), new PropertyMetadata(false, OnIsEnabledChanged));

        public static readonly DependencyProperty ScrollAreaPaddingProperty = DependencyProperty.RegisterAttached(
            "ScrollAreaPadding", typeof(Thickness), typeof(ScrollingSettingsBehavior), new PropertyMetadata(new Thickness(20)));

        public static readonly DependencyProperty ScrollStepProperty = DependencyProperty.RegisterAttached(
            "ScrollStep", typeof(double), typeof(ScrollingSettingsBehavior), new PropertyMetadata(10d));

        public static readonly DependencyProperty ScrollStepTimeProperty = DependencyProperty.RegisterAttached(
            "ScrollStepTime", typeof(TimeSpan), typeof(ScrollingSettingsBehavior), new PropertyMetadata(TimeSpan.FromMilliseconds(50)));

        private static readonly DependencyProperty LastStepProperty = DependencyProperty.RegisterAttached(
            "LastStep", typeof(DateTime), typeof(ScrollingSettingsBehavior), new PropertyMetadata(DateTime.MinValue));

        public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

        public static Thickness GetScrollAreaPadding(DependencyObject element) => (Thickness)element.GetValue(ScrollAreaPaddingProperty);

        public static void SetScrollAreaPadding(DependencyObject element, Thickness value) => element.SetValue(ScrollAreaPaddingProperty, value);

        public static double GetScrollStep(DependencyObject element) => (double)element.GetValue(ScrollStepProperty);

        public static void SetScrollStep(DependencyObject element, double value) => element.SetValue(ScrollStepProperty, value);

        public static TimeSpan GetScrollStepTime(DependencyObject element) => (TimeSpan)element.GetValue(ScrollStepTimeProperty);

        public static void SetScrollStepTime(DependencyObject element, TimeSpan value) => element.SetValue(ScrollStepTimeProperty, value);

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element))
                return;
            if ((bool)e.NewValue)
                element.AddHandler(System.Windows.DragDrop.DragOverEvent, new System.Windows.DragEventHandler(OnDragOver), true);
            else
                element.RemoveHandler(System.Windows.DragDrop.DragOverEvent, new System.Windows.DragEventHandler(OnDragOver));
        }

        private static void OnDragOver(object sender, System.Windows.DragEventArgs e)
        {
            if (!(sender is FrameworkElement element) || !(sender is IScrollingServiceCore service))
                return;
            var now = DateTime.Now;
            if (now - (DateTime)element.GetValue(LastStepProperty) < GetScrollStepTime(element))
                return;
            var position = e.GetPosition(element);
            var padding = GetScrollAreaPadding(element);
            double step = GetScrollStep(element);
            bool scrolled = false;
            if (position.X < padding.Left) { service.ScrollHorizontal(service.HorizontalOffset - step); scrolled = true; }
            else if (position.X > element.ActualWidth - padding.Right) { service.ScrollHorizontal(Math.Min(service.HorizontalOffset + step, Math.Max(0, service.ExtentWidth - service.ViewportWidth))); scrolled = true; }
            if (position.Y < padding.Top) { service.ScrollVertical(service.VerticalOffset - step); scrolled = true; }
            else if (position.Y > element.ActualHeight - padding.Bottom) { service.ScrollVertical(Math.Min(service.VerticalOffset + step, Math.Max(0, service.ExtentHeight - service.ViewportHeight))); scrolled = true; }
            if (scrolled)
                element.SetValue(LastStepProperty, now);
        }
    }

    /// <summary>What an element offers to auto-scrolling during a drag.</summary>
    public interface IScrollingServiceCore
    {
        double ExtentHeight { get; }

        double ExtentWidth { get; }

        double HorizontalOffset { get; }

        double VerticalOffset { get; }

        double ViewportHeight { get; }

        double ViewportWidth { get; }

        void ScrollHorizontal(double offsetX);

        void ScrollVertical(double offsetY);

        Point TransformFromDropTargetToViewPort(Point positionInDropTarget);
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions.ViewModels
{
    public abstract partial class ViewModelBaseNotify : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public partial class NodeViewModelBase : ViewModelBaseNotify
    {
        private Point position;
        private object content;
        private double width = double.NaN;
        private double height = double.NaN;
        private Visibility visibility = Visibility.Visible;
        private bool isSelected;

        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }

        public Point Position
        {
            get => position;
            set { position = value; OnPropertyChanged(nameof(Position)); }
        }

        public object Content
        {
            get => content;
            set { content = value; OnPropertyChanged(nameof(Content)); }
        }

        public double Width
        {
            get => width;
            set { width = value; OnPropertyChanged(nameof(Width)); }
        }

        public double Height
        {
            get => height;
            set { height = value; OnPropertyChanged(nameof(Height)); }
        }

        public Visibility Visibility
        {
            get => visibility;
            set { visibility = value; OnPropertyChanged(nameof(Visibility)); }
        }
    }

    public partial class HierarchicalNodeViewModel : NodeViewModelBase
    {
        private bool isExpanded = true;

        public ObservableCollection<HierarchicalNodeViewModel> Children { get; } = new ObservableCollection<HierarchicalNodeViewModel>();

        public bool HasChildren => Children.Count > 0;

        public bool IsExpanded
        {
            get => isExpanded;
            set { isExpanded = value; OnPropertyChanged(nameof(IsExpanded)); }
        }
    }

    public partial class LinkViewModelBase<T> : ViewModelBaseNotify where T : class
    {
        private T source;
        private T target;
        private Visibility visibility = Visibility.Visible;
        private bool isSelected;

        public LinkViewModelBase()
        {
        }

        public LinkViewModelBase(T source, T target)
        {
            this.source = source;
            this.target = target;
        }

        public T Source
        {
            get => source;
            set { source = value; OnPropertyChanged(nameof(Source)); }
        }

        public T Target
        {
            get => target;
            set { target = value; OnPropertyChanged(nameof(Target)); }
        }

        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }

        public Visibility Visibility
        {
            get => visibility;
            set { visibility = value; OnPropertyChanged(nameof(Visibility)); }
        }
    }

    public interface IObservableGraphSource
    {
        IEnumerable Items { get; }

        IEnumerable Links { get; }
    }

    /// <summary>Nodes and links of a diagram, observable so the diagram follows changes.</summary>
    public partial class ObservableGraphSourceBase<TNode, TLink> : ViewModelBaseNotify, IObservableGraphSource
        where TLink : LinkViewModelBase<TNode>
        where TNode : class
    {
        public ObservableCollection<TNode> InternalItems { get; } = new ObservableCollection<TNode>();

        public ObservableCollection<TLink> InternalLinks { get; } = new ObservableCollection<TLink>();

        public IEnumerable Items => InternalItems;

        public IEnumerable Links => InternalLinks;

        public virtual void AddNode(TNode node)
        {
            if (node != null && !InternalItems.Contains(node))
                InternalItems.Add(node);
        }

        public virtual void AddLink(TLink link)
        {
            if (link != null && !InternalLinks.Contains(link))
                InternalLinks.Add(link);
        }

        public virtual bool RemoveItem(TNode node)
        {
            foreach (var link in InternalLinks.Where(l => l.Source == node || l.Target == node).ToList())
                InternalLinks.Remove(link);
            return InternalItems.Remove(node);
        }

        public virtual bool RemoveLink(TLink link) => InternalLinks.Remove(link);

        public void Clear()
        {
            InternalLinks.Clear();
            InternalItems.Clear();
        }
    }
}

namespace Telerik.Windows.Controls
{
    public partial class RadDiagramItem : ContentControl
    {
    }

    /// <summary>A node of the diagram, placed at Position.</summary>
    public partial class RadDiagramShape : RadDiagramItem, IShape
    {
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
            nameof(Position), typeof(Point), typeof(RadDiagramShape), new PropertyMetadata(default(Point), (d, e) => ((RadDiagramShape)d).OnPositionChanged()));

        internal RadDiagram Diagram { get; set; }

        public Point Position
        {
            get => (Point)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public Rect Bounds => new Rect(Position, new Size(ActualWidth > 0 ? ActualWidth : (double.IsNaN(Width) ? 0 : Width), ActualHeight > 0 ? ActualHeight : (double.IsNaN(Height) ? 0 : Height)));

        public IEnumerable<IConnection> IncomingLinks => Diagram?.Connections.Where(c => c.Target == this) ?? Enumerable.Empty<IConnection>();

        public IEnumerable<IConnection> OutgoingLinks => Diagram?.Connections.Where(c => c.Source == this) ?? Enumerable.Empty<IConnection>();

        private void OnPositionChanged()
        {
            Canvas.SetLeft(this, Position.X);
            Canvas.SetTop(this, Position.Y);
            Diagram?.UpdateConnections();
        }
    }

    /// <summary>A line between two shapes through the router's points.</summary>
    public partial class RadDiagramConnection : RadDiagramItem, IConnection
    {
        private readonly System.Windows.Shapes.Polyline line = new System.Windows.Shapes.Polyline { Stroke = Brushes.Gray, StrokeThickness = 1 };

        /// <summary>
        /// Hit testing is turned off, so a connection here cannot be clicked or selected, unlike
        /// Telerik's connections, which can be selected like shapes.
        /// </summary>
        public RadDiagramConnection()
        {
            Content = line;
            IsHitTestVisible = false;
        }

        public IShape Source { get; set; }

        public IShape Target { get; set; }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        public string SourceConnectorPosition { get; set; } = "Auto";

        public string TargetConnectorPosition { get; set; } = "Auto";

        public IList<Point> ConnectionPoints { get; } = new List<Point>();

        public Brush Stroke
        {
            get => line.Stroke;
            set => line.Stroke = value;
        }

        internal void Update(IRouter router)
        {
            if (Source == null || Target == null)
                return;
            var s = Source.Bounds;
            var t = Target.Bounds;
            // The line always leaves the source at its bottom centre and enters the target at its
            // top centre, whatever the tree direction, and the connector position settings are
            // never read. Telerik picks the connectors from the shapes' positions when they are
            // set to Auto.
            StartPoint = new Point(s.Left + s.Width / 2, s.Bottom);
            EndPoint = new Point(t.Left + t.Width / 2, t.Top);
            ConnectionPoints.Clear();
            foreach (var p in router?.GetRoutePoints(this, true) ?? new List<Point>())
                ConnectionPoints.Add(p);
            line.Points = new PointCollection(new[] { StartPoint }.Concat(ConnectionPoints).Concat(new[] { EndPoint }));
            Visibility = Source.Visibility == Visibility.Visible && Target.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    public partial class DiagramRoutingService
    {
        public IRouter Router { get; set; } = new OrgTreeRouter();
    }

    /// <summary>Finds the shapes at a point of the diagram.</summary>
    public partial class DiagramHitTestService : IHitTestService
    {
        private readonly RadDiagram diagram;

        internal DiagramHitTestService(RadDiagram diagram)
        {
            this.diagram = diagram;
        }

        /// <summary>The shapes whose bounds hold the point, topmost first.</summary>
        public IEnumerable<IShape> GetTopShapesUnderPoint(Point point)
            => diagram.Shapes.Where(s => s.Visibility == Visibility.Visible && s.Bounds.Contains(point)).Reverse().ToList();
    }

    public partial class DiagramServiceLocator
    {
        private readonly RadDiagram diagram;

        internal DiagramServiceLocator(RadDiagram diagram)
        {
            this.diagram = diagram;
        }

        /// <summary>
        /// Only the hit-test and routing services exist in this stub, and every other service type
        /// gives null. Telerik's locator also supplies its other diagram services, such as dragging
        /// and selection.
        /// </summary>
        public T GetService<T>() where T : class
        {
            if (typeof(T).IsAssignableFrom(typeof(DiagramHitTestService)))
                return new DiagramHitTestService(diagram) as T;
            if (typeof(T).IsAssignableFrom(typeof(DiagramRoutingService)))
                return diagram.RoutingService as T;
            return null;
        }
    }

    /// <summary>Shows the nodes and links of GraphSource as shapes and connections on the canvas "ItemsHost".</summary>
    public partial class RadDiagram : ItemsControl
    {
        public static readonly DependencyProperty GraphSourceProperty = DependencyProperty.Register(
            nameof(GraphSource), typeof(object), typeof(RadDiagram), new PropertyMetadata(null, (d, e) => ((RadDiagram)d).OnGraphSourceChanged(e.OldValue, e.NewValue)));

        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register(
            nameof(Zoom), typeof(double), typeof(RadDiagram), new PropertyMetadata(1d, (d, e) => ((RadDiagram)d).ApplyZoom()));

        private readonly List<RadDiagramShape> shapes = new List<RadDiagramShape>();
        private readonly List<RadDiagramConnection> connections = new List<RadDiagramConnection>();
        private readonly Dictionary<object, RadDiagramShape> shapeOf = new Dictionary<object, RadDiagramShape>();
        private Canvas canvas;
        private ScrollViewer scroller;

        /// <summary>
        /// The stub builds its own template with no mouse handling, so shapes cannot be dragged,
        /// selected or resized by the user. Telerik's diagram lets the user drag and select shapes
        /// by default.
        /// </summary>
        public RadDiagram()
        {
            var viewer = new FrameworkElementFactory(typeof(ScrollViewer), "ScrollViewer");
            viewer.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            viewer.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            var host = new FrameworkElementFactory(typeof(Canvas), "ItemsHost");
            host.SetValue(Panel.BackgroundProperty, Brushes.Transparent);
            viewer.AppendChild(host);
            Template = new ControlTemplate(typeof(RadDiagram)) { VisualTree = viewer };
            ServiceLocator = new DiagramServiceLocator(this);
        }

        public object GraphSource
        {
            get => GetValue(GraphSourceProperty);
            set => SetValue(GraphSourceProperty, value);
        }

        public double Zoom
        {
            get => (double)GetValue(ZoomProperty);
            set => SetValue(ZoomProperty, value);
        }

        /// <summary>Sets the zoom and scrolls the shape shown for the given graph item into view.</summary>
        public void BringIntoView(object item, double zoom, bool useAnimation)
        {
            // The useAnimation argument is ignored and the zoom and scroll always happen at once.
            // Telerik animates the move when it is true.
            Zoom = zoom;
            if (item != null && shapeOf.TryGetValue(item, out RadDiagramShape shape))
            {
                UpdateLayout();
                BringIntoView(shape.Bounds);
            }
        }

        public DiagramRoutingService RoutingService { get; } = new DiagramRoutingService();

        public DiagramServiceLocator ServiceLocator { get; }

        public bool RouteConnections { get; set; } = true;

        public IEnumerable<IShape> Shapes => shapes;

        public IEnumerable<IConnection> Connections => connections;

        public DataTemplate ShapeTemplate { get; set; }

        public Style ShapeStyle { get; set; }

        public Style ConnectionStyle { get; set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            canvas = GetTemplateChild("ItemsHost") as Canvas;
            scroller = GetTemplateChild("ScrollViewer") as ScrollViewer;
            ApplyZoom();
            AttachElements();
        }

        /// <summary>Moves the view by the given amounts.</summary>
        public void Scroll(double horizontal, double vertical)
        {
            if (scroller == null)
                return;
            scroller.ScrollToHorizontalOffset(scroller.HorizontalOffset + horizontal);
            scroller.ScrollToVerticalOffset(scroller.VerticalOffset + vertical);
        }

        /// <summary>Arranges the shapes as a tree from the roots (shapes without incoming links).</summary>
        public void Layout(LayoutType type = LayoutType.Tree, object settings = null)
        {
            UpdateLayout();
            var tree = settings as TreeLayoutSettings ?? new TreeLayoutSettings();
            var roots = tree.Roots.Count > 0 ? tree.Roots.OfType<RadDiagramShape>().ToList() : shapes.Where(s => !s.IncomingLinks.Any()).ToList();
            bool vertical = tree.TreeLayoutType != TreeLayoutType.TreeLeft && tree.TreeLayoutType != TreeLayoutType.TreeRight;
            double offset = 0;
            var placed = new HashSet<RadDiagramShape>();
            foreach (var root in roots)
                offset = Place(root, 0, offset, tree, vertical, placed) + (vertical ? tree.HorizontalSeparation : tree.VerticalSeparation);
            if (tree.TreeLayoutType == TreeLayoutType.TreeUp || tree.TreeLayoutType == TreeLayoutType.TreeLeft)
            {
                double maxDepth = shapes.Count == 0 ? 0 : shapes.Max(s => vertical ? s.Position.Y + s.Bounds.Height : s.Position.X + s.Bounds.Width);
                foreach (var s in shapes)
                    s.Position = vertical ? new Point(s.Position.X, maxDepth - s.Position.Y - s.Bounds.Height) : new Point(maxDepth - s.Position.X - s.Bounds.Width, s.Position.Y);
            }
            UpdateConnections();
        }

        private double Place(RadDiagramShape shape, double depth, double offset, TreeLayoutSettings tree, bool vertical, HashSet<RadDiagramShape> placed)
        {
            if (!placed.Add(shape))
                return offset;
            var children = shape.OutgoingLinks.Select(c => c.Target).OfType<RadDiagramShape>().Where(c => c.Visibility == Visibility.Visible).ToList();
            double size = vertical ? shape.Bounds.Width : shape.Bounds.Height;
            double depthSize = vertical ? shape.Bounds.Height : shape.Bounds.Width;
            double gap = vertical ? tree.HorizontalSeparation : tree.VerticalSeparation;
            double childOffset = offset;
            foreach (var child in children)
                childOffset = Place(child, depth + depthSize + (vertical ? tree.VerticalSeparation : tree.HorizontalSeparation), childOffset, tree, vertical, placed) + gap;
            double end = children.Count > 0 ? childOffset - gap : offset + size;
            double at = Math.Max(offset, (offset + end - size) / 2);
            shape.Position = vertical ? new Point(at, depth) : new Point(depth, at);
            return Math.Max(end, at + size);
        }

        /// <summary>Zooms so that all shapes fit the control.</summary>
        public void AutoFit()
        {
            if (shapes.Count == 0 || ActualWidth <= 0 || ActualHeight <= 0)
                return;
            double width = shapes.Max(s => s.Bounds.Right);
            double height = shapes.Max(s => s.Bounds.Bottom);
            Zoom = Math.Min(1, Math.Min(ActualWidth / Math.Max(1, width), ActualHeight / Math.Max(1, height)));
        }

        public void BringIntoView(Rect bounds)
        {
            canvas?.BringIntoView(bounds);
        }

        public void BringIntoView(Point position, double zoom)
        {
            Zoom = zoom;
            canvas?.BringIntoView(new Rect(position, new Size(1, 1)));
        }

        internal void UpdateConnections()
        {
            foreach (var connection in connections)
                connection.Update(RouteConnections ? RoutingService.Router : null);
            if (canvas != null && shapes.Count > 0)
            {
                canvas.Width = shapes.Max(s => s.Bounds.Right) + 20;
                canvas.Height = shapes.Max(s => s.Bounds.Bottom) + 20;
            }
        }

        private void ApplyZoom()
        {
            if (canvas != null)
                canvas.LayoutTransform = new ScaleTransform(Zoom, Zoom);
        }

        private void AttachElements()
        {
            if (canvas == null)
                return;
            canvas.Children.Clear();
            foreach (var connection in connections)
                canvas.Children.Add(connection);
            foreach (var shape in shapes)
                canvas.Children.Add(shape);
            Dispatcher.BeginInvoke(new Action(UpdateConnections), System.Windows.Threading.DispatcherPriority.Loaded);
        }

        private void OnGraphSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is IObservableGraphSource oldSource)
            {
                if (oldSource.Items is INotifyCollectionChanged oldItems) oldItems.CollectionChanged -= Source_Changed;
                if (oldSource.Links is INotifyCollectionChanged oldLinks) oldLinks.CollectionChanged -= Source_Changed;
            }
            if (newValue is IObservableGraphSource newSource)
            {
                if (newSource.Items is INotifyCollectionChanged newItems) newItems.CollectionChanged += Source_Changed;
                if (newSource.Links is INotifyCollectionChanged newLinks) newLinks.CollectionChanged += Source_Changed;
            }
            Rebuild();
        }

        private void Source_Changed(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        private void Rebuild()
        {
            shapes.Clear();
            connections.Clear();
            shapeOf.Clear();
            if (GraphSource is IObservableGraphSource source)
            {
                foreach (var item in source.Items)
                {
                    var shape = new RadDiagramShape { Content = item, DataContext = item, Diagram = this, ContentTemplate = ShapeTemplate };
                    if (ShapeStyle != null)
                        shape.Style = ShapeStyle;
                    if (item is NodeViewModelBase node)
                    {
                        shape.Position = node.Position;
                        shape.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(NodeViewModelBase.Visibility)) { Source = node });
                        shape.SetBinding(RadDiagramShape.PositionProperty, new System.Windows.Data.Binding(nameof(NodeViewModelBase.Position)) { Source = node, Mode = System.Windows.Data.BindingMode.TwoWay });
                    }
                    shapes.Add(shape);
                    shapeOf[item] = shape;
                }
                foreach (var link in source.Links)
                {
                    var type = link.GetType();
                    var from = type.GetProperty("Source")?.GetValue(link);
                    var to = type.GetProperty("Target")?.GetValue(link);
                    if (from == null || to == null || !shapeOf.ContainsKey(from) || !shapeOf.ContainsKey(to))
                        continue;
                    var connection = new RadDiagramConnection { Source = shapeOf[from], Target = shapeOf[to], DataContext = link };
                    if (ConnectionStyle != null)
                        connection.Style = ConnectionStyle;
                    connections.Add(connection);
                }
            }
            AttachElements();
        }
    }
}
