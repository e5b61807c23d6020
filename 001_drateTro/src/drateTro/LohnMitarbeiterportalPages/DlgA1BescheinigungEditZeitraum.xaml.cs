/*
 * Asks for a date range against the shared A1 edit model, and both date pickers call CheckButtons.
 * IsVersenden tells the caller how the window ended: true only after the send button, and false
 * after cancel or any other close.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMitarbeiterportalPages
{
public partial class DlgA1BescheinigungEditZeitraum : MyRadWindowBase
{
	public DlgA1BescheinigungEditZeitraum(ModelMitarbeiterportalA1BescheinigungEdit model)
	{
		_model = model;
		_backgroundModel = model;
		this.InitializeComponent();

		IsVersenden = false;

		this.DataContext = _model;
	}

	private void EdtDatumVon_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void EdtDatumBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void OnAbbrechenClick(object sender, RoutedEventArgs e)
	{
		base.Close();
	}

	private void OnVersendenClick(object sender, RoutedEventArgs e)
	{
		// The flag is set before Close, so code that reads it after the window closes sees true.
		IsVersenden = true;
		base.Close();
	}

	public bool IsVersenden { get; set; }

	public ModelMitarbeiterportalA1BescheinigungEdit _model { get; set; }
}
}
