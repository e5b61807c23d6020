/*
 * Shows the given row, kept in Zeile, in a window with a shadow, sized to 80 percent of the
 * application's main window; the back button only closes it.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    ///     Interaction logic for DlgLohnarchivStatusEAUDetail.xaml
    /// </summary>
    public partial class DlgLohnarchivStatusEAUDetail  : MyRadWindowBase
    {
        private drateTro.LohnMonatserfassungBetaModel.ModelLohnMonatserfassungBetaCalvoLix  _model;


        public DlgLohnarchivStatusEAUDetail(privoRo.Lohn.Fehlzeiten.DataFehlzeitenArbeitsunfaehigZeileClient zeile)

        {
            InitializeComponent();
            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);

            TelerikExtensions.MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow,80);

            Zeile = zeile;
            this.Loaded += DlgLohnarchivStatusEAUDetail_Loaded;

        }

        /// <summary>
        /// This constructor skips InitializeComponent and leaves Zeile null, so a window built this
        /// way loads no markup content and has no row.
        /// </summary>
        public DlgLohnarchivStatusEAUDetail()
        {
        }

        private void DlgLohnarchivStatusEAUDetail_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Get-only, so it can be set only in the constructor.
        /// </summary>
        public privoRo.Lohn.Fehlzeiten.DataFehlzeitenArbeitsunfaehigZeileClient Zeile { get; }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
