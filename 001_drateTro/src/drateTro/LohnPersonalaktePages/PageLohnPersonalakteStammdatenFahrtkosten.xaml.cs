/*
 * Code-behind for the travel-cost master-data page of the personnel file. It creates its model,
 * registers it as the page's Model, links it back through ParentPage and uses it as the binding
 * source. Loading only records a feature-tracking event and leaves the main toolbar as it is.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.Pivot;

using privoRo;

using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;

namespace drateTro.LohnPersonalaktePages
{
    //===============================================
    public partial class PageLohnPersonalakteStammdatenFahrtkosten : MyPagePersonalakte 
    {
        private ModelPersonalakteStammdatenFahrtkosten _model { get; set; }
        //-------------------------------------------
        public PageLohnPersonalakteStammdatenFahrtkosten()
        {
            //--------------------------
            _model = new ModelPersonalakteStammdatenFahrtkosten();
            Model = _model;
            InitializeComponent();
			_model.ParentPage = this;
            this.DataContext = _model;
            //--------------------------
            this.Loaded += PageLohnPersonalakteStammdatenFahrtkosten_Loaded;
        }

        //-------------------------------------------
        private void PageLohnPersonalakteStammdatenFahrtkosten_Loaded(object sender, RoutedEventArgs e)
        {
            // Unlike the other pages here, no toolbar buttons are collapsed, so they stay as the
            // previous page left them.
            MyTracking.TrackFeature("Lohn.Personalakte.StammdatenFahrtkosten");
        }

    }
}
