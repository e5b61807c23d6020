/*
 * Wraps a combo box that edits the integer Wert, takes its choices from the Table collection and
 * registers itself with the base Model once loaded.
 */
using privoRo.Global;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorComboboxAuswahlInt.xaml
    /// </summary>
    public partial class MyBridalorComboboxAuswahlInt : MyBridalorControl
    {
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
            name: "Wert",
            propertyType: typeof(int),
            ownerType: typeof(MyBridalorComboboxAuswahlInt),
            typeMetadata: new PropertyMetadata(0)
        );

        public int Wert
        {
            get => (int)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        /// <summary>
        /// Created once and set as Combo1's items source, so fill this instance; assigning a new
        /// collection does not reach the combo box.
        /// </summary>
        public RadObservableCollection<DataComboboxAuswahl<int>> Table { get; set; }

        public MyBridalorComboboxAuswahlInt()
        {
            InitializeComponent();

            Table = new RadObservableCollection<DataComboboxAuswahl<int>>();

            Combo1.ItemsSource = Table;
            Loaded += BridalorComboboxAuswahlInt_Loaded;
        }

        private void BridalorComboboxAuswahlInt_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }
    }
}
