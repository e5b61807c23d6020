/*
 * Runs the settings area: it fills a navigation tree with the menu entries the current Mandant may
 * see, and it swaps the page in the hosting frame when the user selects an entry. A Mandant
 * refresh runs in two steps. BeginRefresh loads the access rights from the web API into a shared
 * rights object, and EndRefresh closes the current page and rebuilds the tree from those rights
 * and the Mandant's modules. Any other refresh action is passed on to the active page.
 * SelectionChanged maps the selected tree item, by its Tag, to a newly created page, stores it as
 * AktPage and puts it into Parent's frame.
 */
namespace drateTro.LohnEinstellungenModel
{
	using drateTro.GlobalPages;
	using drateTro.Global;
	using System.Windows.Controls;
	using System.Collections.Generic;
	using drateTro.WebApi;
	using drateTro.Session;
	using privoRo.Session;
	using privoRo.Global;
	using drateTro.LohnEinstellungenPages;
	using drateTro.LohnEinstellungenPages.Fehlzeiten;
	using drateTro.LohnEinstellungenPages.Benutzereinstellungen;
	using drateTro.LohnEinstellungenPages.Auswertungsstammdaten;
	using drateTro.LohnEinstellungenPages.Reisekosten;
	using drateTro.LohnEinstellungenPages.Integrationen;
	using drateTro.LohnEinstellungenPages.Finanzbuchhaltung;
	using drateTro.LohnEinstellungenPages.Qualitaetssicherung;
	using drateTro.LohnEinstellungenPages.Workflow;
	using drateTro.LohnEinstellungenPages.Zeiterfassung;
	using drateTro.LohnEinstellungenPages.Zugriffsrechte;
	using drateTro.LohnEinstellungenPages.Planung;
	using Telerik.Windows.Controls;
	using drateTro.LohnEinstellungenPages.Onboarding;
	using drateTro.LohnImport.LohnImportBase;
	using drateTro.LohnImport.LohnImportJalneVia;
	using privoRo.Lohn;
	using MyGlobal = privoRo.Global.MyGlobal;

	/// <summary>
	/// Serves as the model behind a PageLohnEinstellungenMain and receives the Begin/End refresh
	/// calls through IMyModelBackgroundWorker. Between those calls it keeps the active page and the
	/// loaded access rights.
	/// </summary>
	public class ModelLohnEinstellungenMain : privoRo.Global.BindableBase, IMyModelBackgroundWorker
	{
		/// <summary>
		/// Hosting page that owns the menu tree and the content frame. It is assigned from outside
		/// after construction. CreateMenuItems and the end of SelectionChanged use it without a
		/// null check, so it must be set before a Mandant refresh ends or an item is selected.
		/// </summary>
		public PageLohnEinstellungenMain Parent { get; set; }
		/// <summary>
		/// Access rights of the current Mandant. The object is created once and refilled by each
		/// RefreshMandant in BeginRefresh. CreateMenuItems reads it for entries that name a right,
		/// so the tree reflects the last completed Mandant load.
		/// </summary>
		private MyZugriffsrechte _zugriffsrechte;
		/// <summary>
		/// Page currently shown in the frame. It is null after OnPageExit and before the first
		/// selection. Non-Mandant refresh actions are forwarded to it, and SelectionChanged
		/// replaces it with a new instance on every selection.
		/// </summary>
		public IMyPageLohnEinstellungen AktPage;

		public ModelLohnEinstellungenMain()
		{
			_zugriffsrechte = new MyZugriffsrechte();
		}

