/*
 * Shows an employee's master data on a WPF page that adds no controls in code: the caller's main
 * model becomes the DataContext, the interface members only hold the parent dialog and model, and
 * exit does nothing.
 */
using drateTro.LohnModel;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnPages
{
    public partial class PageLohnMitarbeiterStammdatenIndividuell : Page, IMyPageLohnMitarbeiterstammdaten
    {
        public PageLohnMitarbeiterStammdatenIndividuell(ModelLohnMitarbeiterStammdatenMain mainModel)
        {
            MainModel = mainModel;
            InitializeComponent();

            // Bindings declared in the XAML resolve against the shared MainModel that the caller
            // passed in.
            DataContext = MainModel;
        }
        #region IMyPageLohnMitarbeiterstammdaten

        public DlgLohnMitarbeiterStammdatenMain ParentPage { get; set; }
        public ModelLohnMitarbeiterStammdatenMain MainModel { get; set; }

        public void OnPageExit()
        {
        }

        #endregion
    }
}
