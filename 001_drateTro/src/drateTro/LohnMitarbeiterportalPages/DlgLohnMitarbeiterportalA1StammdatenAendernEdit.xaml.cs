/*
 * Builds its own master-data model instead of taking one from the caller, and links it to this
 * window before InitializeComponent. The XAML busy indicator is handed to the inherited
 * _myBusyIndicator field, and Loaded runs a detail refresh. Cancel simply closes.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;

namespace drateTro.LohnMitarbeiterportalPages
{
public partial class DlgLohnMitarbeiterportalA1StammdatenAendernEdit : MyRadWindowBase
{
	public DlgLohnMitarbeiterportalA1StammdatenAendernEdit()
	{
		_model = new ModelMitarbeiterportalA1StammdatenAendernEdit();
		_backgroundModel = _model;

		_model.ParentPage = this;

		this.InitializeComponent();

		this.Owner = Application.Current.MainWindow;

		// This only works after InitializeComponent, because MyBusyIndicator is created by the
		// XAML.
		_myBusyIndicator = this.MyBusyIndicator;

		this.DataContext = _model;
		this.Loaded += this.DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded;
	}

	private void DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded(object sender, RoutedEventArgs e)
	{
		RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
	}

	private void OnAbbrechenClick(object sender, RoutedEventArgs e)
	{
		base.Close();
	}

	private void BtnSave_Click(object sender, RoutedEventArgs e)
	{
		// Save closes the window once the server stored the change.
		_model?.Save();
	}

	private ModelMitarbeiterportalA1StammdatenAendernEdit _model { get; set; }
}
}
