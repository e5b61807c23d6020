/*
 * View model for a rule-settings page that loads quality-check rules and their lookup lists from
 * the web API, lets one rule be edited through bound collections and writes it back. Refreshing
 * runs in two phases with the same action: BeginRefresh fetches into _result, then EndRefresh
 * copies _result into the bound collections, so EndRefresh must follow a BeginRefresh. The detail
 * refresh loads the rule held in AktRegel and spreads its sub-lists into separate editable
 * collections, which SaveAktRegel gathers back into AktRegel before sending an update. Message
 * groups are kept in an assigned and an unassigned list, and items move between them. Write
 * access, read once the list has loaded, drives the read-only flags that CheckButtons
 * re-announces.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Qualitaetssicherung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Qualitaetssicherung;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenModel.Qualitaetssicherung {
    public class ModelLohnEinstellungenQsStammRegeln : BindableBase {
        #region Private

            /// <summary>
            /// Access rights are initialised from the result of the list refresh; CheckButtons then
            /// asks this object for the write right.
            /// </summary>
            private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
            /// <summary>
            /// Holds the server response between BeginRefresh and EndRefresh; it is reset to null
            /// at the start of every BeginRefresh.
            /// </summary>
            private LohnResult _result = null;
            private bool _isWriteAccess;
            private DataQsStammRegelBesonderheiten _regelBesonderheiten;
        #endregion

        #region Constructor

            /// <summary>
            /// Creates every bound collection empty so bindings have targets before the first
            /// refresh; TableFehlzeiten and the absence-type lists stay null until a refresh
            /// assigns them.
            /// </summary>
            public ModelLohnEinstellungenQsStammRegeln() {
                AktRegel = new DataQsStammRegel();
                AktRegelBesonderheiten = new DataQsStammRegelBesonderheiten();
                TableRegeln = new RadObservableCollection<DataQsStammRegel>();
                TableLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
                TableAbweichungen = new RadObservableCollection<DataQsStammRegelAbweichungen>();
                TableDatevLohnarten = new RadObservableCollection<DataQsStammDatevLohnart>();
                TableLohnMonatsdatenVorefassungFeld = new RadObservableCollection<DataLohnMonatsdatenVorefassungFeld>();
                TableLohnAuswertungEinstellungenFeld = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
                TableDatevMeldungsgruppen = new RadObservableCollection<DataQsStammDatevMeldungsgruppe>();
                TableDatevMeldungen = new RadObservableCollection<DataQsStammRegelDatevMeldung>();
                TableMeldungruppenNichtZugeordnet = new RadObservableCollection<DataQsStammDatevMeldungsgruppe>();
                TableMeldungruppenZugeordnet = new RadObservableCollection<DataQsStammDatevMeldungsgruppe>();
                TableDatenqualitaet = new RadObservableCollection<DataQsStammRegelDatenqualität>();
                TableFehlzeitenNeu = new RadObservableCollection<DataQsStammRegelFehlzeiten>();
                TableArtAbweichung = DataQsStammRegelAbweichungen.TableArtAbweichung;
                TableBasisAbweichung = DataQsStammRegelAbweichungen.TableBasisAbweichung;
            }

            /// <summary>
            /// Fetch phase. RefreshChildPage loads all rules and lookup data and sets up access
            /// rights; RefreshDetails sends the current AktRegel so the server returns that rule's
            /// full data, so the caller must have set AktRegel first.
            /// </summary>
            public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
                _result = null;
                if (action == eAction.RefreshChildPage) {
                    LohnRequest request = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllQsStammRegeln, request);
                    _zugriffsrechte.Init(_result);

                    // These plain lists are replaced as a whole here; the detail EndRefresh later
                    // reads TableFehlzeitenArt to pad the absence table.
                    TableFehlzeitenArt = _result.FehlzeitenStammFehlzeitenart;
                    TableFehlzeitenAusfallschluessel = _result.FehlzeitenStammAusfallschluessel;
                }

                if (action == eAction.RefreshDetails) {
                    LohnRequest request = new LohnRequest();
                    request.QsStammRegel = AktRegel;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectQsStammRegel, request);
                }
            }

            /// <summary>
            /// Apply phase: moves the fetched data into the bound collections for the same action
            /// that BeginRefresh handled.
            /// </summary>
            public void EndRefresh(MyPageBackgroundWorker.eAction action) {
                if (action == eAction.RefreshChildPage) {
                    // Replace swaps the contents of each existing collection, so bindings keep the
                    // same instances; evaluation fields are sorted by their global label.
                    TableLohnAuswertungEinstellungenFeld.Replace(_result
                        ?.LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungFelder.OrderBy(x => x.BezeichnungGlobal));
                    TableLohnMonatsdatenVorefassungFeld.Replace(_result?.LohnMonatsdatenVorefassungFeld);
                    TableRegeln.Replace(_result?.QsStammRegel);
                    TableLohnarten.Replace(_result?.LohnLugLohnart);
                    TableDatevMeldungsgruppen.Replace(_result?.QsStammDatevMeldungsgruppe);
                    // After the list reload no rule is current, and CheckButtons re-raises the
                    // flags that depend on AktRegel.
                    AktRegel.Clear();
                    CheckButtons();
                }

                if (action == eAction.RefreshDetails) {
                    // Copies into the existing AktRegel instance instead of assigning a new one,
                    // because the AktRegel property raises no change notification and bindings
                    // keep pointing at the old object.
                    AktRegel.CopyFrom(_result?.QsStammRegel, true);
                    // Special settings are edited in a separate object and written back to
                    // AktRegel in SaveAktRegel.
                    AktRegelBesonderheiten.CopyFrom(AktRegel.RegelBesonderheiten);
                    TableAbweichungen.Clear();
                    TableAbweichungen.AddRange(AktRegel.TableAbweichungen);
                    TableFehlzeiten = new RadObservableCollection<DataQsStammRegelFehlzeitenAlt>(
                        AktRegel.TableFehlzeitenAlt);
                    TableFehlzeitenNeu.Clear();
                    TableFehlzeitenNeu.AddRange(AktRegel.TableFehlzeiten);
                    RefreshDatevMeldungsgruppenZuordnung();
                    TableDatevLohnarten.Clear();
                    TableDatevLohnarten.AddRange(AktRegel.TableDatevLohnarten);
                    TableDatenqualitaet.Clear();
                    TableDatenqualitaet.AddRange(AktRegel.TableDatenqualitaet);

                    // Pads the legacy absence table with one empty row for each absence type the
                    // rule does not yet contain. Example: the rule has keys A and C and the types
                    // are A, B, C, so only a row for B with its label is added. This needs
                    // TableFehlzeitenArt from an earlier list refresh; if it is null, no padding
                    // happens.
                    if (TableFehlzeitenArt != null) {
                        // Set of keys already present gives constant-time lookups; duplicate keys
                        // collapse into one.
                        var fzTabelle = new HashSet<string>(TableFehlzeiten.Select(f => f.Ausfallschluessel));

                        foreach (var fk in TableFehlzeitenArt) {
                            if (!fzTabelle.Contains(fk.Ausfallschluessel)) {
                                var neu = new DataQsStammRegelFehlzeitenAlt {
                                    Ausfallschluessel = fk.Ausfallschluessel,
                                    Bezeichnung = fk.BezeichnungGlobal
                                };

                                TableFehlzeiten.Add(neu);
                            }
                        }
                    }


                    // nach Ausfallschlüssel sortieren.
                    TableFehlzeiten = new RadObservableCollection<DataQsStammRegelFehlzeitenAlt>(
                                                TableFehlzeiten.OrderBy(f => f.Ausfallschluessel));


                    // Re-raises the flags because AktRegel now has the loaded rule's number.
                    CheckButtons();
                }
            }

           
        /// <summary>
        /// Erstellt die Gesamte Tabelle aus den Datev Meldungsgruppen (alle) ünd den Zugeordneten Meldungsgruppen
        /// </summary>
        private void RefreshDatevMeldungsgruppenZuordnung() {
            // Clears both lists first so repeated calls do not add duplicates. Groups are matched
            // by number, not by reference: with groups 1, 2, 3 and a rule holding 2, the assigned
            // list gets the rule's object for 2 and the unassigned list gets the master objects
            // for 1 and 3.
            this.TableMeldungruppenNichtZugeordnet.Clear();
            this.TableMeldungruppenZugeordnet.Clear();

            if (this.TableDatevMeldungsgruppen is null) { return; }

            // A rule without a group list counts as having none assigned, so every group lands in
            // the unassigned list.
            var zugeordnet = AktRegel?.TableDatevMeldungsgruppen ?? new List<DataQsStammDatevMeldungsgruppe>();

            // Nur selektierte Einträge uebertragen
            foreach (var dm in zugeordnet) {
                // Null entries are skipped here and in the number set below.
                if (dm != null)
                    TableMeldungruppenZugeordnet.Add(dm);
            }

                    // HashSet der gueltigen LfdNr.
                    var zugeordnetIds = new HashSet<int>(
                        zugeordnet.Where(g => g != null)
                                .Select(g => g.QsStammDatevMeldungsgruppeLfdNr)
                    );

                    // Rest kommt in „Nicht zugeordnet“
                    foreach (var dm in this.TableDatevMeldungsgruppen) {
                        if (dm == null) continue;
                        if (!zugeordnetIds.Contains(dm.QsStammDatevMeldungsgruppeLfdNr)) {
                            TableMeldungruppenNichtZugeordnet.Add(dm);
                        }
                    }
                }

        /// <summary>
        /// Only a saved rule (number 1 or more) may gain groups. It adds a message row that is not
        /// ignored, then moves the group object from the unassigned to the assigned list; Remove
        /// matches via Equals, so the object should come from the unassigned list.
        /// </summary>
        public void SelectDatevMeldungsgruppe(DataQsStammDatevMeldungsgruppe meldungsgruppe) {
            if (meldungsgruppe == null || AktRegel.QsStammRegelLfdNr < 1)
                return;

            var neu = new DataQsStammRegelDatevMeldung {
                FkQsStammDatevMeldungsgruppeLfdNr = meldungsgruppe.QsStammDatevMeldungsgruppeLfdNr,
                Bezeichnung = meldungsgruppe.BezeichnungGlobal,
                IsMeldungIgnorieren = false
            };

            this.TableDatevMeldungen.Add(neu);
            this.TableMeldungruppenNichtZugeordnet.Remove(meldungsgruppe);
            this.TableMeldungruppenZugeordnet.Add(meldungsgruppe);
        }

        /// <summary>
        /// Reverses SelectDatevMeldungsgruppe: drops every message row for the group's number and
        /// moves the group back to the unassigned list. Unlike selection, it does not check whether
        /// the rule is saved.
        /// </summary>
        public void UnselectDatevMeldungsgruppe(DataQsStammDatevMeldungsgruppe meldungsgruppe) {
            if (meldungsgruppe == null)
                return;

            // Snapshot with ToList, because removing from the collection while enumerating it
            // would throw.
            var toRemove = this.TableDatevMeldungen
                .Where(m => m.FkQsStammDatevMeldungsgruppeLfdNr == meldungsgruppe.QsStammDatevMeldungsgruppeLfdNr)
                .ToList();

            foreach (var m in toRemove) {
                this.TableDatevMeldungen.Remove(m);
            }

            this.TableMeldungruppenZugeordnet.Remove(meldungsgruppe);
            this.TableMeldungruppenNichtZugeordnet.Add(meldungsgruppe);
        }

        /// <summary>
        /// Asks the server to insert an empty rule tied to the current client group, appends the
        /// returned rule to the list and returns it, or null if the server returned none. The local
        /// variable shadows the AktRegel property, so the current rule is not changed.
        /// </summary>
        public DataQsStammRegel NewRegel() {
            LohnRequest request = new LohnRequest();
            request.QsStammRegel = new DataQsStammRegel();
            request.QsStammRegel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertQsStammRegel, request);
            if (result?.QsStammRegel == null || result.QsStammRegel.Count < 1)
                return null;

            DataQsStammRegel AktRegel = result.QsStammRegel.FirstOrDefault() ?? new DataQsStammRegel();

            TableRegeln.Add(AktRegel);
            return AktRegel;
        }

        /// <summary>
        /// Sends the given rule as it stands, without gathering the editor collections; rules
        /// without a number of at least 1 are skipped.
        /// </summary>
        public void SaveRegel(DataQsStammRegel regel) {
            if (regel == null || regel.QsStammRegelLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.QsStammRegel = regel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateQsStammRegel, request);
        }

        /// <summary>
        /// Writes every editor collection back into AktRegel and then sends the update; a rule
        /// without a stored number is skipped.
        /// </summary>
        public void SaveAktRegel() {
            if (AktRegel.QsStammRegelLfdNr < 1)
                return;

            AktRegel.TableAbweichungen = TableAbweichungen.ToList();
            AktRegel.RegelBesonderheiten = AktRegelBesonderheiten;
            AktRegel.TableFehlzeitenAlt = TableFehlzeiten.ToList();
            // Rows that report IsEmpty are dropped from the copied list only; TableFehlzeiten
            // itself keeps them.
            AktRegel.TableFehlzeitenAlt.RemoveAll(f => f.IsEmpty);
            AktRegel.TableFehlzeiten = TableFehlzeitenNeu.ToList();
            // Only the assigned group list is written back; the unassigned list is derived again
            // on the next detail refresh.
            AktRegel.TableDatevMeldungsgruppen = this.TableMeldungruppenZugeordnet.ToList();
            AktRegel.TableDatevLohnarten = TableDatevLohnarten.ToList();
            AktRegel.TableDatenqualitaet = TableDatenqualitaet.ToList();

            LohnRequest request = new LohnRequest();
            request.QsStammRegel = AktRegel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateQsStammRegel, request);
        }

        /// <summary>
        /// After the user confirms, the rule is removed on the server and then from the local list.
        /// </summary>
        public void Remove(DataQsStammRegel regel) {
            if (regel == null || !MyRadWindow.Confirm("GlobalHeader-QsRegelLoeschen"))
                return;

            LohnRequest request = new LohnRequest();
            request.QsStammRegel = regel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveQsStammRegel, request);
            TableRegeln.FirstOrDefault(a => a.QsStammRegelLfdNr == regel.QsStammRegelLfdNr);
            TableRegeln.Remove(regel);
        }

        /// <summary>
        /// Adds a data-quality row with default values to the local list only; it reaches the
        /// server with the next SaveAktRegel.
        /// </summary>
        public void NewDatenQualitaet() {
            var neu = new DataQsStammRegelDatenqualität {
                FeldPropertyName = string.Empty,
                FeldName = "Neues Feld",
                FeldTooltip = string.Empty,
                MussfeldAbTage = 20,
                IsFehler = false,
                IsAllePersongenschlussel = true
            };

            TableDatenqualitaet.Add(neu);
        }

        /// <summary>
        /// The confirmation is asked before the null check, so a null entry still shows the dialog.
        /// </summary>
        public void RemoveDatenQualitaet(DataQsStammRegelDatenqualität eintrag) {
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
                return;

            if (eintrag == null)
                return;

            TableDatenqualitaet.Remove(eintrag);
        }

        /// <summary>
        /// Leaving the page saves the current rule.
        /// </summary>
        public void OnPageExit() {
            SaveAktRegel();
        }

        public void CheckButtons() {
            // Without a rights object, write access counts as denied.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Qualitaetssicherung#Regeln#Schreiben") ?? false;

            // The flags below are computed properties, so they must be re-announced by name
            // whenever access or AktRegel changes.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsReadOnlySelect");
        }

        #endregion

        #region properties
            /// <summary>
            /// Example: with write access and rule number 5, IsReadWrite is true and IsReadOnly
            /// false; with number 0 both flip. A negative number with write access makes both
            /// false.
            /// </summary>
            public bool IsReadOnly => !_isWriteAccess || AktRegel.QsStammRegelLfdNr == 0;
        public bool IsReadWrite => _isWriteAccess && AktRegel.QsStammRegelLfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        public bool IsReadOnlySelect => !_isWriteAccess;
        public bool IsEnabled => AktRegel.QsStammRegelLfdNr > 0;

        /// <summary>
        /// Mutated in place by CopyFrom and Clear; the setter raises no change notification.
        /// </summary>
        public DataQsStammRegel AktRegel { get; set; }

        public DataQsStammRegelBesonderheiten AktRegelBesonderheiten {
            get => _regelBesonderheiten;
            set => SetProperty(ref _regelBesonderheiten, value);
        }

        public RadObservableCollection<DataQsStammRegel> TableRegeln { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; set; }
        public RadObservableCollection<DataQsStammRegelFehlzeiten> TableFehlzeitenNeu { get; private set; }
        public List<DataFehlzeitenStammAusfallschluessel> TableFehlzeitenAusfallschluessel { get; private set; }
        public RadObservableCollection<DataQsStammRegelAbweichungen> TableAbweichungen { get; }
        public RadObservableCollection<DataQsStammDatevMeldungsgruppe> TableDatevMeldungsgruppen { get; }
        public RadObservableCollection<DataQsStammRegelDatevMeldung> TableDatevMeldungen { get; }
        public RadObservableCollection<DataQsStammRegelDatenqualität> TableDatenqualitaet { get; }
        public RadObservableCollection<DataQsStammDatevMeldungsgruppe> TableMeldungruppenNichtZugeordnet { get; }
        public RadObservableCollection<DataQsStammDatevMeldungsgruppe> TableMeldungruppenZugeordnet { get; }


        //Liste der Artunterschiede für die Abweichungstabelle 
        public List<DataCombobox<DataQsStammRegelAbweichungen.eArtAbweichung>> TableArtAbweichung { get; }
        public PageLohnEinstellungenQsStammRegeln Parent { get; set; }

        //Liste aller Basisunterschiede für die Abweichungstabelle. 
        public List<DataCombobox<DataQsStammRegelAbweichungen.eBasisAbweichung>> TableBasisAbweichung { get; }
        public List<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenArt { get; private set; }

        public object AktRegelFehlzeiten { get; private set; }
        /// <summary>
        /// Rebuilt on every detail refresh and null before the first one.
        /// </summary>
        public RadObservableCollection<DataQsStammRegelFehlzeitenAlt> TableFehlzeiten { get; private set; }
        public RadObservableCollection<DataQsStammDatevLohnart> TableDatevLohnarten { get; private set; }
        public RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> TableLohnMonatsdatenVorefassungFeld { get; private set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableLohnAuswertungEinstellungenFeld { get; private set; }

        #endregion //properties
    }
}
