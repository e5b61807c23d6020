using System;
using System.Windows;
using System.Windows.Threading;
using zendedor.PdfModel;
using drateTro.Global;
using drateTro.Session;
using O2S.Components.PDF4NET;
using tlr = Telerik.Licensing;

namespace drateTro
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // ReactiveUI services are registered before InitializeComponent so XAML-created views
            // can resolve them.
            Splat.Builder.AppBuilder builder = ReactiveUI.Builder.RxAppBuilder.CreateReactiveUIBuilder(); // create a builder
            builder.WithCoreServices().WithWpf().Build(); // enable Core and WPF services
            InitializeComponent();
        }

        private void Application_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
        }

        protected override void OnStartup(StartupEventArgs sea)
        {
            base.OnStartup(sea);
            // Code page 1252 and the other legacy encodings used by the imports and exports.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

            // The renderer is chosen before any window exists so every PDF document uses PDF4NET.
            MyPdfDocumentFactory.UseRenderer(MyPdfDocumentFactory.eRenderer.O2SPdf4Net); 
            
            // Logs crashes from any thread; the object may not be an Exception, in which case null
            // is passed.
            AppDomain.CurrentDomain.UnhandledException += (s, e) => { MyTracking.TrackException(e.ExceptionObject as Exception); };
            // Logs UI-thread exceptions; Handled is not set, so the default crash behavior stays.
            DispatcherUnhandledException += (s, e) => { MyTracking.TrackException(e.Exception); };
            // Dongle support loads from the meldavia folder, resolved against the current working
            // directory.
            CBIOSLoaderHelper.Initialize(System.IO.Path.GetFullPath(@".\meldavia"));
            // Closing the main window ends the application even if other windows remain open.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            var mainWindow = new MainWindow();
            mainWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            // Ends the server session on every normal shutdown, after WPF exit handling has run.
            MySession.Logout();
        }
    }
}
