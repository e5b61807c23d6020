/*
 * Lays out a Telerik grid calendar that lists employees against months, using the year and month
 * passed to Init. Init refreshes the sorted employee collection and stores Jahr and Monat. Then,
 * only when the parent control is loaded, it clears and rebuilds the column groups and columns:
 * one frozen employee column from CreateColumn, followed by one column for each selected month.
 * Columns join their header groups through matching ColumnGroupName strings, so the names must
 * stay in step, and ParentControl must be assigned before Init runs.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using Label = System.Windows.Controls.Label;

namespace drateTro.UserControls
{
    public class MyEmployeeCalendarModel : BindableBase
    {
        /// <summary>
        /// Starts with the current year and month 4 until Init supplies real values; the collection
        /// is created here so Init can always call Replace on it.
        /// </summary>
        public MyEmployeeCalendarModel()
        {
            Jahr = DateTime.Now.Year;
            Monat = 4;
            TableMitarbeiter = new RadObservableCollection<DataFehlzeitenKalenderMitarbeiter.DataFehlzeitenMitarbeiter>();
        }

        public void Init(DataFehlzeitenKalenderMitarbeiter kalenderMitarbeiter, int jahr, int monat)
        {
            // Employees are ordered by Familienname, then Vorname, before they replace the
            // collection's contents.
            TableMitarbeiter.Replace(kalenderMitarbeiter?.Mitarbeiter?.OrderBy(a => a.Familienname).ThenBy(a => a.Vorname));
            Jahr = jahr;
            Monat = monat;

            // If the control is not loaded yet, only the data and the stored year and month
            // change, and the existing columns stay as they are.
            if (!ParentControl.IsLoaded)
            {
                return;
            }

            ParentControl.GridCalendar.Columns.Clear();
            ParentControl.GridCalendar.ColumnGroups.Clear();
            //Mitarbeiter
            GridViewColumnGroup cohortGroup = new GridViewColumnGroup
            {
                Name = "Mitarbeiter"
            };
            cohortGroup.Header = new Label() { Content = MyGlobal.GetTranslation("GlobalHeader-Mitarbeiter"), Padding = new Thickness(1), FontSize = 12 };
            ParentControl.GridCalendar.ColumnGroups.Add(cohortGroup);
            //Monate
            for (int i = 1; i <= 12; i++)
            {
                // Monat of -1 selects all twelve months and a value from 1 to 12 selects that
                // month alone; any other value creates no month group at all.
                if (Monat == -1 || Monat == i)
                {
                    DateTime dt = new DateTime(Jahr, i, 1); ;

                    GridViewColumnGroup cohortGroup2 = new GridViewColumnGroup
                    {
                        Name = "Monat" + i
                    };
                    cohortGroup2.Header = new Label() { Content = dt.ToString("MMMM yyyy"), Padding = new Thickness(1), FontSize = 12 };
                    ParentControl.GridCalendar.ColumnGroups.Add(cohortGroup2);
                }
            }

            //Mitarbeiter
            GridViewDataColumn column;
            column = CreateColumn("GlobalHeader-Mitarbeiter", "Kurzname");
            ParentControl.GridCalendar.Columns.Add(column);

            // the other columns
            for (int i = 1; i <= 12; i++)
            {
                if (Monat == -1 || Monat == i)
                {
                    DateTime dt = new DateTime(Jahr, i, 1); ;
                    // The group name built from dt.Month equals the "Monat" + i name given to the
                    // matching group above, so the column appears under its month header.
                    TelerikExtensions.GridViewCalendarCellMonthColumn monatColumn = new TelerikExtensions.GridViewCalendarCellMonthColumn
                    {
                        IsReadOnly = true,
                        ErsterTag = dt,
                        ColumnGroupName = "Monat" + dt.Month
                    };
                    monatColumn.CreateHeader();
                    ParentControl.GridCalendar.Columns.Add(monatColumn);
                }
            }

            // Freezes the first column, the employee column, so names stay visible while the
            // months scroll.
            ParentControl.GridCalendar.LeftFrozenColumnCount = 1;

            // With all months shown, column 0 is the employee column and column n is month n, so
            // the current month number indexes its column directly; in March, Columns[3] is the
            // March column, after Columns[0] to Columns[2].
            if (Jahr == DateTime.Now.Year && Monat == -1 && ParentControl.GridCalendar.Items.Count > 0)
            {
                int aktuellerMonat = DateTime.Now.Month;
                var columnDatum = ParentControl.GridCalendar.Columns[aktuellerMonat];
                var itemFE = ParentControl.GridCalendar.Items[0];
                ParentControl.GridCalendar.ScrollIntoViewAsync(itemFE, columnDatum, null);
            }
        }

        /// <summary>
        /// Builds a read-only column, 250 wide, in the Mitarbeiter group, whose cells are labels
        /// showing the row's propertyPath value. The binding is OneTime, so later changes to that
        /// property do not reach the cell.
        /// </summary>
        private GridViewDataColumn CreateColumn(string headerKey, string propertyPath)
        {
            GridViewDataColumn column = new GridViewDataColumn
            {
                Header = new Label() { Content = MyGlobal.GetTranslation(headerKey), Padding = new Thickness(1), FontWeight = FontWeights.Regular, FontSize = 12 }
            };
            var factory1 = new FrameworkElementFactory(typeof(Label));
            factory1.SetValue(FrameworkElement.MarginProperty, new Thickness(1, 0, 1, 0));
            factory1.SetValue(Label.FontSizeProperty, 12d);

            factory1.SetBinding(Label.ContentProperty, new Binding
            {
                Path = new PropertyPath(propertyPath),
                Mode = BindingMode.OneTime
            });

            column.CellTemplate = new DataTemplate()
            {
                VisualTree = factory1
            };
            column.CellTemplate.Seal();
            column.Width = new GridViewLength(250);
            column.ColumnGroupName = "Mitarbeiter";
            column.IsReadOnly = true;

            return column;
        }

        public int Jahr { get; set; }
        public int Monat { get; set; }
        public MyEmployeeCalendarControl ParentControl { get; set; }
        public RadObservableCollection<DataFehlzeitenKalenderMitarbeiter.DataFehlzeitenMitarbeiter> TableMitarbeiter { get; set; }
    }
}
