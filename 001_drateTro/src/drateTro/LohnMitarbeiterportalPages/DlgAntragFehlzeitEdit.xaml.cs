/*
 * Edits an absence request through a model that the caller supplies. The constructor makes the
 * main window the owner, binds the model and fills the absence-type combo from
 * TableAusfallschluessel. Loaded always runs a detail refresh. Changes to the dates and the type
 * call CheckButtons, and calendar paging forwards the new display date to the model. Saving is
 * gated by WarnungGenehmigung.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.LohnMitarbeiterportalPages
{
public partial class DlgAntragFehlzeitEdit : MyRadWindowBase
{
	public DlgAntragFehlzeitEdit(ModelMitarbeiterportalAntragFehlzeitEdit model)
	{
		_model = model;
		_backgroundModel = model;
		this.InitializeComponent();

		this.Owner = Application.Current.MainWindow;

		_model.ParentPage = this;

		this.DataContext = this._model;
		this.CbFehlzeit.ItemsSource = model.TableAusfallschluessel;
		this.Loaded += this.DlgAntragFehlzeitEdit_Loaded;
	}

	private void DlgAntragFehlzeitEdit_Loaded(object sender, RoutedEventArgs e)
	{
		RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
	}

	private void EdtDatumVon_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void EdtDatumBis_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void CbFehlzeit_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void OnVertretungClick(object sender, RoutedEventArgs e)
	{
		_model.MitarbeiterAuswaehlen();
	}

	private void BridalorFehlzeitenKalender_DisplayDateChanged(object sender, CalendarDateChangedEventArgs e)
	{
		// Paging events can carry no date; only a date that is present is forwarded to
		// DisplayModeChanged.
		if (e.AddedDate.HasValue)
		{
			_model.DisplayModeChanged(e.AddedDate.Value);
		}
	}

	private void OnAbbrechenClick(object sender, RoutedEventArgs e)
	{
		base.Close();
	}

	private void OnSpeichernClick(object sender, RoutedEventArgs e)
	{
		// When WarnungGenehmigung returns false nothing is saved and the dialog stays open.
		if (_model.WarnungGenehmigung())
		{
			_model.Speichern();
			base.Close();
		}
	}

	public ModelMitarbeiterportalAntragFehlzeitEdit _model { get; set; }
}
}
