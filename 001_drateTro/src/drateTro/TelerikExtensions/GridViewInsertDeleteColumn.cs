/*
 * Provides a column whose header holds a "new" image button and whose cells each hold a delete
 * button. The header click raises the bubbling NewItem event, but only while IsNewEnabled is true.
 * A cell click raises RemoveItem with the row's data item as the single added item.
 * CreateCellElement reuses a RadButton already in the cell and refreshes its Tag for the current
 * row. Through IsDisabledMemberPath, a bool property of the row can disable the button. Images are
 * loaded as pack resources from the application's Images16 folder.
 */
using drateTro.Formatter;
using privoRo.Global;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace drateTro.TelerikExtensions
{
    public class GridViewInsertDeleteColumn : GridViewBoundColumnBase
    {
        public GridViewInsertDeleteColumn()
            : base()
        {
            // The header button is created once per column, with a transparent background and no
            // border, so only the icon shows.
            RadButton New = new RadButton();
            New.Content = GetImage("document_plain_new16.png");
            New.Padding = new Thickness(0);
            New.Background = System.Windows.Media.Brushes.Transparent;
            New.BorderThickness = new Thickness(0);
            New.BorderBrush = System.Windows.Media.Brushes.Transparent;
            New.Click += OnClickNew;

            this.SetValue(GridViewColumn.HeaderProperty, New);
            // The minimum width of 16 matches the 16-pixel images used for the header and cells.
            this.SetValue(GridViewColumn.MinWidthProperty, 16d);
        }

        /// <summary>
        /// The header button creates rows only while IsNewEnabled is set; it is off by default.
        /// </summary>
        public static readonly DependencyProperty IsNewEnabledProperty =
            DependencyProperty.Register("IsNewEnabled", typeof(bool), typeof(GridViewInsertDeleteColumn), new PropertyMetadata(false));

        public bool IsNewEnabled
        {
            get { return (bool)GetValue(IsNewEnabledProperty); }
            set { SetValue(IsNewEnabledProperty, value); }
        }

        // Dependency Property für den Pfad auf das Property, das den Disabled-Status steuert
        public static readonly DependencyProperty IsDisabledMemberPathProperty =
            DependencyProperty.Register("IsDisabledMemberPath", typeof(string), typeof(GridViewInsertDeleteColumn), new PropertyMetadata(null));

        // Öffentliche Property zum Setzen des Pfads
        public string IsDisabledMemberPath
        {
            get { return (string)GetValue(IsDisabledMemberPathProperty); }
            set { SetValue(IsDisabledMemberPathProperty, value); }
        }

        /// <summary>
        /// NewItem carries plain RoutedEventArgs with no item. RemoveItem uses
        /// SelectionChangedEventArgs so the affected row can travel as an added item.
        /// </summary>
        public static readonly RoutedEvent ClickNewEvent = EventManager.RegisterRoutedEvent("NewItem", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridViewInsertDeleteColumn));
        public static readonly RoutedEvent ClickDeleteEvent = EventManager.RegisterRoutedEvent("RemoveItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewInsertDeleteColumn));

        public event RoutedEventHandler NewItem
        {
            add { AddHandler(ClickNewEvent, value); }
            remove { RemoveHandler(ClickNewEvent, value); }
        }
        public event SelectionChangedEventHandler RemoveItem
        {
            add { AddHandler(ClickDeleteEvent, value); }
            remove { RemoveHandler(ClickDeleteEvent, value); }
        }

        private void OnClickNew(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clicks still arrive while the flag is false, but they are ignored without raising
            // any event.
            if (!IsNewEnabled) return;

            RoutedEventArgs newEventArgs = new RoutedEventArgs(GridViewInsertDeleteColumn.ClickNewEvent);
            this.RaiseEvent(newEventArgs);
        }
        private void OnClickRemove(object sender, System.Windows.RoutedEventArgs e)
        {
            List<object> emptyList = new List<object>();
            List<object> addedItems = new List<object>();

            RadButton Button = sender as RadButton;
            if (Button != null)
            {
                addedItems.Add(Button.Tag);
            }

            // Removed items are always empty. Added items hold the button's Tag, which
            // CreateCellElement sets to the row's data item.
            SelectionChangedEventArgs newEventArgs = new SelectionChangedEventArgs(GridViewInsertDeleteColumn.ClickDeleteEvent, emptyList, addedItems);
            this.RaiseEvent(newEventArgs);
        }

        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            // Reusing the cell's existing button keeps exactly one Click subscription when the
            // grid rebuilds the cell. Only a newly created button gets the handler.
            RadButton RemoveButton = cell.Content as RadButton;
            if (RemoveButton == null)
            {
                RemoveButton = new RadButton();

                // Rows implementing IImageDelete supply their own icon through the member path and
                // MyImage16Formatter. All other rows get the fixed delete16.png.
                if (dataItem is IImageDelete)
                {
                    RemoveButton.SetBinding(RadButton.ContentProperty, new System.Windows.Data.Binding(DataMemberBinding.Path.Path)
                    {
                        Converter = new MyImage16Formatter(),
                        Mode = BindingMode.OneWay
                    });
                }
                else
                {
                    RemoveButton.Content = GetImage("delete16.png");
                }
                RemoveButton.Padding = new Thickness(0);
                RemoveButton.Background = System.Windows.Media.Brushes.Transparent;
                RemoveButton.BorderThickness = new Thickness(0);
                RemoveButton.BorderBrush = System.Windows.Media.Brushes.Transparent;
                RemoveButton.Margin = new Thickness(0);
                RemoveButton.Click += OnClickRemove;
            }
            // Set on every call, including for a reused button, so the click always reports the
            // row the cell currently shows.
            RemoveButton.Tag = dataItem;

            // Prüfe ob IsDisabled datengetrieben gesteuert wird
            if (!string.IsNullOrEmpty(IsDisabledMemberPath) && dataItem != null)
            {
                // The property is looked up by plain name on the row's runtime type. If it is
                // missing or not a bool, IsEnabled is left untouched, so a reused button keeps its
                // previous state.
                var propertyInfo = dataItem.GetType().GetProperty(IsDisabledMemberPath);
                if (propertyInfo != null && propertyInfo.PropertyType == typeof(bool))
                {
                    // A row whose property returns true, for example IsLocked = true with
                    // IsDisabledMemberPath "IsLocked", gets a disabled button.
                    bool isDisabled = (bool)(propertyInfo.GetValue(dataItem, null) ?? false);
                    RemoveButton.IsEnabled = !isDisabled;
                }
            }

            return RemoveButton;
        }

        private Image GetImage(string imageName)
        {
            Image MyImage = new Image();
            BitmapImage MyBitMapImage = new BitmapImage();
            MyBitMapImage.BeginInit();
            // The pack URI points at the Images16 folder inside the drateTro assembly, for example
            // "Images16/delete16.png".
            MyBitMapImage.UriSource = new Uri("pack://application:,,,/drateTro;component/Images16/" + imageName, UriKind.RelativeOrAbsolute);
            MyBitMapImage.EndInit();
            MyImage.Source = MyBitMapImage;
            // The element takes its width from the bitmap's pixel width, so a 16-pixel icon gives
            // a 16-wide image.
            MyImage.Width = MyBitMapImage.PixelWidth;
            return MyImage;
        }
    }
}
