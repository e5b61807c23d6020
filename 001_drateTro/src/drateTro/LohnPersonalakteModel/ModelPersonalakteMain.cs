/*
 * Loads a personnel file's folder tree, document types and periods for one employee from the web
 * API, builds a tree view from the rows, and shows a child page chosen by the selected row's
 * dialog type. BeginRefresh fills the three private lists under a lock, and EndRefresh then turns
 * the folder rows into tree items, restores the previous selection and sets the add-document
 * button from the access rights. Actions other than RefreshMitarbeiter, and most toolbar commands,
 * are passed on to the current child page's model. MainPage must be set before EndRefresh or
 * OnCreateChildPage runs, because both use it without a null check.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages.Dokumentvorlagen;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using privoRo.Session;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Main model of the personnel file page; it holds the current child page, which every
    /// forwarded command goes to.
    /// </summary>
    public class ModelPersonalakteMain: IMyModelBackgroundWorker
    {
        /// <summary>
        /// Filled from the same web API result as the tables; EndRefresh reads it to decide whether
        /// documents may be added.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private List<DataLohnOrdnerTreeZeile> _tableLohnOrdnerTreeZeilen;
        private List<DataLohnBridalorDokumenttyp> _tableDokumenttypen;
        private List<DataComboboxZeitraum> _tableZeitraum;
        /// <summary>
        /// Lock object taken by BeginRefresh while it clears and refills the three tables;
        /// EndRefresh reads those tables without taking it.
        /// </summary>
        private object _sem;
        /// <summary>
        /// Tree row whose page is shown, set by OnCreateChildPage; EndRefresh uses its Bezeichnung
        /// to reselect the same row after a reload.
        /// </summary>
        public DataLohnOrdnerTreeZeile AktZeile;
        private drateTro.GlobalPages.MyPagePersonalakte _childPage;
        /// <summary>
        /// Both filter flags are sent at the top level of the request and again inside
        /// LohnarchivRequest; IsAlleJahreAnzeigen goes into QueryParamBool1 at the top level.
        /// </summary>
        public bool IsAlleVkzAnzeigen;
        public bool IsAlleJahreAnzeigen;
        /// <summary>
        /// Zero means no year set yet; the Jahr getter replaces it with the current year on first
        /// read.
        /// </summary>
        public int _jahr;

        /// <summary>
        /// A null argument means the session's current employee and leaves
        /// IsAufrufAusMonatserfassung false; passing an employee sets it true, which limits the
        /// tree's child rows to DokumenteJahresakte.
        /// </summary>
        public ModelPersonalakteMain(SessionDataMandantMitarbeiter ausgewaehlterMitarbeiter=null)
        {
            _tableLohnOrdnerTreeZeilen = new List<DataLohnOrdnerTreeZeile>();
            _tableDokumenttypen = new List<DataLohnBridalorDokumenttyp>();
            this._tableZeitraum = new List<DataComboboxZeitraum>();
            _zugriffsrechte = new MyZugriffsrechte();
            _sem = new object();
            _childPage = null;
            TableTreeDokumente = new RadObservableCollection<RadTreeViewItem>();
            AktZeile = null;
            IsAlleVkzAnzeigen = false;
            IsAlleJahreAnzeigen = false;
            AktMitarbeiter = ausgewaehlterMitarbeiter==null? MySession.AktMitarbeiter : ausgewaehlterMitarbeiter;
            IsAufrufAusMonatserfassung = ausgewaehlterMitarbeiter != null;
        }
        /// <summary>
        /// Only RefreshMitarbeiter reloads this model's data; other actions go to the child page's
        /// model, inside the same lock.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            lock (_sem)
            {

                if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
                {
                    _tableLohnOrdnerTreeZeilen.Clear();
                    _tableDokumenttypen.Clear();
                    _tableZeitraum.Clear();
                    // With no employee the tables stay empty and the access rights are not
                    // initialised; the return also releases the lock.
                    if (AktMitarbeiter == null)
                        return;
                    var request = new LohnRequest();
                    request.InternetMandantMitarbeiterLfdNr = AktMitarbeiter.MandantMitarbeiterLfdNr;
                    request.Jahr = this.Jahr;
                    request.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                    request.QueryParamBool1 = IsAlleJahreAnzeigen;
                    request.LohnarchivRequest = new DataLohnarchivRequest();
                    request.LohnarchivRequest.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                    request.LohnarchivRequest.IsAlleJahreAnzeigen = IsAlleJahreAnzeigen;
                    request.LohnarchivRequest.Jahr = this.Jahr;

                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteMain, request);
                    // Each list is copied only when the result carries it, so a null result or a
                    // missing part leaves the matching table empty rather than failing.
                    if (result?.LohnOrdnerTreeZeile != null)
                    {
                        this._tableLohnOrdnerTreeZeilen.AddRange(result.LohnOrdnerTreeZeile);
                    }
                    if (result?.BridalorDokumenttypen != null)
                    {
                        this._tableDokumenttypen.AddRange(result.BridalorDokumenttypen);
                    }
                    if (result?.ListeZeitraum!=null)
                    {
                        this._tableZeitraum.AddRange(result.ListeZeitraum);
                    }

                    // Called even when result is null.
                    _zugriffsrechte.Init(result);

                }
                else
                {
                    _childPage?.Model?.BeginRefresh(action);
                }
                
            }
        }
        /// <summary>
        /// For RefreshMitarbeiter this rebuilds the whole tree from the tables filled by
        /// BeginRefresh; other actions go to the child page's model.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMitarbeiter)
            {
                // Taken before the tree is rebuilt, so the previous selection can be found again
                // by its header text.
                string bezeichnung = AktZeile?.Bezeichnung;
                // The old child page gets OnPageExit and is dropped before its tree items are
                // cleared.
                OnExitChildPage();
                this.TableTreeDokumente.Clear();
                
                // Top-level rows are always added; only their children are filtered by
                // CreateChildZeilen.
                foreach (var zeile in this._tableLohnOrdnerTreeZeilen)
                {
                    var item = CreateTreeViewItem(zeile); 
                    CreateChildZeilen(item, zeile.Children);
                    this.TableTreeDokumente.Add(item);
                }

                // With no previous selection the AlleDokumente row is selected; if neither that
                // row nor the previous one is found, OnCreateChildPage(null) shows an empty page.
                if (string.IsNullOrWhiteSpace(bezeichnung))
                {
                    var item = FindTreeViewItem(this.MainPage.TreeDokumente.Items, MyGlobalEnums.eArchivArtDialog.AlleDokumente);

                    if (item != null)
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        OnCreateChildPage(null);
                    }
                }
                else
                {
                    var item = FindTreeViewItem(this.MainPage.TreeDokumente.Items, bezeichnung);
                    if (item != null)
                    {
                        // Expands every node before the found item is selected.
                        MainPage.TreeDokumente.ExpandAll();
                        item.IsSelected = true;
                    }
                    else
                    {
                        OnCreateChildPage(null);
                    }

                }

                // The add-document button is enabled only with this write right, and only when the
                // toolbar exists.
                var zugriff = this._zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumente#Schreiben"); 
                if (this.MainPage.ToolbarItems != null)
                    this.MainPage.ToolbarItems.BtnDocumentAdd.IsEnabled = zugriff;
                // Runs on whichever child page is current after the selection step; the fallback
                // path always sets one.
                this._childPage?.Model?.OnMitarbeiterChanged();
            }
            else
            {
                _childPage?.Model?.EndRefresh(action);
            }
        }
        public bool IsAcces(string zugriffsrecht)
        {
            return(_zugriffsrechte.IsAccess(zugriffsrecht));
        }
        /// <summary>
        /// Recurses depth-first. When opened from Monatserfassung, a child row is kept only if it
        /// is DokumenteJahresakte, and a dropped row takes its whole subtree with it, because
        /// recursion only follows kept rows. Example: a top-level heading with a
        /// DokumenteJahresakte child and a DokumenteMonatsakte child keeps only the first.
        /// </summary>
        private void CreateChildZeilen(RadTreeViewItem parent, List<DataLohnOrdnerTreeZeile> children)
        {
            foreach (var zeile in children)
            {

                if (!IsAufrufAusMonatserfassung || zeile.ArtDialog == MyGlobalEnums.eArchivArtDialog.DokumenteJahresakte)
                {
                    var item = CreateTreeViewItem(zeile);
                    CreateChildZeilen(item, zeile.Children);
                    parent.Items.Add(item);
                }
                
            }
        }
        /// <summary>
        /// The row is the item's DataContext and the header is bound two-way to its Bezeichnung, so
        /// FindTreeViewItem can compare header text. Items start expanded.
        /// </summary>
        private RadTreeViewItem CreateTreeViewItem(DataLohnOrdnerTreeZeile zeile)
        {
            var bindingHeader = new System.Windows.Data.Binding();
            bindingHeader.Path = new System.Windows.PropertyPath(nameof(DataLohnOrdnerTreeZeile.Bezeichnung));
            bindingHeader.Mode = System.Windows.Data.BindingMode.TwoWay;

            var item = new RadTreeViewItem() { DataContext = zeile, IsExpanded = true };
            item.SetBinding(RadTreeViewItem.HeaderProperty, bindingHeader);

            return item;


        }
        /// <summary>
        /// Pre-order depth-first search by header text, returning the first match; with duplicate
        /// names the earliest one in tree order wins.
        /// </summary>
        private RadTreeViewItem FindTreeViewItem(System.Windows.Controls.ItemCollection items, string bezeichnung)
        {
            if (items == null)
                return null;
            foreach (RadTreeViewItem item in items)
            {
                if ((string)item.Header == bezeichnung)
                {
                    return item;
                }
                else
                {
                    if (item.Items.Count > 0)
                    {
                        var item2 = FindTreeViewItem(item.Items, bezeichnung);
                        if (item2 != null)
                            return item2;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Same search, but matching the ArtDialog of the item's row; items whose DataContext is
        /// not a row never match, though their children are still searched.
        /// </summary>
        private RadTreeViewItem FindTreeViewItem(System.Windows.Controls.ItemCollection items, MyGlobalEnums.eArchivArtDialog artDialog)
        {
            if (items == null)
                return null;
            foreach (RadTreeViewItem item in items)
            {
                DataLohnOrdnerTreeZeile r = item.DataContext as DataLohnOrdnerTreeZeile;
                if (r?.ArtDialog == artDialog)
                {
                    return item;
                }
                else
                {
                    if (item.Items.Count > 0)
                    {
                        var item2 = FindTreeViewItem(item.Items, artDialog);
                        if (item2 != null)
                            return item2;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Has two modes. A ready page passed in is attached and refreshed with RefreshDetails, and
        /// AktZeile is left unchanged. Any other argument is taken as a tree row: a null or non-row
        /// argument sets AktZeile to null and falls through to the default empty page.
        /// </summary>
        public void OnCreateChildPage(object item)
        {
            GlobalPages.MyPagePersonalakte page = null;
            GlobalPages.MyPagePersonalakte child = item as GlobalPages.MyPagePersonalakte;

            if (child != null)
            {
                child.MainModel = this;
                child.MainPage = this.MainPage;
                this._childPage = child;

                this.MainPage.MyFrame.Content = child;
                this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);

            }
            else
            {

                this.AktZeile = item as DataLohnOrdnerTreeZeile;
                // Many dialog types map to an empty page, and the three Dokumente types share one
                // page class.
                switch (AktZeile?.ArtDialog)
                {
                    case MyGlobalEnums.eArchivArtDialog.AlleDokumente: page = new PageLohnPersonalakteAlleDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.Zahlungsdateien:
                    case MyGlobalEnums.eArchivArtDialog.Buchungsbelege:
                    case MyGlobalEnums.eArchivArtDialog.Auswertung:
                    case MyGlobalEnums.eArchivArtDialog.StammdatenSeite2:
                    case MyGlobalEnums.eArchivArtDialog.StammdatenSozialversicherung:
                    case MyGlobalEnums.eArchivArtDialog.StammdatenIndividuell:
                    case MyGlobalEnums.eArchivArtDialog.StammdatenBerufsgenossenschaft:
                    case MyGlobalEnums.eArchivArtDialog.ArbeitsunfaehigJahresakte:
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteBerechnungenMain:
                    case MyGlobalEnums.eArchivArtDialog.Reserved02:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivUnternehmensstammdaten:
                    case MyGlobalEnums.eArchivArtDialog.ArbeitsmittelLohnarchiv:
                    case MyGlobalEnums.eArchivArtDialog.ComplianceLohnarchiv:
                    case MyGlobalEnums.eArchivArtDialog.Reserved01:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivFehlzeiten:
                    case MyGlobalEnums.eArchivArtDialog.AnleitungenWasIstNeu:
                    case MyGlobalEnums.eArchivArtDialog.AnleitungenServerstatus:
                    case MyGlobalEnums.eArchivArtDialog.StammdatenZeiterfassungGateway:
                    case MyGlobalEnums.eArchivArtDialog.AuswertungZeiterfassungGateway:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivRueckmeldungEau:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivZeiterfassung:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivUnterschriftenmappe:
                    case MyGlobalEnums.eArchivArtDialog.LohnarchivBetriebsveranstaltung:
                        page = new MyPersonalakteEmptyPage();
                        break;
                    case MyGlobalEnums.eArchivArtDialog.ArbeitsmittelPersonalakte: page = new PageLohnPersonalakteArbeitsmittel(); break;
                    case MyGlobalEnums.eArchivArtDialog.AufgabenuebersichtPersonalakte: page = new PageLohnPersonalakteAufgabenUebersicht(); break;
                    case MyGlobalEnums.eArchivArtDialog.AuswertungLohnentwicklung: page = new PageLohnPersonalakteLohnentwicklung(); break;
                    case MyGlobalEnums.eArchivArtDialog.DokumenteDauerakte: page = new PageLohnPersonalakteDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.DokumenteJahresakte: page = new PageLohnPersonalakteDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.DokumenteMonatsakte: page = new PageLohnPersonalakteDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteEntlohnung: page = new PageLohnPersonalakteEntlohnung(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteDokumentvorlagen: page = new PageLohnPersonalakteDokumentvorlagenMain(); break;
                    case MyGlobalEnums.eArchivArtDialog.EffektivkostenKorrekturPersonalakte: page = new PageLohnPersonalakteEffektivkostenKorrektur(); break;
                    case MyGlobalEnums.eArchivArtDialog.FahrtkostenPersonalakte: page = new PageLohnPersonalakteFahrtkostenPersonalakte(); break;
                    case MyGlobalEnums.eArchivArtDialog.FehlzeitenJahresakte: page = new PageLohnPersonalakteFehlzeiten(); break;
                    case MyGlobalEnums.eArchivArtDialog.MonatswerteJahresakte: page = new PageLohnPersonalakteMonatswerte(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteA1Bescheinigung: page = new PageLohnPersonalakteA1Bescheinigung(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteBerechnungenProbeabrechnung: page = new PageLohnPersonalakteProbeabrechnung(); break;
                    case MyGlobalEnums.eArchivArtDialog.ReisekostenJahresakte: page = new PageLohnPersonalakteReisekosten(); break;
                    case MyGlobalEnums.eArchivArtDialog.StammdatenFamilie: page = new PageLohnPersonalakteStammdatenFamilie(); break;
                    case MyGlobalEnums.eArchivArtDialog.StammdatenFahrtkosten: page = new PageLohnPersonalakteStammdatenFahrtkosten(); break;
                    case MyGlobalEnums.eArchivArtDialog.StammdatenFehlzeiten: page = new PageLohnPersonalakteStammdatenFehlzeiten(); break;
                    case MyGlobalEnums.eArchivArtDialog.StammdatenReisekosten: page = new PageLohnPersonalakteReiseStammdaten(); break;
                    case MyGlobalEnums.eArchivArtDialog.StammdatenSeite1: page = new PageLohnPersonalakteStammdaten1(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteWorkflows: page = new PageLohnPersonalakteStammdatenWorkflow(); break;
                    case MyGlobalEnums.eArchivArtDialog.PersonalakteStammdatenZeiterfassung: page = new PageLohnPersonalakteStammdatenZeiterfassung(); break;
                    case MyGlobalEnums.eArchivArtDialog.Ueberschrift: page = new MyPersonalakteEmptyPage(); break;
                    case MyGlobalEnums.eArchivArtDialog.UeberschriftJahr: page = new MyPersonalakteEmptyPage(); break;
                    case MyGlobalEnums.eArchivArtDialog.UeberschriftMonat: page = new MyPersonalakteEmptyPage(); break;

                    default: page = new MyPersonalakteEmptyPage(); break;

                }

                // The page is linked back to this model and given the employee before it is put
                // into the frame and RefreshChildPage is requested.
                page.MainModel = this;
                page.MainPage = this.MainPage;
                this._childPage = page;
                this._childPage.SetMitarbeiter(this.AktMitarbeiter);
                this.MainPage.MyFrame.Content = page;
                this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }

        }

        /// <summary>
        /// Unlike OnPageExit, this also drops the child page, so later forwarded commands do
        /// nothing until a new page is created.
        /// </summary>
        public void OnExitChildPage()
        {
            _childPage?.Model?.OnPageExit();
            _childPage = null;
        }

        /// <summary>
        /// This and the other forwarding commands do nothing when there is no child page or its
        /// Model is null.
        /// </summary>
        public void OnGear()
        {
            _childPage?.Model?.OnGear();
        }

        public void OnSavePdf()
        {
            _childPage?.Model?.OnSavePdf();
        }

        public void OnExportExcel()
        {
            _childPage?.Model?.OnExportExcel();
        }

        public void OnImportExcel()
        {
            _childPage?.Model?.OnImportExcel();
        }

        public void OnPrint()
        {
            _childPage?.Model?.OnPrint();
        }

        public void OnClipboardCopy()
        {
            _childPage?.Model?.OnClipboardCopy();
        }

        /// <summary>
        /// The dialog gets the currently loaded document types and periods. After ShowDialog
        /// returns, the whole employee is reloaded, whatever the dialog's outcome.
        /// </summary>
        public void OnNewDocument()
        {
            DlgPersonalakteEditDocument dlg = new DlgPersonalakteEditDocument(CreateEditDocument());
            dlg.ShowDialog();
            this.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }
        public SessionDataMandantMitarbeiter AktMitarbeiter { get; set; }

        /// <summary>
        /// Set only in the constructor; true when an employee was passed in.
        /// </summary>
        public bool IsAufrufAusMonatserfassung { get; }
        
        public ModelPersonalakteEditDokument CreateEditDocument()
        {
            return new ModelPersonalakteEditDokument(this._tableDokumenttypen, this._tableZeitraum);
        }

        public List<DataComboboxZeitraum> TableZeitraum
        {
            get { return this._tableZeitraum; }
        }

        /// <summary>
        /// Cleared and refilled by every EndRefresh with RefreshMitarbeiter.
        /// </summary>
        public RadObservableCollection<RadTreeViewItem> TableTreeDokumente { get; set; }

        public List<DataLohnOrdnerTreeZeile> TableLohnOrdnerTreeZeilen
        {
            get
            {
                return _tableLohnOrdnerTreeZeilen;
            }
        }
        public void OnCalc()
        {
            _childPage?.Model?.OnCalc();
        }

        public void OnDeleteDocument()
        {
            _childPage?.Model?.OnDeleteDocument();
        }

        public void OnDebug()
        {
            _childPage?.Model?.OnDebug();
        }

        public void OnNewMitarbeiter()
        {
            _childPage?.Model?.OnNewMitarbeiter();
        }

        public void CheckButtons()
        {
            _childPage?.Model?.CheckButtons();
        }

        public void OnPageExit()
        {
            _childPage?.Model?.OnPageExit();
        }

        internal void OnClickDetails()
        {
            _childPage?.Model?.OnDetails();
        }

        /// <summary>
        /// Setting 0 resets the year: the next read stores and returns the current year again.
        /// </summary>
        public int Jahr
        {
            get
            {
                if (this._jahr == 0)
                {
                    this._jahr = DateTime.Now.Year;
                }

                return this._jahr;
            }
            set { this._jahr = value; }
        }

        /// <summary>
        /// Used without a null check by EndRefresh, OnCreateChildPage and OnNewDocument.
        /// </summary>
        public drateTro.LohnPersonalaktePages.PageLohnPersonalakteMain MainPage { get; set; }
    }
}
