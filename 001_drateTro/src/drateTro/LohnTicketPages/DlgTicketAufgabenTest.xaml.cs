/*
 * Lists tickets from ModelTicketAufgaben in GridTickets and passes each newly selected ticket to
 * the MyChat control. The grid is bound once to the model's TableTickets instance, and Refresh
 * runs on Loaded and again after the create dialog closes.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnTicketModel;
using System.Windows;

namespace drateTro.LohnTicketPages
{
    public partial class DlgTicketAufgabenTest : MyRadWindowBase
    {
        ModelTicketAufgaben _model;

        public DlgTicketAufgabenTest()
        {
            _model = new ModelTicketAufgaben();
            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            InitializeComponent();

            _model.Parent = this;

            // The grid holds this collection instance, so later refreshes show up only if they
            // change this same object.
            GridTickets.ItemsSource = _model.TableTickets;

            Loaded += DlgTicketAufgabenTest_Loaded;
        }

        private void DlgTicketAufgabenTest_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Refresh();
        }

        private void GridTickets_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (object o in e.AddedItems)
            {
                // Added items of any other type are ignored.
                if (o is privoRo.Lohn.Tickets.DataBridalorTicketClient c)
                {
                    MyChat.RefreshTicket(c);
                }
            }
        }

        private void OnAnlegenClick(object sender, RoutedEventArgs e)
        {
            DlgTicketAufgabenAnlegen dlg = new DlgTicketAufgabenAnlegen();
            // ShowDialog blocks until the create dialog closes, so the following Refresh can pick
            // up a newly inserted ticket.
            dlg.ShowDialog();

            _model.Refresh();
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            // The chat is shut down before the window closes.
            MyChat.OnClose();

            Close();
        }
    }
}
