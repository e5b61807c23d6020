/*
 * Gives every Appointment in a schedule view the same style: the application's AppointmentItem
 * style with a fixed height of 96 and a white background. The style is built once in the static
 * constructor and shared by all instances, and any other item falls back to the base selector.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Control = System.Windows.Controls.Control;

namespace drateTro.TelerikExtensions
{
    public class MyAppointmentStyleSelector : OrientedAppointmentItemStyleSelector
    {
        /// <summary>
        /// Built once in the static constructor and returned for every Appointment.
        /// </summary>
        static Style _myAppointmentStyle;

        public override Style SelectStyle(object item, DependencyObject container, ViewDefinitionBase activeViewDefinition)
        {
            if (item is Appointment)
            {
                return MyAppointmentStyleSelector._myAppointmentStyle;
            }

            return base.SelectStyle(item, container, activeViewDefinition);
        }

        /// <summary>
        /// Runs on first use of the class, so Application.Current and its resources must already
        /// exist; if no AppointmentItem style is found, BasedOn is null and only the two setters
        /// apply.
        /// </summary>
        static MyAppointmentStyleSelector()
        {
            Style s = Application.Current.TryFindResource(typeof(AppointmentItem)) as Style;

            SolidColorBrush myBrush = new SolidColorBrush(Colors.White);

            MyAppointmentStyleSelector._myAppointmentStyle = new Style();
            MyAppointmentStyleSelector._myAppointmentStyle.BasedOn = s;
            MyAppointmentStyleSelector._myAppointmentStyle.TargetType = typeof(AppointmentItem);
            MyAppointmentStyleSelector._myAppointmentStyle.Setters.Add(new Setter(FrameworkElement.HeightProperty, 96D));
            MyAppointmentStyleSelector._myAppointmentStyle.Setters.Add(new Setter(Control.BackgroundProperty, myBrush));

        }
    }
}
