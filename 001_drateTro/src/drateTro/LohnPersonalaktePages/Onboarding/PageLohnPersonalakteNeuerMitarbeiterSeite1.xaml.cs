/*
 * Shows the first page of new-employee onboarding: the page takes the onboarding model as
 * DataContext and fills two combo boxes from its TableMitarbeiter and TableWohnort.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.LohnPersonalakteModel.Onboarding;
using privoRo.Lohn;


namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteNeuerMitarbeiterSeite1.xaml
    /// </summary>
    public partial class PageLohnPersonalakteNeuerMitarbeiterSeite1 : Page
    {

        public PageLohnPersonalakteNeuerMitarbeiterSeite1(IModelPersonalakteOnboardingBase model)
        {
            // _model is set first because the DataContext and ItemsSource assignments read it, and
            // a null model makes those ItemsSource lines throw.
            _model = model;
            InitializeComponent();
            this.DataContext = _model;
            CbMitarbeiternummer.ItemsSource = _model.TableMitarbeiter;
            CbWohnort.ItemsSource = _model.TableWohnort;
        }

        private IModelPersonalakteOnboardingBase _model { get; set; }
    }
}
