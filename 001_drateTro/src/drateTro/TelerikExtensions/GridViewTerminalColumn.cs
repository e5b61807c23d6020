/*
 * Grid column for terminal rows that shows the name of one entry from the row's Spalten array,
 * coloured by that entry's TextBrush, next to a small "..." button. The column's binding path,
 * such as "Spalten[3]", picks which array entry this cell represents. Clicking the button raises
 * the bubbling SelectItem event carrying that entry, so a grid can open a selection for it. The
 * entry's access and assignment flags decide whether the button is enabled or shown at all.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using privoRo.Global;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Label = System.Windows.Controls.Label;


namespace drateTro.TelerikExtensions
{
    public class GridViewTerminalColumn : GridViewBoundColumnBase
    {
        public static readonly RoutedEvent ClickSelectEvent = EventManager.RegisterRoutedEvent("SelectItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewTerminalColumn));
        public event SelectionChangedEventHandler SelectItem
		{
			add { AddHandler(ClickSelectEvent, value); }
			remove { RemoveHandler(ClickSelectEvent, value); }
		}



        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Spalten is read through reflection on DataZeiterfassungStammTerminalZeileClient, so
            // dataItem is expected to be of that type; a null row gives a null array.
            System.Type t = typeof(privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammTerminalZeileClient);
            PropertyInfo pi = t.GetProperty("Spalten");
            DataZeiterfassungStammTerminalMitarbeiterZuordnungClient[] col = dataItem == null ? null : pi.GetValue(dataItem) as DataZeiterfassungStammTerminalMitarbeiterZuordnungClient[];

            int index = 0;
            // Strips the brackets from the path, for example "Spalten[3]" becomes "3" and index 3;
            // if parsing fails, index stays 0.
            int.TryParse(DataMemberBinding.Path.Path.Replace("Spalten[", "").Replace("]", ""), out index);
            DataZeiterfassungStammTerminalMitarbeiterZuordnungClient myItem = col == null ? null : col[index];

            Binding myBinding = new Binding();
            myBinding.Source = dataItem;
            myBinding.Mode = BindingMode.OneWay;
            // Path is relative to the row, for example "Spalten[3].Bezeichnung", and the binding
            // is one-way, so the label only displays.
            myBinding.Path = new PropertyPath(DataMemberBinding.Path.Path + ".Bezeichnung");

            Binding MyForeground = new Binding();
            MyForeground.Source = dataItem;
            MyForeground.Mode = BindingMode.OneWay;
            MyForeground.Path = new PropertyPath(DataMemberBinding.Path.Path + ".TextBrush");
            MyForeground.Converter = new drateTro.Formatter.MyBrushStringFormatter();

            bool isWriteEnabled = myItem != null && myItem.IsZugriffWrite;
            // A group assignment that already names an employee (number above 0) is read-only even
            // with write access.
            if (myItem != null && myItem.IsGruppenzuordnung && myItem.FkInternetMandantLohnMitarbeiterLfdNr > 0L) {isWriteEnabled = false;}
            //No menu for virtual terminals
            bool isVirtual = myItem != null && myItem.FkZeiterfassungStammTerminalLfdNr == -2 && myItem.FkInternetMandantLohnMitarbeiterLfdNr == 0L;

            RadButton MyButton = new RadButton();
            MyButton.Height = 16;
            MyButton.Width = 16;
            MyButton.Padding = new Thickness(0, 0, 0, 0);
            MyButton.Content = "...";
            MyButton.Tag = myItem;
            MyButton.IsEnabled = isWriteEnabled;
            // Collapsed removes the button entirely, so the label takes the full cell width.
            MyButton.Visibility = isVirtual ? Visibility.Collapsed : Visibility.Visible;
            MyButton.Click += new RoutedEventHandler(OnClickSelect);
            // Docked right; as the last child the label fills the remaining space to its left.
            DockPanel.SetDock(MyButton, Dock.Right);

            Label MyLabel = new Label { Tag = dataItem };
            MyLabel.SetBinding(Label.ContentProperty, myBinding);
            MyLabel.SetBinding(Label.ForegroundProperty, MyForeground);

            return new DockPanel { Children = { MyButton, MyLabel } };
        }


        void OnClickSelect(object sender, RoutedEventArgs e)
        {
            //Raise the event so that grid can handle it too

            List<object> removed = new List<object>();
            List<object> added = new List<object>();

            RadButton b1 = sender as RadButton;
            if (b1 != null)
            {
                // Tag is the Spalten entry, which can be null when the row had no array.
                added.Add(b1.Tag);
            }

            // Passed in removed-then-added order, so handlers find the entry in AddedItems.
            SelectionChangedEventArgs args = new SelectionChangedEventArgs(GridViewTerminalColumn.ClickSelectEvent, removed, added);
            RaiseEvent(args);

        }
    }
}
