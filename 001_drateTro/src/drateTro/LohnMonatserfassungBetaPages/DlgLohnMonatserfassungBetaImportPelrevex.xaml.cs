/*
 * Lets the user open a CSV or XLSX file and passes its path to the model's ImportZeiterfassung.
 * The model is built from the period and set as DataContext, so the XAML bindings read from it. It
 * is also given this window as Parent, and its Init runs after the window has loaded.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaImportPelrevex.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaImportPelrevex : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaImportPelrevex _model;
		public DlgLohnMonatserfassungBetaImportPelrevex(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum,int templateLfdNr)
		{
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			// The model is created after InitializeComponent. Bindings declared in XAML get their
			// source only when the next line assigns DataContext.
			_model = new ModelLohnMonatserfassungBetaImportPelrevex(aktZeitraum);
			DataContext = _model;
			_model.Parent = this;
			Loaded += DlgLohnMonatserfassungBetaImportPelrevex_Loaded;
		}

		private void DlgLohnMonatserfassungBetaImportPelrevex_Loaded(object sender, RoutedEventArgs e)
		{
			_model?.Init();
		}

		private void OnClickZeiterfassung(object sender, RoutedEventArgs e)
		{
			OpenFileDialog oFd = new OpenFileDialog
			{
				Filter = "Excel-Worksheet (*.csv;*.xlsx)|*.csv;*.xlsx",
				FilterIndex = 0,
				CheckPathExists = true,
				DefaultExt = "csv",
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
			};
			if (oFd.ShowDialog() == true)
			{
				_model.ImportZeiterfassung(oFd.FileName);
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
