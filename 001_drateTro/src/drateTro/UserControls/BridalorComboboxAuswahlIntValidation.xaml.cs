/*
 * Selects an int value from ItemsSource and keeps two representations in step: Wert, meant for
 * binding, and SelItem, the matching DataComboboxAuswahl<int> object. A change to Wert or
 * ItemsSource looks up the first item with that Wert and assigns it to SelItem. The SelItem setter
 * writes the item's Wert back, or 0 when no item matched. The control registers with Model when it
 * is loaded.
 */
using drateTro.Global;
using privoRo.Global;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.UserControls
{
	/// <summary>
	/// Interaktionslogik für BridalorComboboxAuswahlIntValidation.xaml
	/// </summary>
	public partial class BridalorComboboxAuswahlIntValidation : MyBridalorControl
	{

		/// <summary>
		/// Replacing the list re-selects the item that matches the current Wert.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty =
				DependencyProperty.Register("ItemsSource"
						, typeof(RadObservableCollection<DataComboboxAuswahl<int>>)
						, typeof(BridalorComboboxAuswahlIntValidation)
						, new PropertyMetadata(OnItemsSourcePropertyChanged));

		/// <summary>
		/// Use this for Binding
		/// </summary>
		public static readonly DependencyProperty WertProperty =
				DependencyProperty.Register("Wert"
						, typeof(int)
						, typeof(BridalorComboboxAuswahlIntValidation)
						, new PropertyMetadata(OnWertPropertyChanged));

		/// <summary>
		/// Use this for EDITING. Not Binding! Zuweisen des Objekts aus <see cref="ItemsSource"/>. Kann auch Adhoc mit eigenem Wert beschrieben werden. Coneverter Value-zu-SelItem ist aehr langsam!
		/// </summary>
		private DataComboboxAuswahl<int> _selItem;

		public BridalorComboboxAuswahlIntValidation()
		{
			this.InitializeComponent();
			this.Loaded += BridalorComboboxAuswahlInt_Loaded;
		}

		private void BridalorComboboxAuswahlInt_Loaded(object? sender, RoutedEventArgs e)
		{
			Model?.Register(this);
		}

		private static void OnItemsSourcePropertyChanged(
			DependencyObject sender,
			DependencyPropertyChangedEventArgs e)
		{
			if (!(sender is BridalorComboboxAuswahlIntValidation control))
			{
				return;
			}

			// Without items, SelItem is left alone and Wert keeps its value.
			if (control.ItemsSource == null)
				return;

			// With items {1,"A"} and {2,"B"} and Wert 2, SelItem becomes "B".
			control.SelItem = control.ItemsSource?.FirstOrDefault(a => a.Wert.Equals(control.Wert));
		}

		private static void OnWertPropertyChanged(
				DependencyObject sender,
				DependencyPropertyChangedEventArgs e)
		{
			if (sender is not BridalorComboboxAuswahlIntValidation control)
				return;

			if (control.ItemsSource == null)
				return;

			// e.NewValue is a boxed int, and int.Equals(object) is true for the same value. When
			// no item matches, SelItem becomes null and the setter resets Wert to 0. That triggers
			// this callback once more and selects an item with Wert 0 if one exists.
			control.SelItem = control.ItemsSource?.FirstOrDefault(a => a.Wert.Equals(e.NewValue));
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> ItemsSource
		{
			get { return (RadObservableCollection<DataComboboxAuswahl<int>>)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public int Wert
		{
			get { return (int)GetValue(WertProperty); }
			set { SetValue(WertProperty, value); }
		}

		public DataComboboxAuswahl<int> SelItem
		{
			get { return _selItem; }
			set
			{
				SetProperty(ref _selItem, value);

				// Writing the same Wert back raises no further change. A null item sets Wert to 0.
				this.Wert = value?.Wert ?? 0;  //trigger for binding works
			}
		}



	}
}
