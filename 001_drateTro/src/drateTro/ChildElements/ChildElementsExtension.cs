/*
 * Marks a bound input field with an error frame, and optionally with the error text as tooltip and
 * a help cursor, whenever its validation reports an error. Setting ParentErrorNotifierActive to
 * true hooks the field to Validation.HasError changes and to its Loaded event. Every hook ends in
 * Update, which rebuilds the frame and swaps the tooltip and cursor. The other settings only
 * re-run Update while the notifier is active. Update saves the field's own tooltip and cursor in
 * private attached properties at the start of an error and gives them back when the error clears.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace drateTro.ChildElements
{
    /// <summary>
    /// Attached properties that mark an input field with a validation error: a frame in ParentColor
    /// (corners ParentCornerRadius), optionally the error text as tooltip and a help cursor.
    /// GroupName names the group of fields that are checked together.
    /// </summary>
    public static class ChildElementsExtension
    {
        /// <summary>
        /// Has no change callback, so setting it never runs Update and has no effect on the
        /// marking.
        /// </summary>
        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.RegisterAttached(
            "GroupName", typeof(string), typeof(ChildElementsExtension), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to red. Like the corner radius, cursor and tooltip settings, a change re-runs
        /// Update only while the notifier is active.
        /// </summary>
        public static readonly DependencyProperty ParentColorProperty = DependencyProperty.RegisterAttached(
            "ParentColor", typeof(Brush), typeof(ChildElementsExtension), new PropertyMetadata(Brushes.Red, OnSettingChanged));

        public static readonly DependencyProperty ParentCornerRadiusProperty = DependencyProperty.RegisterAttached(
            "ParentCornerRadius", typeof(double), typeof(ChildElementsExtension), new PropertyMetadata(0d, OnSettingChanged));

        public static readonly DependencyProperty ParentErrorCursorEnabledProperty = DependencyProperty.RegisterAttached(
            "ParentErrorCursorEnabled", typeof(bool), typeof(ChildElementsExtension), new PropertyMetadata(false, OnSettingChanged));

        /// <summary>
        /// The master switch: only this property subscribes the field to error changes, and Update
        /// treats the field as error-free while it is false.
        /// </summary>
        public static readonly DependencyProperty ParentErrorNotifierActiveProperty = DependencyProperty.RegisterAttached(
            "ParentErrorNotifierActive", typeof(bool), typeof(ChildElementsExtension), new PropertyMetadata(false, OnNotifierActiveChanged));

        public static readonly DependencyProperty ParentErrorToolTipEnabledProperty = DependencyProperty.RegisterAttached(
            "ParentErrorToolTipEnabled", typeof(bool), typeof(ChildElementsExtension), new PropertyMetadata(false, OnSettingChanged));

        public static string GetGroupName(DependencyObject d) => (string)d.GetValue(GroupNameProperty);
        public static void SetGroupName(DependencyObject d, string value) => d.SetValue(GroupNameProperty, value);

        public static Brush GetParentColor(DependencyObject d) => (Brush)d.GetValue(ParentColorProperty);
        public static void SetParentColor(DependencyObject d, Brush value) => d.SetValue(ParentColorProperty, value);

        public static double GetParentCornerRadius(DependencyObject d) => (double)d.GetValue(ParentCornerRadiusProperty);
        public static void SetParentCornerRadius(DependencyObject d, double value) => d.SetValue(ParentCornerRadiusProperty, value);

        public static bool GetParentErrorCursorEnabled(DependencyObject d) => (bool)d.GetValue(ParentErrorCursorEnabledProperty);
        public static void SetParentErrorCursorEnabled(DependencyObject d, bool value) => d.SetValue(ParentErrorCursorEnabledProperty, value);

        public static bool GetParentErrorNotifierActive(DependencyObject d) => (bool)d.GetValue(ParentErrorNotifierActiveProperty);
        public static void SetParentErrorNotifierActive(DependencyObject d, bool value) => d.SetValue(ParentErrorNotifierActiveProperty, value);

        public static bool GetParentErrorToolTipEnabled(DependencyObject d) => (bool)d.GetValue(ParentErrorToolTipEnabledProperty);
        public static void SetParentErrorToolTipEnabled(DependencyObject d, bool value) => d.SetValue(ParentErrorToolTipEnabledProperty, value);

        /// <summary>
        /// Validation.HasError is a read-only attached property with no per-element callback, so
        /// this descriptor is the way to be told when it changes on one particular element.
        /// </summary>
        private static readonly DependencyPropertyDescriptor HasErrorDescriptor =
            DependencyPropertyDescriptor.FromProperty(Validation.HasErrorProperty, typeof(FrameworkElement));

        /// <summary>
        /// Both handlers are removed before any are added, so setting true twice does not subscribe
        /// twice. Turning the switch off still runs Update, which removes the frame and restores
        /// the saved tooltip and cursor.
        /// </summary>
        private static void OnNotifierActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not FrameworkElement element)
                return;
            HasErrorDescriptor.RemoveValueChanged(element, OnHasErrorChanged);
            element.Loaded -= OnLoaded;
            if ((bool)e.NewValue)
            {
                HasErrorDescriptor.AddValueChanged(element, OnHasErrorChanged);
                // Before the field is in a visual tree there may be no adorner layer, so Update
                // runs again on Loaded to draw the frame once a layer exists.
                element.Loaded += OnLoaded;
            }
            Update(element);
        }

        private static void OnSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element && GetParentErrorNotifierActive(element))
                Update(element);
        }

        private static void OnLoaded(object sender, RoutedEventArgs e) => Update((FrameworkElement)sender);

        private static void OnHasErrorChanged(object sender, EventArgs e) => Update((FrameworkElement)sender);

        /// <summary>
        /// Each call brings the field fully in line with its current state, so it can run any
        /// number of times, in any order, from any of the hooks.
        /// </summary>
        private static void Update(FrameworkElement element)
        {
            // An error only counts while the notifier is active. This is what makes turning the
            // switch off clear the marking.
            bool fehler = GetParentErrorNotifierActive(element) && Validation.GetHasError(element);

            // The layer is null when no AdornerDecorator is above the field. In that case no frame
            // is drawn, but the tooltip and cursor below are still handled.
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(element);
            if (layer != null)
            {
                // GetAdorners returns null when the field has none, hence the empty fallback.
                // Every old frame is removed before a new one is added, so the field never carries
                // more than one, and that frame uses the current colour and radius.
                foreach (Adorner adorner in layer.GetAdorners(element) ?? Array.Empty<Adorner>())
                {
                    if (adorner is ErrorFrameAdorner)
                        layer.Remove(adorner);
                }
                if (fehler)
                    layer.Add(new ErrorFrameAdorner(element, GetParentColor(element), GetParentCornerRadius(element)));
            }

            // Markiert ensures the originals are saved only on the change from no error to error.
            // Without it, a second Update during the same error would save the error text as the
            // "original" tooltip.
            bool markiert = (bool)element.GetValue(MarkiertProperty);
            if (fehler && !markiert)
            {
                element.SetValue(OriginalToolTipProperty, element.ToolTip);
                element.SetValue(OriginalCursorProperty, element.Cursor);
                element.SetValue(MarkiertProperty, true);
            }
            if (fehler)
            {
                // HasError is true here, so GetErrors holds at least one entry, and only the first
                // error's content is shown. With the tooltip option off, the saved original stays
                // in place.
                element.ToolTip = GetParentErrorToolTipEnabled(element) ? Validation.GetErrors(element)[0].ErrorContent : element.GetValue(OriginalToolTipProperty);
                element.Cursor = GetParentErrorCursorEnabled(element) ? Cursors.Help : (Cursor)element.GetValue(OriginalCursorProperty);
            }
            else if (markiert)
            {
                element.ToolTip = element.GetValue(OriginalToolTipProperty);
                element.Cursor = (Cursor)element.GetValue(OriginalCursorProperty);
                element.SetValue(MarkiertProperty, false);
            }
        }

        // What the field showed before it was marked, given back when the error is gone.
        private static readonly DependencyProperty MarkiertProperty = DependencyProperty.RegisterAttached(
            "Markiert", typeof(bool), typeof(ChildElementsExtension), new PropertyMetadata(false));

        /// <summary>
        /// Typed as object because a ToolTip can be any content. A field with no tooltip saves null
        /// and gets null back.
        /// </summary>
        private static readonly DependencyProperty OriginalToolTipProperty = DependencyProperty.RegisterAttached(
            "OriginalToolTip", typeof(object), typeof(ChildElementsExtension), new PropertyMetadata(null));

        private static readonly DependencyProperty OriginalCursorProperty = DependencyProperty.RegisterAttached(
            "OriginalCursor", typeof(Cursor), typeof(ChildElementsExtension), new PropertyMetadata(null));

        /// <summary>
        /// Draws the error frame around the marked field.
        /// </summary>
        private sealed class ErrorFrameAdorner : Adorner
        {
            private readonly Pen _pen;
            private readonly double _radius;

            public ErrorFrameAdorner(UIElement element, Brush farbe, double radius) : base(element)
            {
                // A null brush falls back to red. The pen is 1.5 units wide, and half of that
                // width lies outside the field's edge.
                _pen = new Pen(farbe ?? Brushes.Red, 1.5);
                _radius = radius;
                // The frame lets mouse input through to the field underneath.
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                // The rectangle starts at the field's top-left corner and has its rendered size,
                // so the frame follows the field's edges. The radius is used for both x and y, and
                // 0 gives square corners.
                drawingContext.DrawRoundedRectangle(null, _pen, new Rect(AdornedElement.RenderSize), _radius, _radius);
            }
        }
    }
}
