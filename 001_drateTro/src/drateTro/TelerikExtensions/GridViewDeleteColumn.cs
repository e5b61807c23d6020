/*
 * Provides grid columns whose cells hold borderless buttons or icons drawn with a FontAwesome
 * font, which is looked up once in the application resources and cached for all columns. The
 * shared base puts a button into the column header that raises the bubbling NewItem routed event.
 * Its cell buttons raise RemoveItem with the clicked row in the AddedItems of a
 * SelectionChangedEventArgs. GridViewDeleteColumn shows a trash icon in every row and the
 * IImageDelete variant only in rows that ask for it. GridViewBoolToFontawesomeIcon shows a
 * configurable icon whose visibility follows a bool member of the row. The header's new glyph
 * appears only when a NewItem handler is found after the header loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using privoRo.Global;

namespace drateTro.TelerikExtensions
{
    public class GridViewDeleteColumnIImageDelete : GridViewDeleteColumnBase
    {
        public GridViewDeleteColumnIImageDelete()
        {
        }

        public override System.Windows.FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var tb = cell.Content as RadButton;
            if (tb == null)
            {
                tb = new RadButton();
            }

            // IImageDelete rows get the trash icon when ImageDelete equals "delete16" and an empty
            // TextBlock otherwise; other rows, or a column without DataMemberBinding, get no
            // content.
            if (dataItem is IImageDelete && DataMemberBinding != null)
            {
                tb.Content = ((IImageDelete)dataItem).ImageDelete.Equals("delete16") ? GetDeleteImage() : new System.Windows.Controls.TextBlock();
            }
            else
            {
                tb.Content = null;
            }

            tb.Padding = new System.Windows.Thickness(0);
            tb.Background = System.Windows.Media.Brushes.Transparent;
            tb.BorderThickness = new System.Windows.Thickness(0);
            tb.BorderBrush = System.Windows.Media.Brushes.Transparent;
            tb.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            // Removing before adding keeps exactly one OnClickRemove handler on a reused button,
            // however often CreateCellElement runs for it.
            tb.Click -= OnClickRemove;
            tb.Click += OnClickRemove;

            // OnClickRemove reports this Tag as the row to delete, so it must follow the row the
            // cell shows now.
            tb.Tag = dataItem;
            return tb;
        }
    }

    /// <summary>
    /// Every row gets the trash icon, whatever its data.
    /// </summary>
    public class GridViewDeleteColumn : GridViewDeleteColumnBase
    {
        public GridViewDeleteColumn()
        {
        }

        public override System.Windows.FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var tb = cell.Content as RadButton;
            if (tb == null)
            {
                tb = new RadButton();
            }

            tb.Content = GetDeleteImage();
            tb.Padding = new System.Windows.Thickness(0);
            tb.Background = System.Windows.Media.Brushes.Transparent;
            tb.BorderThickness = new System.Windows.Thickness(0);
            tb.BorderBrush = System.Windows.Media.Brushes.Transparent;
            tb.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            tb.Click -= OnClickRemove;
            tb.Click += OnClickRemove;

            tb.Tag = dataItem;
            return tb;
        }
    }

    public class GridViewBoolToFontawesomeIcon : GridViewDeleteColumnBase
    {
        public GridViewBoolToFontawesomeIcon()
        {
        }

        public override System.Windows.FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Set on each cell creation, so the column offers no filtering even if IsFilterable
            // was set true beforehand.
            IsFilterable = false;

            // A new Grid is built only when the cell does not hold one yet; when it does, that Grid
            // is returned again.
            if (!(cell.Content is System.Windows.Controls.Grid))
            {
                var grid = new System.Windows.Controls.Grid()
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                    VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                    ToolTip = ToolTip
                };
                // Text and Foreground are copied when the Grid is built, so later changes to
                // IconUnicode or Foreground do not reach cells that already exist.
                var valueText = new System.Windows.Controls.TextBlock();
                valueText.FontFamily = FontAweSomeRegularFont;
                valueText.Text = IconUnicode;
                valueText.FontSize = 14;
                valueText.Foreground = Foreground;
                valueText.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                valueText.VerticalAlignment = System.Windows.VerticalAlignment.Center;

                // Only Visibility is bound: the converter turns the row's bool member into the
                // icon's Visibility, while the icon text never depends on the row.
                var binding = new System.Windows.Data.Binding(DataMemberBinding.Path.Path) { Mode = System.Windows.Data.BindingMode.TwoWay, Converter = new Telerik.Windows.Documents.Converters.BoolToVisibilityConverter() };
                valueText.SetBinding(System.Windows.UIElement.VisibilityProperty, binding);

                grid.Children.Add(valueText);
                return grid;
            }

            return (System.Windows.Controls.Grid)cell.Content;

        }

        /// <summary>
        /// Builds a separate TextBlock with the column's icon but the fixed dark grey of the delete
        /// icon instead of the Foreground property.
        /// </summary>
        public System.Windows.Controls.TextBlock GetFontawesomeImage()
        {
            return new System.Windows.Controls.TextBlock()
            {
                FontFamily = FontAweSomeRegularFont,
                Text = IconUnicode,
                Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64))
            };
        }
        public string IconUnicode
        {
            get { return (string)GetValue(IconUnicodeProperty); }
            set { SetValue(IconUnicodeProperty, value); }
        }

        public System.Windows.Media.Brush Foreground
        {
            get { return (System.Windows.Media.Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Metadata default: one dark grey brush (64, 64, 64) shared by every instance that does
        /// not set Foreground.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            DependencyProperty.Register("Foreground", typeof(System.Windows.Media.Brush), typeof(GridViewBoolToFontawesomeIcon), new PropertyMetadata(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64))));


        public static readonly DependencyProperty IconUnicodeProperty =
    DependencyProperty.Register("IconUnicode", typeof(string), typeof(GridViewBoolToFontawesomeIcon), new PropertyMetadata(""));
    }

    public class GridViewDeleteColumnBase : GridViewBoundColumnBase
    {
        /// <summary>
        /// Both events bubble from the column; RemoveItem uses SelectionChangedEventHandler so
        /// handlers receive the clicked row in AddedItems.
        /// </summary>
        public static readonly RoutedEvent ClickNewEvent = EventManager.RegisterRoutedEvent("NewItem", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridViewDeleteColumnBase));
        public static readonly RoutedEvent ClickDeleteEvent = EventManager.RegisterRoutedEvent("RemoveItem", RoutingStrategy.Bubble, typeof(System.Windows.Controls.SelectionChangedEventHandler), typeof(GridViewDeleteColumnBase));

        /// <summary>
        /// IsNewEnabled has no default value and starts false, but its callback runs only on a
        /// change, so the header button stays visible until the property is set. Both callbacks map
        /// true to Visible and false to Hidden, which keeps the header's space.
        /// </summary>
        public static readonly DependencyProperty IsNewEnabledProperty = DependencyProperty.Register("IsNewEnabled", typeof(bool), typeof(GridViewDeleteColumnBase), new PropertyMetadata(OnIsEnabledChanged));
        public static readonly DependencyProperty IsNewVisibleProperty = DependencyProperty.Register("IsNewVisible", typeof(bool), typeof(GridViewDeleteColumnBase), new PropertyMetadata(true, new PropertyChangedCallback(OnIsVisibleChanged)));
        /// <summary>
        /// Resolved on first use and cached in a static field for all columns; when the resource is
        /// not a FontFamily the cache stays null and the lookup repeats next time, and FindResource
        /// throws when the key is not found at all.
        /// </summary>
        public static System.Windows.Media.FontFamily FontAweSomeRegularFont
        {
            get
            {
                if (_fontAweSomeRegularFont == null)
                {
                  
                        _fontAweSomeRegularFont = System.Windows.Application.Current.FindResource("FontAwesomeRegular") as System.Windows.Media.FontFamily;
                  
                }

                return _fontAweSomeRegularFont;
            }
        }

        private static System.Windows.Media.FontFamily _fontAweSomeRegularFont;

        /// <summary>
        /// One header button per column: its Click raises NewItem and its Loaded event decides
        /// whether the glyph is shown; until then its content is empty.
        /// </summary>
        public GridViewDeleteColumnBase() : base()
        {
            var tb = new RadButton();
            tb.Padding = new System.Windows.Thickness(0);
            tb.Background = System.Windows.Media.Brushes.Transparent;
            tb.BorderThickness = new System.Windows.Thickness(0);
            tb.BorderBrush = System.Windows.Media.Brushes.Transparent;
            tb.Click += OnClickNew;
            tb.Loaded += OnHeaderLoaded;
            SetValue(HeaderProperty, tb);
            SetValue(MinWidthProperty, 16.0);
        }

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Nothing happens when the header has been replaced by something other than a
            // RadButton.
            var parent = (d as GridViewDeleteColumnBase)?.GetValue(HeaderProperty) as RadButton;
            if (parent != null)
                parent.Visibility = (bool)e.NewValue == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parent = (d as GridViewDeleteColumnBase)?.GetValue(HeaderProperty) as RadButton;
            if (parent != null)
                parent.Visibility = (bool)e.NewValue == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// A column with a NewItem handler shows the "new" glyph in its header button; a column
        /// that only removes keeps the button empty.
        /// </summary>
        public event RoutedEventHandler NewItem
        {
            add { AddHandler(ClickNewEvent, value); }
            remove { RemoveHandler(ClickNewEvent, value); }
        }

        private void ShowNewGlyph()
        {
            var header = GetValue(HeaderProperty) as RadButton;
            // Content is set only when empty, so repeated Loaded events do not overwrite it, nor
            // do they overwrite content placed there by other code.
            if (header != null && header.Content == null)
            {
                header.Content = new System.Windows.Controls.TextBlock()
                {
                    FontFamily = FontAweSomeRegularFont,
                    Text = drateTro.UserControls.MyLBImageButtonIconType.File,
                    Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64))
                };
            }
        }

        /// <summary>
        /// A view's NewItem attribute hangs its handler on the routed event without the accessor above;
        /// once the header button is shown, the column's handlers of the event are looked up and the
        /// glyph shows when there is one.
        /// </summary>
        private void OnHeaderLoaded(object sender, RoutedEventArgs e)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            // Both members are non-public WPF internals found by reflection; if either is missing,
            // the null-conditional chain yields null and the glyph stays hidden.
            var store = typeof(ContentElement).GetProperty("EventHandlersStore", flags)?.GetValue(this);
            var lookup = store?.GetType().GetMethod("GetRoutedEventHandlers", flags, null, new[] { typeof(RoutedEvent) }, null);
            if (lookup?.Invoke(store, new object[] { ClickNewEvent }) is RoutedEventHandlerInfo[] handlers && handlers.Length > 0)
                ShowNewGlyph();
        }

        public event System.Windows.Controls.SelectionChangedEventHandler RemoveItem
        {
            add { AddHandler(ClickDeleteEvent, value); }
            remove { RemoveHandler(ClickDeleteEvent, value); }
        }

        public void OnClickNew(object sender, System.Windows.RoutedEventArgs e)
        {
            // The event is raised on the column itself, so handlers added through NewItem run; the
            // click's sender and arguments are not passed on.
            RaiseEvent(new System.Windows.RoutedEventArgs(ClickNewEvent));
        }

        public void OnClickRemove(object sender, System.Windows.RoutedEventArgs e)
        {
            // removedItems stays empty and the clicked row goes into addedItems; a sender that is
            // not a RadButton raises the event with both lists empty.
            var addedItems = new List<object>();
            var removedItems = new List<object>();

            var tb = sender as RadButton;
            if (tb != null)
                addedItems.Add(tb.Tag);

            var selectionEvent = new System.Windows.Controls.SelectionChangedEventArgs(ClickDeleteEvent, removedItems, addedItems);
            RaiseEvent(selectionEvent);
        }

        /// <summary>
        /// A new TextBlock is returned on each call because a WPF element can have only one parent,
        /// so each cell needs its own.
        /// </summary>
        public System.Windows.Controls.TextBlock GetDeleteImage()
        {
            return new System.Windows.Controls.TextBlock()
            {
                FontFamily = FontAweSomeRegularFont,
                Text = drateTro.UserControls.MyLBImageButtonIconType.Trash,
                Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64))
            };
        }
    }
}
