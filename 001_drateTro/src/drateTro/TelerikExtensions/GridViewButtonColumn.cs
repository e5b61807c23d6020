/*
 * Provides an image button column in which every cell raises a bubbling Click routed event that
 * carries that row's item. Each cell element is a RadButton showing an image from the assembly's
 * Images16 folder. The row item goes into the button's Tag, and OnClick wraps it as the single
 * added item of a SelectionChangedEventArgs. An optional member path on the row item disables the
 * button when that member is true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;


namespace drateTro.TelerikExtensions
{
    public class GridViewButtonColumn : GridViewColumn
    {
        public GridViewButtonColumn()
        {
            // Width and minimum width are both 28, so the column cannot shrink below its starting
            // size.
            SetValue(GridViewColumn.WidthProperty, new GridViewLength(28));
            SetValue(GridViewColumn.MinWidthProperty, 28.0);
        }

        /// <summary>
        /// All buttons share one converter instance, which holds no state.
        /// </summary>
        private static readonly IValueConverter _invertBoolConverter = new InvertBoolConverter();

        /// <summary>
        /// The handler type is SelectionChangedEventHandler, so listeners read the clicked row item
        /// from AddedItems; RemovedItems is always empty.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click",
            RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewButtonColumn));


        public event SelectionChangedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }


        public static readonly DependencyProperty ImageNameProperty =
            DependencyProperty.Register("ImageName", typeof(string),
                typeof(GridViewButtonColumn),
                new PropertyMetadata(null));

        public string ImageName
        {
            get { return (string)GetValue(ImageNameProperty); }
            set { SetValue(ImageNameProperty, value); }
        }

        public static readonly DependencyProperty IsDisabledMemberPathProperty =
            DependencyProperty.Register("IsDisabledMemberPath", typeof(string),
                typeof(GridViewButtonColumn),
                new PropertyMetadata(null));

        public string IsDisabledMemberPath
        {
            get { return (string)GetValue(IsDisabledMemberPathProperty); }
            set { SetValue(IsDisabledMemberPathProperty, value); }
        }

        private void OnClick(object sender, RoutedEventArgs e)
        {
            var addedItems = new List<object>();
            var removedItems = new List<object>();

            // The button's Tag holds the row item set in CreateCellElement, and it becomes the
            // only added item.
            if (sender is RadButton button) addedItems.Add(button.Tag);

            var args = new SelectionChangedEventArgs(ClickEvent, removedItems, addedItems);

            RaiseEvent(args);
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // A button already in the cell is reused, so only its Tag and enabled state are
            // refreshed for the new row item.
            var button = cell.Content as RadButton;
            if (button == null)
            {
                button = new RadButton();
                // Without ImageName the column shows error16.png; otherwise .png is appended, e.g.
                // Delete gives Delete.png.
                button.Content = GetImage(ImageName == null ? "error16.png" : ImageName + ".png");
                button.Padding = new Thickness(0);
                button.Background = Brushes.Transparent;
                button.BorderThickness = new Thickness(0);
                button.BorderBrush = Brushes.Transparent;
                button.Margin = new Thickness(0);
                // Removing the handler before adding it keeps a single OnClick subscription per
                // button, even when a button is reused.
                button.Click -= OnClick;
                button.Click += OnClick;
            }

            button.Tag = dataItem;

            // With a member path, the button is enabled when the member is false or is not a bool,
            // e.g. a member value of true disables it.
            if (!string.IsNullOrEmpty(IsDisabledMemberPath) && dataItem != null)
            {
                var binding = new Binding(IsDisabledMemberPath)
                {
                    Source = dataItem,
                    Mode = BindingMode.OneWay,
                    Converter = _invertBoolConverter
                };
                button.SetBinding(UIElement.IsEnabledProperty, binding);
            }
            else
            {
                // Clearing both the binding and any local value lets a reused button return to its
                // default enabled state.
                BindingOperations.ClearBinding(button, UIElement.IsEnabledProperty);
                button.ClearValue(UIElement.IsEnabledProperty);
            }


            return button;
        }

        private Image GetImage(string imageName)
        {
            var image = new Image();
            var bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
            bitmapImage.BeginInit();
            // The pack URI loads the image as a resource of the drateTro assembly from its
            // Images16 folder.
            bitmapImage.UriSource =
                new Uri("pack://application:,,,/drateTro;component/Images16/" + imageName,
                    UriKind.RelativeOrAbsolute);
            bitmapImage.EndInit();
            image.Source = bitmapImage;
            // The width comes from the bitmap's pixel count rather than from its DPI-based size.
            image.Width = bitmapImage.PixelWidth;

            return image;
        }

        private sealed class InvertBoolConverter : IValueConverter
        {
            /// <summary>
            /// Both directions negate a bool and return true for anything else, e.g. for null or a
            /// string.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                bool isTrue = false;
                if (value is bool v)
                {
                    isTrue = v;
                    return !isTrue;
                }

                return !isTrue;
            }

            public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                bool isTrue = false;
                if (value is bool v)
                {
                    isTrue = v;
                    return !isTrue;
                }

                return !isTrue;
            }
        }
    }
}
