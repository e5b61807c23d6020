/*
 * Collects three yes/no options for one client and asks the web API to set up default access
 * rights with them. The constructor stores the client and makes the dialog its own data context,
 * so the option properties are what the view binds to. "Erstellen" sends one
 * InitialisiereDefaultZugriffsrechte request and then closes the dialog. "Abbrechen" closes it
 * without sending anything.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Extras;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für DlgExtrasInitDefaultZugriffsrechte.xaml
    /// </summary>
    public partial class DlgExtrasInitDefaultZugriffsrechte : MyRadWindowBase
    {
        bool _isFibuImport;
        bool _isLohnImport;
        bool _isZugriffsrechteAdmin;
        DataExtrasMandantKurzform _aktMandant;

        public DlgExtrasInitDefaultZugriffsrechte(DataExtrasMandantKurzform aktMandant)
        {
            // The client is stored before InitializeComponent, so AktMandant is already filled
            // when the view is built.
            AktMandant = aktMandant;
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = this;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnErstellenClick(object sender, RoutedEventArgs e)
        {
            ExtrasRequest request = new ExtrasRequest();
            // AktMandant must not be null here, because its MandantLfdNr is read without a check.
            request.MandantLfdNrRequest = AktMandant.MandantLfdNr;
            request.IsFibuImport = IsFibuImport;
            request.IsLohnImport = IsLohnImport;
            request.IsZugriffsrechteAdmin = IsZugriffsrechteAdmin;

            // The request carries the client number and the three flags as they stand when the
            // button is clicked. The dialog closes right after the call, without reading its
            // result.
            WebApiExtras.Execute(ExtrasRequest.eCommand.InitialisiereDefaultZugriffsrechte, request);
            Close();
        }

        public bool IsFibuImport
        {
            get { return _isFibuImport; }
            set { SetProperty(ref _isFibuImport, value); }
        }

        public bool IsLohnImport
        {
            get { return _isLohnImport; }
            set { SetProperty(ref _isLohnImport, value); }
        }

        public bool IsZugriffsrechteAdmin
        {
            get { return _isZugriffsrechteAdmin; }
            set { SetProperty(ref _isZugriffsrechteAdmin, value); }
        }

        public DataExtrasMandantKurzform AktMandant
        {
            get { return _aktMandant; }
            set { SetProperty(ref _aktMandant, value); }
        }
    }
}
