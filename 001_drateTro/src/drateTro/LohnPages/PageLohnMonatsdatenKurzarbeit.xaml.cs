/*
 * Shows short-time-work monthly data in two grids bound to the model's TableVorlaeufe and
 * TableBuchungen tables. The model is both the DataContext and the base page's background model,
 * so RefreshData calls made here act on it. Picking a month sets the model's Periode and reloads
 * the whole client's data. Picking a row in the run grid sets AktVorlauf and reloads only the
 * details. The toolbar's export, import and calculate buttons are wired and shown on Loaded, and
 * OnPageExit unwires and collapses them again.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnMonatsdatenKurzarbeit.xaml
	/// </summary>
	[MyPage(MenuItem="GlobalHeader-Kurzarbeit", ZugriffsrechtModul=privoRo.Global.MyGlobal.eModul.LohnMonatsdaten)]
	public partial class PageLohnMonatsdatenKurzarbeit : MyBackgroundWorkerPage, IMyPage
	{
		private ModelLohnMonatsdatenKurzarbeit _model;

		public PageLohnMonatsdatenKurzarbeit() : base()
		{
			_model = new ModelLohnMonatsdatenKurzarbeit();
			_model.Parent = this;
			// The same instance serves as the background model, so refreshes started by the base
			// class load this model's tables.
			_backgroundModel = _model;
			TitleBezeichnungKey = "GlobalHeader-Kurzarbeit";
			InitializeComponent();
			this.DataContext = _model;

			GridVorlaeufe.ItemsSource = _model.TableVorlaeufe;
			GridBuchungen.ItemsSource = _model.TableBuchungen;

			DateVon.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
			// The picker shows dates as a full month name and a four-digit year, so a period is
			// chosen per month and not per day.
			DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

			this.Loaded += PageLohnMonatsdatenKurzarbeit_Loaded;
		}

		private void PageLohnMonatsdatenKurzarbeit_Loaded(object sender, RoutedEventArgs e)
		{
			drateTro.Global.MyTracking.TrackFeature("Lohn.Monatsdaten.Kurzarbeit");

			// The toolbar is reset before this page adds its own handlers and buttons.
			this.ToolbarItems.Reset();
			this.ToolbarItems.BtnExportExcel.Click += this.BtnExportExcel_Click;
			this.ToolbarItems.BtnOpenExcel.Click += this.BtnImportExcel_Click;
			this.ToolbarItems.BtnCalc.Click += this.BtnCalc_Click;

			this.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Visible;
			this.ToolbarItems.BtnOpenExcel.Visibility = System.Windows.Visibility.Visible;
			this.ToolbarItems.BtnCalc.Visibility = System.Windows.Visibility.Visible;
			
			DateVon.SelectionChanged += OnDateChanged;

			// The first load uses the client-wide refresh, the same action that follows a change
			// of month.
			RefreshData(eAction.RefreshMandant);
		}

		private void BtnCalc_Click(object sender, RoutedEventArgs e)
		{
			// Opens a modal calculation dialog owned by the main window; this page does not read
			// any result from it.
			var dlg = new DlgLohnKurzarbeitergeldBerechnen();
			dlg.Owner = Application.Current.MainWindow;
			dlg.ShowDialog();
		}

		private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Clearing first means an emptied selection leaves no current run. If several items
			// are added, the last one becomes AktVorlauf.
			_model.AktVorlauf = null;

			foreach (DataLohnMonatsdatenVorerfassungVorlauf vorlauf in e.AddedItems)
			{
				_model.AktVorlauf = vorlauf;
			}

			RefreshData(eAction.RefreshDetails);
		}

		private void OnDateChanged(object sender, SelectionChangedEventArgs e)
		{
			// Null entries are skipped, so clearing the date keeps the previous Periode, but the
			// data is still reloaded.
			foreach (DateTime? dt in e.AddedItems)
			{
				if (dt != null)
				{
					_model.Periode = (DateTime)dt;
				}
			}

			RefreshData(eAction.RefreshMandant);
		}

		private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
		{
			foreach (object obj in e.AddedItems)
			{
				// The first non-run item or a declined confirmation returns at once, and any later
				// added items are then not handled.
				DataLohnMonatsdatenVorerfassungVorlauf vorlauf = obj as DataLohnMonatsdatenVorerfassungVorlauf;
				if (vorlauf == null)
					return;
				if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false, null))
					return;

				_model.RemoveVorlauf(vorlauf);
				// After a run is removed, the whole client's data is reloaded, including the run
				// grid.
				RefreshData(eAction.RefreshMandant);
			}
		}

		private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
		{
			_model.OnExportExcelClick();
		}

		private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
		{
			_model.OnImportExcelClick();
		}

		/// <summary>
		/// Undoes exactly the subscriptions and visibility changes made in the Loaded handler.
		/// </summary>
		public void OnPageExit()
		{
			this.ToolbarItems.BtnExportExcel.Click -= this.BtnExportExcel_Click;
			this.ToolbarItems.BtnOpenExcel.Click -= this.BtnImportExcel_Click;
			this.ToolbarItems.BtnCalc.Click -= this.BtnCalc_Click;
			this.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Collapsed;
			this.ToolbarItems.BtnOpenExcel.Visibility = System.Windows.Visibility.Collapsed;
			this.ToolbarItems.BtnCalc.Visibility = System.Windows.Visibility.Collapsed;
		}

		public override void CheckButtons()
		{
			base.CheckButtons();
		}

		#region IMyPage

		public string TitleBezeichnungKey { get; set; }
		public string PageTitle { get; set; }

		#endregion

	}
}
