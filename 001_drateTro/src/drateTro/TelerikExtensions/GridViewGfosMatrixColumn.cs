/*
 * Renders each cell of a matrix column as a flat, borderless button that shows the AktionAbk of
 * one column entry of the row. CreateCellElement finds the row's Spalten list by reflection and
 * parses the entry index from the column's DataMemberBinding path. It returns an empty TextBlock
 * when the list is missing or too short. The chosen entry becomes the button's Tag and supplies a
 * tooltip. A click raises the bubbling SelectItem routed event carrying that entry. Fonts come
 * from application resources through lazily cached static properties, so every instance shares one
 * lookup.
 */
using drateTro.Formatter;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.TelerikExtensions
{
    public class GridViewGfosMatrixColumn : GridViewBoundColumnBase
    {
         /// <summary>
         /// The SelectItem event, registered with this class as owner type.
         /// </summary>
         public static readonly RoutedEvent ClickSelectEvent = EventManager.RegisterRoutedEvent("SelectItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewGfosMatrixColumn));

        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            // Get DataItem      
            var prop = typeof(drateTro.LohnEinstellungenModel.Zeiterfassung.ModelLohnEinstellungenZeiterfassungGFOSEinstellungen.MyGfosFehlzeitenMatrix).GetProperty("Spalten");
            var spalten = dataItem == null ? null : prop.GetValue(dataItem) as List<drateTro.LohnEinstellungenModel.Zeiterfassung.ModelLohnEinstellungenZeiterfassungGFOSEinstellungen.MyGfosFehlzeitSpalte>;
            // A row without a Spalten list, or whose list has a different type, gets an empty
            // placeholder instead of a button.
            if (spalten == null) { return new TextBlock(); }
            // A path such as "Spalten[2]" yields index 2. An unparsable path yields 0.
            int.TryParse(DataMemberBinding.Path.Path.Replace("Spalten[", "").Replace("]", ""), out int myInt);
            // Guards the list access: with 3 entries, index 3 or higher returns an empty TextBlock
            // rather than reading past the end.
            if (spalten.Count <= myInt) { return new TextBlock(); }
            var cellSpalte = spalten == null ? null : spalten[myInt];

            System.Windows.Data.Binding contentBinding = new System.Windows.Data.Binding();
            contentBinding.Source = dataItem;
            contentBinding.Mode = System.Windows.Data.BindingMode.OneWay;
            // Binds to a sub-property of the indexed entry, for example "Spalten[2].AktionAbk",
            // one-way so the button text follows the entry.
            contentBinding.Path = new PropertyPath(DataMemberBinding.Path.Path + ".AktionAbk");

            // Changes the hosting grid cell itself, removing its padding and margin so the button
            // fills the cell.
            cell.FontFamily = FontRobotoMediumFont;
            cell.Padding = new System.Windows.Thickness(0, 0, 0, 0);
            cell.Margin = new System.Windows.Thickness(0, 0, 0, 0);

            RadButton Select = new RadButton()
            {
                BorderThickness = new System.Windows.Thickness(0, 0, 0, 0),
                Padding = new System.Windows.Thickness(0, 0, 0, 0),
                Background = System.Windows.Media.Brushes.Transparent,
                FontFamily = FontRobotoMediumFont
            };
            // The null-conditional chain leaves the tooltip null when the entry has no linked
            // absence record.
            Select.ToolTip = cellSpalte?.DataBridalorIntegrationGfosStammFehlzeit?.BezeichnungDeutsch;
            // The column's own ToolTip is set as well, so it holds the text of whichever cell was
            // built last.
            this.ToolTip =  cellSpalte?.DataBridalorIntegrationGfosStammFehlzeit?.BezeichnungDeutsch;

            // OnClickSelect reads this Tag and passes the entry on as the event's single added
            // item.
            Select.Tag = cellSpalte;
            Select.Click += OnClickSelect;
            Select.SetBinding(RadButton.ContentProperty, contentBinding);

            return Select;
        }


        // ===================================================================================
        public event SelectionChangedEventHandler SelectItem
        {
            add { AddHandler(ClickSelectEvent, value); }
            remove { RemoveHandler(ClickSelectEvent, value); }
        }

        private void OnClickSelect(object sender, RoutedEventArgs e)
        {
            List<object> emptyList = new List<object>();
            List<object> addedItems = new List<object>();

            RadButton Button = sender as RadButton;
            if (Button != null)
            {
                addedItems.Add(Button.Tag);
            }

            // Removed items are always empty. Added items hold the Tag, or nothing if the sender
            // was not a RadButton.
            SelectionChangedEventArgs newEventArgs = new SelectionChangedEventArgs(GridViewGfosMatrixColumn.ClickSelectEvent, emptyList, addedItems);
            this.RaiseEvent(newEventArgs);
        }

        // ===================================================================================
        public TextBlock GetShuffleImage()
        {
            return new TextBlock()
            {
                FontFamily = FontAweSomeRegularFont,
                Text = "repeat",
                Foreground = new SolidColorBrush(Color.FromRgb(64, 64, 64)),
            };

        }
        // ===================================================================================
        private static System.Windows.Media.FontFamily _fontAweSomeRegularFont = null;
        /// <summary>
        /// The first access looks up "FontAwesomeRegular" in the application resources.
        /// FindResource throws if the key is absent, and a resource that is not a FontFamily yields
        /// null, so the lookup repeats on the next access. Application.Current must exist.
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

        private static System.Windows.Media.FontFamily _fontRobotoMediumFont = null;
        /// <summary>
        /// Uses the same lazy lookup pattern for "RobotoMediumFont", which serves both the cell and
        /// its button.
        /// </summary>
        public static System.Windows.Media.FontFamily FontRobotoMediumFont
        {
            get
            {
                if (_fontRobotoMediumFont == null)
                {
                    _fontRobotoMediumFont = System.Windows.Application.Current.FindResource("RobotoMediumFont") as System.Windows.Media.FontFamily;
                }
                return _fontRobotoMediumFont;
            }
        }


    }
}
