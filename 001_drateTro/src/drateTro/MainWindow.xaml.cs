/*
 * Runs the main window: the constructor sets theme colours, the year picker and the window's event
 * handlers. Once the host window first renders, HostWindowOnContentRendered runs the update check,
 * a short status request with an optional maintenance dialog, and the wiring of toolbar, help,
 * menu and the two session lookups, and only then starts login. After that,
 * MyFrame_ContentRendered adds each shown page to the breadcrumb list NavHistoryItems, and
 * UpdateBeschriftung refreshes the header labels and reloads AlleMitarbeiter for the Mitarbeiter
 * lookup. Shared state lives in MyPageFactory and MySession, which this class both reads and
 * writes.
 */
using Kjs.AppLife.Update.Controller;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.VisualStyles;
using System.Windows.Input;
using System.Windows.Threading;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAnleitungPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;

using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;

using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro
{
	/// <summary>
	/// Interaktionslogik für MainWindow.xaml
	/// </summary>
	public partial class MainWindow : MyRadWindowBase
	{
		/// <summary>
		/// One breadcrumb entry built by AddFrameNavigationHistory; NavigateBack navigates to the
		/// PageType of an entry.
		/// </summary>
		public class BreadCrumbItem
		{
			public Type PageType { get; set; }
			public string Title { get; set; }

			/// <summary>
			/// An entry without a PageType can be shown but offers no page to go to.
			/// </summary>
			public bool IsClickable => PageType != null;
		}

		#region Fields
		private DelegateCommand _commandChooseMitarbeiter;
		private DelegateCommand _commandChooseMandant;
		private DataMenuItem _selectedNavigationItem;
		/// <summary>
		/// Created in the constructor, filled with the XAML buttons in InitToolbar and then handed
		/// to MyPageFactory as the same instance.
		/// </summary>
		private MyToolbarItems _toolbarItems;
		private int _aktMandantMitarbeiterLfdNr;
		private bool isMitarbeiterVisible;
		private RadObservableCollection<DataMenuItem> _navigationItems;
		private RadObservableCollection<BreadCrumbItem> _navHistoryItems;
		private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _alleMitarbeiter;
		private MyBridalorSessionDataMitarbeiterLookup _sessionDataMitarbeiterLookup;
		private MyBridalorSessionDataMandantLookup _sessionDataMandantLookup;
		/// <summary>
		/// Keeps every logged line, because SchreibeLog rewrites the whole log file on each call.
		/// </summary>
		private List<string> _logfile;
		private string _bezeichnungBetrieb;
		private string _bezeichnungMitarbeiter;
		private bool _isShowborder;
		#endregion Fields

		// Current state flag
		public WindowState CurrentState { get; set; }
		public double InitialTop { get; set; }
		public double InitialLeft { get; set; }
		/// <summary>
		/// Filled from the first maximized size seen in MainWindow_SizeChanged; 0 means nothing has
		/// been recorded yet, so only the first value is kept.
		/// </summary>
		public int MaxScreenHeight { get; set; }
		public int MaxScreenWidth { get; set; }

		/// <summary>
		/// Its IsAccess checks decide which Mitarbeiter list is loaded and whether Ctrl+M may open
		/// the Personalakte page; InitZugriffsrechte fills it from the web API.
		/// </summary>
		public MyZugriffsrechte Zugriffsrechte { get; set; }

		public MainWindow()
		{
			// The palette is set before InitializeComponent, so the controls created from XAML
			// already use the light preset and these read-only colours.
			Telerik.Windows.Controls.VisualStudio2013Palette.LoadPreset(Telerik.Windows.Controls.VisualStudio2013Palette.ColorVariation.Light);
			Telerik.Windows.Controls.VisualStudio2013Palette.Palette.ReadOnlyBackgroundColor = System.Windows.Media.Color.FromArgb(255, 255, 255, 255);
			Telerik.Windows.Controls.VisualStudio2013Palette.Palette.ReadOnlyBorderColor = System.Windows.Media.Color.FromArgb(255, 0, 122, 204);
			Telerik.Windows.Controls.VisualStudio2013Palette.Palette.ReadOnlyOpacity = 0.6;

			this._toolbarItems = new MyToolbarItems();
			// Must exist before the first SchreibeLog call below, which adds to this list.
			this._logfile = new List<string>();

			this.IsMitarbeiterVisible = false;
			this.InitialTop = -1;
			this.InitialLeft = -1;
			SchreibeLog("Vor InitializeComponent.");

			this.InitializeComponent();
			SchreibeLog("Nach InitializeComponent.");

			// XAML bindings resolve against this window, for example NavHistoryItems, IsShowBorder
			// and the two choose commands.
			this.DataContext = this;
			MyGlobal.Sprache = privoRo.Global.MyGlobal.eSprache.deutsch;
			// The year picker shows only the year; typed text goes through
			// DateJahr_ParseDateTimeValue instead of normal date parsing.
			this.DateJahr.Culture = MyGlobal.CloneCultureInfo;
			this.DateJahr.Culture.DateTimeFormat.ShortDatePattern = "yyyy";
			this.DateJahr.ParseDateTimeValue += DateJahr_ParseDateTimeValue;
			this.DateJahr.SelectedValue = DateTime.Now;
			this.BtnHome.Click += this.OnHomeClick;
			this.BtnManual.Click += this.OnManualClick;
			this.PreviewClosed += new System.EventHandler<WindowPreviewClosedEventArgs>(MainWindow_PreviewClosed);
			this.Closed += new System.EventHandler<WindowClosedEventArgs>(MainWindow_Closed);
			Zugriffsrechte = new MyZugriffsrechte();
			SizeChanged += MainWindow_SizeChanged; // to limit sizing to 85% of screensize
			PreviewKeyDown += MainWindow_PreviewKeyDown;
			CurrentState = WindowState;
		}

		/// <summary>
		/// The startup sequence is hooked to the host window's ContentRendered, so it runs only
		/// after the window has been drawn once.
		/// </summary>
		protected override void OnHostCreated(HostWindowCreatedEventArgs args)
		{
			base.OnHostCreated(args);
			args.HostWindow.ContentRendered += this.HostWindowOnContentRendered;
		}

		private void HostWindowOnContentRendered(object sender, EventArgs e)
		{
			if (!(sender is System.Windows.Window window))
			{
				return;
			}

			// Detached at once, so the startup sequence runs a single time even if content is
			// rendered again.
			window.ContentRendered -= this.HostWindowOnContentRendered;
			window.ShowInTaskbar = true;

			string[] args = Environment.GetCommandLineArgs();

			try
			{
				SchreibeLog("Vor AutoUpdate. Intranet: " + (MyGlobal.IsIntranet ? "ja" : "nein"));
				// True means an update was downloaded or the application is shutting down. The
				// window closes so the updater can replace the running program.
				if (AutoUpdate())
				{
					this.Close();
					return;
				}
				SchreibeLog("Nach AutoUpdate.");
			}
			catch (Exception exception)
			{
				// Any exception while checking for updates shows the error and closes the window;
				// no login happens.
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerUpdateServer"), exception);
				this.Close();
				return;
			}

			// Task.Run starts the async request on a pool thread, so the blocking Wait on the UI
			// thread does not deadlock on a continuation that needs that same thread.
			Task<DataServerStatusClient> runningTask = Task.Run(() => this.IsWartungCall());

			runningTask.Wait();

			var response = runningTask.Result;

			// A null response (timeout or any error) or KeineNachricht goes straight on; for any
			// other mode the user must pick Weiter, or the window closes.
			if (response != null && response.Mode != DataServerStatusClient.eMode.KeineNachricht)
			{
				DlgWartung wartung = new DlgWartung(response);

				wartung.ShowDialog();

				if (wartung.AktAuswahl != DlgWartung.DlgWartungResult.Weiter)
				{
					this.Close();
					return;
				}
			}

			// The buttons are assigned to _toolbarItems and the lookups are wired here, before
			// ModelLogin.Login, so pages shown after login find them ready.
			this.InitToolbar();

			MyPageFactory.MyMainWindow = this;
			MyPageFactory.ToolbarItems = this._toolbarItems;
			MyGlobal.InitLicences();

			Help.ModelHilfeMain.InitHelp(this);

			InitHamburgerMenu();
			this.InitSessionDataMitarbeiterLookup();
			this.InitSessionDataMandantLookup();

			// The switch is matched case-insensitively, so "/NoDongle" counts too.
			bool noDongle = args.Any(a => a.ToLower() == "/nodongle");
			SchreibeLog("Vor Login.");
			ModelLogin.Login(this, noDongle);
		}

		/// <summary>
		/// Called once, from the first maximized SizeChanged. It leaves the maximized state and
		/// passes the recorded maximized width and height with 85 to MyResizeToPercent.
		/// </summary>
		private void SetWindowLocation()
		{
			this.WindowState = WindowState.Normal;
			this.MyResizeToPercent(MaxScreenWidth, MaxScreenHeight, 85);
		}

		private void MainWindow_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// The Control flag is tested as a bit, so Ctrl+Shift+M also opens the Mitarbeiter
			// choice. F3 needs no modifier. The preview event catches the keys wherever focus is
			// inside the window.
			if (e.Key == Key.M && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
			{
				this.ExecuteChooseMitarbeiter(null);
			}
			else if (e.Key == Key.F3)
			{
				this.ExecuteChooseMandant(null);
			}
		}

		private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Only a maximized size is recorded. The handler is removed before SetWindowLocation,
			// so the resize it causes does not run this code again.
			if (this.WindowState == WindowState.Maximized)
			{
				if (this.MaxScreenHeight == 0)
					this.MaxScreenHeight = (int)e.NewSize.Height;
				if (this.MaxScreenWidth == 0)
					this.MaxScreenWidth = (int)e.NewSize.Width;

				this.SizeChanged -= MainWindow_SizeChanged;
				SetWindowLocation();
			}
		}

		/// <summary>
		/// Fetches the status JSON with caching switched off and a two-second timeout. A timeout
		/// (TaskCanceledException) or any other exception returns null, which the caller treats
		/// like having no message.
		/// </summary>
		public async Task<DataServerStatusClient> IsWartungCall()
		{
			try
			{
				using (var httpClient = new HttpClient())
				{
					httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
					{
						NoCache = true
					};
					httpClient.DefaultRequestHeaders.Add("Pragma", "no-cache");
					httpClient.Timeout = TimeSpan.FromSeconds(2);


					using (var response = await httpClient.GetAsync("https://www.status-server.example/status/status.json"))
					{
						return JsonConvert.DeserializeObject<DataServerStatusClient>(await response.Content.ReadAsStringAsync());
					}
				}
			}
			catch (TaskCanceledException)
			{
				return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public void InitZugriffsrechte()
		{
			// Loads the main-menu access rights through WebApiLohn and passes the result to
			// Zugriffsrechte.Init.
			var result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, new LohnRequest());
			Zugriffsrechte.Init(result);
		}

		/// <summary>
		/// Finds the lookup control by its XAML name; if several matched, the last one stays in the
		/// property. It is bound to AlleMitarbeiter, which is later cleared and refilled in place,
		/// so the lookup sees every reload.
		/// </summary>
		private void InitSessionDataMitarbeiterLookup()
		{
			foreach (var element in this.ChildrenOfType<MyBridalorSessionDataMitarbeiterLookup>())
			{
				if (!string.IsNullOrEmpty(element.Name) &&
					element.Name == "sessionDataMitarbeiter")
				{
					this.SessionDataMitarbeiterLookup = element;
					this.SessionDataMitarbeiterLookup.ItemsSource = this.AlleMitarbeiter;

					this.SessionDataMitarbeiterLookup.Click += SessionDataMitarbeiterLookup_Click;
					this.SessionDataMitarbeiterLookup.MitarbeiterChoosen += this.SessionDataMitarbeiterLookup_MitarbeiterChoosen;
				}
			}
		}

		private void SessionDataMitarbeiterLookup_MitarbeiterChoosen(object sender, MyBridalorSessionDataMitarbeiterLookup.MitarbeiterChoosenEventArgs e)
		{
			// A null choice is ignored.
			if (e.Mitarbeiter != null)
			{
				// With the enterprise list right, the chosen Mitarbeiter can belong to another
				// Mandant; the session then switches to that Mandant before MyPageFactory selects
				// the Mitarbeiter.
				if (this.Zugriffsrechte.IsAccess("Lohn#Enterprise#Mitarbeiterliste") && e.Mitarbeiter.FkMandantLfdNr != MySession.AktMandant.MandantLfdNr)
				{
					MySession.SelectMandant(e.Mitarbeiter.FkMandantLfdNr, false);
				}
				MyPageFactory.OnSelectMitarbeiter(e.Mitarbeiter.InternetMandantLohnMitarbeiterLfdNr);
			}
		}

		/// <summary>
		/// The Mandant lookup starts collapsed; UpdateBeschriftung makes it visible once a Mandant
		/// with a number above 0 is active.
		/// </summary>
		private void InitSessionDataMandantLookup()
		{
			foreach (var element in this.ChildrenOfType<MyBridalorSessionDataMandantLookup>())
			{
				if (!string.IsNullOrEmpty(element.Name) &&
					element.Name == "sessionDataMandant")
				{
					this.SessionDataMandantLookup = element;
					this.SessionDataMandantLookup.Visibility = System.Windows.Visibility.Collapsed;
					this.SessionDataMandantLookup.Click += SessionDataMandantLookup_Click;
					this.SessionDataMandantLookup.ItemChoosen += this.SessionDataMandantLookup_ItemChoosen;
				}
			}
		}

		private void SessionDataMitarbeiterLookup_Click(object sender, RoutedEventArgs e)
		{
			MyPageFactory._instance.OnMitarbeiterAuswaehlenClick(sender, e);
			// After the factory's choice handler, the lookup is set back to the session's current
			// Mitarbeiter, or 0 if none is set.
			this.SessionDataMitarbeiterLookup.Wert = MySession.AktMitarbeiter == null ? 0 : MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
		}

		private void SessionDataMandantLookup_Click(object sender, RoutedEventArgs e)
		{
			MyPageFactory._instance.OnMandantAuswaehlenClick(sender, e);
			// Reads MySession.AktMandant without a null check, so a Mandant must be active when
			// this runs. The breadcrumb history is emptied afterwards.
			this.SessionDataMandantLookup.Wert = MySession.AktMandant.MandantLfdNr;
			this.ClearFrameNavigationHistory();
		}

		private void SessionDataMandantLookup_ItemChoosen(object sender, MyBridalorSessionDataMandantLookup.ItemChoosenEventArgs e)
		{
			if (e.Mandant != null)
			{
				MyPageFactory._instance.SelectMandant(e.Mandant, true);
			}
		}

		/// <summary>
		/// Only a RadButton named mainWindowHamburger gets the toggle handler.
		/// </summary>
		private void InitHamburgerMenu()
		{
			foreach (RadButton btn in this.ChildrenOfType<RadButton>())
			{
				if (!string.IsNullOrEmpty(btn.Name) &&
					btn.Name == "mainWindowHamburger")
				{
					btn.Click += OnInitHamburgerMenu;
				}
			}
		}

		private void OnInitHamburgerMenu(object sender, RoutedEventArgs e)
		{
			if (this.navigationView != null)
			{
				// Compact becomes Expanded; any other mode, Expanded included, becomes Compact.
				if (this.navigationView.DisplayMode == NavigationViewDisplayMode.Compact)
				{
					this.navigationView.DisplayMode = NavigationViewDisplayMode.Expanded;
				}
				else
				{
					this.navigationView.DisplayMode = NavigationViewDisplayMode.Compact;
				}
			}
		}

		private void MainWindow_PreviewClosed(object sender, WindowPreviewClosedEventArgs e)
		{
			// The current page gets OnPageExit before the frame is emptied. The Home and Manual
			// handlers attached in the constructor are removed here.
			IMyPage myPage = this.MyFrame.Content as IMyPage;
			if (myPage != null)
			{
				myPage.OnPageExit();
			}
			this.MyFrame.Content = null;

			this.BtnHome.Click -= OnHomeClick;
			this.BtnManual.Click -= OnManualClick;
		}

		private void MainWindow_Closed(object sender, WindowClosedEventArgs e)
		{
			// Runs after PreviewClosed, once the window has really closed.
			MyPageFactory.Exit();
		}

		private void OnHomeClick(object sender, RoutedEventArgs e)
		{
			MyPageFactory.GoHome();
		}

		private void OnManualClick(object sender, RoutedEventArgs e)
		{
			// Opens the manual page with an empty LohnRequest and no further argument.
			MyPageFactory.GoTo(typeof(PageLohnAnleitungMain), new LohnRequest(), null);
		}

		private void OnExitClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void InitToolbar()
		{
			// Each named toolbar control from XAML is copied into _toolbarItems, which also
			// becomes the toolbar's DataContext; MyPageFactory then receives this same instance.
			this.ToolbarCommands.DataContext = this._toolbarItems;

			this._toolbarItems.BtnAccessDenied = this.BtnAccessDenied;
			this._toolbarItems.BtnAccessGranted = this.BtnAccessGranted;
			this._toolbarItems.BtnAddUser = this.BtnAddUser;
			this._toolbarItems.BtnBarcode = this.BtnBarcode;
			this._toolbarItems.BtnCalc = this.BtnCalc;
			this._toolbarItems.BtnDetails = this.BtnDetails;
			this._toolbarItems.BtnCalendar12 = this.BtnCalendar12;
			this._toolbarItems.BtnClipboardCopy = this.BtnClipboardCopy;
			this._toolbarItems.BtnClipboardPaste = this.BtnClipboardPaste;
			this._toolbarItems.BtnClock = this.BtnClock;
			this._toolbarItems.BtnCloudUpload = this.BtnCloudUpload;
			this._toolbarItems.BtnCook = this.BtnCook;
			this._toolbarItems.BtnCopy = this.BtnCopy;
			this._toolbarItems.BtnDatevLohn = this.BtnDatevLohn;
			this._toolbarItems.BtnDebug = this.BtnDebug;
			this._toolbarItems.BtnDocumentAdd = this.BtnDocumentAdd;
			this._toolbarItems.BtnDocumentDelete = this.BtnDocumentDelete;
			this._toolbarItems.BtnDocumentEdit = this.BtnDocumentEdit;
			this._toolbarItems.BtnDocumentSign = this.BtnDocumentSign;
			this._toolbarItems.BtnDocumentView = this.BtnDocumentView;
			this._toolbarItems.BtnEditRollen = this.BtnEditRollen;
			this._toolbarItems.BtnEditUser = this.BtnEditUser;
			this._toolbarItems.BtnEinstellungenAuswertungen = this.BtnEinstellungenAuswertungen;
			this._toolbarItems.BtnExportExcel = this.BtnExportExcel;
			this._toolbarItems.BtnFilter = this.BtnFilter;
			this._toolbarItems.BtnFilterActive = this.BtnFilterActive;
			this._toolbarItems.BtnFolderAdd = this.BtnFolderAdd;
			this._toolbarItems.BtnFolderDelete = this.BtnFolderDelete;
			this._toolbarItems.BtnFolderEdit = this.BtnFolderEdit;
			this._toolbarItems.BtnGarbage = this.BtnGarbage;
			this._toolbarItems.BtnGear = this.BtnGear;
			this._toolbarItems.BtnImportExcel = this.BtnImportExcel;
			this._toolbarItems.BtnInitRollen = this.BtnInitRollen;
			this._toolbarItems.BtnListFinished = this.BtnListFinished;
			this._toolbarItems.BtnListLabel = this.BtnListLabel;
			this._toolbarItems.BtnListNotFinished = this.BtnListNotFinished;
			this._toolbarItems.BtnLock = this.BtnLock;
			this._toolbarItems.BtnMail = this.BtnMail;
			this._toolbarItems.BtnMenu = this.BtnMenu;
			this._toolbarItems.BtnNewUser = this.BtnNewUser;
			this._toolbarItems.BtnNewUserPersonalakte = this.BtnNewUserPersonalakte;
			this._toolbarItems.BtnRemoveUserPersonalakte = this.BtnRemoveUserPersonalakte;
			this._toolbarItems.BtnEditSeite1 = this.BtnEditSeite1;
			this._toolbarItems.BtnOpen = this.BtnOpen;
			this._toolbarItems.BtnOpenCashier = this.BtnOpenCashier;
			this._toolbarItems.BtnOpenClock = this.BtnOpenClock;
			this._toolbarItems.BtnOpenDownload = this.BtnOpenDownload;
			this._toolbarItems.BtnOpenExcel = this.BtnOpenExcel;
			this._toolbarItems.BtnOpenInvoice = this.BtnOpenInvoice;
			this._toolbarItems.BtnOpenPdf = this.BtnOpenPdf;
			this._toolbarItems.BtnOpenPerson = this.BtnOpenPerson;
			this._toolbarItems.BtnOrganigram = this.BtnOrganigram;
			this._toolbarItems.BtnPrint = this.BtnPrint;
			this._toolbarItems.BtnPrintGear = this.BtnPrintGear;
			this._toolbarItems.BtnProcess = this.BtnProcess;
			this._toolbarItems.BtnRefresh = this.BtnRefresh;
			this._toolbarItems.BtnRemoveUser = this.BtnRemoveUser;
			this._toolbarItems.BtnSave = this.BtnSave;
			this._toolbarItems.BtnSavePdf = this.BtnSavePdf;
			this._toolbarItems.BtnScanner = this.BtnScanner;
			this._toolbarItems.BtnSms = this.BtnSms;
			this._toolbarItems.BtnSort = this.BtnSort;
			this._toolbarItems.BtnSync = this.BtnSync;
			this._toolbarItems.BtnTableEdit = this.BtnTableEdit;
			this._toolbarItems.BtnTravel = this.BtnTravel;
			this._toolbarItems.BtnUnionUser = this.BtnUnionUser;
			this._toolbarItems.BtnUnlock = this.BtnUnlock;
			this._toolbarItems.BtnUserInfo = this.BtnUserInfo;
			this._toolbarItems.BtnHome = this.BtnHome;
			this._toolbarItems.DateJahr = this.DateJahr;
			this._toolbarItems.LblJahr = this.LblJahr;
			this._toolbarItems.MyBusyIndicator = this.MyBusyIndicator;
		}

		private void DateJahr_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
		{
			// Non-numeric text leaves result at 0, so it fails the range check. Only 1900 to 2099
			// is accepted, as January 1 of that year: "1999" works, while "24" or "abc" fail.
			int.TryParse(args.TextToParse.ToLower(), out int result);

			if (result >= 1900 && result <= 2099)
			{
				args.Result = new DateTime(result, 1, 1);
				args.IsParsingSuccessful = true;
			}
			else
			{
				args.IsParsingSuccessful = false;
			}
		}

		/// <summary>
		/// Prüft, ob ein Update vorliegt, und lädt es gegebenenfalls herunter
		/// </summary>
		/// <returns>true, wenn ein Update heruntergeladen wurde oder die Anwendung beendet wird</returns>
		private bool AutoUpdate()
		{
			// With a debugger attached no check runs, and false lets startup go on.
			if (Debugger.IsAttached)
				return false;

			bool isUpdate = false;

			// The controller is created in a container; both are disposed at the end of the
			// method.
			var container = new System.ComponentModel.Container();
			var updateController = new UpdateController(container)
			{
				ApplicationId = new Guid("00000000-0000-0000-0000-000000000000"),
				UpdateLocation = "https://download.update-server.example/downloadClient",
				PublicKeyToken = "<RSAKeyValue><Modulus>YOUR_UPDATE_PUBLIC_KEY</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>",
				UseHostAssemblyVersion = true,
				ElevationType = UpdateElevationType.NoElevation,
				AutoDetectProxy = false,
				AutoCopyCommandLine = true,
				EnableAutoChaining = true
			};

			SchreibeLog("Vor isUpdate");
			var updateAvailable = updateController.CheckForUpdate();
			SchreibeLog("Status IsUpdate:" + updateAvailable);

			// Holds the result of the previous update attempt and may be null, hence the
			// null-conditional access to ErrorText.
			var lastUpdate = updateController.ReadLastUpdateInformation();
			SchreibeLog("LstUpdate:" + lastUpdate);

			if (updateAvailable)
			{
				// An error text from the last update attempt is shown before trying again. If the
				// user declines, the application shuts down and true is returned.
				if (!string.IsNullOrWhiteSpace(lastUpdate?.ErrorText))
				{
					DlgUpdateError error = new DlgUpdateError(lastUpdate.ErrorText);
					error.ShowDialog();

					if (!error.IsOk)
					{
						Application.Current.Shutdown();
						return true;
					}
				}
			}

			// Reached with an available update only when there was no earlier error text or the
			// user confirmed the error dialog. After the download dialog closes, true is returned,
			// whatever the dialog reported.
			if (updateAvailable)
			{
				DlgDownloadUpdate downloadUpdate = new DlgDownloadUpdate()
				{
					UpdateContoller = updateController
				};
				downloadUpdate.Go();
				downloadUpdate.ShowDialog();
				isUpdate = true;
			}

			updateController.Dispose();
			container.Dispose();

			return isUpdate;
		}

		/// <summary>
		/// Called with the page that is now shown. Reads MySession.AktMandant without a null check,
		/// so a Mandant must be set. CurrentUserName is filled only for developer logins and is
		/// null otherwise.
		/// </summary>
		public void UpdateBeschriftung(object content)
		{
			SessionDataMandant sessionMandant = MySession.AktMandant;
			SessionDataMandantMitarbeiter sessionMitarbeiter = MySession.AktMitarbeiter;

			this.CurrentUserName = MySession.IsCurrentLoginDevoleper ? MySession.CurrentUserName : null;
			this.BezeichnungBetrieb = sessionMandant.BezeichnungBetrieb;
			this.BezeichnungMitarbeiter = sessionMitarbeiter == null ? null : sessionMitarbeiter.GetKurzname();

			// The Mitarbeiter lookup shows only for pages that implement IMyPageMitarbeiter.
			this.IsMitarbeiterVisible = content is IMyPageMitarbeiter;
			if (this.SessionDataMitarbeiterLookup != null)
			{
				this.SessionDataMitarbeiterLookup.Visibility = this.IsMitarbeiterVisible ? Visibility.Visible : Visibility.Collapsed;
			}

			// The list is reloaded only when the session has a Mitarbeiter with a number above 0
			// and the page is a Mitarbeiter page; otherwise AlleMitarbeiter keeps its previous
			// contents.
			if ((sessionMitarbeiter?.MandantMitarbeiterLfdNr ?? 0) > 0 && this.IsMitarbeiterVisible)
			{
				this.LoadAlleMitarbeiter(content);
				this.SessionDataMitarbeiterLookup.Wert = sessionMitarbeiter == null ? 0 : sessionMitarbeiter.MandantMitarbeiterLfdNr;
			}

			// ItemsSource is set once, the first time the session's Mandant list is not empty.
			if (MySession.ListeMandanten.Count > 0 && this.SessionDataMandantLookup.ItemsSource == null)
			{
				this.SessionDataMandantLookup.ItemsSource = MySession.ListeMandanten;
			}

			// Lookup and navigation view become visible only once a Mandant with a number above 0
			// is active.
			if ((sessionMandant?.MandantLfdNr ?? 0) > 0)
			{
				this.SessionDataMandantLookup.Wert = sessionMandant.MandantLfdNr;
				this.SessionDataMandantLookup.Visibility = Visibility.Visible;
				this.navigationView.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Replaces the contents in place, so the lookup bound to AlleMitarbeiter updates.
		/// tableMitarbeiter must not be null because ToList is called on it.
		/// </summary>
		internal void UpdateMitarbeiter(RadObservableCollection<DataLohnMitarbeiterliste> tableMitarbeiter)
		{
			this.AlleMitarbeiter.Clear();

			this.AlleMitarbeiter.AddRange(ToDataLohnMitarbeiterlisteEnterprise(tableMitarbeiter.ToList()));
		}

		internal void EnsureMitarbeiterImLookup(DataLohnMitarbeiterlisteEnterprise mitarbeiter)
		{
			// A null Mitarbeiter, a number below 1, or a lookup that is not wired yet leaves
			// everything unchanged.
			if (mitarbeiter == null || mitarbeiter.InternetMandantLohnMitarbeiterLfdNr < 1 || this.SessionDataMitarbeiterLookup == null)
			{
				return;
			}

			// Matched by InternetMandantLohnMitarbeiterLfdNr, so an entry already in the list is
			// not added twice; the lookup is then set to it and refreshed.
			if (!this.AlleMitarbeiter.Any(a => a.InternetMandantLohnMitarbeiterLfdNr == mitarbeiter.InternetMandantLohnMitarbeiterLfdNr))
			{
				this.AlleMitarbeiter.Add(mitarbeiter);
			}

			this.SessionDataMitarbeiterLookup.Wert = mitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
			this.SessionDataMitarbeiterLookup.RefreshSelection();
		}

		/// <summary>
		/// Clears AlleMitarbeiter and refills it from one of two web API commands, chosen by the
		/// enterprise list right. If the result or its list is null, the list stays empty.
		/// </summary>
		private void LoadAlleMitarbeiter(object content)
		{
			this.AlleMitarbeiter.Clear();

			string menuItemName = null;
			if (content is IMyPageMitarbeiter)
			{
				// The page's MyPageAttribute supplies the access-right name sent as
				// QueryParamString; without the attribute it is null.
				MyPageAttribute attr = Attribute.GetCustomAttribute(content.GetType(), typeof(MyPageAttribute)) as MyPageAttribute;
				menuItemName = attr == null ? null : attr.BezeichnungZugriffsrecht;
			}
			if (this.Zugriffsrechte.IsAccess("Lohn#Enterprise#Mitarbeiterliste"))
			{
				LohnRequest viewModelRequest = new LohnRequest();
				viewModelRequest.QueryParamString = menuItemName;
				viewModelRequest.QueryParamBool1 = false;

				LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteMitarbeiterEnterprise, viewModelRequest);

				if (result?.MitarbeiterlisteEnterprise != null)
				{
					this.AlleMitarbeiter.AddRange(result.MitarbeiterlisteEnterprise);
				}
			}
			else
			{
				// Without the enterprise right, only Mitarbeiter released by access rights are
				// loaded, and they are converted into the enterprise item type used by the lookup.
				var request = new LohnRequest();
				request.QueryParamString = menuItemName;
				request.QueryParamBool1 = true;
				request.QueryParamBool2 = true;
				var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteForMitarbeiter, request);

				if (result?.LohnMitarbeiterliste != null)
				{
					this.AlleMitarbeiter.AddRange(ToDataLohnMitarbeiterlisteEnterprise(result.LohnMitarbeiterliste));
				}
			}
		}

		/// <summary>
		/// Copies the seven listed fields into new enterprise items; all other fields keep their
		/// defaults. A null list gives an empty result.
		/// </summary>
		private List<DataLohnMitarbeiterlisteEnterprise> ToDataLohnMitarbeiterlisteEnterprise(List<DataLohnMitarbeiterliste> listeMitarbeiter)
		{
			var result = new List<DataLohnMitarbeiterlisteEnterprise>();
			if (listeMitarbeiter != null)
			{
				foreach (DataLohnMitarbeiterliste item in listeMitarbeiter)
				{
					result.Add(new DataLohnMitarbeiterlisteEnterprise
					{
						InternetMandantLohnMitarbeiterLfdNr = item.InternetMandantLohnMitarbeiterLfdNr,
						Vorname = item.Vorname,
						Familienname = item.Familienname,
						Mitarbeiternummer = item.Mitarbeiternummer,
						BetrieblichePersonalnummer = item.BetrieblichePersonalnummer,
						Eintritt = item.Eintritt,
						Austritt = item.Austritt,
					});
				}
			}

			return result;
		}

		/// <summary>
		/// Writes nothing unless MyGlobal.IsLoggingActive is set. Each call appends to _logfile and
		/// rewrites the whole file under a relative path, so it lands in the current working
		/// directory. Any exception is swallowed, so logging cannot stop the caller.
		/// </summary>
		public void SchreibeLog(string text)
		{
			try
			{
				if (!MyGlobal.IsLoggingActive)
				{
					return;
				}

				this._logfile.Add(text);
				File.WriteAllLines("Bridalor Logdatei.txt", this._logfile);
			}
			catch { }
		}

		private void MyLBToolbarButton_Click(object sender, RoutedEventArgs e)
		{
			// NavigateBack reads the second-to-last entry, so it needs at least two.
			if (this.NavHistoryItems.Count > 1)
			{
				this.NavigateBack();
			}
		}

		public void ClearFrameNavigationHistory()
		{
			this.NavHistoryItems.Clear();
		}

		#region Event handlers

		private void navigationView_ItemClick(object sender, RoutedEventArgs e)
		{
			// Items without a PageType are ignored. For the others the breadcrumb is emptied, and
			// IsShowBorder is true only for the settings main page.
			if (e.OriginalSource is RadNavigationViewItem source)
			{
				if ((source.DataContext is DataMenuItem dataMenuItem))
				{
					if (dataMenuItem.PageType == null)
					{
						return;
					}
					this.ClearFrameNavigationHistory();

					if (dataMenuItem.PageType == typeof(drateTro.LohnEinstellungenPages.PageLohnEinstellungenMain))
					{
						this.IsShowBorder = true;
					}
					else
					{
						this.IsShowBorder = false;
					}
				}
			}
		}

		/// <summary>
		/// Navigates to the second-to-last entry, then drops the last two entries. When that page
		/// renders, MyFrame_ContentRendered appends it again: [A,B,C] gives GoTo B, then [A], then
		/// [A,B] after rendering.
		/// </summary>
		private void NavigateBack()
		{
			RadObservableCollection<BreadCrumbItem> newBreadCrumb = new RadObservableCollection<BreadCrumbItem>();
			newBreadCrumb.AddRange(this.NavHistoryItems);

			MyPageFactory.GoTo(newBreadCrumb[newBreadCrumb.Count - 2].PageType, null, null);

			newBreadCrumb.Remove(newBreadCrumb.Last());
			newBreadCrumb.Remove(newBreadCrumb.Last());

			// A new collection is assigned so the setter also notifies IsButtonHistoryBackVisible.
			this.NavHistoryItems = newBreadCrumb;

		}

		/// <summary>
		/// Builds a new list; when it has more than one entry, the last one is replaced by the new
		/// page: [A] plus B gives [A,B], and [A,B] plus C gives [A,C].
		/// </summary>
		private void AddFrameNavigationHistory(IMyPage page)
		{
			RadObservableCollection<BreadCrumbItem> newBreadCrumb = new RadObservableCollection<BreadCrumbItem>();
			newBreadCrumb.AddRange(this.NavHistoryItems.ToList());

			if (newBreadCrumb.Count > 1)
			{
				// remove last dummy entry
				newBreadCrumb.Remove(newBreadCrumb.Last());
			}

			BreadCrumbItem newItem = new BreadCrumbItem()
			{
				PageType = page.GetType()
			};

			newItem.Title = page.PageTitle;

			// The title falls back to the translation of TitleBezeichnungKey, and to "" if that
			// key is empty too.
			if (string.IsNullOrEmpty(page.PageTitle))
			{
				newItem.Title = string.IsNullOrEmpty(page.TitleBezeichnungKey) ? "" : MyGlobal.GetTranslation(page.TitleBezeichnungKey);
			}

			newBreadCrumb.Add(newItem);

			this.NavHistoryItems = newBreadCrumb;
		}

		/// <summary>
		/// Runs each time the frame renders new content; only pages implementing IMyPage go into
		/// the history.
		/// </summary>
		private void MyFrame_ContentRendered(object sender, EventArgs e)
		{
			System.Windows.Controls.Frame frame = sender as System.Windows.Controls.Frame;

			if (frame != null)
			{
				IMyPage myPage = frame.Content as IMyPage;
				if (myPage != null)
				{
					this.AddFrameNavigationHistory(myPage);
				}
			}
		}

		private void ExecuteChooseMandant(object obj)
		{
			// The F3 key and CommandChooseMandant both end here; the factory handler gets null for
			// sender and args.
			MyPageFactory._instance.OnMandantAuswaehlenClick(null, null);
		}

		private void ExecuteChooseMitarbeiter(object obj)
		{
			if (this.MyFrame == null)
			{
				return;
			}

			// The current page is exited first, even when the missing Personalakte right then ends
			// the method without navigating.
			IMyPage myPage = this.MyFrame.Content as IMyPage;
			if (myPage != null)
			{
				myPage.OnPageExit();
			}

			// Outside a Mitarbeiter page, Ctrl+M goes to the Personalakte main page; on a
			// Mitarbeiter page it opens the choice dialog instead.
			if (!(this.MyFrame.Content is IMyPageMitarbeiter))
			{
				if (!this.Zugriffsrechte.IsAccess("Hauptmenü#Personalakte"))
					return;

				MyPageFactory.GoTo(typeof(drateTro.LohnPersonalaktePages.PageLohnPersonalakteMain), null, null);
			}
			else
			{
				MyPageFactory._instance.OnMitarbeiterAuswaehlenClick(null, null);
			}
		}

		#endregion Event handlers

		#region Properties

		/// <summary>
		/// Created on first read. Assigning a new collection also raises
		/// IsButtonHistoryBackVisible, which is computed from it.
		/// </summary>
		public RadObservableCollection<BreadCrumbItem> NavHistoryItems
		{
			get { return this._navHistoryItems ?? (this._navHistoryItems = new RadObservableCollection<BreadCrumbItem>()); }
			set
			{
				this.SetProperty(ref this._navHistoryItems, value, "NavHistoryItems");
				this.OnPropertyChanged("IsButtonHistoryBackVisible");
			}
		}

		public RadObservableCollection<DataMenuItem> NavigationItems
		{
			// Created on first read; the setter only stores a different reference.
			get { return this._navigationItems ?? (this._navigationItems = new RadObservableCollection<DataMenuItem>()); }
			set
			{
				if (this._navigationItems != value)
				{
					this._navigationItems = value;
				}
			}
		}

		/// <summary>
		/// True with two or more entries, the same condition MyLBToolbarButton_Click checks.
		/// </summary>
		public bool IsButtonHistoryBackVisible
		{
			get { return this.NavHistoryItems.Count > 1; }
		}

		public int AktMandantMitarbeiterLfdNr
		{
			get { return this._aktMandantMitarbeiterLfdNr; }
			set { SetProperty(ref this._aktMandantMitarbeiterLfdNr, value, "AktMandantMitarbeiterLfdNr"); }
		}

		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> AlleMitarbeiter
		{
			// Has no setter; this one instance, created on first read, is the lookup's ItemsSource
			// and is only changed in place.
			get { return this._alleMitarbeiter ?? (this._alleMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>()); }
		}

		public MyBridalorSessionDataMitarbeiterLookup SessionDataMitarbeiterLookup
		{
			get => this._sessionDataMitarbeiterLookup;
			set => SetProperty(ref this._sessionDataMitarbeiterLookup, value, "SessionDataMitarbeiterLookup");
		}

		public MyBridalorSessionDataMandantLookup SessionDataMandantLookup
		{
			get => this._sessionDataMandantLookup;
			set => SetProperty(ref this._sessionDataMandantLookup, value, "SessionDataMandantLookup");
		}

		public string BezeichnungBetrieb
		{
			get => this._bezeichnungBetrieb;
			set => SetProperty(ref this._bezeichnungBetrieb, value, "BezeichnungBetrieb");
		}

		public string BezeichnungMitarbeiter
		{
			get => this._bezeichnungMitarbeiter;
			set => SetProperty(ref this._bezeichnungMitarbeiter, value, "BezeichnungMitarbeiter");
		}

		public bool IsMitarbeiterVisible
		{
			get => this.isMitarbeiterVisible;
			set => SetProperty(ref this.isMitarbeiterVisible, value, "IsMitarbeiterVisible");
		}

		/// <summary>
		/// Held as a dependency property; UpdateBeschriftung sets it, to null unless the login is a
		/// developer login.
		/// </summary>
		public static readonly DependencyProperty CurrentUserNameProperty =
			DependencyProperty.Register("CurrentUserName", typeof(string), typeof(MainWindow), new PropertyMetadata(null));

		public string CurrentUserName
		{
			get { return (string)GetValue(CurrentUserNameProperty); }
			set { SetValue(CurrentUserNameProperty, value); }
		}

		public DataMenuItem SelectedNavigationItem
		{
			get => this._selectedNavigationItem;
			set => SetProperty(ref this._selectedNavigationItem, value, "SelectedNavigationItem");
		}

		public DelegateCommand CommandChooseMitarbeiter
		{
			get
			{
				// Created on first access and reused after that; it runs the same code as the
				// Ctrl+M key.
				return this._commandChooseMitarbeiter ?? (this._commandChooseMitarbeiter = new DelegateCommand(this.ExecuteChooseMitarbeiter));
			}
		}

		public DelegateCommand CommandChooseMandant
		{
			get
			{
				return this._commandChooseMandant ?? (this._commandChooseMandant = new DelegateCommand(this.ExecuteChooseMandant));
			}
		}

		/// <summary>
		/// Set by navigationView_ItemClick: true only after choosing the settings main page.
		/// </summary>
		public bool IsShowBorder
		{
			get => this._isShowborder;
			set => SetProperty(ref this._isShowborder, value, "IsShowBorder");
		}
		#endregion Properties
	}
}
