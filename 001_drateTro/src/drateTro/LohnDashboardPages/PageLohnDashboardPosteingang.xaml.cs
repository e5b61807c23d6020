/*
 * Dashboard inbox page. The constructor binds a ModelLohnDashboardMain that also serves as the
 * background model. On Loaded the page resets the toolbar, shows the home button only when
 * MyPageFactory.IsHome is true, attaches its click handler and refreshes at mandant level. Button
 * checks are passed on to the model. OnPageExit detaches the handler and hides the button again.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDashboardModel;
using drateTro.Session;

namespace drateTro.LohnDashboardPages
{
    public partial class PageLohnDashboardPosteingang : MyPageBackgroundWorker
    {
        private ModelLohnDashboardMain _model;

        public PageLohnDashboardPosteingang()
        {
            _model = new ModelLohnDashboardMain();
            _backgroundModel = _model;
            InitializeComponent();

            this.DataContext = _model;
            this.Loaded += PageLohnDashboardPosteingang_Loaded;
        }

        private void PageLohnDashboardPosteingang_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Dashboard.Posteingang");

            ToolbarItems.Reset();

            ToolbarItems.BtnHome.Visibility = MyPageFactory.IsHome ? Visibility.Visible : Visibility.Collapsed;
            // OnPageExit removes this handler again. Without that removal, every further Loaded
            // would add one more handler, and GoHome would run several times per click.
            ToolbarItems.BtnHome.Click += this.BtnHome_Click;

            RefreshData(eAction.RefreshMandant);
        }

        private void BtnHome_Click(object sender, RoutedEventArgs e)
        {
            MyPageFactory.GoHome();
        }

        public override void CheckButtons()
        {
            _model.CheckButtons();
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();

            ToolbarItems.BtnHome.Click -= this.BtnHome_Click;
            ToolbarItems.BtnHome.Visibility = Visibility.Collapsed;
        }
    }
}
