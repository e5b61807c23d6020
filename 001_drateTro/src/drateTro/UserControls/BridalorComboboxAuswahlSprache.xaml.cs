/*
 * A language picker. The constructor fills Table once from MyGlobalEnums.TableSprache and makes it
 * Combo1's item list. Wert holds the chosen eSprache and starts as eSprache.deutsch. The control
 * registers with Model when it is loaded.
 */
using drateTro.Global;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static drateTro.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;
using static privoRo.Global.MyGlobal;

namespace drateTro.UserControls
{
	/// <summary>
	/// Interaktionslogik für BridalorComboboxAuswahlSprache.xaml
	/// </summary>
	public partial class BridalorComboboxAuswahlSprache : MyBridalorControl
	{

		#region Constructors

		public BridalorComboboxAuswahlSprache()
		{
			this.InitializeComponent();
			// Table is filled before Combo1 receives it, so the combo starts with the full
			// language list.
			Table = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<eSprache>>();
			Table.AddRange(privoRo.Global.MyGlobalEnums.TableSprache);
			this.Combo1.ItemsSource = Table;

			this.Loaded += BridalorComboboxAuswahlSprache_Loaded;
		}

		private void BridalorComboboxAuswahlSprache_Loaded(object? sender, RoutedEventArgs e)
		{
			Model?.Register(this);
		}

		#endregion

		#region Dependency Properties

		/// <summary>
		/// With no value set or bound, Wert reads eSprache.deutsch.
		/// </summary>
		public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
				nameof(Wert),
				typeof(eSprache),
				typeof(BridalorComboboxAuswahlSprache),
				new PropertyMetadata(eSprache.deutsch));

		#endregion


		#region Properties

		public eSprache Wert
		{
			get { return (eSprache)GetValue(WertProperty); }
			set { this.SetValue(WertProperty, value); }
		}

		/// <summary>
		/// In this class's code, Combo1's ItemsSource is assigned from Table only in the
		/// constructor, so assigning a new Table later does not change Combo1 through this code.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataCombobox<eSprache>> Table { get; set; }

		#endregion

	}
}
