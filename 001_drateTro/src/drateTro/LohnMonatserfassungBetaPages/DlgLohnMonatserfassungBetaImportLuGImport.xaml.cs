/*
 * Lets the user choose a CSV, TXT, XLS or XLSX file and passes its path to the model's
 * ImportMonatsdaten. The constructor gives the model the period, the template number and this
 * window before the window loads. Because Init runs from Loaded, all three values are already set
 * when it starts.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaImportLuGImport.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaImportLuGImport : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaImportLuGImport _model;
		
		public DlgLohnMonatserfassungBetaImportLuGImport(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum,int templateLfdNr)
		{
			_model = new ModelLohnMonatserfassungBetaImportLuGImport();
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			_model.AktZeitraum = aktZeitraum;
			_model.TemplateLfdNr = templateLfdNr;
			_model.Parent = this;
			Loaded += DlgLohnMonatserfassungBetaImportLuGImport_Loaded;
		}
		private void DlgLohnMonatserfassungBetaImportLuGImport_Loaded(object sender, RoutedEventArgs e)
		{
			_model.Init();
		}

		private void OnImportClick(object sender, RoutedEventArgs e)
		{
			// One filter entry covers all four extensions. If the user types a name without an
			// extension, csv is used as the default.
			OpenFileDialog oFd = new OpenFileDialog
			{
				Filter = "Bewegungsdaten (*.txt;*.csv;*.xls;*.xlsx)|*.csv;*.xls;*.xlsx;*.txt",
				FilterIndex = 0,
				CheckPathExists = true,
				DefaultExt = "csv",
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
			};
			// ShowDialog returns a nullable bool, so comparing it with true skips the import both
			// on cancel and when no result is returned.
			if (oFd.ShowDialog() == true)
			{
				_model.ImportMonatsdaten(oFd.FileName);
			}
		}

		private void OnZurueckClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
