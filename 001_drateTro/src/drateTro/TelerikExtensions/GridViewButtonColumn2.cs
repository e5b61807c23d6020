/*
 * Provides a button column whose button content comes from the bound member, passed through
 * MyImage16Formatter. Clicking a button raises a bubbling Click routed event that carries the row
 * item as the single added item of a SelectionChangedEventArgs.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using drateTro.Formatter;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;


namespace drateTro.TelerikExtensions
{
    public class GridViewButtonColumn2 : GridViewBoundColumnBase
    {
        public GridViewButtonColumn2()
        {
            SetValue(GridViewColumn.WidthProperty, new GridViewLength(28));
            SetValue(GridViewColumn.MinWidthProperty, 28.0);
            SetValue(GridViewColumn.HeaderProperty, "");
        }


        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click",
            RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewButtonColumn2));

        public event SelectionChangedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }


        private void OnClick(object sender, RoutedEventArgs e)
        {
            var addedItems = new List<object>();
            var removedItems = new List<object>();

            if (sender is RadButton button) addedItems.Add(button.Tag);

            var args = new SelectionChangedEventArgs(ClickEvent, removedItems, addedItems);
            RaiseEvent(args);
        }


        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // The path is copied from DataMemberBinding, which must be set. The binding has no
            // Source, so it resolves against the button's inherited data context.
            var binding = new Binding
            {
                Mode = BindingMode.OneWay,
                NotifyOnValidationError = true,
                ValidatesOnExceptions = true,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Path = new PropertyPath(DataMemberBinding.Path.Path),
                Converter = new MyImage16Formatter()
            };

            // A new button is built on every call instead of reusing the cell's content.
            var button = new RadButton();
            button.SetBinding(ContentControl.ContentProperty, binding);
            button.Padding = new Thickness(0);
            button.Background = Brushes.Transparent;
            button.BorderThickness = new Thickness(0);
            button.BorderBrush = Brushes.Transparent;
            button.Margin = new Thickness(0);
            // On a fresh button the removal finds nothing; it only guards against a second
            // subscription.
            button.Click -= OnClick;
            button.Click += OnClick;
            // OnClick reads the row item back from Tag.
            button.Tag = dataItem;


            return button;
        }
    }
}
