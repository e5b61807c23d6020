/*
 * Hosts a MyCalendarModel as its own DataContext. Init hands the DataFehlzeitenKalenderTag list
 * and the month to the model, the model builds and fills the day controls once the control has
 * loaded, and clicks on days are re-raised with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.UserControls
{
    public partial class MyCalendarControl
    {
        public MyCalendarControl()
        {
            _model = new MyCalendarModel();
            InitializeComponent();
            DataContext = _model;
            // Gives the model its back reference before Loaded runs CreateControl.
            _model.ParentControl = this;
            Loaded += MyCalendarControl_Loaded;
            _model.CalendarItemClicked += _model_CalendarItemClicked;
        }

        public void Init(List<DataFehlzeitenKalenderTag> tableTable, DateTime monat)
        {
            _model.Init(tableTable, monat);
        }

        private void _model_CalendarItemClicked(object sender, MyCalendarModel.CalendarDayEventArgs e)
        {
            CalendarItemClicked?.Invoke(this,e);
        }

        private void MyCalendarControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.CreateControl();
            _model.DisplayTage();
        }


        private MyCalendarModel _model { get; set; }

        public event EventHandler<MyCalendarModel.CalendarDayEventArgs> CalendarItemClicked;
    }
}
