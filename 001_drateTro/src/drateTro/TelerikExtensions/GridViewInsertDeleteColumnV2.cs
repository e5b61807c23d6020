/*
 * Builds a grid column with a "new" image button in its header and a per-row delete button in each
 * cell, and turns clicks on them into two bubbling routed events, NewItem and RemoveItem. The
 * header button is created once in the constructor and stored in the column's Header property. The
 * two dependency property callbacks find that button again through Header to update its enabled
 * state and visibility. Each cell button carries its row's data item in Tag, so RemoveItem
 * handlers can tell which row was clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;


namespace drateTro.TelerikExtensions
{
    public class GridViewInsertDeleteColumnV2 : GridViewBoundColumnBase
    {
        /// <summary>
        /// Bubbling event, so a grid or window above the column can handle NewItem without a direct
        /// reference to the column.
        /// </summary>
        public static readonly RoutedEvent ClickNewEvent = EventManager.RegisterRoutedEvent("NewItem", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GridViewInsertDeleteColumnV2));
        public event RoutedEventHandler NewItem
		{
			add { AddHandler(ClickNewEvent, value); }
			remove { RemoveHandler(ClickNewEvent, value); }
		}

		/// <summary>
		/// Uses SelectionChangedEventHandler so handlers receive the clicked row item inside the
		/// event args' item lists.
		/// </summary>
		public static readonly RoutedEvent ClickDeleteEvent = EventManager.RegisterRoutedEvent("RemoveItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewInsertDeleteColumnV2));
		public event SelectionChangedEventHandler RemoveItem
		{
			add { AddHandler(ClickDeleteEvent, value); }
			remove { RemoveHandler(ClickDeleteEvent, value); }
		}


        /// <summary>
        /// No default is given, so IsNewEnabled starts as false and OnClickNew ignores header
        /// clicks until it is set to true; the callback also mirrors the value onto the header
        /// button's IsEnabled.
        /// </summary>
        public static readonly DependencyProperty IsNewEnabledProperty = DependencyProperty.Register("IsNewEnabled", typeof(bool), typeof(GridViewInsertDeleteColumnV2), new PropertyMetadata(new PropertyChangedCallback(GridViewInsertDeleteColumnV2.OnIsEnabledChanged)));
        /// <summary>
        /// Defaults to true, which the constructor relies on to show the header button and wire its
        /// click handler.
        /// </summary>
        public static readonly DependencyProperty IsNewVisibleProperty = DependencyProperty.Register("IsNewVisible", typeof(bool), typeof(GridViewInsertDeleteColumnV2), new PropertyMetadata(true, new PropertyChangedCallback(GridViewInsertDeleteColumnV2.OnIsVisibleChanged)));

        public bool IsNewVisible 
        { 
            set { SetValue(IsNewVisibleProperty, value); } 
            get { return (bool)GetValue(IsNewVisibleProperty); } 
        }

        public bool IsNewEnabled
        {
            set { SetValue(IsNewEnabledProperty, value); }
            get { return (bool)GetValue(IsNewEnabledProperty); }
        }




        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            GridViewInsertDeleteColumnV2 c = d as GridViewInsertDeleteColumnV2;
            // Only acts while Header still holds the RadButton from the constructor; any other
            // header content makes this a no-op.
            RadButton b = c?.GetValue(GridViewColumn.HeaderProperty) as RadButton;
            if (b != null)
            {
                b.IsEnabled = (bool)e.NewValue;
            }
        }

        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            GridViewInsertDeleteColumnV2 c = d as GridViewInsertDeleteColumnV2;
            RadButton b = c?.GetValue(GridViewColumn.HeaderProperty) as RadButton;
            if (b != null)
            {
                // Hidden rather than Collapsed, so the header keeps its space when the button is
                // hidden.
                b.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public GridViewInsertDeleteColumnV2()
        {
            RadButton imgBtnInsert = new RadButton();
            imgBtnInsert.Padding = new Thickness(0);
            imgBtnInsert.Background = Brushes.Transparent;
            imgBtnInsert.BorderThickness= new Thickness(0);
            imgBtnInsert.BorderBrush = Brushes.Transparent;
            imgBtnInsert.Content = GetImage("document_plain_new16.png");
            // In the constructor no value has been set yet, so this reads the default true; later
            // changes reach the button only through OnIsVisibleChanged.
            imgBtnInsert.Visibility = IsNewVisible  ? Visibility.Visible :  Visibility.Hidden;

            if (IsNewVisible)
            {
                // The click handler is attached only here, so a button hidden later still raises
                // NewItem if it is shown again.
                imgBtnInsert.Click += new RoutedEventHandler(OnClickNew);
            }

            this.SetValue(GridViewColumn.HeaderProperty, imgBtnInsert);
            // 16.0 matches the 16-pixel icons, so the column cannot shrink below one icon.
            this.SetValue(GridViewColumn.MinWidthProperty, 16.0);
        }

        void OnClickNew(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while IsNewEnabled is false.
            if (!this.IsNewEnabled) {
                return;
            }
                    RoutedEventArgs args1 = new RoutedEventArgs(GridViewInsertDeleteColumnV2.ClickNewEvent);
                    RaiseEvent(args1);
		}

        void OnClickRemove(object sender, RoutedEventArgs e)
        {
            //Raise the event so that grid can handle it too

            List<object> removed = new List<object>();
            List<object> added = new List<object>();

            // Tag holds the row item set in CreateCellElement; a sender that is not a RadButton
            // gives an empty list.
            RadButton b1 = sender as RadButton;
            if (b1 != null)
            {
                removed.Add(b1.Tag);
                }


                // The constructor takes removed items first, then added items, so the row item
                // placed in "removed" reaches handlers through AddedItems.
                SelectionChangedEventArgs args = new SelectionChangedEventArgs(GridViewInsertDeleteColumnV2.ClickDeleteEvent, added, removed);
            RaiseEvent(args);

		}

            public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
            // A cell that already holds a button is reused, so its click handler is not attached a
            // second time.
            RadButton val = cell.Content as RadButton;
            if (val == null)
            {
                // Items implementing IImageDelete get their icon from the bound member through
                // MyImage16Formatter; all other items, or a column without DataMemberBinding, get
                // the fixed delete icon.
                if (dataItem is privoRo.Global.IImageDelete && DataMemberBinding != null)
                {
                    val = new RadButton();

                    val.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, new System.Windows.Data.Binding(DataMemberBinding.Path.Path)
                    {
                        Converter = new drateTro.Formatter.MyImage16Formatter(),
                        Mode = System.Windows.Data.BindingMode.OneWay,
                    });

                }
                else
                {
                    val = new RadButton();
                    val.Content = GetImage("delete16.png");
                }
                val.Padding = new Thickness(0);
                val.Background = Brushes.Transparent;
                val.BorderThickness = new Thickness(0);
                val.BorderBrush = Brushes.Transparent;
                val.Margin = new Thickness(0);
                val.Click += new RoutedEventHandler(OnClickRemove);
            }
			// Set on every call so a reused button points at the current row rather than the one
			// it was first created for.
			val.Tag = dataItem;

			return val;
        }

        private Image GetImage(string imageName)
        {
            Image img1 = new Image();
            BitmapImage myBitmap = new BitmapImage();
            myBitmap.BeginInit();
            // Pack URI into the drateTro assembly's Images16 folder, for example "delete16.png"
            // resolves to Images16/delete16.png there.
            myBitmap.UriSource = new Uri("pack://application:,,,/drateTro;component/Images16/" + imageName, System.UriKind.RelativeOrAbsolute);
            myBitmap.EndInit();
            img1.Source = myBitmap;
            // Pixel width rather than the DPI-scaled width, so a 16-pixel icon is drawn 16 units
            // wide.
            img1.Width = myBitmap.PixelWidth;
            return img1;
        }
    }
}
