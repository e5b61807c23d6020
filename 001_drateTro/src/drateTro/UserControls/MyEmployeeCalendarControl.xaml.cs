/*
 * Hosts an employee calendar. The constructor creates the model before InitializeComponent, sets
 * it as DataContext, links it back to this control, and binds GridCalendar to its TableMitarbeiter
 * collection. Init hands the employee data, year and month to the model.
 */
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MyEmployeeCalendarControl.xaml
    /// </summary>
    public partial class MyEmployeeCalendarControl : UserControl
    {
        public MyEmployeeCalendarControl()
        {
            _model = new MyEmployeeCalendarModel();
            InitializeComponent();
            this.DataContext = _model;
            _model.ParentControl = this;
            GridCalendar.ItemsSource = _model.TableMitarbeiter;
        }

        public void Init(DataFehlzeitenKalenderMitarbeiter kalenderMitarbeiter, int jahr, int monat)
        {
            _model.Init(kalenderMitarbeiter, jahr, monat);
        }

        private MyEmployeeCalendarModel _model { get; set; }
    }
}
