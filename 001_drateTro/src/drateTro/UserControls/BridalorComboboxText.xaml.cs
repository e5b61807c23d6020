/*
 * Wraps a combo box whose entries are DataCombobox<string> items stored in Table, which the
 * constructor creates and binds to Combo1. The selected text value is exposed as the Wert
 * dependency property, which starts as null. The control registers itself with Model, if one is
 * set, when its Loaded event fires.
 */
using System.Windows;
using System.Windows.Controls;
using privoRo.Global;

namespace drateTro.UserControls
{
    public partial class BridalorComboboxText
    {
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register(
                nameof(Wert),
                typeof(string),
                typeof(BridalorComboboxText),
                new PropertyMetadata(null));

        public BridalorComboboxText()
        {
            InitializeComponent();

            Table = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<string>>();
            // Only this instance is bound to Combo1, so assigning a different collection to Table
            // later does not update the combo; change its contents instead.
            Combo1.ItemsSource = Table;

            Loaded += BridalorComboboxString_Loaded;
        }

        void BridalorComboboxString_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }
        #region Properties

        public string Wert
        {
            get { return (string)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<string>> Table { get; set; }

        #endregion
    }
}
