/*
 * String choice box whose Table starts empty and is bound to Combo1 in the constructor, so entries
 * added to that same collection later appear in the combo. Wert holds the selected string, and on
 * Loaded the control registers with the bound Model.
 */
using privoRo.Global;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorComboboxAuswahlString.xaml
    /// </summary>
    public partial class MyBridalorComboboxAuswahlString : MyBridalorControl
    {
        /// <summary>
        /// Fill this instance rather than assign a new one, since Combo1 keeps the collection set
        /// in the constructor.
        /// </summary>
        public RadObservableCollection<DataComboboxAuswahl<string>> Table { get; set; }


        /// <summary>
        /// Defaults to null, meaning no selection.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(nameof(Wert), typeof(string), typeof(MyBridalorComboboxAuswahlString), new PropertyMetadata(null));
        public string Wert
        {
            get => (string)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }   


        public MyBridalorComboboxAuswahlString()
        {
            InitializeComponent();
            Table = new RadObservableCollection<DataComboboxAuswahl<string>>();
            Combo1.ItemsSource = Table;
            this.Loaded += BridalorComboboxAuswahlString_Loaded;
        }

        private void BridalorComboboxAuswahlString_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }


    }
}
