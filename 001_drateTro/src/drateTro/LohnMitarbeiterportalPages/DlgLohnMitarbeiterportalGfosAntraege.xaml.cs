/*
 * Lists time-correction requests in a grid bound to TableAntraege from a model that this window
 * creates itself. Loaded calls Init, so loading waits until the window is shown. Activating a row
 * hands its booking to UpdateAntragZeitkorrektur, the new button calls CreateAntragZeitkorrektur,
 * and the removal handler passes every added item to RemoveAntragZeitkorrektur. Zurueck closes the
 * window.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
public partial class DlgLohnMitarbeiterportalGfosAntraege : MyRadWindowBase
{
	public DlgLohnMitarbeiterportalGfosAntraege()
	{
		this.Owner = Application.Current.MainWindow;
		_model = new ModelMitarbeiterportalGfosAntraege();
		this.InitializeComponent();
		_model.ParentPage = this;
		this.DataContext = _model;
		this.GridAntraege.ItemsSource = this._model.TableAntraege;
		this.GridAntraege.RowActivated += this.GridAntraege_OnRowActivated;
		this.Loaded += this.DlgLohnMitarbeiterportalGfosAntraege_Loaded;
	}

	private void DlgLohnMitarbeiterportalGfosAntraege_Loaded(object sender, RoutedEventArgs e)
	{
		_model.Init();
	}

	private void GridAntraege_OnRowActivated(object sender, RowEventArgs e)
	{
		// Rows that do not hold a DataZeiterfassungAntragBuchung fail the pattern match, so
		// nothing happens for them.
		if (((e.Row as RadRowItem)?.Item is DataZeiterfassungAntragBuchung data))
		{
			_model.UpdateAntragZeitkorrektur(data);
		}
	}

	private void OnClickNewAntragZeitkorrektur(object sender, RoutedEventArgs e)
	{
		_model.CreateAntragZeitkorrektur();
	}

	private void OnClickRemoveAntragZeitkorrektur(object sender, SelectionChangedEventArgs e)
	{
		// Each item in AddedItems is cast to DataZeiterfassungAntragBuchung and removed
		// separately, in order.
		foreach (DataZeiterfassungAntragBuchung item in e.AddedItems)
		{
			_model.RemoveAntragZeitkorrektur(item);
		}
	}

	private void OnZurueckClick(object sender, RoutedEventArgs e)
	{
		base.Close();
	}

	private ModelMitarbeiterportalGfosAntraege _model { get; set; }
}
}
