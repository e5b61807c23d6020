/*
 * Code-behind that creates its model after InitializeComponent, gives the model a back reference
 * to the page, and binds the model as the DataContext.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Onboarding;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Onboarding
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenOnboardingPersonalakte.xaml
    /// </summary>
    public partial class PageLohnEinstellungenOnboardingPersonalakte : MyPageEinstellungen
    {
        public PageLohnEinstellungenOnboardingPersonalakte()
        {
            InitializeComponent();

            Model = new ModelLohnEinstellungenOnboardingPersonalakte();
            Model.ParentPage = this;
            DataContext = Model;
        }

        public override void OnPageExit()
        {
            // The base exit handling runs first, then the model's.
            base.OnPageExit();
            Model.OnPageExit();
        }

        private ModelLohnEinstellungenOnboardingPersonalakte Model { get; }
   }
}
