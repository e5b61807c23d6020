/*
 * Wraps a combo box whose entries are DataCombobox<Enum> items held in Table and bound as Combo1's
 * items source. The chosen value is exposed as the untyped Wert dependency property, which
 * defaults to null. Table is created in the constructor, and the control registers itself with
 * Model, if one is set, once it is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public partial class BridalorComboboxEnum
    {
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register(
                nameof(Wert),
                typeof(Object),
                typeof(BridalorComboboxEnum),
                new PropertyMetadata(null));

        public BridalorComboboxEnum()
        {
            InitializeComponent();

            Table = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<Enum>>();
            // Combo1 keeps this exact instance, so later assigning a new Table does not change
            // what the combo shows; fill the existing collection instead.
            Combo1.ItemsSource = Table;

            Loaded += BridalorComboboxEnum_Loaded;
        }

        void BridalorComboboxEnum_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }
        #region Properties

        public Object Wert
        {
            get { return GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<Enum>> Table { get; set; }

        #endregion
    }
}
