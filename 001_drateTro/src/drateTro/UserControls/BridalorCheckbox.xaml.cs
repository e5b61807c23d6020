/*
 * Exposes a bool Wert and a CheckboxText string as dependency properties for binding, and on each
 * Loaded event passes itself to Model's Register method when Model is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls;

public partial class BridalorCheckbox : MyBridalorControl
{
	
	public BridalorCheckbox()
	{
		InitializeComponent();

		Loaded += BridalorCheckbox_Loaded;
	}

	private void BridalorCheckbox_Loaded(object sender, System.Windows.RoutedEventArgs e)
	{
		// With no Model, nothing is registered; Loaded can fire again when the control re-enters
		// the visual tree, and Register is then called again.
		Model?.Register(this);
	}




	// Dependency Property statt einfachem Property
	public static readonly DependencyProperty WertProperty =
		DependencyProperty.Register(nameof(Wert), typeof(bool), typeof(BridalorCheckbox),
			new PropertyMetadata(false));

	// CLR Property, die an die DP bindet
	public bool Wert
	{
		get => (bool)GetValue(WertProperty);
		set => SetValue(WertProperty, value);
	}

	/// <summary>
	/// Defaults to null and has no change callback.
	/// </summary>
	public static readonly DependencyProperty CheckboxTextProperty =
		DependencyProperty.Register(nameof(CheckboxText), typeof(string), typeof(BridalorCheckbox),
			new PropertyMetadata(null));

	// CLR Property, die an die DP bindet
	public string CheckboxText
	{
		get => (string)GetValue(CheckboxTextProperty);
		set => SetValue(CheckboxTextProperty, value);
	}

	

}
