// Stand-in for Telerik UI for WPF: map with information layers; items are placed by location (Web Mercator), no tiles.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Telerik.Windows.Controls.Map
{
    public struct Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public override string ToString() => Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public enum HotSpotUnit
    {
        Pixels,
        InsetPixels,
        Fraction
    }

    /// <summary>The point of an element that sits on its location.</summary>
    public partial class HotSpot
    {
        public double X { get; set; }

        public double Y { get; set; }

        public HotSpotUnit XUnits { get; set; }

        public HotSpotUnit YUnits { get; set; }

        /// <summary>
        /// ElementName is never read in this stub, so MapCanvas always takes the hot spot relative
        /// to the whole positioned element, whereas Telerik can take it relative to the named
        /// element inside it.
        /// </summary>
        public string ElementName { get; set; }
    }

    /// <summary>A rectangle of locations; Center and ZoomLevel fit it into MapControl.</summary>
    public partial class LocationRect
    {
        public LocationRect(Location northWest, Location southEast)
        {
            NorthWest = northWest;
            SouthEast = southEast;
        }

        public Location NorthWest { get; }

        public Location SouthEast { get; }

        public RadMap MapControl { get; set; }

        public Location Center => new Location((NorthWest.Latitude + SouthEast.Latitude) / 2, (NorthWest.Longitude + SouthEast.Longitude) / 2);

        public int ZoomLevel
        {
            get
            {
                double width = MapControl?.ActualWidth > 0 ? MapControl.ActualWidth : 800;
                double height = MapControl?.ActualHeight > 0 ? MapControl.ActualHeight : 600;
                for (int zoom = 18; zoom > 1; zoom--)
                {
                    var a = Mercator.ToPixel(NorthWest, zoom);
                    var b = Mercator.ToPixel(SouthEast, zoom);
                    if (Math.Abs(b.X - a.X) <= width * 0.9 && Math.Abs(b.Y - a.Y) <= height * 0.9)
                        return zoom;
                }
                return 1;
            }
        }
    }

    internal static class Mercator
    {
        public static Point ToPixel(Location location, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            double x = (location.Longitude + 180) / 360 * size;
            double sin = Math.Sin(Math.Max(-85.05, Math.Min(85.05, location.Latitude)) * Math.PI / 180);
            double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size;
            return new Point(x, y);
        }
    }

    public static class MapLayer
    {
        public static readonly DependencyProperty LocationProperty = DependencyProperty.RegisterAttached(
            "Location", typeof(Location?), typeof(MapLayer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static readonly DependencyProperty HotSpotProperty = DependencyProperty.RegisterAttached(
            "HotSpot", typeof(HotSpot), typeof(MapLayer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static Location? GetLocation(DependencyObject element) => (Location?)element.GetValue(LocationProperty);

        public static void SetLocation(DependencyObject element, Location? value) => element.SetValue(LocationProperty, value);

        public static HotSpot GetHotSpot(DependencyObject element) => (HotSpot)element.GetValue(HotSpotProperty);

        public static void SetHotSpot(DependencyObject element, HotSpot value) => element.SetValue(HotSpotProperty, value);
    }

    /// <summary>Panel that arranges its children at the pixel of their location for the map's center and zoom.</summary>
    public partial class MapCanvas : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var map = this.ParentOfType<RadMap>();
            var center = Mercator.ToPixel(map?.Center ?? new Location(), map?.ZoomLevel ?? 1);
            foreach (UIElement child in InternalChildren)
            {
                var element = child is ContentPresenter cp && cp.Content is DependencyObject inner && MapLayer.GetLocation(inner).HasValue ? inner : child;
                var location = MapLayer.GetLocation(element);
                if (!location.HasValue)
                {
                    child.Arrange(new Rect(child.DesiredSize));
                    continue;
                }
                var p = Mercator.ToPixel(location.Value, map?.ZoomLevel ?? 1);
                var size = child.DesiredSize;
                var hot = MapLayer.GetHotSpot(element);
                double dx = hot == null ? size.Width / 2 : hot.XUnits == HotSpotUnit.Fraction ? hot.X * size.Width : hot.XUnits == HotSpotUnit.InsetPixels ? size.Width - hot.X : hot.X;
                double dy = hot == null ? size.Height / 2 : hot.YUnits == HotSpotUnit.Fraction ? hot.Y * size.Height : hot.YUnits == HotSpotUnit.InsetPixels ? size.Height - hot.Y : hot.Y;
                child.Arrange(new Rect(new Point(p.X - center.X + finalSize.Width / 2 - dx, p.Y - center.Y + finalSize.Height / 2 - dy), size));
            }
            return finalSize;
        }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>A layer of elements placed by MapLayer.Location.</summary>
    public partial class InformationLayer : ItemsControl
    {
        public InformationLayer()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(MapCanvas)));
        }

        /// <summary>The smallest rectangle of locations that holds all the given items.</summary>
        public LocationRect GetBestView(IEnumerable<object> items)
        {
            var locations = items.OfType<DependencyObject>().Select(MapLayer.GetLocation).Where(l => l.HasValue).Select(l => l.Value).ToList();
            if (locations.Count == 0)
                return new LocationRect(new Location(55, 5), new Location(47, 15)) { MapControl = this.ParentOfType<RadMap>() };
            return new LocationRect(new Location(locations.Max(l => l.Latitude), locations.Min(l => l.Longitude)),
                                    new Location(locations.Min(l => l.Latitude), locations.Max(l => l.Longitude))) { MapControl = this.ParentOfType<RadMap>() };
        }
    }

    /// <summary>The map: its layers are shown over each other, centered on Center at ZoomLevel.</summary>
    public partial class RadMap : ItemsControl
    {
        public static readonly DependencyProperty CenterProperty = DependencyProperty.Register(
            nameof(Center), typeof(Location), typeof(RadMap), new FrameworkPropertyMetadata(new Location(51, 10), FrameworkPropertyMetadataOptions.AffectsArrange, (d, e) => ((RadMap)d).InvalidateLayers()));

        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register(
            nameof(ZoomLevel), typeof(int), typeof(RadMap), new FrameworkPropertyMetadata(5, FrameworkPropertyMetadataOptions.AffectsArrange, (d, e) => ((RadMap)d).InvalidateLayers()));

        public RadMap()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)));
            ClipToBounds = true;
        }

        public Location Center
        {
            get => (Location)GetValue(CenterProperty);
            set => SetValue(CenterProperty, value);
        }

        public int ZoomLevel
        {
            get => (int)GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        /// <summary>
        /// Only stored in this stub, so no map imagery is ever drawn behind the layers, unlike
        /// Telerik's RadMap, whose provider supplies the tiles it shows.
        /// </summary>
        public object Provider { get; set; }

        private void InvalidateLayers()
        {
            foreach (var canvas in this.ChildrenOfType<MapCanvas>())
                canvas.InvalidateArrange();
        }

        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            ZoomLevel = Math.Max(1, Math.Min(18, ZoomLevel + (e.Delta > 0 ? 1 : -1)));
            e.Handled = true;
        }
    }
}
