/*
 * Loads an org chart and the employee list from the payroll web API, turns the chart records into
 * a tree of node view models, and keeps that tree and the diagram in step as the user adds,
 * duplicates, moves, edits, collapses or deletes nodes. Loading runs in two steps: BeginRefresh
 * fetches everything into _result, and EndRefresh checks the result, copies settings and palette,
 * indexes employees by number, builds the tree, the mode list and the unassigned list, restores a
 * remembered spotlight and redraws. Edits send one request and then either reload the whole chart
 * through NeuLaden or patch the in-memory tree directly. AnzeigeAktualisieren recomputes spotlight
 * visibility, display data and counts, rebuilds the graph as a person tree or as groups, and
 * raises AnordnungAngefordert. Write actions check IsReadOnly first through PruefeSchreibrecht.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnLohnarchivPages.Organigramm;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Organigramm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivOrganigramm : ModelLohnarchivBase
    {
        #region Konstantentypen

        /// <summary>
        /// Display modes: Personen draws the node tree, while the other three collapse person nodes
        /// into groups by Abteilung, Standort or Kostenstellenbezeichnung respectively.
        /// </summary>
        public enum eModus
        {
            Personen,
            Abteilungen,
            Standorte,
            Kostenstellen
        }

        #endregion Konstantentypen

        #region Felder

        /// <summary>
        /// Employees keyed by FkInternetMandantMitarbeiterLfdNr; only numbers of 1 or more are
        /// stored and the first record wins on duplicates. Avatars, master-data takeover and the
        /// unassigned list all read from here.
        /// </summary>
        private readonly Dictionary<int, DataLohnAuswertungFelderMitarbeiterliste> _dictMitarbeiter;
        /// <summary>
        /// Starts as true, so every write action is refused until EndRefresh has evaluated the
        /// access rights.
        /// </summary>
        private bool _isReadOnly = true;
        private eModus _aktModus;
        private OrganigrammKnotenViewModel _spotlightKnoten;
        /// <summary>
        /// Node number to spotlight again after a reload; 0 means none. Set in NeuLaden(true), read
        /// by ErmittleGemerktesSpotlight and reset in EndRefresh.
        /// </summary>
        private int _spotlightRettenLfdNr;
        /// <summary>
        /// Holds the load result between BeginRefresh and EndRefresh; EndRefresh sets it back to
        /// null once it has been used.
        /// </summary>
        private LohnResult _result;
        private readonly MyZugriffsrechte _zugriffsrechte;

        #endregion Felder

        #region Konstruktor

        /// <summary>
        /// Every collection is created once here and exposed through a get-only property, so later
        /// resets always clear or replace contents in place instead of assigning new instances.
        /// </summary>
        public ModelLohnarchivOrganigramm()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            AktOrganigramm = new DataBridalorOrganigramm();
            GraphSource = new OrganigrammGraphSource();
            Wurzelknoten = new List<OrganigrammKnotenViewModel>();
            AlleKnoten = new List<OrganigrammKnotenViewModel>();
            Gruppen = new List<OrganigrammGruppeViewModel>();
            TableNichtZugeordnet = new RadObservableCollection<DataLohnAuswertungFelderMitarbeiterliste>();
            TableFarbePalette = new RadObservableCollection<DataBridalorFarbePalette>();
            TableModus = new RadObservableCollection<DataCombobox<eModus>>();
            _dictMitarbeiter = new Dictionary<int, DataLohnAuswertungFelderMitarbeiterliste>();
        }

        #endregion Konstruktor

        #region Datenbeschaffung (Update)

        public override void BeginRefresh()
        {
            // Cleared first so that a refresh for any other background action leaves no stale
            // result behind.
            _result = null;
            if (BackgroundAction != MyBackgroundWorkerPage.eAction.RefreshChildPage) return;

            var request1 = new LohnRequest();
            // Only RefreshChildPage fetches data; the rights object is initialised from whatever
            // came back, which may be null.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivOrganigramm, request1);
            _zugriffsrechte.Init(_result);
        }

        public override void EndRefresh()
        {
            if (BackgroundAction != MyBackgroundWorkerPage.eAction.RefreshChildPage) return;

            // Rights are evaluated before the success check, so IsReadOnly is updated even when
            // loading fails.
            IsReadOnly = !_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Organigramm#Schreiben");

            // On failure the page is emptied but OrganigrammGeladen is still raised and the
            // rebuild flag reset, so listeners are notified on both paths.
            if (!IstLadenErfolgreich())
            {
                ClearPage();
                OrganigrammGeladen?.Invoke(this, EventArgs.Empty);
                IstNeuaufbauNachAenderung = false;
                return;
            }

            // AktOrganigramm is get-only, so its contents are copied over instead of the instance
            // being replaced.
            AktOrganigramm.CopyFrom(_result?.BridalorOrganigramm);
            TableFarbePalette.Replace(_result?.BridalorFarbePalette);

            _dictMitarbeiter.Clear();
            // A null employee list is treated as empty; entries without a positive number or with
            // a number already seen are skipped.
            foreach (var m in _result?.LohnAuswertungFelderMitarbeiterliste ?? new List<DataLohnAuswertungFelderMitarbeiterliste>())
                if (m.FkInternetMandantMitarbeiterLfdNr >= 1 && !_dictMitarbeiter.ContainsKey(m.FkInternetMandantMitarbeiterLfdNr))
                    _dictMitarbeiter.Add(m.FkInternetMandantMitarbeiterLfdNr, m);

            // The order matters: the unassigned list and the spotlight lookup both search
            // AlleKnoten, so the tree is built first, and BaueModusliste may reset AktModus before
            // the redraw reads it.
            BaueKnotenbaum(_result?.BridalorOrganigrammMitarbeiter);
            BaueModusliste();
            BaueNichtZugeordnete();
            SpotlightKnoten = ErmittleGemerktesSpotlight();
            // Reset right after use, so a later ordinary reload does not restore an old spotlight.
            _spotlightRettenLfdNr = 0;
            AnzeigeAktualisieren();

            _result = null;
            OrganigrammGeladen?.Invoke(this, EventArgs.Empty);
            IstNeuaufbauNachAenderung = false;
        }

        private bool IstLadenErfolgreich()
        {
            // Only KeinFehler counts as success; KeinZugriff fails silently, while a null result
            // or any other error shows the load-failure alert.
            if (_result != null && _result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) return true;
            if (_result == null || _result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinZugriff)
                MyRadWindow.AlertAsync("GlobalMessage-FehlerListeNichtGeladen");
            return false;
        }

        private OrganigrammKnotenViewModel ErmittleGemerktesSpotlight()
        {
            // Returns null when nothing was remembered or the remembered node no longer exists;
            // for example, remembering 17 and then deleting node 17 leaves the spotlight empty
            // after reload.
            if (_spotlightRettenLfdNr < 1) return null;
            return AlleKnoten.FirstOrDefault(a => a.Daten.BridalorOrganigrammMitarbeiterLfdNr == _spotlightRettenLfdNr);
        }

        public void NeuLaden()
        {
            // Reload that does not keep the current spotlight.
            NeuLaden(false);
        }

        private void NeuLaden(bool isSpotlightRetten)
        {
            // Cleared before the early return, so a reload that cannot run leaves no stale number
            // behind.
            _spotlightRettenLfdNr = 0;

            var mainPage = ParentPage?.MainPage;
            // Without a main page nothing happens, and IstNeuaufbauNachAenderung stays unchanged.
            if (mainPage == null) return;

            if (isSpotlightRetten)
            {
                // Remembers the spotlight node's number; EndRefresh looks it up again in the
                // rebuilt tree, because the node objects are recreated.
                _spotlightRettenLfdNr = SpotlightKnoten?.Daten.BridalorOrganigrammMitarbeiterLfdNr ?? 0;
            }

            // The flag stays set until EndRefresh clears it at the end of either path.
            IstNeuaufbauNachAenderung = true;
            mainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        #endregion Datenbeschaffung (Update)

        #region Bearbeitung

        public override void OnPageExit()
        {
        }

        public override void ClearPage()
        {
            SpotlightKnoten = null;
            _spotlightRettenLfdNr = 0;
            GraphSource.Leeren();
            AlleKnoten.Clear();
            Wurzelknoten.Clear();
            Gruppen.Clear();
            _dictMitarbeiter.Clear();
            TableNichtZugeordnet.Clear();
            TableFarbePalette.Clear();
            AktOrganigramm.Clear();
            _result = null;

            // Called last, after the model state is cleared.
            ParentPage?.ZustandRaeumen();
        }

        public void KnotenAnlegen(OrganigrammKnotenViewModel vorgesetzter)
        {
            // Creates a free-text node under the superior's Rahmenknoten, or a root with parent 0
            // when no superior is given, named from the translation key for a new node.
            if (!PruefeSchreibrecht()) return;

            var data = new DataBridalorOrganigrammMitarbeiter
            {
                FkMandantLfdNr = AktOrganigramm.FkMandantLfdNr,
                FkBridalorOrganigrammLfdNr = AktOrganigramm.BridalorOrganigrammLfdNr,
                FkBridalorOrganigrammMitarbeiterParentLfdNr = vorgesetzter?.Rahmenknoten.Daten.BridalorOrganigrammMitarbeiterLfdNr ?? 0,
                KnotenArt = DataBridalorOrganigrammMitarbeiter.eKnotenArt.Freitext,
                IsStammdatenUebernahme = false,
                Anzeigename = Uebersetze("GlobalHeader-OrganigrammNeuerKnoten")
            };

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = data };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivOrganigrammMitarbeiter, request1);
            if (!IstErfolgreich(result)) return;

            // The tree is rebuilt by a full reload, with the current spotlight kept.
            NeuLaden(true);
        }

        public void MitarbeiterAnlegen(OrganigrammKnotenViewModel vorgesetzter, DataLohnAuswertungFelderMitarbeiterliste mitarbeiter)
        {
            // Rejects a missing employee or one without a positive number before checking write
            // rights.
            if (mitarbeiter == null || mitarbeiter.FkInternetMandantMitarbeiterLfdNr < 1) return;
            if (!PruefeSchreibrecht()) return;

            // Creates a Mitarbeiter node with master-data takeover switched on; no name is set
            // here, the node's fields come back with the reload.
            var data = new DataBridalorOrganigrammMitarbeiter
            {
                FkMandantLfdNr = AktOrganigramm.FkMandantLfdNr,
                FkBridalorOrganigrammLfdNr = AktOrganigramm.BridalorOrganigrammLfdNr,
                FkBridalorOrganigrammMitarbeiterParentLfdNr = vorgesetzter?.Rahmenknoten.Daten.BridalorOrganigrammMitarbeiterLfdNr ?? 0,
                KnotenArt = DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter,
                FkInternetMandantLohnMitarbeiterLfdNr = mitarbeiter.FkInternetMandantMitarbeiterLfdNr,
                IsStammdatenUebernahme = true
            };

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = data };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivOrganigrammMitarbeiter, request1);
            if (!IstErfolgreich(result)) return;

            NeuLaden(true);
        }

        public void KnotenDuplizieren(OrganigrammKnotenViewModel knoten)
        {
            // Only saved nodes (number of 1 or more) that are not virtual can be duplicated.
            if (knoten == null || knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr < 1) return;
            if (!PruefeSchreibrecht()) return;
            if (knoten.IstVirtuell) return;

            // The copy keeps the same parent and records the source number in
            // FkBridalorOrganigrammMitarbeiterOriginalLfdNr. That link makes it a mirror, which
            // SpiegeleVirtuelleKnoten updates and HatVirtuelleKnoten uses to block deleting the
            // source.
            var data = new DataBridalorOrganigrammMitarbeiter
            {
                FkMandantLfdNr = AktOrganigramm.FkMandantLfdNr,
                FkBridalorOrganigrammLfdNr = AktOrganigramm.BridalorOrganigrammLfdNr,
                FkBridalorOrganigrammMitarbeiterParentLfdNr = knoten.Vorgesetzter?.Rahmenknoten.Daten.BridalorOrganigrammMitarbeiterLfdNr ?? 0,
                FkBridalorOrganigrammMitarbeiterOriginalLfdNr = knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr,
                KnotenArt = knoten.Daten.KnotenArt,
                FkInternetMandantLohnMitarbeiterLfdNr = knoten.Daten.FkInternetMandantLohnMitarbeiterLfdNr,
                IsStammdatenUebernahme = knoten.Daten.IsStammdatenUebernahme
            };

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = data };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivOrganigrammMitarbeiter, request1);
            if (!IstErfolgreich(result)) return;

            NeuLaden(true);
        }

        public void MitarbeiterZuordnen(OrganigrammKnotenViewModel knoten, DataLohnAuswertungFelderMitarbeiterliste mitarbeiter)
        {
            if (knoten == null || mitarbeiter == null || mitarbeiter.FkInternetMandantMitarbeiterLfdNr < 1) return;
            if (!PruefeSchreibrecht()) return;

            // The node data is changed before saving; if the save fails, KnotenSpeichern reloads
            // and the server state replaces these changes.
            knoten.Daten.KnotenArt = DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter;
            knoten.Daten.FkInternetMandantLohnMitarbeiterLfdNr = mitarbeiter.FkInternetMandantMitarbeiterLfdNr;
            knoten.Daten.IsStammdatenUebernahme = true;
            KnotenSpeichern(knoten);
        }

        public void KnotenSpeichern(OrganigrammKnotenViewModel knoten)
        {
            if (knoten == null || knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr < 1) return;
            if (!PruefeSchreibrecht()) return;

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = knoten.Daten };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivOrganigrammMitarbeiter, request1);
            // On failure the chart is reloaded with the spotlight kept, discarding any local edits
            // made to the node's data.
            if (!IstErfolgreich(result))
            {
                NeuLaden(true);
                return;
            }

            // After a successful save: fill master data, pass it to mirrors, re-sort siblings
            // (name or sort order may have changed), refresh the unassigned list (the employee
            // link may have changed), redraw, and finally move children of a Doppelspitze node
            // onto its Rahmenknoten. Only the node itself is sent; mirrors are changed in memory
            // only.
            StammdatenUebernehmen(knoten);
            SpiegeleVirtuelleKnoten(knoten);
            SortiereKinder(knoten.Vorgesetzter?.KinderKnoten);
            BaueNichtZugeordnete();
            AnzeigeAktualisieren();
            HaengeKinderAnRahmenknoten(knoten);
        }

        /// <summary>
        /// Die Datenfelder einer Vorlage an die eventuell vorhandenen virtuellen Spiegel weitergeben.
        /// </summary>
        private void SpiegeleVirtuelleKnoten(OrganigrammKnotenViewModel original)
        {
            var lfdNr = original.Daten.BridalorOrganigrammMitarbeiterLfdNr;
            // Unsaved nodes are skipped: with a number of 0, every ordinary node (original number
            // 0) would match and be overwritten.
            if (lfdNr < 1) return;

            foreach (var k in AlleKnoten)
            {
                // Sixteen data fields are copied; parent, sort order, collapse state and the
                // mirror's own number stay untouched, so a mirror keeps its place in the tree.
                if (k.Daten.FkBridalorOrganigrammMitarbeiterOriginalLfdNr != lfdNr) continue;

                var d = k.Daten;
                var o = original.Daten;
                d.KnotenArt = o.KnotenArt;
                d.FkInternetMandantLohnMitarbeiterLfdNr = o.FkInternetMandantLohnMitarbeiterLfdNr;
                d.IsStammdatenUebernahme = o.IsStammdatenUebernahme;
                d.Anzeigename = o.Anzeigename;
                d.Stellenbezeichnung = o.Stellenbezeichnung;
                d.Abteilung = o.Abteilung;
                d.Abteilungsnummer = o.Abteilungsnummer;
                d.Standort = o.Standort;
                d.Personalnummer = o.Personalnummer;
                d.Kostenstellennummer = o.Kostenstellennummer;
                d.Kostenstellenbezeichnung = o.Kostenstellenbezeichnung;
                d.ArbeitszeitWoche = o.ArbeitszeitWoche;
                d.GueltigAb = o.GueltigAb;
                d.GueltigBis = o.GueltigBis;
                d.StatusMitarbeiter = o.StatusMitarbeiter;
                d.LegendeNummer = o.LegendeNummer;
            }
        }

        private void HaengeKinderAnRahmenknoten(OrganigrammKnotenViewModel knoten)
        {
            if (knoten == null || !knoten.IstDoppelspitze) return;
            // A snapshot via ToList is needed because KnotenUmhaengen removes each child from
            // KinderKnoten while the loop runs; each move sends its own update and redraw.
            foreach (var kind in knoten.KinderKnoten.ToList()) KnotenUmhaengen(kind, knoten.Rahmenknoten);
        }

        public void KnotenEntfernen(OrganigrammKnotenViewModel knoten)
        {
            if (knoten == null || knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr < 1) return;
            if (!PruefeSchreibrecht()) return;

            // A node that still has mirrors cannot be deleted; the check runs before the
            // confirmation dialog.
            if (HatVirtuelleKnoten(knoten))
            {
                MyRadWindow.Alert("GlobalHeader-OrganigrammKnotenHatVirtuelle");
                return;
            }

            if (!MyRadWindow.Confirm("GlobalHeader-OrganigrammKnotenLoeschen")) return;

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = knoten.Daten };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivOrganigrammMitarbeiter, request1);
            // If the server answers DatensatzWirdVerwendet, IstErfolgreich shows the message about
            // subordinate nodes.
            if (!IstErfolgreich(result)) return;

            // Clearing the spotlight first makes NeuLaden(true) remember 0 instead of the deleted
            // node's number.
            if (ReferenceEquals(SpotlightKnoten, knoten)) SpotlightKnoten = null;
            NeuLaden(true);
        }

        private bool HatVirtuelleKnoten(OrganigrammKnotenViewModel knoten)
        {
            var lfdNr = knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr;
            // True when any loaded node names this node as its original.
            return AlleKnoten.Any(a => a.Daten.FkBridalorOrganigrammMitarbeiterOriginalLfdNr == lfdNr);
        }

        public void KnotenUmhaengen(OrganigrammKnotenViewModel knoten, OrganigrammKnotenViewModel neuerVorgesetzter)
        {
            if (knoten == null) return;
            if (!PruefeSchreibrecht()) return;

            // The target is normalised to its Rahmenknoten; a null target makes the node a root
            // with parent number 0.
            neuerVorgesetzter = neuerVorgesetzter?.Rahmenknoten;

            var neuerParentLfdNr = neuerVorgesetzter?.Daten.BridalorOrganigrammMitarbeiterLfdNr ?? 0;
            // Moving to the current parent or onto itself is ignored. A move under one of its own
            // descendants is not caught here; if the server answers AufrufparameterUngueltig,
            // IstErfolgreich shows the cycle message.
            if (neuerParentLfdNr == knoten.Daten.FkBridalorOrganigrammMitarbeiterParentLfdNr) return;
            if (neuerParentLfdNr == knoten.Daten.BridalorOrganigrammMitarbeiterLfdNr) return;

            var alterParentLfdNr = knoten.Daten.FkBridalorOrganigrammMitarbeiterParentLfdNr;
            // The parent is set before the request is sent and restored if the save fails, so the
            // local data matches the server again.
            knoten.Daten.FkBridalorOrganigrammMitarbeiterParentLfdNr = neuerParentLfdNr;

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = knoten.Daten };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivOrganigrammMitarbeiter, request1);
            if (!IstErfolgreich(result))
            {
                knoten.Daten.FkBridalorOrganigrammMitarbeiterParentLfdNr = alterParentLfdNr;
                return;
            }

            // The tree is patched locally without a reload: unlinked from the old parent or the
            // root list, then attached to the new one. Only the new parent's children are
            // re-sorted; the root list is appended unsorted.
            if (knoten.Vorgesetzter != null) knoten.Vorgesetzter.KinderKnoten.Remove(knoten);
            else Wurzelknoten.Remove(knoten);

            knoten.Vorgesetzter = neuerVorgesetzter;
            if (neuerVorgesetzter != null)
            {
                neuerVorgesetzter.KinderKnoten.Add(knoten);
                SortiereKinder(neuerVorgesetzter.KinderKnoten);
            }
            else
            {
                Wurzelknoten.Add(knoten);
            }

            AnzeigeAktualisieren();
        }

        public void EinklappenUmschalten(OrganigrammKnotenViewModel knoten)
        {
            // Nodes without display children cannot be collapsed.
            if (knoten == null || !knoten.ErmittleAnzeigeKinder().Any()) return;

            var alterZustand = knoten.IsExpanded;
            knoten.IsExpanded = !knoten.IsExpanded;
            // IsEingeklappt is always stored as the inverse of IsExpanded.
            knoten.Daten.IsEingeklappt = !knoten.IsExpanded;

            // The diagram is updated before any save, so read-only users can still collapse and
            // expand, only without the state being saved.
            GraphSource.SichtbarkeitUmschalten(knoten, knoten.IsExpanded);
            AnordnungAngefordert?.Invoke(this, EventArgs.Empty);

            if (IsReadOnly) return;

            var request1 = new LohnRequest { BridalorOrganigrammMitarbeiter = knoten.Daten };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivOrganigrammMitarbeiter, request1);
            // On failure the old state is restored in the node, its data and the diagram, and a
            // new layout is requested.
            if (!IstErfolgreich(result))
            {
                knoten.IsExpanded = alterZustand;
                knoten.Daten.IsEingeklappt = !knoten.IsExpanded;
                GraphSource.SichtbarkeitUmschalten(knoten, knoten.IsExpanded);
                AnordnungAngefordert?.Invoke(this, EventArgs.Empty);
            }
        }

        public void EinstellungenSpeichern(bool isSpotlightRetten = false)
        {
            // In read-only mode the local settings are only redrawn and nothing is sent.
            if (IsReadOnly)
            {
                AnzeigeAktualisieren();
                return;
            }

            var request1 = new LohnRequest { BridalorOrganigramm = AktOrganigramm };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivOrganigramm, request1);
            if (!IstErfolgreich(result))
            {
                // On failure the chart is reloaded; the spotlight survives only if the caller
                // passed true.
                NeuLaden(isSpotlightRetten);
                return;
            }

            // Legend colours are filled from the palette before the page applies the settings and
            // the diagram is redrawn.
            LegendeFarbenAuffuellen();
            ParentPage?.EinstellungenAnwenden();
            AnzeigeAktualisieren();
        }

        public void SpotlightSetzen(OrganigrammKnotenViewModel knoten)
        {
            SpotlightKnoten = knoten;
            AnzeigeAktualisieren();
        }

        public void SpotlightAufheben()
        {
            SpotlightKnoten = null;
            AnzeigeAktualisieren();
        }

        /// <summary>
        /// Verschiebt den Spotlight auf den Knoten des Chefs einer Gruppe.
        /// </summary>
        public void SpotlightAufGruppe(OrganigrammGruppeViewModel gruppe)
        {
            if (gruppe == null) return;

            // Picks the person node of the group with the fewest superiors; because the comparison
            // is strict, ties go to the first such node in AlleKnoten. For example, depths 2, 1, 1
            // select the first node at depth 1.
            OrganigrammKnotenViewModel chef = null;
            var hoechsteEbene = int.MaxValue;

            foreach (var k in AlleKnoten)
            {
                if (!k.IsPerson || k.IstVirtuell) continue;
                if (!GehoertZuGruppe(k, gruppe.Bezeichnung)) continue;

                var ebene = 0;
                // Depth is counted by walking the Vorgesetzter chain up to the root.
                for (var e = k.Vorgesetzter; e != null; e = e.Vorgesetzter) ebene++;
                if (ebene < hoechsteEbene)
                {
                    hoechsteEbene = ebene;
                    chef = k;
                }
            }

            // No matching node clears the spotlight; no redraw is triggered here.
            SpotlightKnoten = chef;
        }

        private bool GehoertZuGruppe(OrganigrammKnotenViewModel knoten, string bezeichnung)
        {
            // Uses the same label rule as GruppenAufbauen so the labels match. In Personen mode
            // the value stays empty and therefore becomes the "no assignment" text.
            var wert = "";
            switch (AktModus)
            {
                case eModus.Abteilungen: wert = knoten.Daten.Abteilung; break;
                case eModus.Standorte: wert = knoten.Daten.Standort; break;
                case eModus.Kostenstellen: wert = knoten.Daten.Kostenstellenbezeichnung; break;
            }
            if (string.IsNullOrWhiteSpace(wert)) wert = Uebersetze("GlobalHeader-OrganigrammOhneZuordnung");
            // Comparison is case-insensitive in the current culture, like the group dictionary.
            return string.Equals(wert, bezeichnung, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Aktualisiert die Anzeigedaten, die Spotlight-Sichtbarkeit und stößt die Neuanordnung im Diagramm an.
        /// </summary>
        public void AnzeigeAktualisieren()
        {
            // Visibility comes first, because counts, the person graph and the collapse step below
            // all read IsImSpotlight.
            SetzeSpotlightSichtbarkeit();

            foreach (var k in AlleKnoten)
            {
                var avatar = ErmittleAvatar(k);
                k.AktualisiereAnzeige(AktOrganigramm, avatar);
            }

            foreach (var w in Wurzelknoten)
                w.BerechneAnzahlen(a => a.IsImSpotlight);

            if (AktModus == eModus.Personen)
                GraphSource.Aufbauen(Wurzelknoten.Where(w => w.IsImSpotlight));
            else
                GruppenAufbauen();

            // After the graph is built, spotlight nodes that are not expanded are hidden again in
            // the diagram.
            foreach (var k in AlleKnoten)
                if (k.IsImSpotlight && !k.IsExpanded) GraphSource.SichtbarkeitUmschalten(k, false);

            AnordnungAngefordert?.Invoke(this, EventArgs.Empty);
        }

        public void GruppenAufbauen()
        {
            Gruppen.Clear();

            // Labels are grouped case-insensitively, so "Nord" and "nord" form one group whose key
            // is the spelling seen first.
            var dict = new Dictionary<string, List<OrganigrammKnotenViewModel>>(StringComparer.CurrentCultureIgnoreCase);
            foreach (var k in AlleKnoten)
            {
                // Only non-virtual person nodes are counted, so a mirror never adds a person
                // twice.
                if (!k.IsPerson || k.IstVirtuell) continue;

                var bezeichnung = "";
                switch (AktModus)
                {
                    case eModus.Abteilungen: bezeichnung = k.Daten.Abteilung; break;
                    case eModus.Standorte: bezeichnung = k.Daten.Standort; break;
                    case eModus.Kostenstellen: bezeichnung = k.Daten.Kostenstellenbezeichnung; break;
                }
                if (string.IsNullOrWhiteSpace(bezeichnung)) bezeichnung = Uebersetze("GlobalHeader-OrganigrammOhneZuordnung");

                if (!dict.ContainsKey(bezeichnung)) dict.Add(bezeichnung, new List<OrganigrammKnotenViewModel>());
                dict[bezeichnung].Add(k);
            }

            foreach (var eintrag in dict.OrderBy(a => a.Key, StringComparer.CurrentCultureIgnoreCase))
            {
                // Up to three non-empty photos per group are shown, while the count covers all
                // members.
                var fotos = eintrag.Value.Select(ErmittleAvatar).Where(a => a != null && a.Length > 0).Take(3).ToList();
                Gruppen.Add(new OrganigrammGruppeViewModel(eintrag.Key, fotos, eintrag.Value.Count));
            }

            GraphSource.AufbauenGruppen(Gruppen);
        }

        /// <summary>
        /// Übernimmt die aktuellen Stammdaten auf Knoten mit Stammdatenübernahme.
        /// </summary>
        private void StammdatenUebernehmen(OrganigrammKnotenViewModel knoten)
        {
            var d = knoten.Daten;
            // Only Mitarbeiter nodes with master-data takeover are filled; all other nodes keep
            // their typed values.
            if (d.KnotenArt != DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter) return;
            if (!d.IsStammdatenUebernahme) return;

            if (d.FkInternetMandantLohnMitarbeiterLfdNr > 0 && _dictMitarbeiter.ContainsKey(d.FkInternetMandantLohnMitarbeiterLfdNr))
            {
                var m = _dictMitarbeiter[d.FkInternetMandantLohnMitarbeiterLfdNr];
                // Name as "family name, first name", trimmed. When both are null or empty the
                // result is "," and becomes empty; a missing first name leaves a trailing comma.
                var name = (m.VmsFamilienname + ", " + m.VmsVorname).Trim();
                if (name == ",") name = "";
                d.Anzeigename = name;
                d.Stellenbezeichnung = m.VmsBerufsbezeichnung ?? "";
                d.Abteilung = m.VmsAbteilungBezeichnung ?? "";
                d.Abteilungsnummer = m.VmsAbteilungsnummer ?? "";
                d.Standort = m.VmsBetriebsstaetteBezeichnung ?? "";
                d.Kostenstellennummer = m.VmsKostenstelleNummer ?? "";
                d.Kostenstellenbezeichnung = m.VmsKostenstelleBezeichnung ?? "";
                // A staff number of 0 or less gives an empty text.
                d.Personalnummer = m.VmsMitarbeiternummer > 0 ? m.VmsMitarbeiternummer.ToString() : "";
                d.ArbeitszeitWoche = m.VmsArbeitszeitWoche;
                d.GueltigAb = m.VmsEintritt;
                d.GueltigBis = m.VmsAustritt;
                d.StatusMitarbeiter = m.MsStatusMitarbeiter;
            }
            else
            {
                // For an employee not in the loaded list, only the name is cleared and the status
                // set to active; all other fields keep their old values.
                d.Anzeigename = "";
                d.StatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
            }
        }

        private static void SortiereKinder(ObservableCollection<OrganigrammKnotenViewModel> kinder)
        {
            if (kinder == null) return;

            // Sorted by Sortierung and then by name; clearing and re-adding keeps the same
            // collection instance that views are bound to.
            var neueReihenfolge = kinder.OrderBy(a => a.Daten.Sortierung).ThenBy(a => a.Daten.Anzeigename, StringComparer.CurrentCultureIgnoreCase).ToList();
            kinder.Clear();
            foreach (var k in neueReihenfolge) kinder.Add(k);
        }

        /// <summary>
        /// Schreibt die aktuelle Farbe der zugeordneten Palette in jeden Legendeneintrag.
        /// </summary>
        private void LegendeFarbenAuffuellen()
        {
            // Entries without a matching palette keep their current colours.
            if (AktOrganigramm.Legende == null) return;
            foreach (var aktEintrag in AktOrganigramm.Legende)
            {
                var palette = TableFarbePalette.FirstOrDefault(a => a.BridalorFarbePaletteLfdNr == aktEintrag.FkBridalorFarbePaletteLfdNr);
                if (palette == null) continue;
                aktEintrag.Farbe = palette.Farbe1;
                aktEintrag.FarbeDark = palette.FarbeDark1;
            }
        }

        #endregion Bearbeitung

        #region Baumaufbau

        /// <summary>
        /// Erzeugt die Viewmodels zur geladenen Datenliste
        /// und verknüpft sie zum Baum (gerichteter Graph) mit Wurzeln.
        /// </summary>
        private void BaueKnotenbaum(List<DataBridalorOrganigrammMitarbeiter> knoten)
        {
            AlleKnoten.Clear();
            Wurzelknoten.Clear();
            // Both lists are cleared before the null check, so a null list leaves an empty tree.
            if (knoten == null) return;

            var dict = new Dictionary<int, OrganigrammKnotenViewModel>();
            foreach (var daten in knoten)
            {
                var model = new OrganigrammKnotenViewModel(daten);
                AlleKnoten.Add(model);
                // Every record gets a view model, but when numbers repeat, only the first one
                // becomes a parent target.
                if (!dict.ContainsKey(daten.BridalorOrganigrammMitarbeiterLfdNr)) dict.Add(daten.BridalorOrganigrammMitarbeiterLfdNr, model);
            }

            foreach (var k in AlleKnoten)
            {
                // A missing parent number, an unknown number or a node pointing at itself makes
                // the node a root.
                var vorgesetztenLfdNr = k.Daten.FkBridalorOrganigrammMitarbeiterParentLfdNr;
                OrganigrammKnotenViewModel vorgesetzter = null;
                if (vorgesetztenLfdNr > 0) dict.TryGetValue(vorgesetztenLfdNr, out vorgesetzter);
                if (ReferenceEquals(vorgesetzter, k)) vorgesetzter = null;

                if (vorgesetzter != null)
                {
                    k.Vorgesetzter = vorgesetzter;
                    vorgesetzter.KinderKnoten.Add(k);
                }
                else
                {
                    k.Vorgesetzter = null;
                    Wurzelknoten.Add(k);
                }
            }

            // Cycles are broken before sorting, so every node reaches the diagram from some root.
            BrichRingschluesseAuf();
            foreach (var k in AlleKnoten) SortiereKinder(k.KinderKnoten);
        }

        /// <summary>
        /// Macht alle Knoten, die von keiner Wurzel aus erreichbar sind (Ringschlüsse), zu Wurzeln,
        /// damit sie im Diagramm nicht verschwinden.
        /// </summary>
        private void BrichRingschluesseAuf()
        {
            var erreicht = new HashSet<OrganigrammKnotenViewModel>();
            foreach (var w in Wurzelknoten) MarkiereErreichbar(w, erreicht);

            foreach (var k in AlleKnoten)
            {
                // Example: A has parent B and B has parent A, so neither is a root and both are
                // unreached. A is taken out of B's children and becomes a root, and marking from A
                // then reaches B, which stays A's child.
                if (erreicht.Contains(k)) continue;
                k.Vorgesetzter?.KinderKnoten.Remove(k);
                k.Vorgesetzter = null;
                Wurzelknoten.Add(k);
                MarkiereErreichbar(k, erreicht);
            }
        }

        private static void MarkiereErreichbar(OrganigrammKnotenViewModel wurzel, HashSet<OrganigrammKnotenViewModel> erreicht)
        {
            // Iterative depth-first walk; HashSet.Add returning false stops revisits, so the walk
            // also ends on cycles.
            var stapel = new Stack<OrganigrammKnotenViewModel>();
            stapel.Push(wurzel);
            while (stapel.Count > 0)
            {
                var k = stapel.Pop();
                if (!erreicht.Add(k)) continue;
                foreach (var kind in k.KinderKnoten) stapel.Push(kind);
            }
        }

        private void BaueModusliste()
        {
            var liste = new List<DataCombobox<eModus>>();
            // Personen is always offered; the other modes only when their view is enabled in the
            // chart settings.
            liste.Add(new DataCombobox<eModus> { Wert = eModus.Personen, BezeichnungKey = "Combobox-OrganigrammModusPersonen" });
            if (AktOrganigramm.IsAnsichtAbteilungen) liste.Add(new DataCombobox<eModus> { Wert = eModus.Abteilungen, BezeichnungKey = "Combobox-OrganigrammModusAbteilungen" });
            if (AktOrganigramm.IsAnsichtStandorte) liste.Add(new DataCombobox<eModus> { Wert = eModus.Standorte, BezeichnungKey = "Combobox-OrganigrammModusStandorte" });
            if (AktOrganigramm.IsAnsichtKostenstellen) liste.Add(new DataCombobox<eModus> { Wert = eModus.Kostenstellen, BezeichnungKey = "Combobox-OrganigrammModusKostenstellen" });

            TableModus.Replace(liste);

            // If the current mode is no longer offered, it falls back to Personen; for example,
            // Standorte with that view switched off becomes Personen.
            if (liste.All(a => !Equals(a.Wert, AktModus))) AktModus = eModus.Personen;
        }

        /// <summary>
        /// Alle geladenen Mitarbeiter, die im Organigramm noch nicht als Knoten vorkommen.
        /// </summary>
        private void BaueNichtZugeordnete()
        {
            // Any node linked to an employee counts, including virtual nodes, so a person shown
            // only through a mirror is not listed as unassigned.
            var zugeordnet = new HashSet<int>(AlleKnoten.Where(a => a.Daten.FkInternetMandantLohnMitarbeiterLfdNr > 0).Select(a => a.Daten.FkInternetMandantLohnMitarbeiterLfdNr));

            var liste = _dictMitarbeiter.Values.Where(a => !zugeordnet.Contains(a.FkInternetMandantMitarbeiterLfdNr)).
                OrderBy(a => a.VmsFamilienname, StringComparer.CurrentCultureIgnoreCase).
                ThenBy(a => a.VmsVorname, StringComparer.CurrentCultureIgnoreCase).ToList();

            TableNichtZugeordnet.Replace(liste);
        }

        private void SetzeSpotlightSichtbarkeit()
        {
            // Without a spotlight every node is visible and its expanded state is restored from
            // the stored IsEingeklappt.
            if (SpotlightKnoten == null)
            {
                foreach (var k in AlleKnoten)
                {
                    k.IsImSpotlight = true;
                    k.IsExpanded = !k.Daten.IsEingeklappt;
                }
                AktualisiereDoppelspitzen();
                AktualisiereSichtbareKinder();
                return;
            }

            // With a spotlight, the spotlight node with its descendants and its chain of superiors
            // is visible, and every superior is forced open so the path stays shown.
            var sichtbar = new HashSet<OrganigrammKnotenViewModel>(SpotlightKnoten.MitNachfahren());
            for (var v = SpotlightKnoten.Vorgesetzter; v != null; v = v.Vorgesetzter)
            {
                sichtbar.Add(v);
                v.IsExpanded = true;
            }

            foreach (var k in AlleKnoten) k.IsImSpotlight = sichtbar.Contains(k);

            // Both updates read IsImSpotlight and therefore run after it is set.
            AktualisiereDoppelspitzen();
            AktualisiereSichtbareKinder();
        }

        /// <summary>
        /// Setzt für jeden Knoten, der selbst keine Doppelspitze ist, die darunter liegenden Doppelspitzen im Spotlight.
        /// </summary>
        private void AktualisiereDoppelspitzen()
        {
            // Doppelspitze nodes get null; every other node gets the spotlight Doppelspitze nodes
            // found below it by SammleDoppelspitzen.
            foreach (var k in AlleKnoten)
                k.SetzeDoppelspitzen(k.IstDoppelspitze ? null : SammleDoppelspitzen(k));
        }

        private static List<OrganigrammKnotenViewModel> SammleDoppelspitzen(OrganigrammKnotenViewModel knoten)
        {
            var ergebnis = new List<OrganigrammKnotenViewModel>();
            var warteliste = new Queue<OrganigrammKnotenViewModel>();
            warteliste.Enqueue(knoten);

            while (warteliste.Count > 0)
            {
                var aktuell = warteliste.Dequeue();
                foreach (var kind in aktuell.KinderKnoten)
                {
                    // The search only continues through Doppelspitze children in the spotlight.
                    // For K with children D1 and P, where D1 has child D2 and P has child D3, all
                    // D nodes being Doppelspitze, the result is D1 and D2.
                    if (!kind.IstDoppelspitze || !kind.IsImSpotlight) continue;
                    ergebnis.Add(kind);
                    warteliste.Enqueue(kind);
                }
            }

            return ergebnis;
        }

        private void AktualisiereSichtbareKinder()
        {
            // A node counts as having visible children only if at least one display child is in
            // the spotlight.
            foreach (var k in AlleKnoten) k.HatSichtbareKinder = k.ErmittleAnzeigeKinder().Any(a => a.IsImSpotlight);
        }

        private byte[] ErmittleAvatar(OrganigrammKnotenViewModel knoten)
        {
            var lfdNr = knoten.Daten.FkInternetMandantLohnMitarbeiterLfdNr;
            // Null when the node has no linked employee or that employee is not in the loaded
            // list.
            if (lfdNr < 1 || !_dictMitarbeiter.ContainsKey(lfdNr)) return null;
            return _dictMitarbeiter[lfdNr].MsMitarbeiterfoto;
        }

        #endregion Baumaufbau

        #region Hilfsmethoden

        private static string Uebersetze(string key)
        {
            return MyGlobal.GetTranslation(key);
        }

        private bool PruefeSchreibrecht()
        {
            // Refusal shows the alert about missing write rights.
            if (!IsReadOnly) return true;
            MyRadWindow.Alert("GlobalHeader-OrganigrammKeineSchreibrechte");
            return false;
        }

        private bool IstErfolgreich(LohnResult result)
        {
            // A null result shows the save-error alert without a reload.
            if (result == null)
            {
                MyRadWindow.Alert("GlobalHeader-OrganigrammFehlerSpeichern");
                return false;
            }

            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) return true;
            switch (result.Fehlermeldung)
            {
                // These three known errors only show their message; the caller decides whether to
                // reload.
                case LohnResultXamarin.eFehlermeldung.AufrufparameterUngueltig:
                    MyRadWindow.Alert("GlobalHeader-OrganigrammZyklus");
                    return false;
                case LohnResultXamarin.eFehlermeldung.KeinZugriff:
                    MyRadWindow.Alert("GlobalHeader-OrganigrammKeineSchreibrechte");
                    return false;
                case LohnResultXamarin.eFehlermeldung.DatensatzWirdVerwendet:
                    MyRadWindow.Alert("GlobalHeader-OrganigrammKnotenHatUntergeordnete");
                    return false;
            }

            // Any other error shows the save-error alert and reloads without keeping the
            // spotlight; callers such as KnotenSpeichern then start another reload of their own.
            MyRadWindow.Alert("GlobalHeader-OrganigrammFehlerSpeichern");
            NeuLaden();
            return false;
        }

        #endregion Hilfsmethoden

        #region Properties

        public DataBridalorOrganigramm AktOrganigramm { get; }

        public OrganigrammGraphSource GraphSource { get; }

        /// <summary>
        /// Oberste Knoten des Organigramms.
        /// Von hier rekursiv ableiten.
        /// </summary>
        public List<OrganigrammKnotenViewModel> Wurzelknoten { get; }

        /// <summary>
        /// Alle Knoten, einmalig vorhanden.
        /// </summary>
        public List<OrganigrammKnotenViewModel> AlleKnoten { get; }

        public List<OrganigrammGruppeViewModel> Gruppen { get; }

        public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterliste> TableNichtZugeordnet { get; }

        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePalette { get; }

        /// <summary>
        /// Personen, Abteilungen, Standorte und Kostenstellen.
        /// </summary>
        public RadObservableCollection<DataCombobox<eModus>> TableModus { get; }

        public eModus AktModus
        {
            get => _aktModus;
            // Only raises the change notification; a redraw for the new mode is not started here.
            set => this.SetProperty(ref _aktModus, value);
        }

        public OrganigrammKnotenViewModel SpotlightKnoten
        {
            get => _spotlightKnoten;
            // Also announces HatSpotlight and SpotlightName, which are derived from this value.
            set => this.SetPropertyEx(ref _spotlightKnoten, value, "HatSpotlight", "SpotlightName");
        }

        public bool HatSpotlight => SpotlightKnoten != null;

        public string SpotlightName => SpotlightKnoten?.Anzeigename ?? "";

        public bool IsReadOnly
        {
            get => _isReadOnly;
            // Also announces IsSchreiben, its inverse.
            set => this.SetPropertyEx(ref _isReadOnly, value, "IsSchreiben");
        }

        public bool IsSchreiben => !IsReadOnly;

        public PageLohnLohnarchivOrganigramm ParentPage { get; set; }

        /// <summary>
        /// Gesetzt, solange nach einer Änderung neu geladen wird.
        /// </summary>
        public bool IstNeuaufbauNachAenderung { get; private set; }

        #endregion Properties

        #region Ereignisse

        /// <summary>
        /// Raised at the end of EndRefresh after both successful and failed loads.
        /// </summary>
        public event EventHandler OrganigrammGeladen;

        /// <summary>
        /// Die Anordnung im Diagramm muss neu geplant werden (nach Spotlight, Ein- und Ausklappen).
        /// </summary>
        public event EventHandler AnordnungAngefordert;

        #endregion Ereignisse
    }
}
