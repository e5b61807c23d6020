/*
 * A string picker whose Table starts empty and is assigned to Combo1 in the constructor. Callers
 * fill Table, and Wert holds the selected string. The control registers with Model when it is
 * loaded.
 */
using drateTro.Global;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using static drateTro.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.UserControls
{
	/// <summary>
	/// Interaktionslogik für BridalorComboboxAuswahlString.xaml
	/// </summary>
	public partial class BridalorComboboxAuswahlString : MyBridalorControl
	{

		#region Constructors

		public BridalorComboboxAuswahlString()
		{
			this.InitializeComponent();
			// Because Combo1 receives this same collection, items added to Table later still reach
			// the combo.
			Table = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<string>>();
			this.Combo1.ItemsSource = Table;

			this.Loaded += BridalorComboboxAuswahlString_Loaded;
		}

		private void BridalorComboboxAuswahlString_Loaded(object? sender, RoutedEventArgs e)
		{
			Model?.Register(this);
		}

		#endregion

		#region Dependency Properties

		/// <summary>
		/// Registered without metadata, so Wert is null until a value is set or bound.
		/// </summary>
		public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
				nameof(Wert),
				typeof(string),
				typeof(BridalorComboboxAuswahlString));

		#endregion


		#region Properties

		public string Wert
		{
			get { return (string)GetValue(WertProperty); }
			set { this.SetValue(WertProperty, value); }
		}

		/// <summary>
		/// In this class's code, Combo1 is bound to the original Table only in the constructor, so
		/// replacing Table later does not change Combo1 through this code.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<string>> Table { get; set; }

		#endregion

	}
}
