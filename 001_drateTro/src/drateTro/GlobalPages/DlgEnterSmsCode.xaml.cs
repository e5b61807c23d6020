/*
 * Modal dialog that collects an SMS code typed by the user. The text box binds to Code, and the OK
 * and Cancel commands set DialogResult to true or false and close, so a caller of ShowDialog reads
 * the result and then Code.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;

namespace drateTro.GlobalPages
{
    public partial class DlgEnterSmsCode : MyRadWindowBase
    {
        private string _code;
        private DelegateCommand _commandOk;
        private DelegateCommand _commandCancel;

        public DlgEnterSmsCode()
        {
            Owner = Application.Current.MainWindow;
            WindowBaseShadowEx.SetIsShadow(this, true);
            // DataContext is set to this window, so bindings to the commands and to Code resolve
            // against it.
            DataContext = this;
            InitializeComponent();
        }

        public DelegateCommand CommandOk
        {
            get
            {
                // The command is created on first access and cached, so every binding gets the
                // same instance.
                return _commandOk ?? (_commandOk = new DelegateCommand(obj =>
                {
                    DialogResult = true;
                    Close();
                }));
            }
        }

        public DelegateCommand CommandCancel
        {
            get
            {
                return _commandCancel ?? (_commandCancel = new DelegateCommand(obj =>
                {
                    DialogResult = false;
                    Close();
                }));
            }
        }

        public string Code
        {
            get => _code;
            set => SetProperty(ref _code, value);
        }
    }
}
