/*
 * Acts as a single shared instance that drives the main window's navigation: it builds the
 * top-level menu models, reacts to menu clicks, switches the active Mandant and Mitarbeiter, and
 * places page instances in the window's frame. The instance is created lazily by the MyMainWindow
 * or ToolbarItems setters or by MandantAuswaehlen, and the main window must be assigned before
 * Init, because InitMenus reads it. Page switches mostly follow one order: the current page gets
 * OnPageExit, AktPageMitarbeiter is cleared, a new page is created by reflection from a Type and
 * given the shared toolbar items, then it is shown and the caption is updated. _pageHome keeps the
 * last dashboard type reached so that the home button has a target.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDashboardPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.LohnReisekostenPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.Session
{
    public class MyPageFactory
    {
        /// <summary>
        /// Private, so the shared _instance is the only object; Zugriffsrechte is created here and
        /// created again in InitMenus.
        /// </summary>
        private MyPageFactory()
        {
            _topMenus = new List<ModelMenuBase>();
            _pageHome= null;
            AktPageMitarbeiter = null;
            Zugriffsrechte = new MyZugriffsrechte();
        }
        /// <summary>
        /// Precondition: _instance must already exist, normally through the MyMainWindow setter, or
        /// this call dereferences null.
        /// </summary>
        public static void Init()
        {
            _instance.InitMenus();
        }

        public static void Exit()
        {
        }

        public static void RefreshMenuItems()
        {
        }

        /// <summary>
        /// Creates the instance if needed and runs the same path as the Mandant button; the handler
        /// does not read sender or event args, so passing null is harmless.
        /// </summary>
        public static void MandantAuswaehlen()
        {
            if (_instance == null)
            {
                _instance = new MyPageFactory();
            }
            _instance.OnMandantAuswaehlenClick(null,null);
        }

        /// <summary>
        /// Does nothing when no visible dashboard item exists; otherwise it navigates first and
        /// only then marks the item as selected in the menu.
        /// </summary>
        public void OnOpenDashboard()
        {
            DataMenuItem dashboardElement = GetDashboardElement();
            if (dashboardElement != null)
            {
                GoTo(dashboardElement.PageType);
                _mainWindow.SelectedNavigationItem = dashboardElement;
            }
        }

        /// <summary>
        /// Builds the fixed list of top-level menu models, mirrors their items into the window's
        /// navigation, and attaches the click handlers for the menu and the Mandant and Mitarbeiter
        /// buttons.
        /// </summary>
        private void InitMenus()
        {
            _topMenus.Clear();
            

            _menu = _mainWindow.navigationView;
            _menu.ItemClick += OnMenuItemClick;
            Zugriffsrechte = new MyZugriffsrechte();
            // Every top menu starts collapsed, and the order of these Add calls is the order the
            // items appear in the navigation.
            _topMenus.Add(new ModelMenuDashboard(new DataMenuItem() { Title = "Dashboard", IconGlyph = MyLBImageButtonIconType.House, MenuItemVisibility = Visibility.Collapsed }));
            _topMenus.Add(new ModelMenuFibu(         new DataMenuItem() { HeaderReference = "Hauptmenu-Fibu",          IconGlyph = MyLBImageButtonIconType.Calculator, MenuItemVisibility = Visibility.Collapsed }));

            _topMenus.Add(new ModelMenuLohn(         new DataMenuItem() { HeaderReference = "Hauptmenu-Lohn",          IconGlyph = MyLBImageButtonIconType.Coins,      MenuItemVisibility = Visibility.Collapsed, IsExpanded = true }));

            _topMenus.Add(new ModelMenuLohnAuswertungen(new DataMenuItem() { HeaderReference = "Menu-LohnAuswertungen", IconGlyph = MyLBImageButtonIconType.ChartPie,    MenuItemVisibility = Visibility.Collapsed }));
            _topMenus.Add(new ModelMenuAblage(        new DataMenuItem() { HeaderReference = "Hauptmenu-Ablage",        IconGlyph = MyLBImageButtonIconType.PaperClip,      MenuItemVisibility = Visibility.Collapsed }));
            _topMenus.Add(new ModelMenuFunktionen( new DataMenuItem() { HeaderReference = "Hauptmenu-Funktionen", IconGlyph = MyLBImageButtonIconType.Bolt,         MenuItemVisibility = Visibility.Collapsed }));
            _topMenus.Add(new ModelMenuExtras(           new DataMenuItem() { HeaderReference = "Hauptmenu-Extras",           IconGlyph = MyLBImageButtonIconType.CirclePlus,     MenuItemVisibility = Visibility.Collapsed }));
            _topMenus.Add(new ModelMenuEinstellungen( new DataMenuItem() { HeaderReference = "Menu-LohnEinstellungen", IconGlyph = MyLBImageButtonIconType.Gear,         MenuItemVisibility = Visibility.Collapsed }));

            // Each model gets MandantChanged before its _topItem is added, so items reflect the
            // current Mandant when they first appear.
            _mainWindow.NavigationItems.Clear();
            foreach (ModelMenuBase topMenu in _topMenus)
            {
                topMenu.MandantChanged();
                _mainWindow.NavigationItems.Add(topMenu._topItem);
            }

            _mainWindow.BtnMandant.Click += OnMandantAuswaehlenClick;
            _mainWindow.BtnMitarbeiter.Click += OnMitarbeiterAuswaehlenClick;
            // Null is passed because no page is in the frame yet.
            _mainWindow.UpdateBeschriftung(null);
        }

		/// <summary>
		/// Switches the session to another Mandant, rebuilds the menus, and then decides which page
		/// to show: the dashboard if no page was open, the dashboard again if a dashboard was open,
		/// otherwise the menu child whose PageType matches the old page. With refreshChildContent
		/// true that child gets a new instance; with false the old page object is kept.
		/// </summary>
		public void SelectMandant(privoRo.Session.SessionDataMandant mandant,bool refreshChildContent)
		{
			// Captured before NavigationItems is cleared, so the same item object can be marked
			// selected again after the rebuild.
			var tmpItem = _mainWindow.navigationView.SelectedItem;
			_mainWindow.ClearFrameNavigationHistory();
			var oldPage = _mainWindow.MyFrame.Content as IMyPage;
			if (oldPage != null)
			{
				oldPage.OnPageExit();
			}

			// The Mandant is set before InitZugriffsrechte and MandantChanged run, so both see the
			// new Mandant.
			MySession.AktMandant = mandant;
            _mainWindow.InitZugriffsrechte();
			_mainWindow.NavigationItems.Clear();
			foreach (ModelMenuBase topMenu in _topMenus)
			{
				topMenu.MandantChanged();
				_mainWindow.NavigationItems.Add(topMenu._topItem);
			}
			
			if (tmpItem!=null)
			{
                var item = tmpItem as DataMenuItem;
                if (item != null)
				{
					if (item.ParentMenuItem!=null)
					{
						item.ParentMenuItem.IsExpanded = true;
					}
					item.IsSelected = true;
					_mainWindow.SelectedNavigationItem = item;
				}
			}
			
			if (oldPage == null)
			{
				var dashboardElement = GetDashboardElement();
				if (dashboardElement != null)
				{
					var pg2 = Activator.CreateInstance(dashboardElement.PageType) as IMyPage;
					pg2.ToolbarItems =  _toolbarItems;
					_mainWindow.MyFrame.Content = pg2;
					_mainWindow.UpdateBeschriftung(pg2);
					return;
				}

				_mainWindow.UpdateBeschriftung(null);
				return;
			}

			//ggf. auf eine Unterseite gehen
			DataMenuItem childPage = null;
			// Dashboards are matched by page type, because they are top-level items and not among
			// the children searched below.
			if (oldPage.GetType() == typeof(PageLohnDashboardMain) ||
				oldPage.GetType() == typeof(PageLohnMitarbeiterportalDashboardGlobal) )
			{
				var dashboardElement = GetDashboardElement();
				if (dashboardElement != null)
				{
					childPage = dashboardElement;
				}
			}
			else
			{
				// Only direct children of top-level items are searched, and the loop does not
				// stop, so if two children share the old page's type the last one wins. Example:
				// old page PageLohnPersonalakteMain matching one child makes that child childPage,
				// expands its parent and selects it.
				foreach (DataMenuItem item in _mainWindow.NavigationItems.SelectMany(a => a.Children))
				{
					if (oldPage.GetType().Equals(item.PageType))
					{
						childPage = item;
						if (childPage.ParentMenuItem != null)
						{
							childPage.ParentMenuItem.IsExpanded = true;
						}
						_mainWindow.SelectedNavigationItem = childPage;
					}
				}
			}
            AktPageMitarbeiter = null;
            if (childPage == null)
			{
				//ggf. auf Dashboars gehen
				var dashboardElement = GetDashboardElement();
				if (dashboardElement == null)
				{
					// childPage is null on this branch, so the frame is emptied when no dashboard
					// is visible.
					_mainWindow.MyFrame.Content = childPage;
					_mainWindow.UpdateBeschriftung(null);
				}
				else
				{
					var pg2 = Activator.CreateInstance(dashboardElement.PageType) as IMyPage;
					pg2.ToolbarItems = _toolbarItems;
					_mainWindow.MyFrame.Content = pg2;
					_mainWindow.UpdateBeschriftung(pg2);
				}
			}
			else
			{
				IMyPage pg = null;
				// OnMandantAuswaehlenClick passes true, so a Mandant chosen in the dialog always
				// yields a fresh page; with false the old page is reused and a
				// PageLohnPersonalakteMain is re-initialised through Init.
				if (refreshChildContent)
				{
					pg = Activator.CreateInstance(childPage.PageType) as IMyPage;
				}
				else
				{
					pg = oldPage;
                    if (pg is PageLohnPersonalakteMain pgp)
                    {
                        pgp.Init();
                    }
				}

				pg.ToolbarItems = _toolbarItems;
                PageSonderfunktionen(pg, childPage);
				// The home button is visible only while a home page type is remembered.
				_instance._mainWindow.BtnHome.Visibility = _instance._pageHome==null ?  Visibility.Collapsed : Visibility.Visible;
				_mainWindow.MyFrame.Content = pg;
				_mainWindow.UpdateBeschriftung(pg);
			}		  
		}

		/// <summary>
		/// Looks only at top-level items that are Visible and prefers the Lohn dashboard over the
		/// Mitarbeiterportal dashboard. It returns null when the window or items are missing or
		/// nothing matches. SingleOrDefault throws if two visible items have the same dashboard
		/// type.
		/// </summary>
		public DataMenuItem GetDashboardElement()
		{
			//ggf. auf Dashboar gehen-1
			var dashboardElement = _mainWindow?.NavigationItems?.SingleOrDefault(a => a.PageType == typeof(PageLohnDashboardMain) && a.MenuItemVisibility== Visibility.Visible);

			//ggf. auf Dashboard gehen-2
			var dashboardElementMitarbeiter = _mainWindow?.NavigationItems?.SingleOrDefault(a => a.PageType == typeof(PageLohnMitarbeiterportalDashboardGlobal) && a.MenuItemVisibility == Visibility.Visible );

			if (dashboardElement != null)
			{
				return dashboardElement;
			}

			if (dashboardElementMitarbeiter != null)
			{
				return dashboardElementMitarbeiter;
			}

			return null;
        }
        public void OnMandantAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			var dlg = new DlgMandantAuswaehlen();
			dlg.ShowDialog();
			// A closed dialog without a selection leaves the Mandant unchanged.
			if (dlg.Auswahl == null)
			{
				return;
			}

			SelectMandant(dlg.Auswahl,true);
		}

        public void OnMitarbeiterAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			ChooseMitarbeiter();
		}

        /// <summary>
        /// Lets the user pick a Mitarbeiter. If the current page implements IMyPageMitarbeiter, the
        /// access-right name from its MyPageAttribute is passed to the dialog. Main-menu access
        /// rights are fetched fresh from the web API to decide between the enterprise dialog and
        /// the standard dialog.
        /// </summary>
        public void ChooseMitarbeiter(string titelResourceKey = "MitarbeiterWaehlen-Titel")
        {
            //das Bild der seite, die eigentlich aktuell im frame angeziegt wird
            object pgContentWindows =  _mainWindow.MyFrame.Content;
			string pgZugriffsrechtBezeichnung = null;
			if (pgContentWindows is IMyPageMitarbeiter)
			{
				var pgAttribute = Attribute.GetCustomAttribute(pgContentWindows.GetType(), typeof(MyPageAttribute)) as MyPageAttribute;
				pgZugriffsrechtBezeichnung = pgAttribute?.BezeichnungZugriffsrecht;
			}
			
			//Zugriffsrechte ermitteln
			var zugr = new MyZugriffsrechte();
			// Rights are loaded again here instead of using the Zugriffsrechte property, so the
			// dialog choice uses the server's current answer.
			var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, new LohnRequest());
			zugr.Init(res);
			if (zugr.IsAccess("Lohn#Enterprise#Mitarbeiterliste")==true)
            {
				var dlg2 = new DlgMitarbeiterAuswaehlenEnterprise(pgZugriffsrechtBezeichnung, titelResourceKey);
				dlg2.ShowDialog();
				if (dlg2.Auswahl == null)
				{
					return;
				}

				//der User, der eigentlich angemeldet ist darf nun auf andere Mandanten wechseln, hier muss der richtige Mandant gesetzt werden
				if (dlg2.Auswahl.FkMandantLfdNr != MySession.AktMandant.MandantLfdNr)
				{
					MySession.SelectMandant(dlg2.Auswahl.FkMandantLfdNr, false);
				}
				
				MySession.SelectMitarbeiter(dlg2.Auswahl.InternetMandantLohnMitarbeiterLfdNr);
			}
			else
            {
				var dlg = new DlgMitarbeiterAuswaehlenNeu(pgZugriffsrechtBezeichnung, false, titelResourceKey);
				dlg.ShowDialog();
				if (dlg.Auswahl == null)
				{
					return;
				}
				// When the dialog's checkbox is checked, the dialog's table is handed to the main
				// window through UpdateMitarbeiter before the selection is applied.
				if (dlg?.CbAusgeschieden?.IsChecked ==true)
				{
					_mainWindow.UpdateMitarbeiter(dlg.TableMitarbeiter);
				}
				MySession.SelectMitarbeiter(dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr);
			}
			

			// Both AktPageMitarbeiter and the page in the frame are told about the new
			// Mitarbeiter; the caption is then updated with the frame page, or with null if it is
			// not an IMyPageMitarbeiter.
			if (AktPageMitarbeiter != null)
			{
				AktPageMitarbeiter.OnMitarbeiterChanged();
			}
			var pg = _mainWindow.MyFrame.Content as IMyPageMitarbeiter;
			if (pg != null)
			{
				pg.OnMitarbeiterChanged();
			}
			
			_mainWindow.UpdateBeschriftung(pg);
		}

		/// <summary>
		/// Sets the Mitarbeiter without a dialog. Only the frame page is notified, and the caption
		/// is updated only when that page implements IMyPageMitarbeiter.
		/// </summary>
		public static void OnSelectMitarbeiter(int mandantMitarbeiterLfdNr)
		{
			MySession.SelectMitarbeiter(mandantMitarbeiterLfdNr);
			var pg = _instance._mainWindow.MyFrame.Content as IMyPageMitarbeiter;
			if (pg != null)
			{
				pg.OnMitarbeiterChanged();
				_instance._mainWindow.UpdateBeschriftung(pg);
			}
		}

        /// <summary>
        /// Stellt sicher, dass ein gegebener Mitarbeiter in der Lookup-Tabelle der Mitarbeiter vorhanden ist
        /// </summary>
        /// <param name="mitarbeiter">Mitarbeiter der in der Lookup-Tabelle sein soll</param>
        public static void EnsureMitarbeiterImLookup(DataLohnMitarbeiterlisteEnterprise mitarbeiter)
        {
            // Does nothing when the instance or main window has not been set.
            _instance?._mainWindow?.EnsureMitarbeiterImLookup(mitarbeiter);
        }

		public static void GoHome()
		{
			// Without a remembered dashboard, the home action does nothing.
			if (_instance._pageHome != null)
			{
				GoTo(_instance._pageHome,null,null);
			}
		}

		/// <summary>
		/// Navigates to a page type. reqParam reaches only IMyPageQuery pages and parameter only
		/// IMyPageParameter pages, both before the page is shown. Example:
		/// GoTo(typeof(PageLohnReisekostenDashboard)) stores that type in _pageHome, so the home
		/// button becomes visible.
		/// </summary>
		public static void GoTo(Type pageType, LohnRequest reqParam = null, object parameter = null)
		{

			var oldPage= _instance._mainWindow.MyFrame.Content as IMyPage;
			oldPage?.OnPageExit();
			_instance.AktPageMitarbeiter = null;

			var newPage = Activator.CreateInstance(pageType) as IMyPage;
			newPage.ToolbarItems =  _instance._toolbarItems;

			if (newPage is IMyPageQuery query)
			{
				query.QueryParam = reqParam;
			}
			if (newPage is IMyPageParameter param)
			{
				param.OnParamSet(parameter);
			}
			// Here PageLohnDashboardMain also becomes home, unlike in PageSonderfunktionen, which
			// only checks the two other dashboards.
			if (newPage is PageLohnMitarbeiterportalDashboard || newPage is PageLohnReisekostenDashboard || newPage is PageLohnDashboardMain)
			{
				_instance._pageHome = pageType;
			}
			_instance._mainWindow.BtnHome.Visibility = _instance._pageHome == null ? Visibility.Collapsed : Visibility.Visible;
			_instance._mainWindow.MyFrame.Content = newPage;
			_instance._mainWindow.UpdateBeschriftung(newPage);
		}

		/// <summary>
		/// Ignores clicks whose source is not a RadNavigationViewItem or has no DataMenuItem
		/// context. Items without a PageType, such as group headers, are only selected.
		/// </summary>
		private void OnMenuItemClick(object sender, RoutedEventArgs e)
		{
			var originalSource = (e.OriginalSource as Telerik.Windows.Controls.RadNavigationViewItem);
			if (originalSource == null)
			{
				return;
			}

			var menuItem = (originalSource).DataContext as DataMenuItem;

			if (menuItem == null)
			{
				return;
			}
			_mainWindow.SelectedNavigationItem = menuItem;
			if (menuItem.PageType == null)
			{
				return;
			}


			var oldPage = _mainWindow.MyFrame.Content as IMyPage;
			if (oldPage != null)
			{
				oldPage.OnPageExit();
			}
			
			AktPageMitarbeiter = null;
			// Items in the Hilfe area do not navigate; of these, only DlgAbout is opened, as a
			// modal window.
			if (menuItem.Bereich != DataMenuItem.eBereich.Hilfe)
			{
				var pg = Activator.CreateInstance(menuItem.PageType) as IMyPage;
				pg.ToolbarItems =  _toolbarItems;
				
				//Untermenüü beschriften
				if (string.IsNullOrEmpty(menuItem.HeaderReference)==true)
				{
					pg.PageTitle = menuItem.Title;
				}
				else
				{
					pg.TitleBezeichnungKey = menuItem.HeaderReference;
				}

				PageSonderfunktionen(pg, menuItem);
				_instance._mainWindow.BtnHome.Visibility = _instance._pageHome == null ? Visibility.Collapsed : Visibility.Visible;
				_mainWindow.MyFrame.Content = pg;
				_mainWindow.UpdateBeschriftung(pg);
            }
            else
            {
                 if (menuItem.PageType == typeof(DlgAbout))
				{
                    var dlg = Activator.CreateInstance(menuItem.PageType) as MyRadWindowBase;
					dlg.ShowDialog();
				}
			}

		}

        /// <summary>
        /// Applies per-page setup that depends on the menu item. Lohn evaluation pages send the
        /// item's settings to the server and take the first settings returned; Fibu evaluation
        /// pages take the item's settings directly. The Mitarbeiterportal and Reisekosten
        /// dashboards become the home page.
        /// </summary>
        private void PageSonderfunktionen(object page, DataMenuItem menuItem)
        {
            var pgAccounting = page as MyLohnAuswertungenPage;
            var pgFibuAccounting = page as MyFibuAuswertungenPage;

            if (pgAccounting != null)
            {
                var req = new LohnRequest();
                req.LohnAuswertungEinstellungen = menuItem.LohnAuswertungEinstellungen;
                var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungEinstellungen, req);
                if (res.LohnAuswertungEinstellungen != null)
                {
                    pgAccounting.AktEinstellungen = res.LohnAuswertungEinstellungen.FirstOrDefault();
                }
            }
            if (pgFibuAccounting != null)
            {
                pgFibuAccounting.AktEinstellungen = menuItem.FibuAuswertungEinstellungen;
            }
            if (page is PageLohnMitarbeiterportalDashboard || page is PageLohnReisekostenDashboard)
            {
                _pageHome = menuItem.PageType ;
            }
        }
        //--------------------------------------------------
        // Eigenschaften
        //--------------------------------------------------

        public static MyPageFactory _instance;
		/// <summary>
		/// Write-only; the first assignment creates the shared instance.
		/// </summary>
		public static MainWindow MyMainWindow { 
            set
            {
                if (_instance == null)
                {
                    _instance = new MyPageFactory();
                }
                _instance._mainWindow = value; 
			}
		}

        /// <summary>
        /// True once a dashboard has been remembered as the home page, so the home button has a target.
        /// </summary>
        public static bool IsHome => _instance?._pageHome != null;

        /// <summary>
        /// Null when there is no instance or window, or when the frame content does not implement
        /// IMyPage.
        /// </summary>
        public static IMyPage CurrentPage 
        { 
            get => _instance?._mainWindow?.MyFrame?.Content as IMyPage; 
        }
        /// <summary>
        /// The same toolbar object is assigned to every page created here.
        /// </summary>
        public static MyToolbarItems ToolbarItems
		{
			set
			{
				if (_instance == null)
				{
					_instance = new MyPageFactory();
				}
				_instance._toolbarItems = value;
			}
		}
		
        private Telerik.Windows.Controls.RadNavigationView _menu;
        private List<ModelMenuBase> _topMenus;


        private MyZugriffsrechte Zugriffsrechte { get; set; }

        /// <summary>
        /// Set by GoTo and PageSonderfunktionen; while null, the home button stays collapsed and
        /// GoHome does nothing.
        /// </summary>
        public Type _pageHome;
		private MainWindow _mainWindow { get; set; }
        private MyToolbarItems _toolbarItems;
        /// <summary>
        /// Cleared on every navigation and Mandant change; a non-null value receives
        /// OnMitarbeiterChanged in ChooseMitarbeiter.
        /// </summary>
        public IMyPageMitarbeiter AktPageMitarbeiter;
    }
}
