/*
 * Creates one ModelLohnPersonalakteUebernahme per page instance and makes it the page's binding
 * source.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for PageLohnPersonalakteUebernahme.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-PersonalakteUebernehmen")]
    public partial class PageLohnPersonalakteUebernahme : MyPageBackgroundWorker
    {
        ModelLohnPersonalakteUebernahme? _model;
        public PageLohnPersonalakteUebernahme()
        {
            _model = new ModelLohnPersonalakteUebernahme();
            InitializeComponent();

            // Bindings declared in the XAML resolve against this model through the DataContext.
            DataContext = _model;
        }
    }
}
