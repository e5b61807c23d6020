/*
 * Window for editing a monthly-entry ticket. It shows a shadow, sizes itself to 1200 by 800, and
 * loads the given ticket into its chat control once the window has loaded.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnTicketPages
{
    /// <summary>
    /// Interaktionslogik für DlgTicketMonatserfassungBearbeiten.xaml
    /// </summary>
    public partial class DlgTicketMonatserfassungBearbeiten : GlobalPages.MyRadWindowBase
    {
        private UserControls.MyNotesControlModelNeu _model;
        private privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungTicketShort _ticket;

        public DlgTicketMonatserfassungBearbeiten(UserControls.MyNotesControlModelNeu model, privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungTicketShort ticket)
        {
            _model = model;
            _ticket = ticket;
            this.InitializeComponent();

            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);

            // The size is set here in the constructor, before the window is displayed.
            TelerikExtensions.MyRadWindow.MyResize(this, 1200, 800);

            this.Loaded += DlgTicketAufgabenMonatserfassungBearbeiten_Loaded;
        }

        private void DlgTicketAufgabenMonatserfassungBearbeiten_Loaded(object sender, RoutedEventArgs e)
        {
            // The chat is filled on Loaded rather than in the constructor, because MyChat must
            // already be part of the loaded visual tree.
            MyChat.RefreshTicket(_ticket);
        }
    }
}
