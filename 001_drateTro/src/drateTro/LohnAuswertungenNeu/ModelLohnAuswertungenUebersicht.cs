/*
 * Backs an overview of saved payroll evaluation settings: it loads them from the server, filters
 * them for display and opens the report page that matches a chosen entry. BeginRefresh fetches the
 * list and the access rights into the shared _result. EndRefresh then copies that list into
 * AuswertungEinstellungenClient, rebuilds the label options, runs ApplyFilter and updates the
 * create and copy flags, so BeginRefresh has to run before EndRefresh for the same action. Changes
 * to the view, the debounced search text or the label selection all pass through ApplyFilter,
 * which writes the visible entries into AuswertungEinstellungenClientFavorit. Deleting an entry or
 * copying from another client goes back to the server and then reloads through ParentPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnAufgabenModel;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungenUebersicht : ModelLohnAuswertungEinstellungenViewBase
    {
        /// <summary>
        /// Created on first read of CommandRunReport and reused afterwards.
        /// </summary>
        private DelegateCommand _commandRunReport;
        private bool _canCreateAuswertung;
        private bool _canCopyAuswertung;
        /// <summary>
        /// Created on the first change of Suchtext and restarted on every later change, so
        /// ApplyFilter runs only once typing has paused for 250 ms.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _suchtextDebounceTimer;
        /// <summary>
        /// The chosen entry of TableAnsicht. A Wert of true limits the list to favorites, and false
        /// or null shows everything.
        /// </summary>
        private DataCombobox<bool> _selectedAnsicht;
        private string _ergebnisAnzahlText;
        private string _kategorienAnzeigeText;
        private bool _isFilterAktiv;
        private bool _isKeineTreffer;
        private string _suchtext = string.Empty;
        /// <summary>
        /// Holds one filter element per entry of TableAuswertungLabel. It is built once, so the
        /// IsSelected state of each element survives refreshes. TableAuswertungLabelFilter shows
        /// only the subset whose labels occur in the loaded data.
        /// </summary>
        private readonly List<ModelAuswertungLabelFilterElement> _alleLabelFilterElemente;
        /// <summary>
        /// Maps a label key to its base display text. ApplyFilter reads it with the indexer, which
        /// throws for an unknown key, so every key shown in TableAuswertungLabelFilter must be
        /// present here. Both this map and the filter elements are built from TableAuswertungLabel.
        /// </summary>
        private readonly Dictionary<int, string> _labelBasisBezeichnung = new Dictionary<int, string>();
        /// <summary>
        /// Filled from the same server response as the list in BeginRefresh. It decides which
        /// templates can be created and whether copying is offered.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// The unfiltered list as last loaded. Every filter in ApplyFilter starts from it.
        /// </summary>
        private RadObservableCollection<DataLohnAuswertungEinstellungenClient> _auswertungEinstellungenClient;
        /// <summary>
        /// Receives the filtered result of ApplyFilter. This collection is what the view shows, in
        /// both the all view and the favorites view.
        /// </summary>
        private RadObservableCollection<DataLohnAuswertungEinstellungenClient> _auswertungEinstellungenClientFavorit;
        private RadObservableCollection<DataLohnAuswertungEinstellungenClient> _auswertungEinstellungenClientNotFavorit;

        /// <summary>
        /// Sets up empty collections, the label filter elements and the two view options. The all
        /// view is preselected, and the category text starts with its unfiltered value because
        /// ApplyFilter has not run before the first refresh.
        /// </summary>
        public ModelLohnAuswertungenUebersicht() : base(new List<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>>(), null)
        {
            AuswertungEinstellungenClient = new RadObservableCollection<DataLohnAuswertungEinstellungenClient>();
            AuswertungEinstellungenClientNotFavorit = new RadObservableCollection<DataLohnAuswertungEinstellungenClient>();

            _zugriffsrechte = new MyZugriffsrechte();
            // Each element starts unselected. Its Key is the int value of the label enum, which
            // ApplyFilter and RemoveLabelFilter cast back.
            _alleLabelFilterElemente = MyGlobalEnums.TableAuswertungLabel.Select(a => new ModelAuswertungLabelFilterElement
            {
                Bezeichnung = a.BezeichnungGlobal,
                IsSelected = false,
                Key = (int)a.Wert,
                Farbe = GetLabelFarbe(a.Wert)
            }).ToList();
            // Stays empty until UpdateLabelFilterOptions fills it after the first refresh.
            TableAuswertungLabelFilter = new RadObservableCollection<ModelAuswertungLabelFilterElement>();
            foreach (var item in MyGlobalEnums.TableAuswertungLabel)
            {
                // Uses indexer assignment, so a repeated Wert keeps the last text instead of
                // throwing.
                _labelBasisBezeichnung[(int)item.Wert] = item.BezeichnungGlobal;
            }
            AktiveLabelFilter = new RadObservableCollection<ModelAufgabenFilterElement>();

            // ApplyFilter tests only whether Wert is true, so the first option means all and the
            // second means favorites only.
            TableAnsicht = new RadObservableCollection<DataCombobox<bool>>
            {
                new DataCombobox<bool>
                {
                    Wert = false,
                    BezeichnungKey = "GlobalHeader-AlleAuswertungen"
                },
                new DataCombobox<bool>
                {
                    Wert = true,
                    BezeichnungKey = "GlobalHeader-Favoriten"
                }
            };
            // Assigns the field rather than the property, so no ApplyFilter runs before any data
            // exists.
            _selectedAnsicht = TableAnsicht[0];
            _kategorienAnzeigeText = MyGlobal.GetTranslation("GlobalHeader-AlleKategorien");
        }



        /// <summary>
        /// Resets _result first, so EndRefresh never sees the response of an earlier call. Only the
        /// RefreshAuswertungen action makes a request; any other action leaves _result null.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMeineLohnauswertungen, request);

                // Access rights come from the same response as the list, so they are current for
                // CheckButtons in EndRefresh.
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// The order matters here. The list is replaced first, because UpdateLabelFilterOptions
        /// derives the available labels from it. The label options must be updated before
        /// ApplyFilter counts and filters by them. CheckButtons then uses the rights read in
        /// BeginRefresh.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                AuswertungEinstellungenClient.Replace(_result?.LohnAuswertungListeClient);
                UpdateLabelFilterOptions();
                ApplyFilter();
                CheckButtons();
            }
        }


        /// <summary>
        /// Collects, for each of eight templates, the table entry of that template when the
        /// matching write right is granted and the entry exists. The list is sorted by display
        /// text, and it is empty when no rights object is set. For example, rights for only
        /// Reisekosten and Lohnentwicklung give two entries in alphabetical order of their display
        /// names.
        /// </summary>
        public List<DataCombobox<MyGlobalEnums.eAuswertungTemplate>> GetTemplatesWriteAccess()
        {
            if (_zugriffsrechte == null)
            {
                return [];
            }

            List<DataCombobox<MyGlobalEnums.eAuswertungTemplate>> mandantenTableTypen = [];

            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Mitarbeiterliste#Schreiben"))
            {
                // The existence check keeps a null out of the list when TableAuswertungTemplate
                // has no entry for the template.
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui));
                }
            }

            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Lohnentwicklung#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung));
                }
            }
            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#LohnwerteInZeilen#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.LohnwerteInZeilen) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.LohnwerteInZeilen));
                }
            }

            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Statistikliste#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Statistikliste) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Statistikliste));
                }
            }
            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Reisekosten#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Reisekosten) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Reisekosten));
                }
            }
            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#BetrieblicheAltersvorsorge#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge));
                }
            }

            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Arbeitsmittel#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel));
                }
            }

            if (_zugriffsrechte.IsAccess("Lohn#Einstellungen#Auswertung#Buchungsliste#Schreiben"))
            {
                if (MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Buchungsliste) != null)
                {
                    mandantenTableTypen.Add(MyGlobalEnums.TableAuswertungTemplate.FirstOrDefault(a => a.Wert == MyGlobalEnums.eAuswertungTemplate.Buchungsliste));
                }
            }
            // Sorts by the translated name, so the order depends on the current language and not
            // on the order of the checks above.
            mandantenTableTypen = mandantenTableTypen.OrderBy(a => a.BezeichnungGlobal).ToList();

            return mandantenTableTypen;
        }

        /// <summary>
        /// Chooses the remove command by template and sends the entry's number. A template outside
        /// the eight cases sends no request, but the reload below still runs. ParentPage must be
        /// set, because it is dereferenced to reload the list.
        /// </summary>
        internal void DeleteEinstellung(DataLohnAuswertungEinstellungenClient lohnAuswertungEinstellungenClient)
        {
            LohnRequest request = new LohnRequest();
            switch (lohnAuswertungEinstellungenClient.AuswertungTemplate)
            {
                case MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenMitarbeiterlisteMaui, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenLohnentwicklung, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.LohnwerteInZeilen:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenLohnwerteInZeilen, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Statistikliste:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenStatistikliste, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Reisekosten:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenReisekosten, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenBetrieblicheAltersvorsorge, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenArbeitsmittel, request);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Buchungsliste:
                    request.BridalorAuswertungenEinstellungenLfdNr = lohnAuswertungEinstellungenClient.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenBuchungsliste, request);
                    break;
            }
            // Reloads through the page, which brings the list and the label options back in line
            // with the server.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        /// <summary>
        /// Create is enabled when at least one template is writable, and copy has its own right.
        /// With no rights object, both flags keep their previous values.
        /// </summary>
        private void CheckButtons()
        {
            if (_zugriffsrechte != null)
            {
                CanCreateAuswertung = GetTemplatesWriteAccess().Count > 0;
                CanCopyAuswertung = _zugriffsrechte.IsAccess("Lohn#Auswertungen#VonAnderemMandantenKopieren");
            }
        }


        /// <summary>
        /// Works in stages: the view, then the search text, then the label counts, then the label
        /// selection, then the visible texts. The counts are taken before the label selection, so
        /// each label shows how many entries it would match under the current view and search. For
        /// example, 10 entries, 4 favorites in the favorites view and 3 search hits with label A on
        /// 2 of them give A a count of 2, and selecting A shows 2 of 10.
        /// </summary>
        internal void ApplyFilter()
        {
            // The unfiltered total, used for the count text and for telling "no hits" apart from
            // "no data".
            int altShowAllCount = AuswertungEinstellungenClient.Count;
            IEnumerable<DataLohnAuswertungEinstellungenClient> quelle = SelectedAnsicht?.Wert == true
                ? AuswertungEinstellungenClient.Where(a => a.IsFavorite)
                : AuswertungEinstellungenClient;

            // Trimming turns whitespace-only input into empty, which disables the search filter.
            var suchtext = Suchtext?.Trim();
            List<DataLohnAuswertungEinstellungenClient> gefiltert = string.IsNullOrEmpty(suchtext)
                ? quelle.ToList()
                : quelle.Where(a => MatchesSuchtext(a, suchtext)).ToList();

            foreach (ModelAuswertungLabelFilterElement filter in TableAuswertungLabelFilter)
            {
                eAuswertungLabel label = (eAuswertungLabel)filter.Key;
                // An entry with a null label list counts toward no label.
                filter.Anzahl = gefiltert.Count(a => a.AuswertungLabel != null && a.AuswertungLabel.Contains(label));
            }

            List<eAuswertungLabel> selectedLabels = TableAuswertungLabelFilter.Where(a => a.IsSelected).Select(a => (eAuswertungLabel)a.Key).ToList();
            // Selected labels combine with OR: an entry stays if it carries any of them. No
            // selection keeps the whole search result.
            List<DataLohnAuswertungEinstellungenClient> endergebnis = selectedLabels.Count == 0
                ? gefiltert
                : gefiltert.Where(a => a.AuswertungLabel != null && a.AuswertungLabel.Any(l => selectedLabels.Contains(l))).ToList();

            AuswertungEinstellungenClientFavorit.Replace(endergebnis);
            // Rebuilds the removable chips from the selected labels, using the base text from
            // _labelBasisBezeichnung.
            AktiveLabelFilter.Replace(TableAuswertungLabelFilter.Where(a => a.IsSelected).Select(a => new ModelAufgabenFilterElement
            {
                Key = a.Key,
                Bezeichnung = _labelBasisBezeichnung[a.Key]
            }));

            // The favorites view counts as an active filter, so the count text switches to the
            // filtered format there too.
            IsFilterAktiv = !string.IsNullOrEmpty(suchtext) || selectedLabels.Count > 0 || SelectedAnsicht?.Wert == true;
            // Shows "no hits" only when data was loaded, so an empty source list does not look
            // like a filter miss.
            IsKeineTreffer = endergebnis.Count == 0 && altShowAllCount > 0;

            // In the filtered format, placeholder 0 is the visible count and 1 is the total. In
            // the plain format, 0 is the total.
            ErgebnisAnzahlText = IsFilterAktiv
                ? string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenAnzahlGefiltert"), endergebnis.Count, altShowAllCount)
                : string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenAnzahl"), altShowAllCount);
            // No selection shows the all-categories text, one selection shows that label's name,
            // and more than one shows the count.
            KategorienAnzeigeText = selectedLabels.Count switch
            {
                0 => MyGlobal.GetTranslation("GlobalHeader-AlleKategorien"),
                1 => _labelBasisBezeichnung[(int)selectedLabels[0]],
                _ => string.Format(MyGlobal.GetTranslation("GlobalHeader-KategorienAnzahl"), selectedLabels.Count)
            };
        }

        /// <summary>
        /// Does an ordinal, case-insensitive substring search in the name, the description text and
        /// each label. Empty or null texts never match. For example, "reise" matches a name
        /// containing "Reisekosten".
        /// </summary>
        private static bool MatchesSuchtext(DataLohnAuswertungEinstellungenClient auswertung, string suchtext)
        {
            bool Enthaelt(string text) => !string.IsNullOrEmpty(text) && text.IndexOf(suchtext, StringComparison.OrdinalIgnoreCase) >= 0;

            if (Enthaelt(auswertung.BezeichnungGlobal))
            {
                return true;
            }
            if (Enthaelt(auswertung.Beschreibung?.BezeichnungGlobal))
            {
                return true;
            }
            // A label matches through its enum identifier from ToString or through its display
            // text in TableAuswertungLabel. A label missing from the table can still match by
            // identifier.
            return auswertung.AuswertungLabel != null && auswertung.AuswertungLabel.Any(label =>
                Enthaelt(label.ToString()) || Enthaelt(MyGlobalEnums.TableAuswertungLabel.FirstOrDefault(a => a.Wert == label)?.BezeichnungGlobal));
        }

        /// <summary>
        /// Limits the label options to labels that occur in the loaded list. It also clears the
        /// selection of any label that has disappeared, so a hidden option cannot go on narrowing
        /// the result.
        /// </summary>
        private void UpdateLabelFilterOptions()
        {
            var vorhandeneLabels = new HashSet<eAuswertungLabel>(
                AuswertungEinstellungenClient.Where(a => a.AuswertungLabel != null).SelectMany(a => a.AuswertungLabel));

            foreach (ModelAuswertungLabelFilterElement filter in _alleLabelFilterElemente)
            {
                if (!vorhandeneLabels.Contains((eAuswertungLabel)filter.Key))
                {
                    filter.IsSelected = false;
                }
            }

            // The order follows TableAuswertungLabel, not the order of the data.
            TableAuswertungLabelFilter.Replace(_alleLabelFilterElemente.Where(a => vorhandeneLabels.Contains((eAuswertungLabel)a.Key)).ToList());
        }

        private static string GetLabelFarbe(eAuswertungLabel label)
        {
            // The color is computed once per element in the constructor and not recomputed on
            // refresh.
            return Formatter.MyAuswertungLabelFarbeFormatter.GetFarbe(label);
        }

        /// <summary>
        /// Removes one chip by clearing its selection and refiltering. A key that is not among the
        /// visible options does nothing.
        /// </summary>
        internal void RemoveLabelFilter(int key)
        {
            var filter = TableAuswertungLabelFilter.FirstOrDefault(a => a.Key == key);
            if (filter == null)
            {
                return;
            }

            filter.IsSelected = false;
            ApplyFilter();
        }

        /// <summary>
        /// Stops a pending timer first, so a late tick cannot refilter after the reset. The fields
        /// are set directly and their change notifications raised by hand, which avoids starting
        /// the timer or running ApplyFilter twice through the setters. One ApplyFilter at the end
        /// then applies everything.
        /// </summary>
        internal void ResetFilter()
        {
            _suchtextDebounceTimer?.Stop();
            _suchtext = string.Empty;
            OnPropertyChanged(nameof(Suchtext));
            OnPropertyChanged(nameof(SuchtextHighlight));

            // Only the visible options need clearing, because UpdateLabelFilterOptions already
            // cleared the hidden ones.
            foreach (var filter in TableAuswertungLabelFilter)
            {
                filter.IsSelected = false;
            }
            _selectedAnsicht = TableAnsicht[0];
            OnPropertyChanged(nameof(SelectedAnsicht));
            ApplyFilter();
        }

        public string Suchtext
        {
            get { return _suchtext; }
            set
            {
                // The timer is touched only when the value actually changed, as reported by
                // SetProperty.
                if (SetProperty(ref _suchtext, value))
                {
                    if (_suchtextDebounceTimer == null)
                    {
                        // A DispatcherTimer raises Tick on the dispatcher thread, so ApplyFilter
                        // can update the bound collections there.
                        _suchtextDebounceTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
                        _suchtextDebounceTimer.Tick += (s, e) =>
                        {
                            // Stopping in the handler makes each burst of typing fire exactly
                            // once.
                            _suchtextDebounceTimer.Stop();
                            OnPropertyChanged(nameof(SuchtextHighlight));
                            ApplyFilter();
                        };
                    }
                    // Stop followed by Start restarts the interval. Typing "a", "b" and "c" less
                    // than 250 ms apart gives a single ApplyFilter 250 ms after "c".
                    _suchtextDebounceTimer.Stop();
                    _suchtextDebounceTimer.Start();
                }
            }
        }

        /// <summary>
        /// Trimmed like the search in ApplyFilter. It is notified only on the tick or a reset, so
        /// the highlight always matches the filtered list.
        /// </summary>
        public string SuchtextHighlight
        {
            get { return Suchtext?.Trim(); }
        }

        public RadObservableCollection<ModelAuswertungLabelFilterElement> TableAuswertungLabelFilter { get; }
        public RadObservableCollection<ModelAufgabenFilterElement> AktiveLabelFilter { get; }
        public RadObservableCollection<DataCombobox<bool>> TableAnsicht { get; }

        public DataCombobox<bool> SelectedAnsicht
        {
            get { return _selectedAnsicht; }
            set
            {
                // A view change filters at once, without the debounce used for text.
                if (SetProperty(ref _selectedAnsicht, value))
                {
                    ApplyFilter();
                }
            }
        }

        public string ErgebnisAnzahlText
        {
            get { return _ergebnisAnzahlText; }
            // Set only by ApplyFilter.
            private set { SetProperty(ref _ergebnisAnzahlText, value); }
        }

        public string KategorienAnzeigeText
        {
            get { return _kategorienAnzeigeText; }
            private set { SetProperty(ref _kategorienAnzeigeText, value); }
        }

        public bool IsFilterAktiv
        {
            get { return _isFilterAktiv; }
            private set { SetProperty(ref _isFilterAktiv, value); }
        }

        public bool IsKeineTreffer
        {
            get { return _isKeineTreffer; }
            private set { SetProperty(ref _isKeineTreffer, value); }
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenClient> AuswertungEinstellungenClientNotFavorit
        {
            get => _auswertungEinstellungenClientNotFavorit;
            set => SetProperty(ref _auswertungEinstellungenClientNotFavorit, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenClient> AuswertungEinstellungenClientFavorit
        {
            // Created on first read, because the constructor does not assign it and ApplyFilter
            // needs a collection to fill.
            get => _auswertungEinstellungenClientFavorit ?? (_auswertungEinstellungenClientFavorit = new RadObservableCollection<DataLohnAuswertungEinstellungenClient>());
            set => SetProperty(ref _auswertungEinstellungenClientFavorit, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenClient> AuswertungEinstellungenClient
        {
            get => _auswertungEinstellungenClient;
            set => SetProperty(ref _auswertungEinstellungenClient, value);
        }

        /// <summary>
        /// Set by CheckButtons from the write rights of the templates.
        /// </summary>
        public bool CanCreateAuswertung
        {
            get => _canCreateAuswertung;
            set => SetProperty(ref _canCreateAuswertung, value);
        }

        public bool CanCopyAuswertung
        {
            get => _canCopyAuswertung;
            set => SetProperty(ref _canCopyAuswertung, value);
        }

        /// <summary>
        /// Ignores any command parameter that is not an evaluation entry.
        /// </summary>
        void ExecuteRunReport(object obj)
        {
            if (obj is DataLohnAuswertungEinstellungenClient auswertung)
            {
                RunReport(auswertung);
            }
        }
        /// <summary>
        /// Opens the page for the template, and for some templates the sub-template. Unbekannt and
        /// the listed Betrieb group do nothing, and a sub-template without a case also does
        /// nothing. A template value that matches no case throws ArgumentOutOfRangeException. Both
        /// Mitarbeiterliste variants open the same page, as do both Buchungsliste sub-templates.
        /// </summary>
        public static void RunReport(DataLohnAuswertungEinstellungenClient auswertung)
        {
            switch (auswertung.AuswertungTemplate)
            {
                case MyGlobalEnums.eAuswertungTemplate.Unbekannt:
                    break;
                case MyGlobalEnums.eAuswertungTemplate.BetriebKrankheitstage:
                case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikAlter:
                case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikBetriebszugehoerigkeit:
                case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikLohnentwicklung:
                case MyGlobalEnums.eAuswertungTemplate.BetriebGrafikWohnort:
                case MyGlobalEnums.eAuswertungTemplate.BetriebLohnentwicklung:
                case MyGlobalEnums.eAuswertungTemplate.BetriebLohnExport:
                case MyGlobalEnums.eAuswertungTemplate.BetriebUrlaubsliste:
                case MyGlobalEnums.eAuswertungTemplate.BetriebMitarbeiterIndividuelleFelder:
                case MyGlobalEnums.eAuswertungTemplate.BetriebLohnabweichung:
                case MyGlobalEnums.eAuswertungTemplate.MitarbeiterLohnentwicklung:
                case MyGlobalEnums.eAuswertungTemplate.BetriebLordeNixUrlaub:
                case MyGlobalEnums.eAuswertungTemplate.BetriebLohnentwicklungPivot:
                case MyGlobalEnums.eAuswertungTemplate.BetriebUrlaubsrueckstellung:
                case MyGlobalEnums.eAuswertungTemplate.BetriebReisekostenAllgemein:
                case MyGlobalEnums.eAuswertungTemplate.BetriebFibuAbstimmung:
                case MyGlobalEnums.eAuswertungTemplate.Betriebszugehoerigkeit:
                case MyGlobalEnums.eAuswertungTemplate.BetriebFehlzeitenSonderauswertung:
                case MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMitGehaltsstammdaten:
                    break;
                case MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungBetrieblicheAltersvorsorge), null, auswertung);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungArbeitsmittel), null, auswertung);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.BetriebMitarbeiterliste:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungMitarbeiterlisteMaui), null, auswertung);
                    break;
                case eAuswertungTemplate.Buchungsliste:
                    switch (auswertung.AuswertungUntertyp)
                    {
                        case eAuswertungSubTemplate.Standard:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungBuchungsliste), null, auswertung);
                            break;
                        case eAuswertungSubTemplate.Abweichungsliste:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungBuchungsliste), null, auswertung);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungTemplate.MitarbeiterlisteMaui:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungMitarbeiterlisteMaui), null, auswertung);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung:
                    switch (auswertung.AuswertungUntertyp)
                    {
                        case eAuswertungSubTemplate.Standard:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungLohnentwicklung), null, auswertung);
                            break;
                        case eAuswertungSubTemplate.Pivot:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungLohnentwicklungPivot), null, auswertung);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungTemplate.LohnwerteInZeilen:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungLohnwerteInZeilen), null, auswertung);
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Statistikliste:
                    switch (auswertung.AuswertungUntertyp)
                    {
                        case eAuswertungSubTemplate.Standard:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungStatistikliste), null, auswertung);
                            break;
                        case eAuswertungSubTemplate.Pivot:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungStatistiklistePivot), null, auswertung);
                            break;
                    }
                    break;
                case MyGlobalEnums.eAuswertungTemplate.Reisekosten:
                    // Every listed Reisekosten sub-template opens the same page, which receives
                    // the entry and with it the sub-template.
                    switch (auswertung.AuswertungUntertyp)
                    {
                        case eAuswertungSubTemplate.Standard:
                        case eAuswertungSubTemplate.StandardMitSchichtenauswertung:
                        case eAuswertungSubTemplate.StandardMitKolonne:
                        case eAuswertungSubTemplate.StandardMitBelegscanner:
                        case eAuswertungSubTemplate.Abweichungsliste:
                            MyPageFactory.GoTo(typeof(PageLohnAuswertungReisekosten), null, auswertung);
                            break;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the reload runs only after a copy may have
        /// happened. ParentPage must be set beforehand.
        /// </summary>
        internal void AuswertungKopierenVon()
        {
            new LohnEinstellungenPages.DlgPageLohnAuswertungCopyFrom().ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        /// <summary>
        /// Set by the hosting page. DeleteEinstellung and AuswertungKopierenVon use it to reload.
        /// </summary>
        public PageLohnAuswertungEinstellungMain ParentPage { get; set; }

        public DelegateCommand CommandRunReport
        {
            // Created once and passes the command parameter to ExecuteRunReport.
            get { return _commandRunReport ?? (_commandRunReport = new DelegateCommand(ExecuteRunReport)); }
        }
    }
}
