/*
 * Dashboard page for travel expenses that loads its model's data in the background and offers
 * buttons that filter trips by status or navigate elsewhere. A refresh stores the requested action
 * on the model, shows the busy indicator and runs the model's BeginRefresh on a BackgroundWorker.
 * When the worker finishes, the indicator is cleared and EndRefresh runs on the page's dispatcher.
 * The first refresh is triggered on load with the client-level refresh action.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnReisekostenModel;
using drateTro.Session;
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using privoRo.Global;

namespace drateTro.LohnReisekostenPages {
	[MyPage(MenuItem = "Menu-LohnReisekosten", BezeichnungZugriffsrecht = "Hauptmenü#Reisekosten")]
	public partial class PageLohnReisekostenDashboard : Page, IMyPage {
		private ModelLohnReisekostenDashboard _model;
		protected BackgroundWorker _worker;

		public PageLohnReisekostenDashboard() {
			_model = new ModelLohnReisekostenDashboard();
			_worker = new BackgroundWorker();
			// BeginRefresh runs on a thread-pool thread; UI work is left to EndRefresh, which runs
			// on the dispatcher.
			_worker.DoWork += _model.BeginRefresh;
			_worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

			TitleBezeichnungKey = "Menu-LohnReisekosten";
			InitializeComponent();
			this.DataContext = _model;
			_model.MainPage = this;
			this.Loaded += PageLohnReisekostenBetriebMain_Loaded;
		}

		private void PageLohnReisekostenBetriebMain_Loaded(object sender, RoutedEventArgs e) {
			MyTracking.TrackFeature("Lohn.Reisekosten.Dashboard");
			RefreshData(ModelLohnReisekostenDashboard.eAction.RefreshMandant);
		}

		private void BtnPersonalakte_Click(object sender, RoutedEventArgs e) {
			MyPageFactory.GoTo(typeof(PageLohnPersonalakteMain), null, null);
		}

		private void BtnOffen_Click(object sender, RoutedEventArgs e) {
			_model.SelectReisen(MyGlobalEnums.eFilterReisekosten.ReisenOffen);
		}

		private void BtnUngeklaert_Click(object sender, RoutedEventArgs e) {
			_model.SelectReisen(MyGlobalEnums.eFilterReisekosten.ReisenUngeklaert);
		}

		private void BtnEingereicht_Click(object sender, RoutedEventArgs e) {
			_model.SelectReisen(MyGlobalEnums.eFilterReisekosten.ReisenEingereicht);
		}

		private void BtnGeprueft_Click(object sender, RoutedEventArgs e) {
			_model.SelectReisen(MyGlobalEnums.eFilterReisekosten.ReisenGeprueft);
		}

		private void BtnAusgezahlt_Click(object sender, RoutedEventArgs e) {
			_model.SelectReisen(MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt);
		}

		private void BtnPersonalDashboard_Click(object sender, RoutedEventArgs e) {
			_model.PersonalDashboardClick();
		}

		public void RefreshData(ModelLohnReisekostenDashboard.eAction action = ModelLohnReisekostenDashboard.eAction.Unknown) {
			// A call made while a refresh is running is dropped rather than queued, so its action
			// is lost.
			if (!_worker.IsBusy) {
				// Unknown keeps whatever action the model held from the previous refresh.
				if (action != ModelLohnReisekostenDashboard.eAction.Unknown) {
					_model.Action = action;
				}
				// ToolbarItems is used without a null check, so it must be assigned before the
				// first refresh.
				ToolbarItems.MyBusyIndicator.IsBusy = true;
				_worker.RunWorkerAsync();
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			this.Dispatcher.BeginInvoke(new Action(() => {
				ToolbarItems.MyBusyIndicator.IsBusy = false;
				_model.EndRefresh();
			}));
		}

		public void OnPageExit() {
			_model.OnPageExit();
		}

		public string TitleBezeichnungKey { get; set; }
		public string PageTitle { get; set; }
		public MyToolbarItems ToolbarItems { get; set; }
	}
}
