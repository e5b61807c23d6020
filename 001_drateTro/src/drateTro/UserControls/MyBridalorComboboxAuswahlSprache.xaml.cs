/*
 * Language picker whose list is filled once, in the constructor, from MyGlobalEnums.TableSprache
 * and bound to Combo1. Wert holds the chosen language and defaults to deutsch. On Loaded the
 * control registers itself with the bound Model.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorComboboxAuswahlSprache.xaml
    /// </summary>
    public partial class MyBridalorComboboxAuswahlSprache : MyBridalorControl
    {
        /// <summary>
        /// Filled only in the constructor; Combo1 keeps the instance assigned there.
        /// </summary>
        public RadObservableCollection<DataCombobox<MyGlobal.eSprache>> Table { get; set; }

        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(nameof(Wert), typeof(MyGlobal.eSprache), typeof(MyBridalorComboboxAuswahlSprache),
                                                                new PropertyMetadata(MyGlobal.eSprache.deutsch, OnWertChanged));
        public MyGlobal.eSprache Wert
        {
            get => (MyGlobal.eSprache)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }   

        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        public MyBridalorComboboxAuswahlSprache()
        {
            InitializeComponent();
            // The table is created and filled before it is handed to Combo1, so the combo starts
            // with every language entry.
            Table = new RadObservableCollection<DataCombobox<MyGlobal.eSprache>>();
            Table.AddRange(MyGlobalEnums.TableSprache);
            Combo1.ItemsSource = Table;
            this.Loaded += BridalorComboboxAuswahlSprache_Loaded;
        }

        private void BridalorComboboxAuswahlSprache_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }


    }
}
