/*
 * About dialog owned by the main window, with a help button and an OK button that closes it.
 */
using drateTro.Global;
using drateTro.Help;
using System.Windows;
using System.Windows.Controls;



namespace drateTro.GlobalPages
{
    /// <summary>
    /// Interaction logic for DlgAbout.xaml
    /// </summary>
    public partial class DlgAbout : MyRadWindowBase
    {
        public DlgAbout()
        {
            Owner = Application.Current.MainWindow;
            this.InitializeComponent();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Help always opens topic 0 on the main window, not on this dialog.
            ModelHilfeMain.Help(Application.Current.MainWindow, 0);
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