		/// <summary>
		/// First half of a refresh. For RefreshMandant it fetches the rights for the settings area
		/// and hands the result to _zugriffsrechte; the tree itself is only rebuilt later in
		/// EndRefresh. Every other action is delegated to the active page.
		/// </summary>
		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
			{
				LohnRequest lohnRequest = new LohnRequest();
				// Must finish before EndRefresh, so that the rights are already loaded when
				// CreateMenuItems evaluates them.
				LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteEinstellungen, lohnRequest);
				_zugriffsrechte.Init(lohnResult);
			}
			else
			{
				// With no active page the action is dropped; nothing is kept for a page selected
				// later.
				AktPage?.BeginRefresh(action);
			}
		}

		/// <summary>
		/// Second half of a refresh, meant to follow BeginRefresh with the same action. For
		/// RefreshMandant the old page is exited first, so no page from the previous Mandant stays
		/// active while its tree is replaced. The tree is then rebuilt, and focus returns to the
		/// search field if the tree shows one.
		/// </summary>
		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
			{
				// Leaves AktPage null. The frame keeps showing its old content until the next
				// SelectionChanged sets a new page.
				OnPageExit();
				CreateMenuItems();
				// A missing Parent or tree yields false through the null-coalescing, so focusing
				// is skipped instead of throwing.
				if (Parent?.MyMenuTree?.ShowSearch ?? false)
				{
					Parent.MyMenuTree.FocusSearchBox();
				}
			}
			else
			{
				// AktPage is read at call time, so if the selection changed since BeginRefresh,
				// the newer page receives the end call.
				AktPage?.EndRefresh(action);
			}
		}

		private bool _hasBackground;
		/// <summary>
		/// Bindable flag; the setter goes through SetProperty of the base class so bound views can
		/// be told of the change.
		/// </summary>
		public bool HasBackground
		{
			get { return this._hasBackground; }
			set { SetProperty(ref this._hasBackground, value, nameof(this.HasBackground)); }
		}

		/// <summary>
		/// Rebuilds the menu tree in two passes. The first pass picks the visible entries from the
		/// full static list DataRadTreeViewItem.Menupunkte and pulls in the parent of each visible
		/// child. The second pass turns each entry whose parent is Keiner into a root node and
		/// attaches its direct children. This method attaches nothing below that second level.
		/// </summary>
		private void CreateMenuItems()
		{
			Dictionary<DataRadTreeViewItem.eMenupunkt, DataRadTreeViewItem> menupunkteAll = DataRadTreeViewItem.Menupunkte;
			Dictionary<DataRadTreeViewItem.eMenupunkt, DataRadTreeViewItem> menupunkteMandant = new Dictionary<DataRadTreeViewItem.eMenupunkt, DataRadTreeViewItem>();
			// Its Module keys decide visibility for entries that name no access right.
			SessionDataMandant session = MySession.AktMandant;
			// Clearing first makes a repeated call replace the tree instead of appending a second
			// copy of every node.
			Parent.MyMenuTree.Items.Clear();
			foreach (DataRadTreeViewItem item in menupunkteAll.Values)
			{
				bool isVisible = false;
				// An entry that names a right is decided by that right alone. The module check
				// below is used only when the name is null, empty or whitespace.
				if (!string.IsNullOrWhiteSpace(item.NameZugriffsrecht))
				{
					isVisible = _zugriffsrechte.IsAccess(item.NameZugriffsrecht);
				}
				else
				{
					// The entry is visible if any module key of the Mandant appears in its
					// ZugriffLesend list. Example: with modules A and B and ZugriffLesend holding
					// only B, the first pass leaves isVisible false and the second sets it true;
					// later passes never reset it.
					foreach (MyGlobal.eModul modul in session.Module.Keys)
					{
						if (item.ZugriffLesend.Contains(modul))
						{
							isVisible = true;
						}
					}
				}
				// The key check keeps an entry from being added twice, which Dictionary.Add would
				// reject with an exception. This happens, for example, when the entry was already
				// pulled in earlier as the parent of another entry.
				if (isVisible && (!menupunkteMandant.ContainsKey(item.Menupunkt)))
				{
					menupunkteMandant.Add(item.Menupunkt, item);
					// A visible child forces its parent into the set even if the parent failed its
					// own check, so the child has a root to hang under. The parent is looked up in
					// the full list, which must hold every value used as MenupunktParent, or the
					// indexer throws KeyNotFoundException. The parent's own parent is not pulled
					// in.
					if ((item.MenupunktParent != DataRadTreeViewItem.eMenupunkt.Keiner) && (!menupunkteMandant.ContainsKey(item.MenupunktParent)))
					{
						DataRadTreeViewItem itemParent = menupunkteAll[item.MenupunktParent];
						menupunkteMandant.Add(itemParent.Menupunkt, itemParent);
					}
				}
			}
			// Only entries without a parent become roots. For each root the whole set is scanned
			// again to find its children.
			foreach (DataRadTreeViewItem itemParent in menupunkteMandant.Values)
			{
				if (itemParent.MenupunktParent == DataRadTreeViewItem.eMenupunkt.Keiner)
				{
					RadTreeViewItem newItemTop = itemParent.AsTreeViewItem;
					// The Auswertungen root ignores static children. Its children come from the
					// evaluation settings the web API returns, one node for each entry with a
					// non-blank BezeichnungGlobal. Each node carries the settings object in Tag,
					// which is how SelectionChanged tells these nodes apart from static entries.
					if (itemParent.Menupunkt == DataRadTreeViewItem.eMenupunkt.Auswertungen)
					{
						DataLohnAuswertungEinstellungen dataAuswertung = new DataLohnAuswertungEinstellungen(); // only for Datacontract export
						LohnRequest lohnRequest = new LohnRequest();
						// This call runs inside EndRefresh whenever Auswertungen is visible, so
						// such a Mandant refresh makes a second web request.
						LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnAuswertungenEinstellungen, lohnRequest);
						// A null list leaves the Auswertungen node without children instead of
						// failing.
						if (lohnResult.LohnAuswertungEinstellungen != null)
						{
							foreach (DataLohnAuswertungEinstellungen auswertung in lohnResult.LohnAuswertungEinstellungen)
							{
								// Entries with a blank global name get no node and cannot be
								// selected.
								if (!string.IsNullOrWhiteSpace(auswertung.BezeichnungGlobal))
								{
									RadTreeViewItem newChild = new RadTreeViewItem();
									newChild.Header = auswertung.BezeichnungGlobal;
									newChild.Tag = auswertung;
									newItemTop.Items.Add(newChild);
								}
							}
						}
					}
					else
					{
						// Attaches each collected entry whose MenupunktParent is this root.
						foreach (DataRadTreeViewItem itemChild in menupunkteMandant.Values)
						{
							if (itemParent.Menupunkt == itemChild.MenupunktParent)
							{
								newItemTop.Items.Add(itemChild.AsTreeViewItem);
							}
						}
					}
					Parent.MyMenuTree.Items.Add(newItemTop);
				}
			}
			// Expanding after all roots are added shows every child at once.
			Parent.MyMenuTree.ExpandAll();
		}

		/// <summary>
		/// Tells the active page it is being left and clears the reference. With no active page,
		/// only the clearing happens.
		/// </summary>
		public void OnPageExit()
		{
			AktPage?.OnPageExit();
			AktPage = null;
		}

        /// <summary>
        /// Switches the content frame to the page for the selected tree item. The page now in the
        /// frame is told it is left before the new one is made; this reads the frame content, not
        /// AktPage. The new page is chosen by the item's Tag: no item or an unknown Tag type gives
        /// the blank page, a DataLohnAuswertungEinstellungen Tag selects by its Auswertung kind,
        /// and an eMenupunkt Tag goes through the large switch.
        /// </summary>
        public void SelectionChanged(RadTreeViewItem item)
        {
			(Parent?.MyFrame?.Content as IMyPageLohnEinstellungen)?.OnPageExit();

			// No selected item shows the blank page.
			if (item == null)
			{
				AktPage = new PageLohnEinstellungenBlank();
			}
			else if (item.Tag is DataLohnAuswertungEinstellungen)
			{
				// Tags of this type come from the Auswertungen children built in CreateMenuItems.
				// The settings object is passed to the page, so the page works on that one
				// evaluation.
				DataLohnAuswertungEinstellungen auswertung = item.Tag as DataLohnAuswertungEinstellungen;
				// Only the Mitarbeiterliste and Lohnentwicklung kinds have a page; any other kind
				// gets the blank page.
				switch (auswertung.Auswertung)
				{
			        case DataLohnAuswertungEinstellungen.eAuswertung.Mitarbeiterliste:
                        AktPage = new PageLohnEinstellungenAuswertungMitarbeiterliste(auswertung);
                        break;
			        case DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung:
                        AktPage = new PageLohnEinstellungenAuswertungLohnentwicklung(auswertung);
                        break;
			        default:
                        AktPage = new PageLohnEinstellungenBlank();
                        break;
				}
			}
			else if (item.Tag is DataRadTreeViewItem.eMenupunkt)
			{
				// The is-check above guarantees this unboxing succeeds.
				DataRadTreeViewItem.eMenupunkt menupunkt = (DataRadTreeViewItem.eMenupunkt)item.Tag;
				switch (menupunkt)
				{
					// Each case creates a new page instance, so selecting an entry again starts
					// from a fresh page. A case only matters if CreateMenuItems shows its entry; a
					// new page needs both a case here and a visible entry in
					// DataRadTreeViewItem.Menupunkte.
					case DataRadTreeViewItem.eMenupunkt.Abwesenheiten:
						AktPage = new PageLohnEinstellungenFehlzeiten();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenAusfallschluessel:
						AktPage = new PageLohnEinstellungenFehlzeitenAusfallschluessel();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenAusfallschluesselmatrix:
					AktPage = new PageLohnEinstellungenAusfallschluesselmatrix();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenFehlzeitenarten:
						AktPage = new PageLohnEinstellungenFehlzeitenart();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenRichtlinie:
						AktPage = new PageLohnEinstellungenFehlzeitenRichtlinie();
						break;
					// Listed among the Abwesenheiten cases although it is an Auswertungsstammdaten
					// value. The order of cases in a switch does not affect which case matches.
					case DataRadTreeViewItem.eMenupunkt.AuswertungsstammdatenFehlzeitengruppen:
						AktPage = new PageLohnEinstellungenFehlzeitengruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenFehlzeitenVerwalten:
						AktPage = new PageLohnEinstellungenFehlzeitenVerwalten();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenFeiertage:
						AktPage = new PageLohnEinstellungenFeiertage();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenGrundeinstellungen:
						AktPage = new PageLohnEinstellungenFehlzeitenAllgemeineEinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.AbwesenheitenUrlaubseinstellungen:
						AktPage = new PageLohnEinstellungenFehlzeitenUrlaubseinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungsstammdatenAggregationen:
						AktPage = new PageLohnEinstellungenAggregationen();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungsstammdatenLohnartenUeberleitung:
						AktPage = new PageLohnEinstellungenLohnartUeberleitung();
						break;
					case DataRadTreeViewItem.eMenupunkt.Allgemein:
						AktPage = new PageLohnEinstellungenAllgemein();
						break;
					case DataRadTreeViewItem.eMenupunkt.AllgemeinFarbePalette:
						AktPage = new PageLohnEinstellungenFarbePalette();
						break;
					case DataRadTreeViewItem.eMenupunkt.ArbeitsmittelKategorien:
						AktPage = new PageLohnEinstellungenArbeitsmittelStammKategorien();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungenFibuAbstimmung:
						AktPage = new PageLohnEinstellungenAuswertungFibuAbstimmung();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungGrafikLohnentwicklung:
						AktPage = new PageLohnEinstellungenAuswertungGrafikLohnentwicklung();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungenLohnabweichung:
						AktPage = new PageLohnEinstellungenAuswertungLohnabweichung();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungenLohnentwicklungPersonalakte:
						AktPage = new PageLohnEinstellungenAuswertungMitarbeiterLohnentwicklung();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungenUrlaubsrueckstellung:
						AktPage = new PageLohnEinstellungenAuswertungUrlaubsrueckstellung();
						break;
					case DataRadTreeViewItem.eMenupunkt.Benutzereinstellungen:
						AktPage = new PageLohnEinstellungenBenutzereinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.BenutzereinstellungenMonatskalender:
						AktPage = new PageLohnEinstellungenBenutzereinstellungenMonatskalender();
						break;
					case DataRadTreeViewItem.eMenupunkt.BenutzereinstellungenStammdatenApp:
						AktPage = new PageLohnEinstellungenBenutzereinstellungenStammdatenApp();
						break;
					case DataRadTreeViewItem.eMenupunkt.Datenabgleich:
						AktPage = new PageLohnEinstellungenDatenabgleich();
						break;
					case DataRadTreeViewItem.eMenupunkt.DatenabgleichDatenquelle:
						AktPage = new PageLohnEinstellungenDatenabgleichDatenquelle();
						break;
					case DataRadTreeViewItem.eMenupunkt.DatenabgleichDokumente:
						AktPage = new PageLohnEinstellungenDatenabgleichDokument();
						break;
					case DataRadTreeViewItem.eMenupunkt.Dokumente:
						AktPage = new PageLohnEinstellungenDokumente();
						break;
					case DataRadTreeViewItem.eMenupunkt.DokumenteFiltern:
						AktPage = new PageLohnEinstellungenDokumenteFilter();
						break;
					case DataRadTreeViewItem.eMenupunkt.DokumenteOrdnerstruktur:
						AktPage = new PageLohnEinstellungenDokumenteOrdnerstruktur();
						break;
					case DataRadTreeViewItem.eMenupunkt.DokumenteDokumenttypen:
						AktPage = new PageLohnEinstellungenDokumenteDokumenttypen();
						break;
					case DataRadTreeViewItem.eMenupunkt.DokumenteDokumenttypgruppen:
						AktPage = new PageLohnEinstellungenDokumenteDokumenttypgruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.DokumenteIndividuelleFelderDokumentvorlagen:
						AktPage = new PageLohnEinstellungenIndividuelleFelderDokumentvorlagen();
						break;
					case DataRadTreeViewItem.eMenupunkt.Finanzbuchhaltung:
						AktPage = new PageLohnEinstellungenFinanzbuchhaltung();
						break;
					case DataRadTreeViewItem.eMenupunkt.FinanzbuchhaltungBuchungsbeleg:
						AktPage = new PageLohnEinstellungenFinanzbuchhaltungBuchungsbeleg();
						break;
					case DataRadTreeViewItem.eMenupunkt.AuswertungsstammdatenFiktiveLohnartenVerwalten:
						AktPage = new PageLohnEinstellungenFiktiveLohnarten();
						break;
					case DataRadTreeViewItem.eMenupunkt.Integrationen:
						AktPage = new PageLohnEinstellungenIntegrationen();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenAtossStaffEfficiencySuite:
						AktPage = new PageLohnEinstellungenIntegrationenAtossStaffEfficiencySuite();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenAtossTimeControl:
						AktPage = new PageLohnEinstellungenIntegrationenAtossTimeControl();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenDayforce:
						AktPage = new PageLohnEinstellungenIntegrationenDayforce();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenDecidalo:
						AktPage = new PageLohnEinstellungenIntegrationenDecidalo();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenDvinci:
						AktPage = new PageLohnEinstellungenIntegrationenDvinci();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenGfos:
						AktPage = new PageLohnEinstellungenIntegrationenGfos();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenGoogle:
						AktPage = new PageLohnEinstellungenIntegrationenGoogle();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenKerbos:
						AktPage = new PageLohnEinstellungenIntegrationenKerbos();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenOffice365:
						AktPage = new PageLohnEinstellungenIntegrationenOffice365();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenPersonio:
						AktPage = new PageLohnEinstellungenIntegrationenPersonio();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenPlanday:
						AktPage = new PageLohnEinstellungenIntegrationenPlanday();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenRecruitee:
						AktPage = new PageLohnEinstellungenIntegrationenRecruitee();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenSapSuccessFactors:
						AktPage = new PageLohnEinstellungenIntegrationenSapSuccessFactors();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenTempvision:
						AktPage = new PageLohnEinstellungenIntegrationenTempvision();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenTimecard10:
						AktPage = new PageLohnEinstellungenIntegrationenTimecard10();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenZep:
						AktPage = new PageLohnEinstellungenIntegrationenZep();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenUeberleitungen:
						AktPage = new PageLohnEinstellungenIntegrationenUeberleitungen();
						break;
                    case DataRadTreeViewItem.eMenupunkt.Mitarbeitergruppen:
						AktPage = new PageLohnEinstellungenMitarbeitergruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.Mitarbeiterportal:
						AktPage = new PageLohnEinstellungenMitarbeiterportal();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungAllgemein:
						AktPage = new PageLohnEinstellungenMonatserfassungAllgemein();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungMitarbeiterNeuanlageTemplate:
						AktPage = new PageLohnEinstellungenMonatserfassungNeuanlageTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungMitarbeiterMappeTemplate:
						AktPage = new PageLohnEinstellungenMonatserfassungMappeTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungMitarbeiterBetriebsveranstaltungTemplate:
						AktPage = new PageLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungImport:
						// The import page depends on the current Mandant, so CreateImportPage
						// picks it instead of a fixed page type.
						AktPage = CreateImportPage();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungSfnAusgleichFehlzeiten:
                        AktPage = new PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten();
                        break;
                    case DataRadTreeViewItem.eMenupunkt.MonatswerteAllgemein:
						AktPage = new PageLohnEinstellungenMonatswerteAllgemein();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatsdatenIndividuelleStammdaten:
						AktPage = new PageLohnEinstellungenMonatsdatenIndividuelleStammdaten();
						break;
					case DataRadTreeViewItem.eMenupunkt.IntegrationenGrundeinstellungen:
						AktPage = new PageLohnEinstellungenIntegrationenGrundeinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.OnboardingBetrieb:
						AktPage = new PageLohnEinstellungenOnboardingMandant();
						break;
					case DataRadTreeViewItem.eMenupunkt.OnboardingBetriebLohnarten:
						AktPage = new PageLohnEinstellungenOnboardingBetriebLohnarten();
						break;
					case DataRadTreeViewItem.eMenupunkt.OnboardingGfos:
						AktPage = new PageLohnEinstellungenOnboardingGfos();
						break;
					case DataRadTreeViewItem.eMenupunkt.OnboardingPersonalakte:
						AktPage = new PageLohnEinstellungenOnboardingPersonalakte();
						break;
					case DataRadTreeViewItem.eMenupunkt.PlanungModelleGehaltsplanung:
						AktPage = new PageLohnEinstellungenGehaltsplanungModelle();
						break;
					case DataRadTreeViewItem.eMenupunkt.PlanungLohnartenkorrektur:
						AktPage = new PageLohnEinstellungenGehaltsplanungMonatLohnartKorrektur();
						break;
					case DataRadTreeViewItem.eMenupunkt.QualitaetssicherungDatevMeldungen:
						AktPage = new PageLohnEinstellungenQsStammDatevMeldungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.QualitaetssicherungRegelmatrix:
						AktPage = new PageLohnEinstellungenQsRegelmatrix();
						break;
					case DataRadTreeViewItem.eMenupunkt.QualitaetssicherungRegeln:
						AktPage = new PageLohnEinstellungenQsStammRegeln();
						break;
					case DataRadTreeViewItem.eMenupunkt.Reisekosten:
						AktPage = new PageLohnEinstellungenReisekostenAllgemein();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenAutovervollstaendigen:
						AktPage = new PageLohnEinstellungenReisekostenAutovervollstaendigen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenFibu:
						AktPage = new PageLohnEinstellungenReisekostenFibu();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenExternePersonen:
						AktPage = new PageLohnEinstellungenReisekostenExternePersonen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisearten:
						AktPage = new PageLohnEinstellungenReisearten();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenarten:
						AktPage = new PageLohnEinstellungenReisekostenarten();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostengruppen:
						AktPage = new PageLohnEinstellungenReisekostengruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenKostenstellen:
						AktPage = new PageLohnEinstellungenReisekostenKostenstellen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenKunden:
						AktPage = new PageLohnEinstellungenReisekostenKunden();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenLieferanten:
						AktPage = new PageLohnEinstellungenReisekostenLieferanten();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenLohnarten:
						AktPage = new PageLohnEinstellungenReisekostenLohnarten();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenpauschalen:
						AktPage = new PageLohnEinstellungenReisekostenReisekostenpauschalen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenProjekte:
						AktPage = new PageLohnEinstellungenReisekostenProjekte();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisekostenrichtlinien:
						AktPage = new PageLohnEinstellungenReisekostenReisekostenrichtlinien();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReiselaender:
						AktPage = new PageLohnEinstellungenReisekostenReiselaender();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReiseziele:
						AktPage = new PageLohnEinstellungenReisekostenReiseziele();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenReisezielgruppe:
						AktPage = new PageLohnEinstellungenReisekostenReisezielgruppe();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenSonderpauschalen:
						AktPage = new PageLohnEinstellungenReisekostenSonderpauschalen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenWaehrungen:
						AktPage = new PageLohnEinstellungenReisekostenWaehrungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ReisekostenWechselkurse:
						AktPage = new PageLohnEinstellungenReisekostenWechselkurse();
						break;
					case DataRadTreeViewItem.eMenupunkt.Workflow:
						AktPage = new PageLohnEinstellungenWorkflow();
						break;
					case DataRadTreeViewItem.eMenupunkt.WorkflowKonfigurieren:
						AktPage = new PageLohnEinstellungenWorkflowKonfigurieren();
						break;
					case DataRadTreeViewItem.eMenupunkt.WorkflowTermintypKonfigurieren:
						AktPage = new PageLohnEinstellungenWorkflowTermintyp();
						break;
					case DataRadTreeViewItem.eMenupunkt.WorkflowStammAction:
						AktPage = new PageLohnEinstellungenWorkflowAction();
						break;
					case DataRadTreeViewItem.eMenupunkt.WorkflowStammAufgaben:
						AktPage = new PageLohnEinstellungenAufgaben();
						break;
					case DataRadTreeViewItem.eMenupunkt.WorkflowStammFilterPreset:
						AktPage = new PageLohnEinstellungenWorkflowFilterPreset();
						break;
					case DataRadTreeViewItem.eMenupunkt.MonatserfassungVorerfassungFelder:
                        AktPage = new PageLohnEinstellungenVorerfassungFelder();
                        break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungGateway:
						AktPage = new PageLohnEinstellungenZeiterfassungGateway();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungGFOSEinstellungen:
						AktPage = new PageLohnEinstellungenZeiterfassungGFOSEinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungGFOSEinstellungenBuchungsschluessel:
						AktPage = new PageLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungKalenderzeiterfassung:
						AktPage = new PageLohnEinstellungenZeiterfassungKalendereinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungNfcToken:
						AktPage = new PageLohnEinstellungenZeiterfassungNFC();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungTerminal:
						AktPage = new PageLohnEinstellungenZeiterfassungTerminal();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungTerminalKonfiguration:
						AktPage = new PageLohnEinstellungenZeiterfassungTerminalKonfiguration();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungTerminalMatrix:
						AktPage = new PageLohnEinstellungenZeiterfassungTerminalmatrix();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungModelle:
						AktPage = new PageLohnEinstellungenZeiterfassungModell();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungParameter:
						AktPage = new PageLohnEinstellungenZeiterfassungParameter();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZeiterfassungVariablen:
						AktPage = new PageLohnEinstellungenZeiterfassungVariablen();
						break;
					case DataRadTreeViewItem.eMenupunkt.Zugriffsrechte:
						AktPage = new PageLohnEinstellungenZugriffsrechte();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteBenutzer:
						AktPage = new PageLohnEinstellungenZugriffsrechteBenutzer();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteDokumenttypgruppen:
						AktPage = new PageLohnEinstellungenZugriffsrechteDokumenttypgruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteFunktionsmatrix:
						AktPage = new PageLohnEinstellungenZugriffsrechteFunktionsmatrix();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteGrundeinstellungen:
						AktPage = new PageLohnEinstellungenZugriffsrechteGrundeinstellungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteHelpdesk:
						AktPage = new PageLohnEinstellungenZugriffsrechteHelpdesk();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteLizenzen:
						AktPage = new PageLohnEinstellungenZugriffsrechteLizenzen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteLohnauswertungen:
						AktPage = new PageLohnEinstellungenZugriffsrechteLohnauswertungen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteMappeTemplates:
						AktPage = new PageLohnEinstellungenZugriffsrechteMappeTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteBetriebsveranstaltungTemplate:
						AktPage = new PageLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteMitarbeitergruppen:
						AktPage = new PageLohnEinstellungenZugriffsrechteMitarbeitergruppen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteMitarbeiterNeuanlage:
						AktPage = new PageLohnEinstellungenZugriffsrechteMitarbeiterTemplate();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteProfile:
						AktPage = new PageLohnEinstellungenZugriffsrechteProfile();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteRollen:
						AktPage = new PageLohnEinstellungenZugriffsrechteRollen();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteTickets:
						AktPage = new PageLohnEinstellungenZugriffsrechteTicket();
						break;
					case DataRadTreeViewItem.eMenupunkt.ZugriffsrechteVorerfassungen:
						AktPage = new PageLohnEinstellungenZugriffsrechteVorerfassungen();
						break;

                    // Any menu value without a case, including the Auswertungen root itself, shows
                    // the blank page.
                    default:
						AktPage = new PageLohnEinstellungenBlank();
						break;
				}
			}
			else
            {
                // A Tag of any other type also gives the blank page, so AktPage is never null on
                // the lines below.
                AktPage = new PageLohnEinstellungenBlank();
			}
			// Assigning the content shows the page. ParentPage is set only afterwards, so the
			// page's constructor cannot rely on it yet.
			Parent.MyFrame.Content = AktPage;
            AktPage.ParentPage = Parent;
        }

		/// <summary>
		/// Two specific Mandant numbers get the JalneVia import page. Every other Mandant gets the
		/// base import page. Both checks return the same page type, so adding a Mandant to this
		/// list means adding another comparison.
		/// </summary>
		private IMyPageLohnEinstellungen CreateImportPage()
		{
			// Read from the session when the entry is selected. After a Mandant switch, the next
			// selection of the import entry follows the new Mandant.
			int mandantLfdNr = MySession.AktMandant.MandantLfdNr;
			if (mandantLfdNr == 4293)
			{
				return new PageLohnEinstellungenImportJalneVia();
			}
			else if (mandantLfdNr == 1818) // Neuer Mandant für Echtbetrieb
			{
				return new PageLohnEinstellungenImportJalneVia();
			}
			else
			{
				// Every other Mandant number uses the base import page.
				return new PageLohnEinstellungenImportBase();
			}
		}

	}
}
