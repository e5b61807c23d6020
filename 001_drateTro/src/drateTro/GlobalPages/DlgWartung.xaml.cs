/*
 * Builds a server status dialog from a DataServerStatusClient. It picks the German or English
 * title and message by the UI language and turns <br> tags into line breaks. The Weiter and
 * Beenden commands, and the matching click handlers, store the choice in AktAuswahl and close the
 * window; the caller then reads AktAuswahl.
 */
using privoRo.Global;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace drateTro.GlobalPages
{
    public partial class DlgWartung : MyRadWindowBase
    {
        /// <summary>
        /// AktAuswahl stays None until a command or button closes the dialog, so None also means
        /// the window was closed some other way.
        /// </summary>
        public enum DlgWartungResult
        {
            None,
            Schliessen,
            Weiter
        }


        private DataServerStatusClient.eMode _aktMode;

        private DelegateCommand _commandWeiter;
        private DelegateCommand _commandBeenden;
        private DataServerStatusClient _serverStatus;

        public DelegateCommand CommandWeiter { get { return _commandWeiter ?? (_commandWeiter = new DelegateCommand((obj) => { this.AktAuswahl = DlgWartungResult.Weiter; this.Close(); })); } }
        public DelegateCommand CommandBeenden { get { return _commandBeenden ?? (_commandBeenden = new DelegateCommand((obj) => { this.AktAuswahl = DlgWartungResult.Schliessen; this.Close(); })); } }


        public DataServerStatusClient.eMode AktMode { get { return _aktMode; } set { this.SetProperty(ref this._aktMode, value); } }
        public DataServerStatusClient ServerStatus { get { return _serverStatus; } set { this.SetProperty(ref this._serverStatus, value); } }

        public DlgWartungResult AktAuswahl { get; set; }

        public String Title { get; private set; }
        public String Message { get; private set; }


        public DlgWartung(DataServerStatusClient serverStatus)
        {
            ServerStatus = serverStatus;
            AktMode = serverStatus.Mode;


            // A missing message becomes an empty string before Replace. For example "Line
            // A<br>Line B" ends up as two lines in Message.
            var meldungDe = ServerStatus?.MessageDe??"";
            var meldungEn = ServerStatus?.MessageEn??"";


            // Any UI language other than deutsch gets the English title and message.
            if (Global.MyGlobal.SpracheUI== MyGlobal.eSprache.deutsch)
            {
                Title = ServerStatus.TitleDe;
                Message = meldungDe.Replace("<br>", Environment.NewLine);

            }
            else
            {
                Title = ServerStatus.TitleEn;
                Message = meldungEn.Replace("<br>", Environment.NewLine);
            }



            // Title and Message have private setters without change notification, so they are
            // filled before InitializeComponent runs.
            Owner = Application.Current.MainWindow;
            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
            InitializeComponent();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.AktAuswahl = DlgWartungResult.Schliessen;
            this.Close();
        }

        private void BtnWeiter_Click(object sender, RoutedEventArgs e)
        {
            this.AktAuswahl = DlgWartungResult.Weiter;
            this.Close();
        }
        
    }
}
