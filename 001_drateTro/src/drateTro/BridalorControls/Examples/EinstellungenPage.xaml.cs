/*
 * Settings page that creates its own view model as DataContext; the model exposes DemoText with
 * change notification and DemoCommand, whose handler is empty.
 */
using ReactiveUI;
using System.Windows.Controls;

namespace drateTro.BridalorControls.Examples
{
    /// <summary>
    /// Interaction logic for EinstellungenPage.xaml
    /// </summary>
    public partial class EinstellungenPage : UserControl
    {
        public EinstellungenPage()
        {
            InitializeComponent();

            DataContext = new EinstellungenPageModel();
        }
    }

    public class EinstellungenPageModel : ReactiveObject
    {
        private string _demoText;

        public EinstellungenPageModel()
        {
            // Command results are delivered on the main-thread scheduler passed in here.
            DemoCommand = ReactiveCommand.Create(OnDemoCommand, RxSchedulers.MainThreadScheduler);
        }

        public string DemoText { get => _demoText; set => this.RaiseAndSetIfChanged(ref _demoText, value); }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> DemoCommand { get; }

        private void OnDemoCommand()
        {

        }
    }
}
