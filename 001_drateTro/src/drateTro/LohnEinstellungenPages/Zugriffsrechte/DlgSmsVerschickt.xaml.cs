/*
 * A dialog shown after an SMS was sent for a user. While it is being built, it puts three labelled
 * lines onto the clipboard: first name, last name and birth date. The labels come from
 * MyGlobal.GetTranslation and the birth date uses MyGlobal.MyCultureInfo. The back button closes
 * the window.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using privoRo.Extras;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    public partial class DlgSmsVerschickt : MyRadWindowBase
    {
        public DataExtrasZugriffLoginStatus AktUser { get; set; }

        public DlgSmsVerschickt(DataExtrasZugriffLoginStatus data)
        {
            AktUser = new DataExtrasZugriffLoginStatus();
            AktUser.CopyFrom(data);


            Owner = Application.Current.MainWindow;


            InitializeComponent();

            DataContext = this;

            // Called in the constructor, so the clipboard is filled each time the dialog is
            // created, before it is shown.
            CopyDialogDataToClipboard(); 
        }

        private void CopyDialogDataToClipboard()
        {
            string geburtsdatum = "";

            // The birth date is written only when it lies strictly between MinValue and MaxValue.
            // For a default DateTime, which equals MinValue, the third line ends right after the
            // colon and space.
            if (this.AktUser.Geburtsdatum > System.DateTime.MinValue && this.AktUser.Geburtsdatum < System.DateTime.MaxValue)
            {
                // "{0:d}" is the short date pattern of MyGlobal.MyCultureInfo.
                geburtsdatum = string.Format(MyGlobal.MyCultureInfo, "{0:d}", this.AktUser.Geburtsdatum);
            }

            // The lines are joined with Environment.NewLine, so the text has no trailing line
            // break.
            string copy = string.Join(System.Environment.NewLine, new string[]
            {
                MyGlobal.GetTranslation("GlobalLabel-Vorname") + ": " + this.AktUser.Vorname,
                MyGlobal.GetTranslation("GlobalLabel-Nachname") + ": " + this.AktUser.Name,
                MyGlobal.GetTranslation("GlobalLabel-Geburtsdatum") + ": " + geburtsdatum
            });

            // Text in die Zwischenablage kopieren
            Clipboard.Clear();
            // Clear runs first, so the clipboard ends up holding only this text.
            Clipboard.SetText(copy);
        }

        /// <summary>
        /// Click Event Zurück
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }


    }
}
