/*
 * Hosts a Telerik calendar that shows absence data and keeps a ModelFehlzeitenKalender in step
 * with it. Assigning Fehlzeiten passes the data to Model.InitTage. Assigning SelectedDates filters
 * the model by those dates and moves the calendar to the first of them. A selection made by the
 * user in the calendar also filters the model, or clears its rows when no day remains.
 * Display-date changes are passed on through the DisplayDateChanged event, with this control as
 * the sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorFehlzeitenKalender.xaml
    /// </summary>
    public partial class BridalorFehlzeitenKalender : UserControl
    {
        public BridalorFehlzeitenKalender()
        {
            InitializeComponent();

            // The model is created and linked back to the control before anything else, because
            // both property callbacks reach it through own.Model.
            Model = new ModelFehlzeitenKalender();
            // Bindings in the XAML resolve against the control itself, so they can reach Model and
            // the dependency properties.
            root.DataContext = this;
            Model.ParentPage = this;
            calendar.DisplayDate = DateTime.MinValue;
        }
        /// <summary>
        /// Raises the same event as the calendar's own handler, so other code can pass on a date
        /// change as if the calendar had raised it.
        /// </summary>
        public void OnDisplayDateChanged(CalendarDateChangedEventArgs e)
        {
            DisplayDateChanged?.Invoke(this, e);
        }

        public static readonly DependencyProperty FehlzeitenProperty = DependencyProperty.Register("Fehlzeiten", typeof(privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile), typeof(BridalorFehlzeitenKalender), new PropertyMetadata(null, OnFehlzeitenChanged));
        public static readonly DependencyProperty SelectedDatesProperty = DependencyProperty.Register("SelectedDates", typeof(List<DateTime>), typeof(BridalorFehlzeitenKalender), new PropertyMetadata(null, OnSelectedDatesChanged));

        private static void OnSelectedDatesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorFehlzeitenKalender own) return;
            // A null value changes nothing. An empty list still calls FilterByDate, and
            // FirstOrDefault then yields DateTime.MinValue.
            if (e.NewValue is List<DateTime> datesChanged)
            {
                own.Model.FilterByDate(datesChanged);

                own.calendar.DisplayDate = datesChanged.FirstOrDefault();
            }
        }

        public privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile? Fehlzeiten
        {
            get { return (privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile?)GetValue(FehlzeitenProperty); }
            set { SetValue(FehlzeitenProperty, value); }
        }

        public List<DateTime>? SelectedDates
        {
            get { return (List<DateTime>?)GetValue(SelectedDatesProperty); }
            set { SetValue(SelectedDatesProperty, value); }
        }

        public ModelFehlzeitenKalender Model { get; } = default!;

        private void calendar_DisplayModeChanged(object sender, CalendarModeChangedEventArgs e)
        {
        }

        private void calendar_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<DateTime> tage = new List<DateTime>();
            // When nothing was added, the change was a deselection, and the filter uses the
            // removed days. For example, unselecting one of three days filters by that one day,
            // not by the two that remain.
            if (e.AddedItems.Count == 0) tage.AddRange(e.RemovedItems.Cast<DateTime>());
            else tage.AddRange(calendar.SelectedDates);

            // An empty list clears the rows instead of filtering.
            if (tage.Count > 0) Model.FilterByDate(tage);
            else Model.FehlzeitenTagZeileCollection.Clear();
        }

        public event EventHandler<CalendarDateChangedEventArgs>? DisplayDateChanged;

        private void calendar_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
        {
            DisplayDateChanged?.Invoke(this, e);
        }

        private static void OnFehlzeitenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorFehlzeitenKalender own) return;
            // A null value leaves the days that were loaded before.
            if (e.NewValue is privoRo.Lohn.Fehlzeiten.DataFehlzeitenKalenderMitarbeiterMobile f)
            {
                own.Model?.InitTage(f);
            }
        }
    }
    }
