/*
 * View model behind a task list page: it loads workflow tasks from the web API, narrows them by a
 * text filter and opens a type-specific model for the chosen task. Loading runs in two stages
 * through the page's background worker. RefreshMandant or RefreshAufgaben fetches presets and task
 * categories and restores the user's choices, and EndRefresh then asks the page for
 * RefreshDetails, which fetches the task rows. BeginRefresh stores each server answer in _result
 * for the following EndRefresh to apply. Actions this class does not handle, such as LoadAufgabe,
 * are passed on to the currently open task model.
 */
using drateTro.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Workflow;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using static System.Net.Mime.MediaTypeNames;
using privoRo.Global;
using privoRo.WorkflowsShared;
using System.Windows.Controls;
using Kjs.AppLife.Update.Controller.GlobalData;
using Telerik.Windows.Data;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAufgabenModel
{
    public class ModelLohnAufgabenMaster : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Backing field for TableFilter: the subset of TableAufgaben that matches MyTextFilter,
        /// rebuilt by OnFilterChanged.
        /// </summary>
        private RadObservableCollection<DataWorkflowAufgabeClient> _tableFilter;

        public PageLohnAufgabenMaster ParentPage { get; set; }

        /// <summary>
        /// Preset number sent as FkBridalorWorkflowAufgabeFilterPreset with every request built in
        /// BeginRefresh.
        /// </summary>
        private int _bridalorWorkflowAufgabeFilterPresetLfdNr;
        private DataWorkflowAufgabeFilterPreset.eSortierung _sortierung;
        private DelegateCommand _commandEditAufgabe;

        private DelegateCommand _commandErweiterteEinstellungen;

        /// <summary>
        /// Server answer written by BeginRefresh and read by the matching EndRefresh. It is set to
        /// null at the start of each BeginRefresh so EndRefresh never applies data left over from
        /// an earlier call.
        /// </summary>
        private LohnResult _result;
        private bool _isOnlyPresetVisible;
        private string _myTextFilter;
        private bool _isErweiterteEinstellungen;
        /// <summary>
        /// Type-specific model of the task opened by ExecuteEditAufgabe. It receives every refresh
        /// action, and it is the only receiver of actions this class does not handle itself.
        /// </summary>
        private ModelLohnAufgabenBase _currentAufgabe;
        private DataWorkflowAufgabeClient _selectedAufgabe;

        /// <summary>
        /// Visibility of the task-type, text and sort filter controls, recomputed by CheckButtons
        /// from the selected preset and the advanced-settings toggle.
        /// </summary>
        private bool _isTaskTypeVisble;
        private bool _isTextVisible;
        private bool _isSortVisible;

        /// <summary>
        /// Access rights, re-initialised from every server result in BeginRefresh and read by
        /// CheckButtons.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// The collections are created once here; the class itself only changes their contents
        /// (Clear, Replace, AddRange), so bound controls keep working with the same instances.
        /// </summary>
        public ModelLohnAufgabenMaster()
        {
            TableAufgaben = new RadObservableCollection<DataWorkflowAufgabeClient>();
            TableAufgabenFilterPreset = new RadObservableCollection<DataWorkflowAufgabeFilterPreset>();
            TableAufgabenarten = new RadObservableCollection<DataDashboardWidgetAufgabenZusatzinfo.DataAufgabenkategorieDetails>();
            SelectedAufgabenarten = new RadObservableCollection<DataDashboardWidgetAufgabenZusatzinfo.DataAufgabenkategorieDetails>();
            AktZusatzinfo = new DataDashboardWidgetAufgabenZusatzinfo();
            Sortierung = DataWorkflowAufgabeFilterPreset.eSortierung.Keine;
            IsInitialized = false;
            _zugriffsrechte = new MyZugriffsrechte();

            // Listening to its own PropertyChanged makes every change of MyTextFilter rerun the
            // filter, including the one made by ClearFilter.
            this.PropertyChanged += ModelLohnAufgabenMaster_PropertyChanged;

        }

        private void ModelLohnAufgabenMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MyTextFilter))
            {
                OnFilterChanged();
            }
        }

        /// <summary>
        /// Runs the server call for a background action. The filter request carries the selected
        /// categories, the preset number and the sort order; an empty category selection sends an
        /// empty list. RefreshMandant and RefreshAufgaben send the same command, while
        /// RefreshDetails asks for the task rows.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            var request = new LohnRequest();
            request.WorkflowAufgabeFilter = new DataWorkflowAufgabeFilter();
            request.WorkflowAufgabeFilter.AufgabenKategorien = SelectedAufgabenarten.Select(a => a.AufgabeKategorie).ToList();
            request.WorkflowAufgabeFilter.FkBridalorWorkflowAufgabeFilterPreset = BridalorWorkflowAufgabeFilterPresetLfdNr;
            request.WorkflowAufgabeFilter.Sortierung = Sortierung;

            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAufgabenFilter, request);
                // Rights are refreshed from each answer, so the next CheckButtons reflects the
                // latest server state.
                _zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAufgabenFilterDetails, request);
                _zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshAufgaben)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAufgabenFilter, request);
                _zugriffsrechte.Init(_result);
            }
            else
            {
                // Any other action, e.g. LoadAufgabe, belongs to the open task model; with no task
                // open nothing is done.
                CurrentAufgabe?.BeginRefresh(action);
            }
        }
        /// <summary>
        /// Applies the result of BeginRefresh. Stage one rebuilds presets, categories and sort and
        /// then starts stage two (RefreshDetails), which fills the rows, applies the text filter
        /// and reopens a task handed over as page parameter.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant || action == MyPageBackgroundWorker.eAction.RefreshAufgaben)
            {
                // Rows are cleared at once so old tasks are not shown while the details stage is
                // still loading.
                TableAufgaben.Clear();
                AktZusatzinfo.CopyFrom(_result?.DashboardWidgetAufgabenZusatzinfo);

                // The preset index is captured before the Replace below swaps the combobox's
                // items, and restored afterwards. A value of -1 (nothing selected) falls back to
                // the first preset.
                var selected = ParentPage.CbPreset.SelectedIndex;
                TableAufgabenFilterPreset.Replace(_result?.WorkflowAufgabeFilterPreset);

                // Wird der Filter vorab selektiert, dann NACH REPLACE
                var selectedCbList = new RadObservableCollection<DataDashboardWidgetAufgabenZusatzinfo.DataAufgabenkategorieDetails>();
                // Snapshot of the previous category choice, taken before TableAufgabenarten is
                // replaced, so the reselection below still knows what was chosen.
                selectedCbList.AddRange(SelectedAufgabenarten);

                // Reload Tasks
                TableAufgabenarten.Replace(AktZusatzinfo?.DictAufgabeDetails?.Values);

                // reselect in combobox        
                foreach (var aufgabenArt in TableAufgabenarten)
                {
                    // Categories are matched by AufgabeKategorie, not by reference, so fresh items
                    // describing the same category are selected again. Example: A and C chosen
                    // before, new list A, B, C: A and C are added to the combobox selection.
                    if (selectedCbList.Any(a => a.AufgabeKategorie == aufgabenArt.AufgabeKategorie))
                    {
                        ParentPage.CbAufgabentypen.SelectedItems.Add(aufgabenArt);
                    }
                }


                ParentPage.CbPreset.SelectedIndex = selected >= 0 ? selected : 0;

                // With no category chosen, the first one is selected by index.
                if (SelectedAufgabenarten.Count < 1)
                {
                    ParentPage.CbAufgabentypen.SelectedIndex = 0;
                }

                // Sort becomes ErstellungsDatumAufsteigend only if the sort combobox's source is
                // this list type and offers that value; otherwise it is Keine. This overwrites the
                // previous sort on every stage-one refresh.
                var cbSortDataSource = ParentPage.CbSortierung.ItemsSource as List<DataCombobox<DataWorkflowAufgabeFilterPreset.eSortierung>>;
                Sortierung = cbSortDataSource?.SingleOrDefault(a => a.Wert == DataWorkflowAufgabeFilterPreset.eSortierung.ErstellungsDatumAufsteigend)?.Wert ?? DataWorkflowAufgabeFilterPreset.eSortierung.Keine;

                // Starts stage two; its request is built from the categories, preset and sort set
                // just above.
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Marks the page as loaded only after the task rows have arrived.
                IsInitialized = true;
                CheckButtons();
                // TableFilter first gets all rows, then OnFilterChanged narrows it. CurrentAufgabe
                // is cleared because the rows it came from have been replaced.
                TableFilter.Replace(_result?.WorkflowAufgabe);
                TableAufgaben.Replace(_result?.WorkflowAufgabe);
                CurrentAufgabe = null;
                OnFilterChanged();

                // A task passed in as page parameter is looked up by WorkflowAufgabeLfdNr in the
                // filtered rows and selected, which opens it through the SelectedAufgabe setter.
                // If the filter hides it, null is selected and nothing opens. Param is cleared so
                // later refreshes do not open it again.
                if (ParentPage?.Param is DataWorkflowAufgabeClient param)
                {
                    SelectedAufgabe = TableFilter.FirstOrDefault(a => a.WorkflowAufgabeLfdNr == param.WorkflowAufgabeLfdNr);
                    ParentPage.Param = null;
                }
            }
            // Forwarded for every action. After RefreshDetails, CurrentAufgabe was just set to
            // null, so nothing is forwarded then.
            CurrentAufgabe?.EndRefresh(action);

        }

        /// <summary>
        /// Each filter control is shown only if the preset allows it and advanced settings are on.
        /// When all three are hidden, the preset control spans two grid columns instead of one.
        /// Example: preset allows only text, advanced on: text visible, span 1; advanced off: all
        /// hidden, span 2. Without a selected preset the flags keep their values.
        /// </summary>
        public void CheckButtons()
        {
            if (ParentPage?.CbPreset?.SelectedItem is DataWorkflowAufgabeFilterPreset preset)
            {
                IsTaskTypeVisble = preset.IsTaskTypeVisble && IsErweiterteEinstellungen;
                IsTextVisible = preset.IsTextVisible && IsErweiterteEinstellungen;
                IsSortVisible = preset.IsSortVisible && IsErweiterteEinstellungen;
                IsOnlyPresetVisible = !IsTaskTypeVisble && !IsTextVisible && !IsSortVisible;

                ParentPage?.contentPreset.SetValue(Grid.ColumnSpanProperty, IsOnlyPresetVisible ? 2 : 1);
            }

            if (ParentPage?.ToolbarItems != null)
            {
                // The debug button is shown only for users holding that access right.
                ParentPage.ToolbarItems.BtnDebug.Visibility = _zugriffsrechte.IsAccess("Lohn#Tickets#Aufgabenseite") ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Nothing to release when the page is left.
        /// </summary>
        public void OnPageExit()
        {
        }


        /// <summary>
        /// Opens a task: CurrentAufgabe is cleared first, so a non-task argument or an Art without
        /// a case leaves no task open. Otherwise a model for the task's Art is built, hooked to the
        /// refresh routing and loaded through the page with LoadAufgabe, which returns to
        /// BeginRefresh's forwarding branch.
        /// </summary>
        public void ExecuteEditAufgabe(object obj)
        {
            CurrentAufgabe = null;
            if (obj is DataWorkflowAufgabeClient aufgabe)
            {

                // Several Arts share one model; Arts not listed leave CurrentAufgabe null, so
                // nothing is loaded.
                switch (aufgabe.Art)
                {
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigEauRueckmeldung:
                        CurrentAufgabe = new ModelWorkflowEAURueckmeldungZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.A1ZurKenntnis:
                    case DataWorkflowAufgabe.eAufgabeArt.A1Rueckmeldung:
                        CurrentAufgabe = new ModelWorkflowA1Kenntnis(aufgabe);
                        break;

                    case DataWorkflowAufgabe.eAufgabeArt.MitteilungMitarbeiterDatum:
                        CurrentAufgabe = new ModelWorkflowMitteilungMitarbeiterDatum(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalfragebogenAusfuellen:
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalfragebogenMinijobAusfuellen:
                        CurrentAufgabe = new ModelWorkflowPersonalfragebogenEditieren(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalfragebogenAusgefuelltStammdaten:
                        CurrentAufgabe = new ModelWorkflowPersonalfragebogenAusgefuelltStammdaten(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalfragebogenAusgefuelltDokumente:
                        CurrentAufgabe = new ModelWorkflowPersonalfragebogenAusgefuelltDokumente(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigGenehmigung1:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigGenehmigungVertretung:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigkeitVertretungGenehmigen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigAuFehlt:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigAUFehltZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigZurKenntnis:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigkeitZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigStatusUngueltig:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigkeitFortsetzenBeenden(aufgabe);
                        break;
                    // Both approval steps and the deputy approval of absences are handled by the
                    // same approval model.
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung1:
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung2:
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigungVertretung:
                        CurrentAufgabe = new ModelWorkflowFehlzeitGenehmigen(aufgabe);
                        break;
                    // Notice, start-of-deputy and deleted absences all open the same read-only
                    // notice model.
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenZurKenntnis:
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenBeginDerVertretungZurKenntnis:
                    case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGeloescht:
                        CurrentAufgabe = new ModelWorkflowFehlzeitZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ComplianceDocumentErledigen:
                        CurrentAufgabe = new ModelWorkflowComplianceDokumentGenehmigen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterportalDokumentPosteingangZurkenntnis:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.AufgabenlisteBearbeiten:
                        CurrentAufgabe = new ModelWorkflowAufgabenlisteBearbeiten(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalabteilungPersonalfragebogenErgaenzen:
                        CurrentAufgabe = new ModelWorkflowPersonalabteilungPersonalfragebogenErgaenzen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenBankverbindungGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenBankverbindungGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenAdresseGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenAdresseGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenKinderAenderung:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenEltereigenschaftGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenNotfallkontaktGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert(aufgabe);
                        break;

                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenIndividuelleFelderGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenAenderungRueckmeldung:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenBearbeitet(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenKrankenkasseGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenKrankenkasseGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.PersonalabteilungStammdatenA1Erfassen:
                        CurrentAufgabe = new ModelWorkflowPersonalabteilungStammdatenA1Erfassen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenAenderungA1StammdatenGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenA1StammdatenGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MonatsfreigabePersonalabteilungZurkenntnis:
                        CurrentAufgabe = new ModelWorkflowMonatsfreigabePersonalabteilungZurkenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MitarbeiterstammdatenAenderungKinderGeaendert:
                        CurrentAufgabe = new ModelWorkflowMitarbeiterstammdatenKinderGeaendert(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.SofortmeldungGesendet:
                        CurrentAufgabe = new ModelWorkflowSofortmeldungGesendetZurKenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.FreieAufgabe:
                        CurrentAufgabe = new ModelWorkflowFreieAufgabe(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.MonatsfreigabeMitarbeiterZurkenntnis:
                        CurrentAufgabe = new ModelWorkflowMonatsfreigabeMitarbeiterZurkenntnis(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.ArbeitsunfaehigVorerkrankungAbfragen:
                        CurrentAufgabe = new ModelWorkflowArbeitsunfaehigVorerkrankungAbfragen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.SolratiaFormularZurkenntnis:
                    case DataWorkflowAufgabe.eAufgabeArt.SolratiaFormularRueckmeldung:
                        CurrentAufgabe = new ModelWorkflowSolratiaFormularPruefen(aufgabe);
                        break;
                    case DataWorkflowAufgabe.eAufgabeArt.FreieAufgabeDokumentRueckmeldung:
                        CurrentAufgabe = new ModelWorkflowFreieAufgabeDokumentRueckmeldung(aufgabe);
                        break;

                    // First and second approval of a time correction share one model.
                    case DataWorkflowAufgabe.eAufgabeArt.ZeitkorrekturGenehmigung1:
                    case DataWorkflowAufgabe.eAufgabeArt.ZeitkorrekturGenehmigung2:
                        CurrentAufgabe = new ModelWorkflowZeitkorrekturGenehmigung(aufgabe);
                        break;

                    // First and second approval of an overtime payout request share one model.
                    case DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung1:
                    case DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung2:
                        CurrentAufgabe = new ModelWorkflowAntragUeberstundenauszahlungGenehmigung(aufgabe);
                        break;

                    // Approving a trip and correcting its errors open the same model.
                    case DataWorkflowAufgabe.eAufgabeArt.ReisekostenReiseGenehmigen:
                    case DataWorkflowAufgabe.eAufgabeArt.ReisekostenReiseFehlerkorrektur:
                        CurrentAufgabe = new ModelWorkflowReisekostenZurKenntnis(aufgabe);
                        break;

                    case DataWorkflowAufgabe.eAufgabeArt.VorerkrankungRueckmeldung:
                        CurrentAufgabe = new ModelWorkflowVorerkrankungRueckmeldungZurKenntnis(aufgabe);
                        break;

                    case DataWorkflowAufgabe.eAufgabeArt.AufgabeTicketAntwort:
                        CurrentAufgabe = new ModelWorkflowAufgabeTicketAntwort(aufgabe);
                        break;

                    case DataWorkflowAufgabe.eAufgabeArt.FragebogenArbeitsvertragArbeitgeber:
                        CurrentAufgabe = new ModelWorkflowFragebogenArbeitsvertragArbeitgeber(aufgabe);
                        break;
                }

                // Subscribed only when a model was created, so LoadAufgabe is requested only for a
                // known Art.
                if (CurrentAufgabe != null)
                {
                    CurrentAufgabe.RefreshDataEvent += CurrentAufgabe_RefreshDataEvent;
                    ParentPage.RefreshData(MyPageBackgroundWorker.eAction.LoadAufgabe);
                }
            }
        }
        /// <summary>
        /// Flips advanced settings and recomputes control visibility at once.
        /// </summary>
        private void ExecuteErweiterteEinstellungen(object obj)
        {
            IsErweiterteEinstellungen = !IsErweiterteEinstellungen;
            CheckButtons();
        }

        /// <summary>
        /// Refresh requests from the task model go through the page, so they run the same
        /// background cycle and end up in BeginRefresh and EndRefresh here.
        /// </summary>
        private void CurrentAufgabe_RefreshDataEvent(object sender, RefreshDataEventArgs e)
        {
            ParentPage.RefreshData(e.eAction);
        }

        /// <summary>
        /// Rebuilds TableFilter from TableAufgaben by a culture-aware, case-insensitive substring
        /// match in title, employee name or global description, skipping empty fields. An empty
        /// filter text matches at index 0, so every task with at least one non-empty field stays;
        /// tasks with all three empty are dropped. Example: "mei" matches a title "Meier Urlaub".
        /// </summary>
        internal void OnFilterChanged()
        {
            var hits = new RadObservableCollection<DataWorkflowAufgabeClient>();

            foreach (var task in TableAufgaben)
            {
                // && binds tighter than ||, so each field's emptiness check pairs only with its
                // own search.
                if (!String.IsNullOrEmpty(task.AufgabenTitel) && task.AufgabenTitel.IndexOf(MyTextFilter, StringComparison.CurrentCultureIgnoreCase) > -1
                    || !String.IsNullOrEmpty(task.MitarbeiterName) && task.MitarbeiterName.IndexOf(MyTextFilter, StringComparison.CurrentCultureIgnoreCase) > -1
                    || !String.IsNullOrEmpty(task.BezeichnungGlobal) && task.BezeichnungGlobal.IndexOf(MyTextFilter, StringComparison.CurrentCultureIgnoreCase) > -1
                    )
                {
                    hits.Add(task);
                }
            }

            // Only the filtered view changes; TableAufgaben keeps every loaded row.
            TableFilter.Replace(hits);
        }

        internal void ClearFilter()
        {
            // The property change runs OnFilterChanged through the constructor's handler.
            MyTextFilter = string.Empty;
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public DelegateCommand CommandEditAufgabe
        {
            get
            {
                if (_commandEditAufgabe == null)
                {
                    _commandEditAufgabe = new DelegateCommand(ExecuteEditAufgabe);
                }
                return _commandEditAufgabe;
            }
        }
        public DelegateCommand CommandErweiterteEinstellungen
        {
            get
            {
                if (_commandErweiterteEinstellungen == null)
                {
                    _commandErweiterteEinstellungen = new DelegateCommand(ExecuteErweiterteEinstellungen);
                }
                return _commandErweiterteEinstellungen;
            }
        }
        /// <summary>
        /// The setter opens the task every time it is assigned, even with the same row, so
        /// reselecting rebuilds and reloads the model; assigning null closes the open task.
        /// </summary>
        public DataWorkflowAufgabeClient SelectedAufgabe
        {
            get => _selectedAufgabe;

            set
            {
                SetProperty(ref _selectedAufgabe, value);
                ExecuteEditAufgabe(this._selectedAufgabe);
            }
        }

        public ModelLohnAufgabenBase CurrentAufgabe
        {
            get => _currentAufgabe;

            set { SetProperty(ref _currentAufgabe, value); }
        }




        public int BridalorWorkflowAufgabeFilterPresetLfdNr
        {
            get => _bridalorWorkflowAufgabeFilterPresetLfdNr;

            set { SetProperty(ref _bridalorWorkflowAufgabeFilterPresetLfdNr, value); }
        }

        public DataWorkflowAufgabeFilterPreset.eSortierung Sortierung
        {
            get => _sortierung;

            set { SetProperty(ref _sortierung, value); }
        }

        public bool IsOnlyPresetVisible
        {
            get => _isOnlyPresetVisible;

            set { SetProperty(ref _isOnlyPresetVisible, value); }
        }

        /// <summary>
        /// Never returns null, so OnFilterChanged can pass it straight to IndexOf.
        /// </summary>
        public string MyTextFilter
        {
            get => _myTextFilter ?? "";

            set { SetProperty(ref _myTextFilter, value); }
        }

        public bool IsErweiterteEinstellungen
        {
            get => _isErweiterteEinstellungen;

            set { SetProperty(ref _isErweiterteEinstellungen, value); }
        }

        /// <summary>
        /// Category choice that BeginRefresh sends with every request.
        /// </summary>
        public RadObservableCollection<DataDashboardWidgetAufgabenZusatzinfo.DataAufgabenkategorieDetails> SelectedAufgabenarten { get; set; }

        public RadObservableCollection<DataWorkflowAufgabeClient> TableAufgaben { get; set; }
        /// <summary>
        /// Created on first read if nothing has been assigned yet.
        /// </summary>
        public RadObservableCollection<DataWorkflowAufgabeClient> TableFilter { get => _tableFilter ?? (_tableFilter = new RadObservableCollection<DataWorkflowAufgabeClient>()); set => SetProperty(ref _tableFilter, value); }

        public bool IsTaskTypeVisble { get => _isTaskTypeVisble; set => SetProperty(ref _isTaskTypeVisble, value); }
        public bool IsTextVisible { get => _isTextVisible; set => SetProperty(ref _isTextVisible, value); }
        public bool IsSortVisible { get => _isSortVisible; set => SetProperty(ref _isSortVisible, value); }
        public RadObservableCollection<DataDashboardWidgetAufgabenZusatzinfo.DataAufgabenkategorieDetails> TableAufgabenarten { get; set; }
        public RadObservableCollection<DataWorkflowAufgabeFilterPreset> TableAufgabenFilterPreset { get; set; }
        public DataDashboardWidgetAufgabenZusatzinfo AktZusatzinfo { get; set; }
        /// <summary>
        /// False until the first details stage has been applied in EndRefresh.
        /// </summary>
        public bool IsInitialized { get; set; }
    }
}
