/*
 * Backs an employee's travel-expense master-data page, loading its destination lists, travel-cost
 * tables, A1 postings and A1 workflows from the payroll web API and writing single edits back.
 * BeginRefresh runs the web requests and stores the answers in private lists and in _result and
 * _resultWorkflow. EndRefresh then copies them into the bound collections and current objects, so
 * it has to follow BeginRefresh for the same action. The select methods reload one row from the
 * server into the passed object, and the new methods insert a row on the server and select it in a
 * grid of ParentPage. SaveAll stores the employee record plus the selected row of each grid, and
 * the delete methods save, remove and then reload the page.
 */
namespace drateTro.LohnPersonalakteModel
{
    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.LohnEinstellungenPages;
    using drateTro.LohnPersonalaktePages;
    using drateTro.Session;
    using drateTro.TelerikExtensions;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using privoRo.Lohn.Solratia;
    using privoRo.Lohn.Reisekosten;
    using norbeVo.Workflows.Templates;
    using norbeVo.Workflows;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.Windows.Data;
using DlgReisezielAuswaehlen = drateTro.LohnPersonalaktePages.DlgReisezielAuswaehlen;

    /// <summary>
    /// BeginRefresh writes only private fields, and EndRefresh moves their contents into the bound
    /// collections and current objects, so the page sees a complete set of data at one point rather
    /// than one table at a time.
    /// </summary>
    public class ModelUxPersonalakteReiseStammdaten : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Filled from the master-data response in BeginRefresh; its check of the write right
        /// guards SaveAll and all three delete methods.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Master-data response of the last refresh. It is reset to null at the start of every
        /// BeginRefresh, and EndRefresh reads it only through null-conditional access, so a failed
        /// call leaves no data from an earlier refresh behind.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Workflow response of the last refresh, read only to build TableWorkflowA1Bescheinigung.
        /// </summary>
        private LohnResult _resultWorkflow;

        /// <summary>
        /// Staging lists for the two destination queries: filled in BeginRefresh and handed to the
        /// bound collections in EndRefresh.
        /// </summary>
        private List<DataReisekostenStammReiseziel> _tableReisezieleBetriebsstaette;
        private List<DataReisekostenStammReiseziel> _tableReisezieleAlle;

        /// <summary>
        /// Account list for KontoAuswaehlen, rebuilt in EndRefresh from LohnLugKontonummer; it
        /// stays empty until the first EndRefresh, so the account dialog has nothing to offer
        /// before then.
        /// </summary>
        public List<DataLohnLuGFibukonto> _tableFibuKonten;

        /// <summary>
        /// Not set by the constructor; it must be assigned before the new, save or delete methods
        /// run, since they read its grids' selected rows and call its RefreshData.
        /// </summary>
        public UxPersonalaktereiseStammdaten ParentPage;

        /// <summary>
        /// Only the employee number is kept here; every collection starts out empty, so bindings
        /// have non-null sources before the first refresh has loaded anything.
        /// </summary>
        public ModelUxPersonalakteReiseStammdaten(int fkMandantMitarbeiterLfdNr)
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _tableReisezieleAlle = new List<DataReisekostenStammReiseziel>();
            _tableReisezieleBetriebsstaette = new List<DataReisekostenStammReiseziel>();

            _tableFibuKonten = new List<DataLohnLuGFibukonto>();

            this.TableReisekostenrichtlinien = new RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain>();
            this.TableReiseziele = new RadObservableCollection<DataReisekostenStammReiseziel>();
            this.TableReisezieleAlle = new RadObservableCollection<DataReisekostenStammReiseziel>();
            this.TableReisezieleBetriebsstaette = new RadObservableCollection<DataReisekostenStammReiseziel>();
            this.TableReisezielgruppen = new RadObservableCollection<DataReisekostenStammReisezielgruppe>();
            this.TableReiselaender = new RadObservableCollection<DataReisekostenStammOrt>();
            this.TableReiselaenderA1 = new RadObservableCollection<DataReisekostenStammOrt>();
            this.TableVerbuchung = new RadObservableCollection<DataReisekostenStammVerbuchung>();
            this.TableSonderpauschalen = new RadObservableCollection<DataReisekostenStammSonderpauschale>();
            this.TableKostenstellen = new RadObservableCollection<DataReisekostenStammKost>();

