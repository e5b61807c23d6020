/*
 * Holds the settings of a special-day marker, and a Control that exposes one through its Marker
 * dependency property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using drateTro.Controls.Calendar.Model;

namespace drateTro.Controls.Calendar
{
    public class SpecialDayMarker
    {
        public DateTime StartDate { get; set; }
        public double Offset { get; set; }
        public double Width { get; set; }
        public Brush Fill { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public string Name { get; set; }
    }

    public class SpecialDayMarkerControl : Control
    {
        /// <summary>
        /// Registered without layout or render options, so assigning a marker does not by itself
        /// trigger a measure or render pass.
        /// </summary>
        public static readonly DependencyProperty MarkerProperty = DependencyProperty.Register(nameof(Marker), typeof(SpecialDayMarker), typeof(SpecialDayMarkerControl), new FrameworkPropertyMetadata(null));

        public SpecialDayMarker Marker
        {
            get => (SpecialDayMarker)GetValue(MarkerProperty);
            set => SetValue(MarkerProperty, value);
        }
    }
}
