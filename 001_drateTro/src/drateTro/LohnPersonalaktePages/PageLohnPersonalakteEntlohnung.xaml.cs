/*
 * Code-behind for the pay page of the personnel file, which creates its model and makes it the
 * page's Model and DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;


namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteEntlohnung.xaml
    /// </summary>
    public partial class PageLohnPersonalakteEntlohnung : MyPagePersonalakte
    {
        public PageLohnPersonalakteEntlohnung() {
            _model = new ModelPersonalakteEntlohnung();
            Model = _model;
            this.InitializeComponent();
            // The back-reference is set after InitializeComponent, and the DataContext is set
            // last.
            _model.ParentPage = this;
            DataContext = _model;
        }
        private ModelPersonalakteEntlohnung _model;
    }
}
