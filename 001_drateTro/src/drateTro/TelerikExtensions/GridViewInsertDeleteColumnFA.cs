/*
 * Provides an insert/delete column drawn with FontAwesome glyphs instead of bitmaps. The header
 * holds a "new" button that raises the bubbling NewItem event while IsNewEnabled is true. Each
 * cell shows a delete glyph, and the whole cell reacts to a left mouse press, raising RemoveItem
 * with the row stored in the cell's Tag as the single added item. Icon code points and the brush
 * are dependency properties, with defaults taken from MyLBImageButtonIconType. Fonts are fetched
 * lazily from application resources into static fields shared by all instances.
 */
using drateTro.UserControls;
using Telerik.Windows.Controls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace drateTro.TelerikExtensions
{
    public class GridViewInsertDeleteColumnFA : GridViewBoundColumnBase
    {
        // FontAwesome settings
        private static System.Windows.Media.FontFamily _fontAwesomeSolidFont;
        private static System.Windows.Media.FontFamily _fontAwesomeRegularFont;

        public GridViewInsertDeleteColumnFA()
            : base()
        {
            RadButton New = new RadButton();

            // FontAwesome Icon statt PNG
            var iconText = CreateIconTextBlock(NewIconUnicode, IconForeground);
            // The resource reference replaces the foreground passed in above, so the header glyph
            // follows the "Brush.Brand.ButtonFill" resource instead.
            iconText.SetResourceReference(TextBlock.ForegroundProperty, "Brush.Brand.ButtonFill");
            iconText.Margin = new Thickness(4, 0, 0, 0);
            New.Content = iconText;

            New.Padding = new Thickness(0);
            New.HorizontalAlignment = HorizontalAlignment.Center;
            New.HorizontalContentAlignment = HorizontalAlignment.Center;
            New.Background = System.Windows.Media.Brushes.Transparent;
            New.BorderThickness = new Thickness(0);
            New.BorderBrush = System.Windows.Media.Brushes.Transparent;
            New.Click += OnClickNew;

            this.SetValue(GridViewColumn.HeaderProperty, New);
        }

        #region FontAwesome Dependency Properties

        public static readonly DependencyProperty IsNewEnabledProperty =
            DependencyProperty.Register("IsNewEnabled", typeof(bool), typeof(GridViewInsertDeleteColumnFA), new PropertyMetadata(false));

        public bool IsNewEnabled
        {
            get { return (bool)GetValue(IsNewEnabledProperty); }
            set { SetValue(IsNewEnabledProperty, value); }
        }

        /// <summary>
        /// These defaults apply only to instances whose NewIconUnicode or DeleteIconUnicode is
        /// never set.
        /// </summary>
        public static readonly string DefaultNewIconUnicode = MyLBImageButtonIconType.File;
        public static readonly string DefaultDeleteIconUnicode = MyLBImageButtonIconType.Trash;

        public static readonly DependencyProperty NewIconUnicodeProperty =
            DependencyProperty.Register("NewIconUnicode", typeof(string), typeof(GridViewInsertDeleteColumnFA),
                new PropertyMetadata(DefaultNewIconUnicode));

        public static readonly DependencyProperty DeleteIconUnicodeProperty =
            DependencyProperty.Register("DeleteIconUnicode", typeof(string), typeof(GridViewInsertDeleteColumnFA),
                new PropertyMetadata(DefaultDeleteIconUnicode));

        /// <summary>
        /// The single default brush instance in the metadata is shared by every column that does
        /// not set IconForeground.
        /// </summary>
        public static readonly DependencyProperty IconForegroundProperty =
            DependencyProperty.Register("IconForeground", typeof(Brush), typeof(GridViewInsertDeleteColumnFA),
                new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0x21, 0x40, 0x58))));

        /// <summary>Unicode für den "Neu"-Button im Header.</summary>
        public string NewIconUnicode
        {
            get { return (string)GetValue(NewIconUnicodeProperty); }
            set { SetValue(NewIconUnicodeProperty, value); }
        }

        /// <summary>Unicode für den "Löschen"-Button in jeder Zelle.</summary>
        public string DeleteIconUnicode
        {
            get { return (string)GetValue(DeleteIconUnicodeProperty); }
            set { SetValue(DeleteIconUnicodeProperty, value); }
        }

        public Brush IconForeground
        {
            get { return (Brush)GetValue(IconForegroundProperty); }
            set { SetValue(IconForegroundProperty, value); }
        }

        #endregion

        public static readonly RoutedEvent ClickNewEvent = EventManager.RegisterRoutedEvent(
            "NewItem", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridViewInsertDeleteColumnFA));

        public static readonly RoutedEvent ClickDeleteEvent = EventManager.RegisterRoutedEvent(
            "RemoveItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewInsertDeleteColumnFA));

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

        public override FrameworkElement CreateCellElement(
            Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            // Makes the entire cell the click target, with a hand cursor, because the returned
            // glyph is a TextBlock with no click event of its own.
            cell.Cursor = System.Windows.Input.Cursors.Hand;
            // The Tag lets the mouse handler recover the row later. It is refreshed each time the
            // grid builds the cell for a row.
            cell.Tag = dataItem;
            // Unsubscribing before subscribing keeps exactly one handler when the grid reuses a
            // cell, so one press raises RemoveItem once.
            cell.PreviewMouseLeftButtonDown -= OnCellPreviewMouseLeftButtonDown;
            cell.PreviewMouseLeftButtonDown += OnCellPreviewMouseLeftButtonDown;
            cell.Cursor = System.Windows.Input.Cursors.Hand;

            // The glyph reads DeleteIconUnicode and IconForeground at creation, so changes to them
            // affect cells built afterwards.
            var iconText = CreateIconTextBlock(DeleteIconUnicode, IconForeground);
            iconText.HorizontalAlignment = HorizontalAlignment.Center;
            iconText.VerticalAlignment = VerticalAlignment.Center;

            return iconText;
        }

        private void OnClickNew(object sender, System.Windows.RoutedEventArgs e)
        {
            // Header clicks are ignored until IsNewEnabled is set to true; its default is false.
            if (!IsNewEnabled) return;
            this.RaiseEvent(new RoutedEventArgs(GridViewInsertDeleteColumnFA.ClickNewEvent));
        }

        /// <summary>
        /// Runs on the tunnelling preview of the mouse press, before handlers inside the cell see
        /// it.
        /// </summary>
        private void OnCellPreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var cell = sender as Telerik.Windows.Controls.GridView.GridViewCell;
            if (cell != null)
            {
                // The added items contain exactly the cell's Tag, which can be null for an empty
                // row. Removed items are always empty.
                var addedItems = new List<object> { cell.Tag };
                this.RaiseEvent(new SelectionChangedEventArgs(
                    GridViewInsertDeleteColumnFA.ClickDeleteEvent,
                    new List<object>(),
                    addedItems));
                // Marking the press handled stops later mouse-down handlers that do not request
                // handled events, so the press acts only as a delete request.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the same RemoveItem event from a RadButton's Tag. If the sender is not a
        /// RadButton, the added items stay empty.
        /// </summary>
        private void OnClickRemove(object sender, System.Windows.RoutedEventArgs e)
        {
            var emptyList = new List<object>();
            var addedItems = new List<object>();
            var button = sender as RadButton;
            if (button != null)
                addedItems.Add(button.Tag);

            this.RaiseEvent(new SelectionChangedEventArgs(
                GridViewInsertDeleteColumnFA.ClickDeleteEvent,
                emptyList,
                addedItems));
        }

        // ========== Helper ==========
        private System.Windows.Controls.TextBlock CreateIconTextBlock(string unicode, System.Windows.Media.Brush foreground)
        {
            return new System.Windows.Controls.TextBlock
            {
                FontFamily = FontAwesomeSolidFont,
                Text = unicode,
                FontSize = 13.0,
                Foreground = foreground,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            };
        }

        /// <summary>
        /// The first access looks up "FontAwesomeSolid" in the application resources. FindResource
        /// throws if the key is missing. A resource of another type leaves the cache null, so the
        /// lookup repeats on the next access.
        /// </summary>
        public static System.Windows.Media.FontFamily FontAwesomeSolidFont
        {
            get
            {
                if (_fontAwesomeSolidFont == null)
                    _fontAwesomeSolidFont = System.Windows.Application.Current.FindResource("FontAwesomeSolid") as System.Windows.Media.FontFamily;
                return _fontAwesomeSolidFont;
            }
        }

        public static System.Windows.Media.FontFamily FontAwesomeRegularFont
        {
            get
            {
                if (_fontAwesomeRegularFont == null)
                    _fontAwesomeRegularFont = System.Windows.Application.Current.FindResource("FontAwesomeRegular") as System.Windows.Media.FontFamily;
                return _fontAwesomeRegularFont;
            }
        }
    }
}
