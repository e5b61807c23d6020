/*
 * Shows an absence calendar whose view model either comes through the ViewModel dependency
 * property, which copies it into DataContext, or is created as a default on Loaded when no
 * DataContext is set or inherited by then. On Loaded the control also hooks the named calendar
 * scroll viewer, so that scrolling it moves three other named viewers: the employee list follows
 * its vertical offset, and the date and month headers follow its horizontal offset. Each viewer is
 * looked up by name with FindName, and any that is not found is skipped.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls.AbsenseCalendar
{
    /// <summary>
    /// Interaction logic for AbsenceCalendarControl.xaml
    /// </summary>
    public partial class AbsenceCalendarControl : UserControl
    {
        /// <summary>
        /// Registered with a null default, and OnViewModelChanged runs whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(AbsenceCalendarViewModel), typeof(AbsenceCalendarControl),
                new PropertyMetadata(null, OnViewModelChanged));


        public AbsenceCalendarControl()
        {
            InitializeComponent();

            // Subscribe to scroll events
            this.Loaded += AbsenceCalendarControl_Loaded;
        }

        public AbsenceCalendarViewModel ViewModel
        {
            get { return (AbsenceCalendarViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// Only a non-null new value is copied into DataContext, so setting ViewModel back to null
        /// leaves the previous view model in place.
        /// </summary>
        static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as AbsenceCalendarControl;
            if (control != null)
            {
                var viewModel = e.NewValue as AbsenceCalendarViewModel;
                if (viewModel != null)
                {
                    control.DataContext = viewModel;
                }
            }
        }

        private void AbsenceCalendarControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Once in the tree, a DataContext inherited from a parent is visible; only a control
            // without one gets a default view model.
            if (this.DataContext == null)
            {
                this.DataContext = new AbsenceCalendarViewModel();
            }

            // Subscribe to the calendar scroll viewer scroll changed event
            var calendarScrollViewer = this.FindName("CalendarScrollViewer") as ScrollViewer;
            if (calendarScrollViewer != null)
            {
                calendarScrollViewer.ScrollChanged += CalendarScrollViewer_ScrollChanged;
            }
        }

        /// <summary>
        /// Only the calendar viewer is listened to, so syncing runs one way. Offsets are copied as
        /// absolute values: if the calendar scrolls down by 40 to offset 120, the employee list is
        /// set to 120, not moved by 40.
        /// </summary>
        private void CalendarScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Sync vertical scrolling to employee names
            if (e.VerticalChange != 0)
            {
                var employeeScrollViewer = this.FindName("EmployeeScrollViewer") as ScrollViewer;
                if (employeeScrollViewer != null)
                {
                    employeeScrollViewer.ScrollToVerticalOffset(e.VerticalOffset);
                }
            }

            // Sync horizontal scrolling to date header
            if (e.HorizontalChange != 0)
            {
                var headerScrollViewer = this.FindName("HeaderScrollViewer") as ScrollViewer;
                if (headerScrollViewer != null)
                {
                    headerScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
                }

                // Also sync month header
                var monthHeaderScrollViewer = this.FindName("MonthHeaderScrollViewer") as ScrollViewer;
                if (monthHeaderScrollViewer != null)
                {
                    monthHeaderScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
                }
            }
        }
    }
}
