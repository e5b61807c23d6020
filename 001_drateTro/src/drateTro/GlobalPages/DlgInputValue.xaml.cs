/*
 * Generic modal prompt for one value, which can be a string, a two-decimal number or an integer.
 * The caller sets TitleKey, PromptKey and Art before showing the dialog. On load the keys are
 * translated into header and prompt text, and the single text box is bound to the property that
 * Art selects, with a formatter for the numeric kinds. After the window closes, IsOk tells whether
 * OK was pressed, and the value is read from WertString, WertDecimal or WertInt.
 */
using System.Windows;
using System.Windows.Data;
using drateTro.Formatter;

namespace drateTro.GlobalPages
{
    public partial class DlgInputValue : MyRadWindowBase
    {
        /// <summary>
        /// Selects which of the three value properties the text box edits. WertDecimal2 binds
        /// WertDecimal through the two-decimal formatter.
        /// </summary>
        public enum eArt
        {
            WertString,
            WertDecimal2,
            WertInt
        }

        private string textPrompt;
        private string promptKey;
        private string titleKey;
        private string wertString;
        private decimal wertDecimal;
        private int wertInt;
        private eArt art;
        private bool isOk;

        public DlgInputValue()
        {
            // Defaults are set before InitializeComponent, so a dialog closed without input
            // reports not OK, an empty string and zero for both numbers.
            IsOk = false;
            WertDecimal = 0;
            WertString = "";
            WertInt = 0;
            Art = eArt.WertString;
            InitializeComponent();
            DataContext = this;
            Loaded += dlgInputValue_Loaded;
        }

        private void dlgInputValue_Loaded(object sender, RoutedEventArgs e)
        {
            Header = Global.MyGlobal.GetTranslation(TitleKey);
            TextPrompt = Global.MyGlobal.GetTranslation(PromptKey);
            // The binding is built here rather than in markup because Art is set by the caller
            // after the constructor has run.
            switch (Art)
            {
                case eArt.WertString:
                    var wertStringBinding = new Binding("WertString");
                    MyTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, wertStringBinding);
                    break;
                case eArt.WertDecimal2:
                    var wertDecimal2Binding = new Binding("WertDecimal");
                    wertDecimal2Binding.Converter = new MyDecimal2Formatter();
                    MyTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, wertDecimal2Binding);
                    break;
                case eArt.WertInt:
                    var wertIntBinding = new Binding("WertInt");
                    wertIntBinding.Converter = new MyIntFormatter();
                    MyTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, wertIntBinding);
                    break;
            }
            // Focus is given only after the binding exists, so the user can type into the bound
            // box right away.
            MyTextBox.Focus();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The dialog does not set DialogResult, so callers learn the outcome only from IsOk.
            IsOk = false;
            Close();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            IsOk = true;
            Close();
        }

        public string TextPrompt
        {
            get => textPrompt;
            set => SetProperty(ref textPrompt, value);
        }

        public string PromptKey
        {
            get => promptKey;
            set => SetProperty(ref promptKey, value);
        }

        public string TitleKey
        {
            get => titleKey;
            set => SetProperty(ref titleKey, value);
        }

        public string WertString
        {
            get => wertString;
            set => SetProperty(ref wertString, value);
        }

        public decimal WertDecimal
        {
            get => wertDecimal;
            set => SetProperty(ref wertDecimal, value);
        }

        public int WertInt
        {
            get => wertInt;
            set => SetProperty(ref wertInt, value);
        }

        public eArt Art
        {
            get => art;
            set => SetProperty(ref art, value);
        }

        public bool IsOk
        {
            get => isOk;
            set => SetProperty(ref isOk, value);
        }
    }
}
