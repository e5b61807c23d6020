/*
 * Lets the user pick a CSV or XLSX file and passes its path to the model's ImportPlanwerte. Unlike
 * the other dialogs, it derives directly from RadWindow, so it sets its own Owner and applies
 * neither a shadow nor percentage sizing. The model is built from the period, becomes the
 * DataContext, and receives this window as Parent; Init runs from Loaded.
 */
using System;
using System.Windows;
using drateTro.BridalorControls;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich : RadWindow
	{
		private ModelLohnMonatserfassungBetaMelvonorPlanIstVergleich _model;
		public DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
		{
			// Owner is set before InitializeComponent, so the main window is already the owner
			// when the XAML-defined settings are applied.
			Owner = Application.Current.MainWindow;
			InitializeComponent();
			_model = new ModelLohnMonatserfassungBetaMelvonorPlanIstVergleich(aktZeitraum);
			DataContext = _model;
			_model.Parent = this;
			Loaded += DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich_Loaded;
		}

		private void DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich_Loaded(object sender, RoutedEventArgs e)
		{
			_model?.Init();
		}

		private void OnClickImportPlanwerte(object sender, RoutedEventArgs e)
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
				_model.ImportPlanwerte(oFd.FileName);
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
