/*
 * Wraps a combo box whose entries are DataCombobox<int> items kept in Table, which the constructor
 * creates and binds to Combo1. The selected number is exposed through the Wert dependency
 * property, which defaults to 0. When the control is loaded it registers itself with Model, if one
 * is set.
 */
using System.Windows;
using System.Windows.Controls;
using privoRo.Global;

namespace drateTro.UserControls
{
    public partial class BridalorComboboxInt
    {
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register(
                nameof(Wert),
                typeof(int),
                typeof(BridalorComboboxInt),
                new PropertyMetadata(0));

        public BridalorComboboxInt()
        {
            InitializeComponent();

            Table = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<int>>();
            // Combo1 is bound to this one instance, so replacing Table afterwards leaves the combo
            // showing the old items; add to or clear the existing collection instead.
            Combo1.ItemsSource = Table;

            Loaded += BridalorComboboxInt_Loaded;
        }

        void BridalorComboboxInt_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }
        #region Properties

        public int Wert
        {
            get { return (int)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<int>> Table { get; set; }

        #endregion
    }
}
