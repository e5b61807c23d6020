using System.Windows;
using System.Windows.Controls;


namespace drateTro.UserControls
{


    /// <summary>
    /// Interaction logic for DlgScanPage.xaml
    /// </summary>
    public partial class DlgScanPage : drateTro.GlobalPages.MyRadWindowBase
    {

		#region Attribute

		/// <summary>
		/// Ist Speichern ausgewählt
		/// </summary>
		public bool IsSpeichern;

		/// <summary>
		/// Modelreferenz
		/// </summary>
		private MySingleFileViewerModelLohn _model;


		#endregion


		#region Constructor

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="model">Viewmodel</param>
		public DlgScanPage(MySingleFileViewerModelLohn model)
		{
			// Initialisierung
			InitializeComponent();
			// The model must be set before Loaded, which uses its Scanner.
			_model = model;
			//
			// Model zuweisen
			this.DataContext = _model;
			//
			// keine speichterung
			this.IsSpeichern = false;
			//
			// ScannerCombo
			this.CbScanner.ItemsSource = this._model.Scanner.TableScanners;
			//
			// Event
			this.Loaded += DlgScanPage_Loaded;
		}

		#endregion


		#region Ereignisde

		/// <summary>
		/// Der Dialog wurde angezeigt
		/// </summary>
		/// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
		/// <param name="e">Optionale Eventargumente</param>
		private void DlgScanPage_Loaded(object sender, RoutedEventArgs e)
		{
			// Hwnd
			this._model.Scanner.HwndHandle = (System.Windows.Interop.HwndSource)PresentationSource.FromVisual(this);
			//
			// Settings
			this._model.Scanner.LoadSettings();
			//
			// Auswahl Scanner
			this._model.Scanner.QueryScanners();
			// The scanner list is queried before the current scanner is selected, so it can be
			// found in the list.
			this.CbScanner.SelectedItem = this._model.Scanner.AktScanner;
		}

		/// <summary>
		/// Abbruch
		/// </summary>
		/// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
		/// <param name="e">Optionale Eventargumente</param>
		private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
		{
			// IsSpeichern is the result the caller reads; it is true only after Scan.
			this.IsSpeichern = false;
			this.Close();
		}

		/// <summary>
		/// Scanner
		/// </summary>
		/// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
		/// <param name="e">Optionale Eventargumente</param>
		private void CbScanner_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Capabilities are reloaded whenever the scanner choice changes.
			this._model.Scanner.QueryScannerCapabilities();
		}

		/// <summary>
		/// Scann durchführen
		/// </summary>
		/// <param name="sender">Control, welches die Aktion ausgelöst hat</param>
		/// <param name="e">Optionale Eventargumente</param>
		private void BtnScan_Click(object sender, RoutedEventArgs e)
		{
			// Settings are saved only when scanning, so cancel keeps the earlier scanner settings.
			this.IsSpeichern = true;
			this._model.Scanner.SaveSettings();
			this.Close();
		}

		#endregion


	}


}
