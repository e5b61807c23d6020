/*
 * Window that shows a salary file. The constructor stores the model, binds the window to itself,
 * and sets the period picker to a month-and-year format. It also fills the file-format combo box.
 * Loaded empties the viewer. Both the cancel and save buttons only close the window.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

using privoRo.Lohn;
using drateTro.GlobalPages;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.Session;
using drateTro.LohnModel;
using drateTro.UserControls;
using privoRo.Ablage;
using Telerik.Windows.Controls.ScheduleView;

namespace drateTro.LohnPages
{
	/// <summary>
	/// Interaction logic for DlgMonatsdatenViewFile.xaml
	/// </summary>
	public partial class DlgMonatsdatenViewFile : MyRadWindowBase
	{
		#region members
		private readonly MySalaryFileControlModel _model;
		#endregion

		#region properties
		private DataAblageQueryFile _aktAblageQueryFile;
		public DataAblageQueryFile AktAblageQueryFile { get { return _aktAblageQueryFile; } set { SetProperty(ref _aktAblageQueryFile, value); } }

		private MySalaryFileControl _fileControl;
		public MySalaryFileControl FileControl { get { return _fileControl; } set { SetProperty(ref _fileControl, value); } }


		#endregion

		#region constructors & event handlers are here
		public DlgMonatsdatenViewFile(MySalaryFileControlModel model)
		{
			this.InitializeComponent();

            this._model = model;

			this.DataContext = this;

			this.EdtDatumZeitraum.Culture = MyGlobal.CloneCultureInfo;
			// The pattern is set on the culture object already assigned to the picker. It shows
			// the full month name and a four-digit year, with no day.
			this.EdtDatumZeitraum.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy"; //nur Datum anzeigen

			this.CbDateiformat.ItemsSource = DataAblageFile.TableDateiformat;

			this.Loaded += DlgMonatsdatenViewFile_Loaded;
		}

		private void DlgMonatsdatenViewFile_Loaded(object sender, RoutedEventArgs e)
		{
			// The viewer is emptied on every load, so it shows no leftover document when the
			// window opens.
			MyViewer.ClearDocument();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// Saving closes the window exactly as cancelling does, with no request sent from here.
			this.Close();
		}


		#endregion
	}
}
