/*
 * Backs a settings page on which pre-entry templates for monthly payroll data are linked to
 * targets: all staff, single employees, employee groups, departments and two further groups.
 * BeginRefresh does the web requests and leaves the reply in _result. EndRefresh is called
 * afterwards with the same action and copies that reply into the bound tables. On the first load
 * (RefreshChildPage), BeginRefresh also builds the cached target list in _zuordnung. With
 * RefreshDetails, EndRefresh loads the stored assignments for AktLohnVorerfassungStamm and splits
 * the cached entries into a selected and an unselected table, and SelectZuordnung and
 * UnSelectZuordnung move one entry between them and send the insert or remove request at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.GlobalPages;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.Session;
using drateTro.LohnEinstellungenPages;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenVorerfassungFelder : BindableBase
    {
        /// <summary>
        /// Created with defaults in the constructor and overwritten from
        /// MySession.AktLohnEinstellungenGlobal only in EndRefresh on a first load; BeginRefresh
        /// reads its exit-month value when the session holds no settings.
        /// </summary>
        public DataGlobalEinstellungen AktEinstellungen { get; set; }
        /// <summary>
        /// Stays null until the first load's reply arrives, and also when that reply carries no
        /// mandant, in which case no assignment targets are built.
        /// </summary>
        public DataLohnLuGMandant LohnMandant { get; set; }
        /// <summary>
        /// Filled by Init from the first load's reply, so IsZugriff_LohnmandantLesen reflects real
        /// rights only after that request.
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte { get; } = new MyZugriffsrechte();
        /// <summary>
        /// A template row opens only with the right to the details of the pre-entry fields.
        /// </summary>
        public bool IsZugriff_LohnmandantLesen => Zugriffsrechte.IsAccess(privoRo.Zugriff.MyZugriffEinstellungen.MonatsdatenVorerfassungFelderDetails);
        /// <summary>
        /// The template whose assignments RefreshDetails shows; it is reset to null on each first
        /// load, and while it is null both assignment tables stay empty.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungStamm AktLohnVorerfassungStamm { get; set; }

        private bool _isZuordnungEnabled;
        public bool IsZuordnungEnabled { get { return _isZuordnungEnabled; } set { SetProperty(ref _isZuordnungEnabled, value); } }

        /// <summary>
        /// Holds every target that can be assigned, built once per first load and reused for every
        /// template: RefreshDetails rewrites each entry's keys instead of creating new objects, so
        /// the same instances move between the two tables.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungZuordnung> _zuordnung;
        /// <summary>
        /// Carries the reply from BeginRefresh to EndRefresh; it is cleared at the start of each
        /// BeginRefresh, so an action that makes no request leaves it null.
        /// </summary>
        private LohnResult _result;

        public RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; set; }

        /// <summary>
        /// After RefreshDetails, each cached entry sits in exactly one of these two tables, chosen
        /// by whether its stored assignment number is above zero.
        /// </summary>
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungZuordnung> TableZuordnungSelected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungZuordnung> TableZuordnungUnselected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm> TableLohnVorerfassungStamm { get; set; }

        /// <summary>
        /// Creates empty collections up front so bindings have targets before the first refresh;
        /// the settings get an empty Lohn part so BeginRefresh can read its exit-month value
        /// through the fallback.
        /// </summary>
        public ModelLohnEinstellungenVorerfassungFelder()
        {
            AktEinstellungen = new DataGlobalEinstellungen();
            AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();
            
            TableZuordnungSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungZuordnung>();
            TableZuordnungUnselected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungZuordnung>();

            TableLohnVorerfassungStamm = new RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm>();
            TableLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();

            LohnMandant = null;
            _zuordnung = new List<DataLohnMonatsdatenVorerfassungZuordnung>();
        }

        /// <summary>
        /// RefreshDetails does nothing here, because EndRefresh issues its own request for that
        /// action.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Seite wird zum ersten mal aufgerufen
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared before rebuilding, because each first load appends to the same list.
                _zuordnung.Clear();

                // Zuordnung für die Datev Daten laden
                {
                    var req = new LohnRequest();
                    var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterLohnartenStamm, req);
                    Zugriffsrechte.Init(res);

                    LohnMandant = res.LohnMandant;

                    if (LohnMandant != null)
                    {
                        // The first entry stands for all targets and gets no Nummer here; the rest
                        // follow as employees, employee groups, departments, group 1 and group 2,
                        // though RefreshDetails sorts them again by Art.
                        var alle = new DataLohnMonatsdatenVorerfassungZuordnung();
                        alle.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Alle;
                        alle.Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Alle");
                        alle.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        _zuordnung.Add(alle);

                        // Mitarbeiter
                        foreach (var mitarbeiter in LohnMandant.Mitarbeiter.Values)
                        {
                            // Ist der Mitarbeiter länger ausgeschieden als die Einstellung, dann nicht anzeigen
                            if (mitarbeiter.Austritt != DateTime.MinValue && mitarbeiter.Austritt <= DateTime.Now.AddMonths(-(MySession.AktLohnEinstellungenGlobal ?? AktEinstellungen).Lohn.AusgeschiedeneMitarbeiterAusblendenMonate))
                                continue;

                            // Only employees with no exit date (DateTime.MinValue) or with an exit
                            // after now minus the configured months reach this line. With 6
                            // months, an exit 7 months back is skipped, while one 2 months back or
                            // in the future stays; with 0, every past exit is skipped. The months
                            // come from the session settings, or else from AktEinstellungen, which
                            // has not yet received this load's CopyFrom.
                            var zuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                            zuordnung.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Mitarbeiter;
                            // Numbers are kept as text so every kind is compared the same way, by
                            // trimmed string, in RefreshDetails.
                            zuordnung.Nummer = mitarbeiter.Mitarbeiternummer.ToString();
                            zuordnung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                            zuordnung.Bezeichnung = $"{mitarbeiter.Kurzname} ({mitarbeiter.Mitarbeiternummer})";
                            _zuordnung.Add(zuordnung);
                        }

                        // Mitarbeitergruppe
                        foreach (var mitarbeitergruppe in LohnMandant.Mitarbeitergruppen.Values)
                        {
                            var lLabel = MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppe");

                            var zuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                            zuordnung.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevMitarbeitergruppe;
                            zuordnung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                            zuordnung.Nummer = mitarbeitergruppe.Nummer.ToString();
                            zuordnung.Bezeichnung = $"{lLabel}: {mitarbeitergruppe.Bezeichnung} ({mitarbeitergruppe.Nummer})";
                            _zuordnung.Add(zuordnung);
                        }

                        // Abteilung
                        foreach (var Abteilung in LohnMandant.Abteilungen.Values)
                        {
                            var lLabel = MyGlobal.GetTranslation("GlobalHeader-Abteilung");

                            var zuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                            zuordnung.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevAbteilung;
                            zuordnung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                            zuordnung.Nummer = Abteilung.Nummer;
                            zuordnung.Bezeichnung = $"{lLabel}: {Abteilung.Bezeichnung} ({Abteilung.Nummer})";
                            _zuordnung.Add(zuordnung);
                        }

                        // Gruppe 1
                        foreach (var gruppe1 in LohnMandant.Gruppe01.Values)
                        {
                            var lLabel = MyGlobal.GetTranslation("GlobalHeader-Gruppe1");

                            var zuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                            zuordnung.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe1;
                            zuordnung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                            zuordnung.Nummer = gruppe1.Nummer.ToString();
                            zuordnung.Bezeichnung = $"{lLabel}: {gruppe1.Bezeichnung} ({gruppe1.Nummer})";
                            _zuordnung.Add(zuordnung);
                        }

                        // Gruppe 2
                        foreach (var gruppe2 in LohnMandant.Gruppe02.Values)
                        {
                            var lLabel = MyGlobal.GetTranslation("GlobalHeader-Gruppe2");

                            var zuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                            zuordnung.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe2;
                            zuordnung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                            zuordnung.Nummer = gruppe2.Nummer.ToString();
                            zuordnung.Bezeichnung = $"{lLabel}: {gruppe2.Bezeichnung} ({gruppe2.Nummer})";
                            _zuordnung.Add(zuordnung);
                        }
                    }
                }
                
                // Vorerfassung Stamm holen
                {
                    // One reply brings both the template list and the wage types, which EndRefresh
                    // puts into the two tables.
                    var req = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatsdatenVorerfassungStamm, req);
                }
            }//RefreshChildPage

            // Seite neu Refreshen oder aktuell zuruecktaste gedrueckt wurde
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                var req = new LohnRequest();
                // A plain refresh reloads only templates and wage types; the cached targets,
                // rights and mandant from the first load stay.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatsdatenVorerfassungStamm, req);
            }//RefreshAuswertungen
        }

        /// <summary>
        /// Applies the results to the bound collections; for RefreshDetails it also performs the
        /// request itself.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Seite wird zum ersten mal aufgerufen
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Without session settings, AktEinstellungen keeps its current values.
                var globalEinstellungen = MySession.AktLohnEinstellungenGlobal;
                if (globalEinstellungen != null)
                    AktEinstellungen.CopyFrom(globalEinstellungen); 
                
                TableLohnarten.Replace(_result?.LohnLugLohnart);
                TableLohnVorerfassungStamm.Replace(_result?.LohnMonatsdatenVorerfassungStamm);

                // Clears the chosen template, so details stay empty until a new one is set.
                AktLohnVorerfassungStamm = null;
            }

            // Seite neu Refreshen oder aktuell zuruecktaste gedrueckt wurde
            if (action == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                TableLohnarten.Replace(_result?.LohnLugLohnart);
                TableLohnVorerfassungStamm.Replace(_result?.LohnMonatsdatenVorerfassungStamm);
            }//RefreshAuswertungen

            // Detail Zuordnung Refreshen
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Cleared first so that with no template both tables end up empty.
                TableZuordnungSelected.Clear();
                TableZuordnungUnselected.Clear();

                if (AktLohnVorerfassungStamm == null)
                    return;

                var aReq = new LohnRequest();
                aReq.LohnMonatsdatenVorerfassungZuordnung = new DataLohnMonatsdatenVorerfassungZuordnung();
                aReq.LohnMonatsdatenVorerfassungZuordnung.FkLohnMonatsdatenVorerfassungStammLfdNr = AktLohnVorerfassungStamm.LohnMonatsdatenVorerfassungStammLfdNr;


                // Asks only for the assignments of the current template, by its number.
                var aRes = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatsdatenVorerfassungZuordnung, aReq);

                // Wichtige Eigenschaften zurücksetzen
                foreach (var item in _zuordnung)
                {
                    // Each entry first counts as unassigned for the current template and carries
                    // its key, so numbers from a template shown earlier do not carry over and a
                    // later insert targets this template.
                    item.LohnMonatsdatenVorerfassungZuordnungLfdNr = 0;
                    item.FkLohnMonatsdatenVorerfassungStammLfdNr = AktLohnVorerfassungStamm.LohnMonatsdatenVorerfassungStammLfdNr;
                }

                // Ausgewählte Zuordnungen 
                if (aRes.LohnMonatsdatenVorerfassungZuordnung != null)
                {
                    // Matched by Art and trimmed Nummer. If several stored rows match one entry,
                    // the last one's number wins, and stored rows with no cached counterpart, such
                    // as an employee hidden by the exit filter, appear in neither table.
                    foreach (var zuordnung in aRes.LohnMonatsdatenVorerfassungZuordnung)
                    {
                        foreach (var itemSource in _zuordnung)
                        {
                            if (itemSource.Art == zuordnung.Art && itemSource.Nummer.Trim() == zuordnung.Nummer.Trim())
                                itemSource.LohnMonatsdatenVorerfassungZuordnungLfdNr = zuordnung.LohnMonatsdatenVorerfassungZuordnungLfdNr;
                        }
                    }
                }

                // Ausgewählte und nicht ausgewählte Zuordnungen hinzufügen
                foreach (var item in _zuordnung.OrderBy(z=>z.Art).ThenBy(z=>z.Bezeichnung))
                {
                    // Entries arrive sorted by Art in enum order, then by Bezeichnung; an entry
                    // counts as selected only with a number above zero, which is why all numbers
                    // were reset first.
                    if (item.LohnMonatsdatenVorerfassungZuordnungLfdNr > 0)
                        TableZuordnungSelected.Add(item);
                    else
                        TableZuordnungUnselected.Add(item);
                }
            }
        }

        /// <summary>
        /// Does nothing, so the cached targets, tables and chosen template stay in the model after
        /// the page is left.
        /// </summary>
        public void OnPageExit()
        {
            
        }

        /// <summary>
        /// The tables change before the request is sent; the reply is then copied into the same
        /// instance, which gives it the stored number that marks it as selected on later refreshes.
        /// </summary>
        public void SelectZuordnung(DataLohnMonatsdatenVorerfassungZuordnung item)
        {
            if (item == null)
                return;

            TableZuordnungUnselected.Remove(item);
            TableZuordnungSelected.Add(item);

            var req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungZuordnung = item;
            var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungZuordnung, req);
            item.CopyFrom(res?.LohnMonatsdatenVorerfassungZuordnung);
        }

        /// <summary>
        /// The entry is sent with its current number for removal; that number is not reset here,
        /// only on the next RefreshDetails.
        /// </summary>
        public void UnSelectZuordnung(DataLohnMonatsdatenVorerfassungZuordnung item)
        {
            if (item == null)
                return;

            TableZuordnungSelected.Remove(item);
            TableZuordnungUnselected.Add(item);

            var req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatsdatenVorerfassungZuordnung, req);
        }

        public LohnEinstellungenPages.PageLohnEinstellungenVorerfassungFelder Parent { get; set; }

        /// <summary>
        /// Only forwards the flag to IsZuordnungEnabled, which notifies bindings through
        /// SetProperty.
        /// </summary>
        public void CheckButtons(bool isEnabled)
        {
            IsZuordnungEnabled = isEnabled;
        }
    }
}
