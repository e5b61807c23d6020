/*
 * Shows the model's TableLohndaten in a grid and drives the model through Init, its import,
 * OnVerbuchen and ExportToExcel, none of which takes a file path here. CheckButtons runs after
 * each model call that can change the table, so the button states always follow the call rather
 * than precede it.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace drateTro.LohnMonatserfassungBetaPages
{
	/// <summary>
	/// Interaktionslogik für DlgLohnMonatserfassungBetaCalvoLixUeberstunden.xaml
	/// </summary>
	public partial class DlgLohnMonatserfassungBetaCalvoLixUeberstunden : MyRadWindowBase
	{
		private ModelLohnMonatserfassungBetaCalvoLixUeberstunden _model;
		
		public DlgLohnMonatserfassungBetaCalvoLixUeberstunden(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
		{
			_model = new ModelLohnMonatserfassungBetaCalvoLixUeberstunden();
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
			CheckButtons();
		}

		private void OnPlandayClick(object sender, RoutedEventArgs e)
		{
			_model.ImportPlanday();
			CheckButtons();
		}

		/// <summary>
		/// A null table makes Count null, and the lifted comparison null &gt; 0 is false, so a null
		/// table, 0 rows and 3 rows give false, false and true. Export also needs the model's
		/// Content to be set.
		/// </summary>
		public override void CheckButtons()
		{
			base.CheckButtons();
			btnVerbuchen.IsEnabled = _model.TableLohndaten?.Count > 0;
			btnExport.IsEnabled = _model.TableLohndaten?.Count > 0 && _model.Content != null;
		}

		private void OnExportExcelClick(object sender, RoutedEventArgs e)
		{
			_model?.ExportToExcel();
		}

		private void OnVerbuchenClick(object sender, RoutedEventArgs e)
		{
			// After OnVerbuchen the import runs again and the buttons are rechecked, so the grid
			// and the buttons show the table as reloaded after that step.
			_model.OnVerbuchen();
			_model.ImportPlanday();
			CheckButtons();
		}

		private void OnZurueckClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
