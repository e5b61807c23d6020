/*
 * Edits a copy of a document template in a dialog bound to itself. Save closes with DialogResult
 * true and the edited copy in Dokument. Cancel closes with Dokument null.
 */
using privoRo.Lohn.Dokumentvorlagen;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{

    public partial class PageLohnPersonalakteDokumentvorlagenBearbeiten : GlobalPages.MyRadWindowBase
    {
        public PageLohnPersonalakteDokumentvorlagenBearbeiten(DataDokumentvorlage dokument)
        {
            InitializeComponent();
            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
            Owner = System.Windows.Application.Current.MainWindow;

            // DataContext is the window itself, so XAML bindings reach the Dokument property.
            DataContext = this;

            // Edits go to a copy, leaving the caller's template unchanged unless the caller takes
            // Dokument after Save.
            Dokument = new DataDokumentvorlage();
            Dokument.CopyFrom(dokument);
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Dokument = null;
            Close();
        }

        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private DataDokumentvorlage _dokument;
        public DataDokumentvorlage Dokument
        {
            get { return _dokument; }
            set { SetProperty(ref _dokument, value); }
        }

    }
}
