/*
 * Chooses the template for each Telerik calendar cell and, for day cells, builds a
 * CalendarSpecialDay carrying that day's marker colours. The selector copies the cell's text,
 * date, type and view flags into the new object. It looks up the matching day in the
 * TageCollection reached through the calendar's DataContext. The result is attached to the
 * enclosing CalendarButton through the attached Data property, where GetData reads it back. Cells
 * of any other type use the base selector.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.UserControls
{
    public class DayButtonTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var calenderButtonContent = item as CalendarButtonContent;
            // A null item, or one that is not CalendarButtonContent, makes both comparisons false,
            // so it goes to the base selector.
            if (calenderButtonContent?.ButtonType == CalendarButtonType.TodayDate ||
                calenderButtonContent?.ButtonType == CalendarButtonType.Date)
            {
                // May be null when there is no CalendarButton ancestor. SetData then does nothing.
                var calendarBtn = container.ParentOfType<CalendarButton>();

                var calenderButtonContent1 =  new CalendarSpecialDay
                {
                   Text = calenderButtonContent.Text,
             
                };
                calenderButtonContent1.SetDate(calenderButtonContent.Date);
                 // SetButtonType does nothing while Date is still MinValue, so the type is set
                 // after the date.
                 calenderButtonContent1.SetButtonType(calenderButtonContent.ButtonType);

                calenderButtonContent1.IsFromCurrentView = calenderButtonContent.IsFromCurrentView;
                calenderButtonContent1.IsEnabled = calenderButtonContent.IsEnabled;
                calenderButtonContent1.IsInAnotherView = calenderButtonContent.IsInAnotherView;

                var context = container.ParentOfType<RadCalendar>()?.DataContext;
                // The markers are filled only when the calendar's DataContext is a
                // BridalorFehlzeitenKalender; otherwise the cell keeps empty colours and hidden
                // markers.
                if (context is BridalorFehlzeitenKalender model)
                {
                    // Matches on the date part only, so a stored time of day does not matter.
                    // SingleOrDefault throws InvalidOperationException if two entries share the
                    // same date.
                    var singleOrDefault = model?.Model.TageCollection.SingleOrDefault(a => a.Datum.Date 
                                                                                         == 
                                                                                         calenderButtonContent.Date.Date);
                    if (singleOrDefault != null)
                    {
                        // A marker is shown only for a non-empty colour string. A day with
                        // FarbePunkt1 "Red" and an empty FarbePunkt2 shows marker 1 in red and
                        // hides marker 2, whose colour takes the fixed fallback below.
                        calenderButtonContent1.FarbePunkt1Visible =
                            !string.IsNullOrEmpty(singleOrDefault.FarbePunkt1);
                        calenderButtonContent1.FarbePunkt2Visible =
                            !string.IsNullOrEmpty(singleOrDefault.FarbePunkt2);
                        calenderButtonContent1.FarbePunkt3Visible =
                            !string.IsNullOrEmpty(singleOrDefault.FarbePunkt3);

                        calenderButtonContent1.FarbePunkt1 = calenderButtonContent1.FarbePunkt1Visible
                            ? singleOrDefault.FarbePunkt1
                            : "#00ffffff";

                        calenderButtonContent1.FarbePunkt2 = calenderButtonContent1.FarbePunkt2Visible
                            ? singleOrDefault.FarbePunkt2
                            : "#00ffffff";

                        calenderButtonContent1.FarbePunkt3 = calenderButtonContent1.FarbePunkt3Visible
                            ? singleOrDefault.FarbePunkt3
                            : "#00ffffff";
                    }
                }

                // A new CalendarSpecialDay is attached on every call, replacing any earlier one on
                // the same button.
                SetData(calendarBtn, calenderButtonContent1);
                return DefaultTemplate;
            }

            return base.SelectTemplate(item, container);
        }

        public DataTemplate DefaultTemplate { get; set; }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.RegisterAttached("Data", typeof(CalendarSpecialDay), typeof(ModelFehlzeitenKalender),
                new PropertyMetadata(null));

        /// <summary>
        /// Returns null for a null object or when no value is attached.
        /// </summary>
        public static CalendarSpecialDay GetData(DependencyObject obj)
        {
            return (CalendarSpecialDay) obj?.GetValue(DataProperty);
        }

        public static void SetData(DependencyObject obj, CalendarSpecialDay value)
        {
            obj?.SetValue(DataProperty, value);
        }
    }
}
