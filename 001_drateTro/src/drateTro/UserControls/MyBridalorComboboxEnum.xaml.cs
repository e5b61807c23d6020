/*
 * Enum choice box whose Table starts empty and is bound to Combo1 in the constructor, so entries
 * added to that collection later appear in the combo. Wert holds the chosen value, and on Loaded
 * the control registers with the bound Model.
 */
using privoRo.Global;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorComboboxEnum.xaml
    /// </summary>
    public partial class MyBridalorComboboxEnum : MyBridalorControl
    {
        /// <summary>
        /// Typed on Enum, so entries of any enum type fit; Combo1 keeps the instance created in the
        /// constructor.
        /// </summary>
        public RadObservableCollection<DataCombobox<Enum>> Table { get; set; }



        /// <summary>
        /// Typed as Enum, so any enum value can be stored boxed; the default is null.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(nameof(Wert), typeof(Enum), typeof(MyBridalorComboboxEnum), 
                                                            new PropertyMetadata(null));
        public Enum Wert
        {
            get  { return (Enum)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }  




        public MyBridalorComboboxEnum()
        {
            InitializeComponent();
            Table = new RadObservableCollection<DataCombobox<Enum>>();
            Combo1.ItemsSource = Table;
            this.Loaded += BridalorComboboxEnum_Loaded;
        }

        private void BridalorComboboxEnum_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }
    }
}
