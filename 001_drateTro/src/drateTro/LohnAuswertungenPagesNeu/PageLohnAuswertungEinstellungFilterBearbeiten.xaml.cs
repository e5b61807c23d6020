using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenPagesNeu
{
    /// <summary>
    /// Edits the filters of a report setting. The model builds the filter list and the apply and
    /// cancel buttons; apply sets DialogResult to true, so the caller takes Model.AuswertungsFilter.
    /// </summary>
    public partial class PageLohnAuswertungEinstellungFilterBearbeiten : MyRadWindowBase
    {
        public PageLohnAuswertungEinstellungFilterBearbeiten(DataLohnAuswertungEinstellungenBase einstellungenBase)
        {
            Model = new ModelLohnAuswertungEinstellungFilterBearbeiten(einstellungenBase);
            Model.ParentPage = this;
            _backgroundModel = Model;

            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = Model;
        }

        public ModelLohnAuswertungEinstellungFilterBearbeiten Model { get; set; }
    }
}
