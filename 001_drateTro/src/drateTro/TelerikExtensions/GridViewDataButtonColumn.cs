/*
 * Provides a grid column of image buttons that raises a bubbling routed Click event for the
 * clicked row. The event uses SelectionChangedEventArgs: the row's data item, taken from the
 * button's Tag, is the only added item, and the removed list is empty.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using drateTro.Formatter;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace drateTro.TelerikExtensions
{
    public class GridViewDataButtonColumn : GridViewBoundColumnBase
    {
        /// <summary>
        /// The column defaults to a width of 24 and cannot shrink below 24.
        /// </summary>
        public GridViewDataButtonColumn()
        {
            this.SetValue(GridViewColumn.WidthProperty, new GridViewLength(24));
            this.SetValue(GridViewColumn.MinWidthProperty, (double)24);
        }

        /// <summary>
        /// The event is registered with the SelectionChangedEventHandler type, so handlers read the
        /// row item from AddedItems.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click",
        RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewDataButtonColumn));

        public event SelectionChangedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }
        private void OnClick(object sender, RoutedEventArgs e)
        {
            List<object> added = new List<object>();
            List<object> removed = new List<object>();

            RadButton uiControl = sender as RadButton;
            if (uiControl != null)
            {
                // If the sender is not a RadButton, the event is still raised, but with an empty
                // added list.
                added.Add(uiControl.Tag);
            }

            SelectionChangedEventArgs args = new SelectionChangedEventArgs(GridViewDataButtonColumn.ClickEvent, removed, added);
            RaiseEvent(args);
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // A reused button keeps the binding from when it was created, so a later change to the
            // member path is not applied to it.
            var uiControl = cell.Content as RadButton;
            if (uiControl == null)
            {
                uiControl = new RadButton();
                uiControl.SetBinding(RadButton.ContentProperty, new Binding(this.DataMemberBinding.Path.Path) { Converter = new MyImage16Formatter() });
                uiControl.Padding = new Thickness(0);
                uiControl.Background = Brushes.Transparent;
                uiControl.BorderThickness = new Thickness(0);
                uiControl.BorderBrush = Brushes.Transparent;
                uiControl.Margin = new Thickness(0);
                uiControl.Click += OnClick;
            }
			// Tag is refreshed on every call so that a recycled button reports the current row's
			// item.
			uiControl.Tag = dataItem;
			return uiControl;
        }
    }
}
