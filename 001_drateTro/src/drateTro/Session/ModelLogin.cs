using System.Windows;

namespace drateTro.Session
{
    /// <summary>
    /// Start of the session from the main window: sign in, open the company (directly when the
    /// login has only one, else through the company dialog), connect the chat hub, then build the
    /// menus and open the dashboard.
    /// </summary>
    public static class ModelLogin
    {
        /// <summary>
        /// A cancelled login or company choice, or a login without any company, closes the main
        /// window and so ends the program.
        /// </summary>
        public static void Login(MainWindow mainWindow, bool noDongle)
        {
            if (!MySession.Login(noDongle))
            {
                mainWindow.Close();
                return;
            }
            mainWindow.SchreibeLog("Nach Login.");

            if (MySession.ListeMandanten.Count == 0)
            {
                MessageBox.Show(Global.MyGlobal.GetTranslation("GlobalHeader-ZugangAbgelehnt"), "drateTro", MessageBoxButton.OK, MessageBoxImage.Warning);
                mainWindow.Close();
                return;
            }

            if (MySession.ListeMandanten.Count == 1)
            {
                MyPageFactory._instance.SelectMandant(MySession.ListeMandanten[0], true);
            }
            else
            {
                MyPageFactory.MandantAuswaehlen();
            }
            if (MySession.AktMandant == null)
            {
                mainWindow.Close();
                return;
            }
            ChatModel.ChatHubViewModel.Login();

            MyPageFactory.Init();
            MyPageFactory._instance.OnOpenDashboard();
        }
    }
}
