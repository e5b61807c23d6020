using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.UserControls;

public partial class BridalorComboboxAuswahlInt : MyBridalorControl
{
	
	public BridalorComboboxAuswahlInt()
	{
		InitializeComponent();
		// The collection is created before it is assigned as the item source so the combo box
		// never holds a null source.
		Table = [];
		Combo1.ItemsSource = Table;

		this.Loaded += BridalorComboboxAuswahlInt_Loaded;
	}

	private void BridalorComboboxAuswahlInt_Loaded(object sender, RoutedEventArgs e)
	{
		// Registers with the model after loading. It is skipped when no model is present.
		Model?.Register(this);
	}

	public static readonly DependencyProperty WertProperty =
		DependencyProperty.Register(nameof(Wert), typeof(int), typeof(BridalorComboboxAuswahlInt),
			new PropertyMetadata(0));

	// CLR Property, die an die DP bindet
	public int Wert
	{
		get => (int)GetValue(WertProperty);
		set => SetValue(WertProperty, value);
	}

	/// <summary>
	/// Entries supply Wert as the selected value and Bezeichnung as the display text.
	/// </summary>
	public RadObservableCollection<DataComboboxAuswahl<int>> Table { get; set; }
}
