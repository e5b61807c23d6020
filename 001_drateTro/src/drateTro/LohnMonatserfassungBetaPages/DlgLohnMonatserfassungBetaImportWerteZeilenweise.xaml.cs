/*
 * Lets the user pick a CSV or XLSX file and passes its path to the model's ImportMonatsdaten. The
 * constructor stores the period, the template number and this window on the model. Loaded then
 * runs Init, so those values are already set when Init starts.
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
	/// Interaktionslogik für DlgLohnMonatserfassungBetaImportWerteZeilenweise.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaImportWerteZeilenweise : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaImportWerteZeilenweise _model;
		
		public DlgLohnMonatserfassungBetaImportWerteZeilenweise(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum,int templateLfdNr)
		{
			// The model is created before InitializeComponent, so it already exists while the XAML
			// elements are being built. Every setting is assigned before Loaded can call Init.
			_model = new ModelLohnMonatserfassungBetaImportWerteZeilenweise();
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			_model.AktZeitraum = aktZeitraum;
			_model.TemplateLfdNr = templateLfdNr;
			_model.Parent = this;
			Loaded += DlgLohnMonatserfassungBetaImportWerteZeilenweise_Loaded;
		}
		private void DlgLohnMonatserfassungBetaImportWerteZeilenweise_Loaded(object sender, RoutedEventArgs e)
		{
			_model.Init();
		}

		private void OnImportClick(object sender, RoutedEventArgs e)
		{
			OpenFileDialog oFd = new OpenFileDialog
			{
				Filter = "Excel-Worksheet (*.csv;*.xlsx)|*.csv;*.xlsx",
				FilterIndex = 0,
				CheckPathExists = true,
				DefaultExt = "csv",
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
			};
			// Comparing with true covers both a cancelled dialog and one that returns no result;
			// in either case nothing is imported.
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
