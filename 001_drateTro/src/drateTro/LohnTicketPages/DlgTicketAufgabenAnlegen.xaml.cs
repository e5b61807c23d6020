/*
 * Creates a ticket through ModelTicketAufgabenAnlegen, which serves as binding source and gets
 * this dialog as its Parent. The model is initialised on Loaded, and the general-request option is
 * checked only after that. Picking an employee writes the chosen number and short name into the
 * model's current ticket. Save maps the type, inserts the ticket and closes, while cancel closes
 * without touching the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnTicketModel;
using drateTro.UserControls;
using System.Windows;

namespace drateTro.LohnTicketPages
{
    public partial class DlgTicketAufgabenAnlegen : MyRadWindowBase
    {
        private ModelTicketAufgabenAnlegen _model;

        public DlgTicketAufgabenAnlegen()
        {
            _model = new ModelTicketAufgabenAnlegen();
            // Owner is taken from the application's main window before the XAML is loaded.
            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            InitializeComponent();
            DataContext = _model;

            _model.Parent = this;

            Loaded += DlgTicketAufgabenAnlegen_Loaded;
        }

        private void DlgTicketAufgabenAnlegen_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Init();

            // Checking this radio button after Init makes it the starting choice once the model's
            // data is in place.
            RbAllgemeineAnfrage.IsChecked = true;
        }

        private void OnMitarbeiterAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(_model.TableMitarbeiterliste);

            dlg.ShowDialog();

            // A null choice clears the ticket's employee link to 0 and its reference text to an
            // empty string.
            if (dlg.Auswahl == null)
            {
                _model.AktTicket.FkInternetMandantLohnMitarbeiterLfdNr = 0;
                _model.AktTicket.Bezugsobjekt = "";
            }
            else
            {
                _model.AktTicket.FkInternetMandantLohnMitarbeiterLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
                _model.AktTicket.Bezugsobjekt = dlg.Auswahl.Kurzname;
            }
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // MapArt runs before InsertTicket so the inserted ticket carries the mapped type.
            _model.MapArt();

            _model.InsertTicket();

            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
