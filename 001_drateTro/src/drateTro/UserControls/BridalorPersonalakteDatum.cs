/*
 * Date pickers for personnel records that reject dates outside a fixed selectable range. Each
 * subscription resets SelectedValue to null when a value falls outside the bounds. The "Von"
 * variant also adds an upper bound of two years from construction time.
 */
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class BridalorPersonalakteDatum : RadDateTimePicker
    {
        public BridalorPersonalakteDatum()
        {
            this.SelectableDateStart = new DateTime(2021, 1, 1);

            // Prevent mistakes
            this.WhenAnyValue(x => x.SelectedValue)
                .Subscribe(date =>
                {
                    // A null date compares as false, so resetting to null re-enters this handler
                    // once and stops there.
                    if (date < SelectableDateStart)
                        this.SelectedValue = null;
                });
        }
    }
    public class BridalorPersonalakteVonDatum : BridalorPersonalakteDatum
    {      
        public BridalorPersonalakteVonDatum()
        {
            // Computed once when the control is created, not re-evaluated as time passes.
            this.SelectableDateEnd = DateTime.Now.AddYears(2);

            // Prevent mistakes
            this.WhenAnyValue(x => x.SelectedValue)
                .Subscribe(date =>
                {
                    if (date > SelectableDateEnd)
                        this.SelectedValue = null;
                });
        }
    }
}
