/*
 * Builds each matrix cell as a dock panel with a small "..." button on the right and a label
 * showing the cell entry's Bezeichnung, coloured by its TextBrush. CreateCellElement reads the
 * row's Spalten array by reflection and picks the entry whose index appears in the column's
 * DataMemberBinding path. That entry decides whether the button is enabled and travels as the
 * button's Tag. A click raises the bubbling SelectItem routed event, whose added items carry the
 * entry, so a handler higher in the tree learns which matrix cell was chosen.
 */
using drateTro.Formatter;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Label = System.Windows.Controls.Label;

namespace drateTro.TelerikExtensions
{
    public class GridViewFunktionsmatrixColumn : GridViewBoundColumnBase
    {
        public static readonly RoutedEvent ClickSelectEvent = EventManager.RegisterRoutedEvent("SelectItem", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(GridViewFunktionsmatrixColumn));

        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            // Get DataItem      
            var prop = typeof(privoRo.Lohn.Funktionsmatrix.DataLohnBridalorFunktionsmatrixZeileClient).GetProperty("Spalten");
            var spalten = dataItem == null ? null : prop.GetValue(dataItem) as privoRo.Lohn.Funktionsmatrix.DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient[];
            // The column path is expected to look like "Spalten[3]". Stripping "Spalten[" and "]"
            // leaves "3", so myInt becomes 3. If what remains is not a number, TryParse leaves
            // myInt at 0 and the first entry is used.
            int.TryParse(DataMemberBinding.Path.Path.Replace("Spalten[", "").Replace("]", ""), out int myInt);
            var cellSpalte = spalten == null ? null : spalten[myInt];

            //BINDINGS
            System.Windows.Data.Binding contentBinding = new System.Windows.Data.Binding();
            contentBinding.Source = dataItem;
            contentBinding.Mode = System.Windows.Data.BindingMode.OneWay;
            // Binds one-way to a sub-property of the same indexed entry, for example
            // "Spalten[3].Bezeichnung", so the label follows changes but never writes back.
            contentBinding.Path = new PropertyPath(DataMemberBinding.Path.Path + ".Bezeichnung");

            System.Windows.Data.Binding foregroundBinding = new System.Windows.Data.Binding();
            foregroundBinding.Source = dataItem;
            foregroundBinding.Mode = System.Windows.Data.BindingMode.OneWay;
            foregroundBinding.Path = new PropertyPath(DataMemberBinding.Path.Path + ".TextBrush");
            foregroundBinding.Converter = new MyBrushStringFormatter();

            //SETTINGS
            bool settingsEnable = true;

            // The button is enabled only when an entry exists and has write access. A group
            // assignment with a positive FkInternetMandantMitarbeiterLfdNr disables it again.
            // Example: write access, IsGruppenzuordnung true and LfdNr 5 give a disabled button;
            // LfdNr 0 keeps it enabled.
            if (cellSpalte != null && cellSpalte.IsZugriffWrite == true)
            {
                settingsEnable = true;
            }
            else
            { settingsEnable = false; }

            if (cellSpalte != null && cellSpalte.IsGruppenzuordnung == true)
            {
                if (cellSpalte.FkInternetMandantMitarbeiterLfdNr > 0) { settingsEnable = false; }
            }

            //Buttons
            RadButton MySelectButton = new RadButton();
            MySelectButton.Height = 16;
            MySelectButton.Width = 16;
            MySelectButton.Padding = new Thickness(0, 0, 0, 0);
            MySelectButton.Content = "...";
            // OnClickSelect reads the entry from this Tag. The Tag is null when the row has no
            // Spalten.
            MySelectButton.Tag = cellSpalte;
            MySelectButton.IsEnabled = settingsEnable;
            MySelectButton.Click += OnClickSelect;
            DockPanel.SetDock(MySelectButton, Dock.Right);

            Label MyLabel = new Label();
            MyLabel.Tag = dataItem;
            MyLabel.SetBinding(Label.ContentProperty, contentBinding);
            MyLabel.SetBinding(TextBlock.ForegroundProperty, foregroundBinding);


            //Container
            return new DockPanel
            {
                Children =
                {
                    MySelectButton,
                    MyLabel
                }
            };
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

            // Removed items are always empty. Added items hold the clicked button's Tag, or
            // nothing if the sender was not a RadButton.
            SelectionChangedEventArgs newEventArgs = new SelectionChangedEventArgs(GridViewFunktionsmatrixColumn.ClickSelectEvent, emptyList, addedItems);
            this.RaiseEvent(newEventArgs);
        }
    }
}
