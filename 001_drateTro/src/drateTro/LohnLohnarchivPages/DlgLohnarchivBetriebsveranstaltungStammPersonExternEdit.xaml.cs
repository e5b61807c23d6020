/*
 * A confirm-or-cancel window for editing an external person, bound directly to the shared model.
 * It writes nothing itself, and the caller learns the outcome only from DialogResult.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivBetriebsveranstaltungStammPersonExternEdit : MyRadWindowBase
    {
        private ModelLohnarchivBetriebsveranstaltungEdit _model;

        public DlgLohnarchivBetriebsveranstaltungStammPersonExternEdit(ModelLohnarchivBetriebsveranstaltungEdit model)
        {
            _model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;
            DataContext = _model;
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Only Save sets DialogResult to true. Cancel leaves it unset, which is how the caller
            // tells the two apart.
            DialogResult = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
