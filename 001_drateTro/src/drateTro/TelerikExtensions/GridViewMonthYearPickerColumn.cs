/*
 * Grid column whose cells edit the bound member as a month and year through a RadDateTimePicker
 * that only offers month selection.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;


namespace drateTro.TelerikExtensions
{
    public class GridViewMonthYearPickerColumn : GridViewBoundColumnBase
    {
        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            Binding _monthYearPickerBinding = new Binding();
            _monthYearPickerBinding.Mode = BindingMode.TwoWay;
            // Validation errors and setter exceptions are reported on the picker, and
            // PropertyChanged pushes each new choice to the row at once instead of waiting for
            // focus loss.
            _monthYearPickerBinding.NotifyOnValidationError = true;
            _monthYearPickerBinding.ValidatesOnExceptions = true;
            _monthYearPickerBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            _monthYearPickerBinding.Path = new PropertyPath(this.DataMemberBinding.Path.Path);
            // BindingTarget is set on every cell creation and then used for the picker's binding
            // below.
            this.BindingTarget = RadDateTimePicker.SelectedValueProperty;

            RadDateTimePicker e = new RadDateTimePicker();
            e.DateSelectionMode = DateSelectionMode.Month;
            e.InputMode = InputMode.DatePicker;
            e.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
            // The pattern is set on the Culture object the picker now holds, so the text shows the
            // full month name followed by the four-digit year.
            e.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            e.SetBinding(this.BindingTarget, (BindingBase)_monthYearPickerBinding);
            e.BorderBrush = Brushes.Transparent;


            return e;
        }
    }
}
