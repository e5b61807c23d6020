/*
 * Shows an alert window with a header and a body text. It is owned by the given control or, when
 * none is passed, by the application's main window. An empty header is replaced by a translated
 * default text, and IsHeaderVisible is set to false. The close button simply closes the window.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using System.Windows;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MyBridalorAlert.xaml
    /// </summary>
    public partial class MyBridalorAlert : MyRadWindowBase
    {
        public MyBridalorAlert(string header, string body, ContentControl owner = null)
        {
            InitializeComponent();
            DataContext = this;
            if (owner == null)
            {
                this.Owner = (ContentControl)Application.Current.MainWindow;
            }
            else
            {
                this.Owner = owner;
            }
            
            // For example, header "" sets Header to the translation of "GlobalHeader-Hinweis"
            // while IsHeaderVisible below becomes false, so the fallback is stored but flagged as
            // hidden.
            Header = string.IsNullOrEmpty(header) ? MyGlobal.GetTranslation("GlobalHeader-Hinweis") : header;
            Body = body;
            IsHeaderVisible = !string.IsNullOrEmpty(header);
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private string _body;
        public string Body
        {
            get => _body;
            set => SetProperty(ref _body, value, nameof(Body));
        }

        private bool _isHeaderVisible;
        public bool IsHeaderVisible
        {
            get => _isHeaderVisible;
            set => SetProperty(ref _isHeaderVisible, value, nameof(IsHeaderVisible));
        }
    }
}