            this.TableEntsendungen = new RadObservableCollection<DataSolratiaA1ClientEntsendung>();
            this.TableWorkflowA1Bescheinigung = new RadObservableCollection<DataWorkflow>();

            this.AktModelFelder = new ModelBridalorFelder();

            // BeginRefresh reads the employee number from this object, and EndRefresh clears and
            // refills it from the response, so later refreshes use whatever number that refill
            // leaves in it.
            this.AktMitarbeiter = new DataReisekostenStammMitarbeiterstammdaten()
            { FkInternetMandantLohnMitarbeiterLfdNr = fkMandantMitarbeiterLfdNr, };
            this.AktReiseziel = new DataReisekostenStammReiseziel();
            this.AktMandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Only RefreshChildPage loads data; for any other action _result just stays null.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared first so repeated refreshes replace the destination lists instead of
                // appending to them.
                _tableReisezieleAlle.Clear();
                _tableReisezieleBetriebsstaette.Clear();

                // The same command runs twice and the filter picks the list: first the business
                // sites, which feed the first-place-of-work choice, then all destinations, which
                // feed the family-home-trip choice.
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;
                request.QueryFilterReisekosten = MyGlobalEnums.eFilterReisekosten.ReisezieleBetriebstaetten;

                var resultReisezieleBetriebsstaette = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenMitarbeiterstammdatenZielorte, request);
                // A failed call or one without destinations leaves this list empty and the refresh
                // goes on.
                if (resultReisezieleBetriebsstaette?.ReisekostenStammReiseziel != null)
                {
                    _tableReisezieleBetriebsstaette.AddRange(resultReisezieleBetriebsstaette.ReisekostenStammReiseziel);
                }

                request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;
                request.QueryFilterReisekosten = MyGlobalEnums.eFilterReisekosten.ReizezieleAlle;

                var resultReisezieleAlle = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenMitarbeiterstammdatenZielorte, request);
                if (resultReisezieleAlle?.ReisekostenStammReiseziel != null)
                {
                    _tableReisezieleAlle.AddRange(resultReisezieleAlle.ReisekostenStammReiseziel);
                }

                // A fresh request without a filter, so the destination filter of the previous call
                // is not sent with the master-data query.
                request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

                // This one response supplies the access rights, the field model and nearly every
                // table EndRefresh fills; the two Init calls must run on it before the page uses
                // rights or fields.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenMitarbeiterstammdaten, request);
                _zugriffsrechte.Init(_result);
                this.AktModelFelder.Init(_result);

                // The employee's workflows give the A1 certificate workflow choice.
                request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;
                _resultWorkflow = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStammMandantMitarbeiter, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The current objects are blanked before CopyFrom, so the values they show come
                // from this response.
                this.AktMitarbeiter.Clear();
                this.AktReiseziel.Clear();
                this.AktMandantMitarbeiterStammClient.Clear();

                this.TableReisezieleAlle.Replace(_tableReisezieleAlle);
                this.TableReisezieleBetriebsstaette.Replace(_tableReisezieleBetriebsstaette);
                this.TableReisekostenrichtlinien.Replace(_result?.ReisekostenReisekostenrichtlinieMain);
                this.TableReiseziele.Replace(_result?.ReisekostenStammReiseziel);
                this.TableReisezielgruppen.Replace(_result?.ReisekostenStammReisezielgruppe);
                this.TableReiselaender.Replace(_result?.ReisekostenStammOrt);
                // The A1 country list is the subset of the country list whose Sonderfunktion is
                // A1Bescheinigung; of five places with two so marked, only those two appear.
                this.TableReiselaenderA1.Replace(_result?.ReisekostenStammOrt?.Where(a => a.Sonderfunktion == DataReisekostenStammOrt.eSonderfunktion.A1Bescheinigung));
                this.TableVerbuchung.Replace(_result?.ReisekostenStammVerbuchung);
                this.TableSonderpauschalen.Replace(_result?.ReisekostenStammSonderpauschale);
                this.TableKostenstellen.Replace(_result?.ReisekostenStammKost);

                this.TableEntsendungen.Replace(_result?.SolratiaA1ClientEntsendung);
                // WorkflowLfdNr -1 at the top stands for the company settings, as on the workflow page.
                this.TableWorkflowA1Bescheinigung.Replace(_resultWorkflow?.Workflow?.Where(a => a.Category == eWorkflowCategory.A1Bescheinigung));
                // Inserted after Replace so the company-settings entry always comes first; when
                // the response is null or holds no A1 workflow, the list holds only this entry.
                this.TableWorkflowA1Bescheinigung.Insert(0, new DataWorkflow() { WorkflowLfdNr = -1, BezeichnungDeutsch = "wie Unternehmenseinstellungen", BezeichnungEnglisch = "use company settings" });

                // Rebuilt here from the response rather than staged in BeginRefresh like the
                // destination lists.
                _tableFibuKonten.Clear();
                if (_result?.LohnLugKontonummer != null)
                {
                    _tableFibuKonten.AddRange(_result?.LohnLugKontonummer);
                }

                this.AktMitarbeiter.CopyFrom(_result?.ReisekostenMitarbeiterstammdaten);
                this.AktMandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
            }
        }

        /// <summary>
        /// index picks slot "1", "2" or "3"; the current destination of that slot is preselected in
        /// a dialog over the business-site list. Any other string preselects 0 and stores nothing.
        /// Cancelling leaves Auswahl null and the slot unchanged. The change stays in
        /// AktMitarbeiter until SaveAll sends it.
        /// </summary>
        public void SelectReisezielTaetigkeitsstaette(string index)
        {
            int fkReisezielLfdNr = 0;
            if (index == "1") { fkReisezielLfdNr = this.AktMitarbeiter.ErsteTaetigkeitsstaette1.FkReisekostenStammReisezielLfdNr; }
            if (index == "2") { fkReisezielLfdNr = this.AktMitarbeiter.ErsteTaetigkeitsstaette2.FkReisekostenStammReisezielLfdNr; }
            if (index == "3") { fkReisezielLfdNr = this.AktMitarbeiter.ErsteTaetigkeitsstaette3.FkReisekostenStammReisezielLfdNr; }

            var dlg = new DlgReisezielAuswaehlen(this.TableReisezieleBetriebsstaette, fkReisezielLfdNr);
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                // Both the destination number and the display text are set; the text joins name
                // and place, so "Werk Nord" in "Bremen" becomes "Werk Nord, Bremen".
                if (index == "1") { this.AktMitarbeiter.ErsteTaetigkeitsstaette1.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.ErsteTaetigkeitsstaette1.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
                if (index == "2") { this.AktMitarbeiter.ErsteTaetigkeitsstaette2.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.ErsteTaetigkeitsstaette2.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
                if (index == "3") { this.AktMitarbeiter.ErsteTaetigkeitsstaette3.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.ErsteTaetigkeitsstaette3.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
            }
        }

        /// <summary>
        /// index is the slot of the family home trip as the string "1", "2" or "3"; the choice is
        /// made from the full destination list and stored as in SelectReisezielTaetigkeitsstaette.
        /// </summary>
        public void SelectReisezielFamilienheimfahrt(string index)
        {
            // As with the place of work, an index other than "1" to "3" preselects 0 and the
            // choice is not stored.
            int fkReisezielLfdNr = 0;
            if (index == "1") { fkReisezielLfdNr = this.AktMitarbeiter.Familienheimfahrt1.FkReisekostenStammReisezielLfdNr; }
            if (index == "2") { fkReisezielLfdNr = this.AktMitarbeiter.Familienheimfahrt2.FkReisekostenStammReisezielLfdNr; }
            if (index == "3") { fkReisezielLfdNr = this.AktMitarbeiter.Familienheimfahrt3.FkReisekostenStammReisezielLfdNr; }

            var dlg = new DlgReisezielAuswaehlen(this.TableReisezieleAlle, fkReisezielLfdNr);
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                if (index == "1") { this.AktMitarbeiter.Familienheimfahrt1.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.Familienheimfahrt1.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
                if (index == "2") { this.AktMitarbeiter.Familienheimfahrt2.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.Familienheimfahrt2.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
                if (index == "3") { this.AktMitarbeiter.Familienheimfahrt3.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr; this.AktMitarbeiter.Familienheimfahrt3.Bezeichnung = dlg.Auswahl.BezeichnungGlobal + ", " + dlg.Auswahl.Ort; }
            }
        }

        /// <summary>
        /// Reloads the posting from the server and copies the first returned row into the passed
        /// object, so the grid row is updated in place; an empty or failed answer leaves the object
        /// as it was.
        /// </summary>
        public void SelectVerbuchung(DataReisekostenStammVerbuchung verbuchung)
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammVerbuchung = verbuchung;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterReisekostenFibuVerbuchung, request);
            if (result?.ReisekostenStammVerbuchung != null && result.ReisekostenStammVerbuchung.Count > 0)
            {
                verbuchung.CopyFrom(result.ReisekostenStammVerbuchung.FirstOrDefault(), false);
            }

            this.CheckButtons();
        }

        /// <summary>
        /// Unlike the other save methods, this one requires a non-blank Ordnungsbegriff rather than
        /// a stored number; the server's answer is copied back into the row.
        /// </summary>
        public void SaveVerbuchung(DataReisekostenStammVerbuchung verbuchung)
        {
            if (verbuchung == null || string.IsNullOrWhiteSpace(verbuchung.Ordnungsbegriff)) { return; }

            var request = new LohnRequest();
            request.ReisekostenStammVerbuchung = verbuchung;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterReisekostenFibuVerbuchung, request);
            if (result?.ReisekostenStammVerbuchung != null && result.ReisekostenStammVerbuchung.Count > 0)
            {
                verbuchung.CopyFrom(result.ReisekostenStammVerbuchung.FirstOrDefault(), false);
            }
        }

        /// <summary>
        /// Never returns null: when the dialog is cancelled, the caller gets a new account holding
        /// only the passed number, so cancelling with 4660 keeps 4660 and leaves the other fields
        /// at their defaults.
        /// </summary>
        public DataLohnLuGFibukonto KontoAuswaehlen(int kontonummer)
        {
            var dlg = new DlgKontoAuswaehlen(_tableFibuKonten, kontonummer);
            dlg.ShowDialog();

            if (dlg.Auswahl == null)
            {
                return new DataLohnLuGFibukonto() { Kontonummer = kontonummer };

            }
            else
            {
                return dlg.Auswahl;
            }
        }

        /// <summary>
        /// The server creates the destination from the mandant and employee numbers; only the row
        /// it returns is added and selected. When the answer is empty, nothing changes.
        /// </summary>
        public void NewReiseziel()
        {
            var request = new LohnRequest();
            request.ReisekostenStammReiseziel = new DataReisekostenStammReiseziel();
            request.ReisekostenStammReiseziel.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.ReisekostenStammReiseziel.FkInternetMandantLohnMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterReisekostenReiseziel, request);

            if (result?.ReisekostenStammReiseziel == null || result.ReisekostenStammReiseziel.Count < 1) { return; }

            var reiseziel = result.ReisekostenStammReiseziel.FirstOrDefault();

            this.TableReiseziele.Add(reiseziel);
            // Selecting the new row in the grid makes it the row SaveAll saves later.
            ParentPage.GridReiseziele.SelectedItem = reiseziel;
        }

        /// <summary>
        /// Refreshes the passed row in place with the server's copy; an empty answer leaves it
        /// unchanged.
        /// </summary>
        public void SelectReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            var request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterReisekostenReiseziel, request);
            if (result?.ReisekostenStammReiseziel != null && result.ReisekostenStammReiseziel.Count > 0)
            {
                reiseziel.CopyFrom(result.ReisekostenStammReiseziel.FirstOrDefault());
            }

            this.CheckButtons();
        }

        /// <summary>
        /// A number below 1 means no row is selected or the row was never stored, and nothing is
        /// sent; the server's answer is not read.
        /// </summary>
        public void SaveReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            if (reiseziel == null || reiseziel.ReisekostenStammReisezielLfdNr < 1) { return; }

            var request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterReisekostenReiseziel, request);
        }

        /// <summary>
        /// Order matters: checks, confirmation, then SaveAll, so open edits are stored before the
        /// reload after the removal rebuilds all tables from the server. The list is reloaded
        /// rather than the row being removed locally.
        /// </summary>
        public void LoescheReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            if (reiseziel == null) return;
            if (_zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenReisekosten#Schreiben") == false) { return; }

            if (MyRadWindow.Confirm("GlobalHeader-ReisezielLoeschen", false, null) == false) { return; }

            this.SaveAll();

            var request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterReisekostenReiseziel, request);

            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Works like NewReiseziel, but the new special allowance gets a default validity period.
        /// </summary>
        public void NewSonderpauschale()
        {
            var request = new LohnRequest();
            request.ReisekostenStammSonderpauschale = new DataReisekostenStammSonderpauschale();
            request.ReisekostenStammSonderpauschale.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.ReisekostenStammSonderpauschale.FkInternetMandantLohnMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;
            // The default period runs from 1 Jan 2000 to 31 Dec 2099.
            request.ReisekostenStammSonderpauschale.GueltigVon = new DateTime(2000, 1, 1);
            request.ReisekostenStammSonderpauschale.GueltigBis = new DateTime(2099, 12, 31);

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterReisekostenSonderpauschale, request);

            if (result?.ReisekostenStammSonderpauschale == null || result.ReisekostenStammSonderpauschale.Count < 1) { return; }

            var sonderpauschale = result.ReisekostenStammSonderpauschale.FirstOrDefault();

            this.TableSonderpauschalen.Add(sonderpauschale);
            ParentPage.GridSonderpauschalen.SelectedItem = sonderpauschale;
        }

        /// <summary>
        /// Refreshes the passed allowance in place with the server's copy; an empty answer leaves
        /// it unchanged.
        /// </summary>
        public void SelectSonderpauschale(DataReisekostenStammSonderpauschale sonderpauschale)
        {
            var request = new LohnRequest();
            request.ReisekostenStammSonderpauschale = sonderpauschale;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterReisekostenSonderpauschale, request);
            if (result?.ReisekostenStammSonderpauschale != null && result.ReisekostenStammSonderpauschale.Count > 0)
            {
                sonderpauschale.CopyFrom(result.ReisekostenStammSonderpauschale.FirstOrDefault());
            }

            this.CheckButtons();
        }

        /// <summary>
        /// Skips rows without a stored number; the server's answer is not read.
        /// </summary>
        public void SaveSonderpauschale(DataReisekostenStammSonderpauschale sonderpauschale)
        {
            if (sonderpauschale == null || sonderpauschale.ReisekostenStammSonderpauschaleLfdNr < 1) { return; }

            var request = new LohnRequest();
            request.ReisekostenStammSonderpauschale = sonderpauschale;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterReisekostenSonderpauschale, request);
        }

        /// <summary>
        /// Same sequence as LoescheReiseziel: checks, confirmation, SaveAll, removal, full reload.
        /// </summary>
        public void LoescheSonderpauschale(DataReisekostenStammSonderpauschale sonderpauschale)
        {
            if (sonderpauschale == null) return;
            if (_zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenReisekosten#Schreiben") == false) { return; }

            if (MyRadWindow.Confirm("GlobalHeader-SonderpauschaleLoeschen", false, null) == false) { return; }

            this.SaveAll();

            var request = new LohnRequest();
            request.ReisekostenStammSonderpauschale = sonderpauschale;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterReisekostenSonderpauschale, request);

            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Creates the posting on the server, then adds and selects the returned row in the A1
        /// grid; an empty answer adds nothing.
        /// </summary>
        public void NewEntsendung()
        {
            var request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = new DataSolratiaA1ClientEntsendung();
            request.SolratiaA1ClientEntsendung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.SolratiaA1ClientEntsendung.FkInternetMandantMitarbeiterLfdNr = this.AktMitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterReisekostenEntsendung, request);

            if (result?.SolratiaA1ClientEntsendung == null || result.SolratiaA1ClientEntsendung.Count < 1) { return; }

            var entsendung = result.SolratiaA1ClientEntsendung.FirstOrDefault();

            this.TableEntsendungen.Add(entsendung);
            ParentPage.GridEntsendungenA1.SelectedItem = entsendung;
        }

        /// <summary>
        /// Refreshes the passed posting in place; unlike the other select methods, CheckButtons is
        /// not called here.
        /// </summary>
        public void SelectEntsendung(DataSolratiaA1ClientEntsendung entsendung)
        {
            var request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = entsendung;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterReisekostenEntsendung, request);
            if (result?.SolratiaA1ClientEntsendung != null && result.SolratiaA1ClientEntsendung.Count > 0)
            {
                entsendung.CopyFrom(result.SolratiaA1ClientEntsendung.FirstOrDefault());
            }
        }

        /// <summary>
        /// Skips rows without a stored number; the server's answer is not read.
        /// </summary>
        public void SaveEntsendung(DataSolratiaA1ClientEntsendung entsendung)
        {
            if (entsendung == null || entsendung.SolratiaA1EntsendungLfdNr < 1) { return; }

            var request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = entsendung;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterReisekostenEntsendung, request);
        }

        /// <summary>
        /// Same sequence as the other delete methods, under a general delete confirmation.
        /// </summary>
        public void LoescheEntsendung(DataSolratiaA1ClientEntsendung entsendung)
        {
            if (entsendung == null) return;
            if (_zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenReisekosten#Schreiben") == false) { return; }

            if (MyRadWindow.Confirm("GlobalHeader-EintragLoeschen", false, null) == false) { return; }

            this.SaveAll();

            var request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = entsendung;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterReisekostenEntsendung, request);

            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Without the write right nothing is saved and the method returns silently. The delete
        /// methods check the same right themselves before removing an entry.
        /// </summary>
        public void SaveAll()
        {
            if (_zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenReisekosten#Schreiben") == false) { return; }

            // The employee record goes first, then the selected row of each grid; each save method
            // skips a null or unsaved row, so an empty grid selection does not stop the rest.
            var request = new LohnRequest();
            request.ReisekostenMitarbeiterstammdaten = this.AktMitarbeiter;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenMitarbeiterstammdaten, request);

            this.SaveReiseziel(ParentPage.GridReiseziele.SelectedItem as DataReisekostenStammReiseziel);
            this.SaveVerbuchung(ParentPage.GridKontierungen.SelectedItem as DataReisekostenStammVerbuchung);
            this.SaveSonderpauschale(ParentPage.GridSonderpauschalen.SelectedItem as DataReisekostenStammSonderpauschale);
            this.SaveEntsendung(ParentPage.GridEntsendungenA1.SelectedItem as DataSolratiaA1ClientEntsendung);
        }

        public void CheckButtons()
        {
        }

        public DataLohnMandantMitarbeiterStammClient AktMandantMitarbeiterStammClient { get; set; }
        public DataReisekostenStammMitarbeiterstammdaten AktMitarbeiter { get; set; }
        public DataReisekostenStammReiseziel AktReiseziel { get; set; }

        public RadObservableCollection<DataReisekostenStammVerbuchung> TableVerbuchung { get; set; }
        public RadObservableCollection<DataReisekostenStammReisekostenrichtlinieMain> TableReisekostenrichtlinien { get; set; }
        public RadObservableCollection<DataReisekostenStammSonderpauschale> TableSonderpauschalen { get; set; }
        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaender { get; set; }
        public RadObservableCollection<DataReisekostenStammOrt> TableReiselaenderA1 { get; set; }
        public RadObservableCollection<DataSolratiaA1ClientEntsendung> TableEntsendungen { get; set; }
        /// <summary>
        /// Get-only, so the constructor's collection is kept for the model's lifetime; EndRefresh
        /// changes its contents through Replace and Insert.
        /// </summary>
        public RadObservableCollection<DataWorkflow> TableWorkflowA1Bescheinigung { get; }
        public RadObservableCollection<DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReiseziele { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReisezieleAlle { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReisezieleBetriebsstaette { get; set; }
        public RadObservableCollection<DataReisekostenStammKost> TableKostenstellen { get; set; }

        /// <summary>
        /// Initialised from the master-data response in BeginRefresh.
        /// </summary>
        public ModelBridalorFelder AktModelFelder { get; set; }
    }
}
