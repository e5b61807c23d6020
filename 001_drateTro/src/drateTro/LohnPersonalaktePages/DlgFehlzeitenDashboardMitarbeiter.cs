/*
 * Shows an absence dashboard for the given DataFehlzeitenDashboardMitarbeiter and builds the
 * captions for up to five contingents. The constructor stores the dashboard, makes the window its
 * own DataContext and then calls CheckButtons. CheckButtons joins the translated Anspruch and
 * Saldo headers to each contingent's name and writes the results into ten bindable caption
 * properties. A contingent without a name gets no captions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalaktePages
	{
	public partial class DlgFehlzeitenDashboardMitarbeiter : MyRadWindowBase
		{

		#region Property Backings

		/// <summary>
		/// These fields start out null and stay null for any contingent whose name is null or
		/// empty, because CheckButtons only writes the pairs it has a name for.
		/// </summary>
		string _bezeichnungAnspruchKontingent01;
		string _bezeichnungAnspruchKontingent02;
		string _bezeichnungAnspruchKontingent03;
		string _bezeichnungAnspruchKontingent04;
		string _bezeichnungAnspruchKontingent05;
		string _bezeichnungSaldoKontingent01;
		string _bezeichnungSaldoKontingent02;
		string _bezeichnungSaldoKontingent03;
		string _bezeichnungSaldoKontingent04;
		string _bezeichnungSaldoKontingent05;

		#endregion

		#region Constructor

		public DlgFehlzeitenDashboardMitarbeiter(DataFehlzeitenDashboardMitarbeiter aktDashboard)
			{
			this.Owner = (ContentControl)Application.Current.MainWindow;
			InitializeComponent();

			// The window is first sized relative to the main window and then given a fixed width
			// of 600, so the fixed width replaces whatever width the resize set.
			this.SetIsShadow(true);
			this.MyResizeToPercent(Application.Current.MainWindow, 85);
			this.Width = 600D;

			// Bindings in the markup resolve against this window's own properties, including
			// AktDashboard and the ten caption properties.
			DataContext = this;

			// AktDashboard has to be assigned before CheckButtons runs, because CheckButtons reads
			// the contingent names from it. With a null dashboard those reads would throw a
			// NullReferenceException.
			AktDashboard = aktDashboard;

			CheckButtons();
			}

		#endregion

		#region Properties

		public DataFehlzeitenDashboardMitarbeiter AktDashboard { get; }

		/// <summary>
		/// Every caption setter goes through the base class's SetProperty rather than assigning its
		/// backing field directly, so all ten captions take the same path.
		/// </summary>
		public string BezeichnungAnspruchKontingent01 {
			get {
				return _bezeichnungAnspruchKontingent01;
				}
			set {
				SetProperty(ref _bezeichnungAnspruchKontingent01, value);
				}
			}

		public string BezeichnungAnspruchKontingent02 {
			get {
				return _bezeichnungAnspruchKontingent02;
				}
			set {
				SetProperty(ref _bezeichnungAnspruchKontingent02, value);
				}
			}

		public string BezeichnungAnspruchKontingent03 {
			get {
				return _bezeichnungAnspruchKontingent03;
				}
			set {
				SetProperty(ref _bezeichnungAnspruchKontingent03, value);
				}
			}

		public string BezeichnungAnspruchKontingent04 {
			get {
				return _bezeichnungAnspruchKontingent04;
				}
			set {
				SetProperty(ref _bezeichnungAnspruchKontingent04, value);
				}
			}

		public string BezeichnungAnspruchKontingent05 {
			get {
				return _bezeichnungAnspruchKontingent05;
				}
			set {
				SetProperty(ref _bezeichnungAnspruchKontingent05, value);
				}
			}

		public string BezeichnungSaldoKontingent01 {
			get {
				return _bezeichnungSaldoKontingent01;
				}
			set {
				SetProperty(ref _bezeichnungSaldoKontingent01, value);
				}
			}

		public string BezeichnungSaldoKontingent02 {
			get {
				return _bezeichnungSaldoKontingent02;
				}
			set {
				SetProperty(ref _bezeichnungSaldoKontingent02, value);
				}
			}

		public string BezeichnungSaldoKontingent03 {
			get {
				return _bezeichnungSaldoKontingent03;
				}
			set {
				SetProperty(ref _bezeichnungSaldoKontingent03, value);
				}
			}

		public string BezeichnungSaldoKontingent04 {
			get {
				return _bezeichnungSaldoKontingent04;
				}
			set {
				SetProperty(ref _bezeichnungSaldoKontingent04, value);
				}
			}

		public string BezeichnungSaldoKontingent05 {
			get {
				return _bezeichnungSaldoKontingent05;
				}
			set {
				SetProperty(ref _bezeichnungSaldoKontingent05, value);
				}
			}

		#endregion

		/// <summary>
		/// Runs the base logic first, then builds the captions by joining each header to a
		/// contingent name with a single space. For example, if the translation returns "Anspruch"
		/// and contingent 01 is named "Urlaub", the caption becomes "Anspruch Urlaub". On a
		/// repeated call, only pairs whose name is still non-empty are overwritten, and a pair
		/// whose name has become empty keeps its earlier text.
		/// </summary>
		public override void CheckButtons()
			{
			base.CheckButtons();

			// Both translations are fetched once and reused for all five contingents.
			String Anspruch = MyGlobal.GetTranslation("GlobalHeader-Anspruch");
			String Saldo = MyGlobal.GetTranslation("GlobalHeader-Saldo");

			if (!String.IsNullOrEmpty(AktDashboard.BezeichnungKontingent01))
				{
				BezeichnungAnspruchKontingent01 = Anspruch + " " + AktDashboard.BezeichnungKontingent01;
				BezeichnungSaldoKontingent01 = Saldo + " " + AktDashboard.BezeichnungKontingent01;
				}
			if (!String.IsNullOrEmpty(AktDashboard.BezeichnungKontingent02))
				{
				BezeichnungAnspruchKontingent02 = Anspruch + " " + AktDashboard.BezeichnungKontingent02;
				BezeichnungSaldoKontingent02 = Saldo + " " + AktDashboard.BezeichnungKontingent02;
				}
			if (!String.IsNullOrEmpty(AktDashboard.BezeichnungKontingent03))
				{
				BezeichnungAnspruchKontingent03 = Anspruch + " " + AktDashboard.BezeichnungKontingent03;
				BezeichnungSaldoKontingent03 = Saldo + " " + AktDashboard.BezeichnungKontingent03;
				}
			if (!String.IsNullOrEmpty(AktDashboard.BezeichnungKontingent04))
				{
				BezeichnungAnspruchKontingent04 = Anspruch + " " + AktDashboard.BezeichnungKontingent04;
				BezeichnungSaldoKontingent04 = Saldo + " " + AktDashboard.BezeichnungKontingent04;
				}
			if (!String.IsNullOrEmpty(AktDashboard.BezeichnungKontingent05))
				{
				BezeichnungAnspruchKontingent05 = Anspruch + " " + AktDashboard.BezeichnungKontingent05;
				BezeichnungSaldoKontingent05 = Saldo + " " + AktDashboard.BezeichnungKontingent05;
				}
			}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
			{
			Close();
			}
		}
	}
