/*
 * Hosts the global part of monthly payroll pre-entry inside a PageLohnMonatsdatenVorerfassungMain
 * and forwards that page's toolbar commands to its own model. The model comes in through the
 * constructor and gets this page as Parent. When the page loads, it hides the parent's toolbar
 * buttons and leaves Refresh as the only one it shows. OnSave and OnExportExcel do nothing, and
 * every other IMyPageLohnMonatsdaten member passes straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnVorerfassungGlobal.xaml
	/// </summary>
	public partial class PageLohnMonatsdatenVorerfassungGlobal : Page, IMyPageLohnMonatsdaten
	{
		/// <summary>
		/// This has to be set before the page loads, because the Loaded handler uses its toolbar
		/// without a null check.
		/// </summary>
		public PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
		public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

		private ModelLohnMonatsdatenVorerfassungGlobal _model { get; set; }

		public PageLohnMonatsdatenVorerfassungGlobal(ModelLohnMonatsdatenVorerfassungGlobal model)
		{
			_model = model;
			InitializeComponent();
			// The model gets this page as Parent before it becomes the DataContext.
			_model.Parent = this;
			this.DataContext = _model;

			this.Loaded += PageLohnMonatsdatenVorerfassungGlobal_Loaded;
		}

		void PageLohnMonatsdatenVorerfassungGlobal_Loaded(object sender, RoutedEventArgs e)
		{
			// Of the listed toolbar buttons, only Refresh stays visible while this page is shown.
			ParentPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnOpenClock.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnClock.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnCook.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnFilter.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnTableEdit.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnListLabel.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnRefresh.Visibility = System.Windows.Visibility.Visible;
			ParentPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnProcess.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnTravel.Visibility = System.Windows.Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnDatevLohn.Visibility = System.Windows.Visibility.Collapsed;
		}

		#region IMyPageLohnMonatsdaten

		/// <summary>
		/// Save and Excel export do nothing on this page, unlike the other commands, which go to
		/// the model.
		/// </summary>
		public void OnSave() { }
		public void OnExportExcel() { }
		/// <summary>
		/// Refresh start and end are passed on with the same action, so the model sees both halves
		/// of each refresh.
		/// </summary>
		public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
		{
			_model.BeginRefresh(action);
		}
		public void EndRefresh(MyBackgroundWorkerPage.eAction action)
		{
			_model.EndRefresh(action);
		}
		/// <summary>
		/// The model does its own cleanup when the page is left; the page itself restores no
		/// toolbar state.
		/// </summary>
		public void OnPageExit()
		{
			_model.OnPageExit();
		}
		public void OnPrint()
		{
			_model.OnPrint();
		}
		public void OnListLabel()
		{
			_model.OnListLabel();
		}
		public void OnOpenZeiterfassung()
		{
			_model.OnOpenZeiterfassung();
		}
		public void OnProcess()
		{
			_model.OnProcess();
		}
		public void OnClock()
		{
			_model.OnClock();
		}
		public void OnCook()
		{
			_model.OnCook();
		}
		public void OnTravel()
		{
			_model.OnTravel();
		}
		public void OnTableEdit()
		{
			_model.OnTableEdit();
		}
		public void OnFilter()
		{
			_model.OnFilter();
		}
		public void OnImportExcel()
		{
			_model.OnImportExcel();
		}
		public void OnDebug()
		{
			_model.OnDebug();
		}
		public void OnRefresh()
		{
			_model.OnRefresh();
		}
		/// <summary>
		/// Button state is decided entirely by the model.
		/// </summary>
		public void CheckButtons()
		{
			_model.CheckButtons();
		}

		#endregion

	}
}
