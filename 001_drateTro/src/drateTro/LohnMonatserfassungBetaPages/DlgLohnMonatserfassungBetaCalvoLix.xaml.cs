/*
 * Shows a grid bound to the model's TableLohndaten and lets the user pick an HTML file whose path
 * the model then imports. The constructor creates the model, gives it the period and this window
 * as Parent, and binds the grid to the model's table. The model's Init runs only once the window
 * has loaded, and the import button calls the model only after a file has been chosen.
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
	/// Interaktionslogik für DlgLohnMonatserfassungBetaCalvoLix.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaCalvoLix : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaCalvoLix _model;
		public DlgLohnMonatserfassungBetaCalvoLix(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
		{
			_model = new ModelLohnMonatserfassungBetaCalvoLix();
			InitializeComponent();
			WindowBaseShadowEx.SetIsShadow(this, true);
			MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
			_model.AktZeitraum = aktZeitraum;
			_model.Parent = this;
			GridBuchungen.ItemsSource = _model.TableLohndaten;
			Loaded += DlgLohnMonatserfassungBetaCalvoLix_Loaded;
		}

		private void DlgLohnMonatserfassungBetaCalvoLix_Loaded(object sender, RoutedEventArgs e)
		{
			_model.Init();
		}

		private void OnPlandayClick(object sender, RoutedEventArgs e)
		{
			// RestoreDirectory puts the process's current directory back after the dialog closes,
			// so browsing here does not change how relative paths resolve elsewhere.
			OpenFileDialog oFd = new OpenFileDialog
			{
				Filter = "Lohndatenexport (*.html)|*.html",
				FilterIndex = 0,
				RestoreDirectory = true,
				CheckPathExists = true,
				DefaultExt = "html",
				InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
			};
			if (oFd.ShowDialog() == true)
			{
				_model.ImportPlanday(oFd.FileName);
			}
		}


		private void OnZurueckClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
