/*
 * Holds the editing state for one Betriebsveranstaltung record that a dialog binds to: the main
 * record, its chosen template, and the lists of internal staff, external persons and receipts.
 * Every list change (adding, editing or removing staff, persons, master persons, receipts or a
 * receipt document) goes straight to the server through WebApiLohn.Execute and is then mirrored
 * into the bound RadObservableCollections; only the main record itself waits for OnSpeichern.
 * Visibility flags, counts and summary texts are computed from AktTemplate, AktBeleg and the
 * tables, and CheckButtons re-announces all of them after each change before passing the approval
 * state on to the two GenehmigungClient entries. Those entries call back into OnFreigabe and
 * OnVersteuerung, which confirm, send the approval command and recompute IsReadOnly from the
 * returned record.
 */
using drateTro.Global;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.WorkflowsShared;
using Microsoft.Win32;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

// WICHTIG! namenskollision mit WinDirect, muss global aufgeloest werden
using ReactiveCommand = ReactiveUI.ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid>;  // https://www.reactiveui.net/docs/guidelines/RxUI-CheatSheet
using static privoRo.WorkflowsShared.DataWorkflowGenehmigung;

namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// Model-Layer für "DlgLohnarchivBetriebsveranstaltungEdit"
    /// </summary>
    public class ModelLohnarchivBetriebsveranstaltungEdit : ReactiveObject
    {
        /// <summary>
        /// Routes through the ReactiveUI extension so computed, getter-only properties, which have
        /// no backing field for RaiseAndSetIfChanged, can still announce a change.
        /// </summary>
        private void RaisePropertyChanged(string propertyName) => IReactiveObjectExtensions.RaisePropertyChanged(this, propertyName);

        /// <summary>
        /// Backing field of AktTemplate; nearly every visibility flag below reads it.
        /// </summary>
        private DataBridalorBetriebsveranstaltungStammTemplate _aktTemplate;

        /// <summary>
        /// Backing field of IsReadOnly; IsReadWrite and IsSpeichernEnabled are both its negation.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Dialog-level flag for the current receipt; the receipt itself stores only
        /// UstSatzReverseCharge, and InitUstReverseCharge derives this flag from that rate being
        /// non-zero.
        /// </summary>
        private bool _isUstReverseCharge;
        /// <summary>
        /// Starts as true so the staff selection initially hides staff who are already recorded for
        /// the event.
        /// </summary>
        private bool _filterNurNichtErfasste = true;

        /// <summary>
        /// Unfiltered selection rows built by OnAddInterneMitarbeiter; stays null until then, and
        /// UpdateMitarbeiterAuswahl then leaves the visible list empty.
        /// </summary>
        private List<MitarbeiterAuswahlRow> _tableMitarbeiterAuswahlAlle;
        /// <summary>
        /// Queried by IsVersteuerungRecht; the AktTemplate setter also uses its null state to tell
        /// that construction has not finished yet.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Creates every collection up front so bindings and the count properties never meet a null
        /// table, and wires each command to its synchronous handler.
        /// </summary>
        public ModelLohnarchivBetriebsveranstaltungEdit()
        {
            // Must be set before AktTemplate, because the AktTemplate setter writes the template
            // number into this record.
            AktBetriebsveranstaltung = new DataBridalorBetriebsveranstaltung();
            // The setter runs here while _zugriffsrechte is still null, so it skips CheckButtons;
            // calling it now would reach the approval clients, which are only created further
            // down.
            AktTemplate = new DataBridalorBetriebsveranstaltungStammTemplate();

            TableBetriebsveranstaltungTemplate = new RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate>();

            TableBeleg = new RadObservableCollection<DataBridalorBetriebsveranstaltungBeleg>();
            TableMitarbeiter = new RadObservableCollection<DataBridalorBetriebsveranstaltungMitarbeiter>();
            TablePersonExtern = new RadObservableCollection<DataBridalorBetriebsveranstaltungPersonExtern>();

            TableBridalorPersonExtern = new RadObservableCollection<DataBridalorPersonExtern>();
            TablePersonExternVerfuegbar = new RadObservableCollection<DataBridalorPersonExtern>();
            TableWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>();

            TableMitarbeiterlisteEnterprise = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableMitarbeiterVerfuegbar = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableMitarbeiterAuswahl = new RadObservableCollection<MitarbeiterAuswahlRow>();

            TableBridalorDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            // Seeded from the static category list on the receipt type, so the combobox choices
            // come from there rather than from the server.
            TableKategorieBeleg = new RadObservableCollection<DataCombobox<DataBridalorBetriebsveranstaltungBeleg.eKategorieBeleg>>(DataBridalorBetriebsveranstaltungBeleg.TableKategorieBeleg);

            AktPersonExtern = new DataBridalorPersonExtern();
            AktBeleg = new DataBridalorBetriebsveranstaltungBeleg();

            // Each command is created through ReactiveCommand.Create and runs its handler
            // synchronously on invocation.
            CommandSpeichern = ReactiveUI.ReactiveCommand.Create(OnSpeichern);
            CommandAbbrechen = ReactiveUI.ReactiveCommand.Create(OnAbbrechen);

            CommandAddInternerMitarbeiter = ReactiveUI.ReactiveCommand.Create(OnAddInterneMitarbeiter);
            CommandAddExternePerson = ReactiveUI.ReactiveCommand.Create(OnAddExternePerson);
            CommandAddBeleg = ReactiveUI.ReactiveCommand.Create(OnAddBeleg);
            CommandExcelExport = ReactiveUI.ReactiveCommand.Create(OnExcelExport);

            CommandImportMitarbeiter = ReactiveUI.ReactiveCommand.Create(OnImportMitarbeiter);
            CommandImportExternePersonen = ReactiveUI.ReactiveCommand.Create(OnImportExternePersonen);

            // From this point on, any AktTemplate assignment triggers CheckButtons, which also
            // needs the approval clients created just below.
            _zugriffsrechte = new MyZugriffsrechte();

            // Genehmigungen
            Genehmigungen = new RadObservableCollection<GenehmigungClient>();
            // Each client gets a header key and the handler it calls with true for setting and
            // false for resetting; the order of the two Add calls is the display order.
            _genehmigungFreigabe = new GenehmigungClient("GlobalHeader-Freigegeben", OnFreigabe);
            _genehmigungVersteuerung = new GenehmigungClient("GlobalHeader-Versteuert", OnVersteuerung);
            Genehmigungen.Add(_genehmigungFreigabe);
            Genehmigungen.Add(_genehmigungVersteuerung);
        }

        /// <summary>
        /// Computed properties raise nothing on their own, so after any change to AktTemplate,
        /// AktBeleg, the tables or the approval state this must be called, or the view keeps
        /// showing stale flags, counts and summary lines.
        /// </summary>
        public void CheckButtons()
        {
            RaisePropertyChanged(nameof(IsBisDatumVisible));
            RaisePropertyChanged(nameof(VonDatumLabelKey));
            RaisePropertyChanged(nameof(IsSpeichernEnabled));

            RaisePropertyChanged(nameof(IsInterneMitarbeiterAuswaehlbar));
            RaisePropertyChanged(nameof(IsInterneMitarbeiterTabVisible));
            RaisePropertyChanged(nameof(IsAnzahlInterneMitarbeiterManuellVisible));
            RaisePropertyChanged(nameof(IsAnzahlInterneMitarbeiterBerechnetVisible));
            RaisePropertyChanged(nameof(AnzahlInterneMitarbeiterBerechnet));
            RaisePropertyChanged(nameof(IsInterneMitarbeiterGridVisible));
            RaisePropertyChanged(nameof(IsSpalteAnmeldungVisible));
            RaisePropertyChanged(nameof(IsSpalteTeilnahmeVisible));
            RaisePropertyChanged(nameof(IsSpalteAnmeldungVerwaltenVisible));

            RaisePropertyChanged(nameof(IsExternePersonenAuswaehlbar));
            RaisePropertyChanged(nameof(IsExternePersonenTabVisible));
            RaisePropertyChanged(nameof(IsAnzahlExternePersonenManuellVisible));
            RaisePropertyChanged(nameof(IsAnzahlExternePersonenBerechnetVisible));
            RaisePropertyChanged(nameof(AnzahlExternePersonenBerechnet));
            RaisePropertyChanged(nameof(IsExternePersonenGridVisible));
            RaisePropertyChanged(nameof(IsSpalteExternTeilnahmeVisible));
            RaisePropertyChanged(nameof(IsSpalteExternAnmeldungVerwaltenVisible));

            RaisePropertyChanged(nameof(IsBelegeMitUmsatzsteuerErfassen));
            RaisePropertyChanged(nameof(IsFreibetrag));
            RaisePropertyChanged(nameof(IsPauschal));

            RaisePropertyChanged(nameof(IsFreigegeben));
            RaisePropertyChanged(nameof(IsVersteuert));
            RaisePropertyChanged(nameof(IsVersteuerungRecht));

            RaisePropertyChanged(nameof(IsDokumentEntfernenEnabled));
            RaisePropertyChanged(nameof(SelectedDokumenttyp));

            RaisePropertyChanged(nameof(IsUstReverseCharge));
            RaisePropertyChanged(nameof(IsUstSatzReverseChargeVisible));

            // Totals depend on the table contents (for example the summed attendance counts), not
            // only on row counts, so they are refreshed after every row edit as well.
            RaisePropertyChanged(nameof(AnzahlInternGesamt));
            RaisePropertyChanged(nameof(AnzahlExternGesamt));
            RaisePropertyChanged(nameof(AnzahlBegleitpersonen));
            RaisePropertyChanged(nameof(PersonenGesamt));
            RaisePropertyChanged(nameof(AnzahlBelege));
            RaisePropertyChanged(nameof(SummeBrutto));
            RaisePropertyChanged(nameof(ZeitraumText));

            // Summary-Rail
            RaisePropertyChanged(nameof(RailMetaEckdaten));
            RaisePropertyChanged(nameof(RailMetaTeilnehmer));
            RaisePropertyChanged(nameof(RailMetaBelege));
            RaisePropertyChanged(nameof(RailMetaStatus));

            // Runs last so the approval buttons see the IsFreigegeben, IsVersteuert and
            // IsVersteuerungRecht values of this same pass.
            CheckGenehmigungen();
        }

        /// <summary>
        /// Pushes the two approval states and their button visibility into the GenehmigungClient
        /// entries; OnFreigabe and OnVersteuerung re-check these same flags before they act.
        /// </summary>
        public void CheckGenehmigungen()
        {
            // The client receives the workflow object itself, so whatever the view shows about the
            // release comes straight from the record.
            _genehmigungFreigabe.DataCtx = AktBetriebsveranstaltung.Freigegeben;
            // Example: released but not taxed, user holds the taxation right: release offers only
            // reset, taxation offers set. Once taxed, release reset disappears, so taxation has to
            // be reset before the release can be withdrawn.
            _genehmigungFreigabe.IsSetzenVisible = !IsFreigegeben && IsReadWrite;
            _genehmigungFreigabe.IsZuruecksetzenVisible = IsFreigegeben && !IsVersteuert && IsVersteuerungRecht;

            _genehmigungVersteuerung.DataCtx = AktBetriebsveranstaltung.Versteuert;
            // Taxation can only be set on a released record and only with the taxation right; the
            // release itself only requires the record to be writable.
            _genehmigungVersteuerung.IsSetzenVisible = !IsVersteuert && IsFreigegeben && IsVersteuerungRecht;
            _genehmigungVersteuerung.IsZuruecksetzenVisible = IsVersteuert && IsVersteuerungRecht;
        }

        /// <summary>
        /// Sends the whole main record with the Insert command and copies the server's answer back,
        /// so a new record picks up its number before the dialog closes. A null answer returns
        /// early and keeps the dialog open with the edits intact.
        /// </summary>
        public void OnSpeichern()
        {
            // IsSpeichernEnabled is simply the negation of IsReadOnly, so a released or taxed
            // record is never sent from here.
            if (!IsSpeichernEnabled) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltung = AktBetriebsveranstaltung;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltung, wrapIn);
            if (wrapOut == null) return;

            AktBetriebsveranstaltung.CopyFrom(wrapOut.BridalorBetriebsveranstaltung);
            ParentPage?.Close();
        }

        /// <summary>
        /// Only closes the dialog; staff, persons and receipts changed earlier were already sent to
        /// the server and stay as they are.
        /// </summary>
        public void OnAbbrechen()
        {
            ParentPage?.Close();
        }

        /// <summary>
        /// Loads the rights from a server result into the instance that IsVersteuerungRecht queries
        /// on every read.
        /// </summary>
        public void InitZugriffsrechte(LohnResult result)
        {
            _zugriffsrechte.Init(result);
        }

        /// <summary>
        /// Commands can be invoked whatever the button visibility, so the visibility rules from
        /// CheckGenehmigungen are checked again. Example: resetting while the record is taxed finds
        /// IsZuruecksetzenVisible false and returns before any prompt.
        /// </summary>
        public void OnFreigabe(bool isSetzen)
        {
            if (isSetzen && !_genehmigungFreigabe.IsSetzenVisible) return;
            if (!isSetzen && !_genehmigungFreigabe.IsZuruecksetzenVisible) return;

            if (!MyRadWindow.Confirm(isSetzen ? "GlobalHeader-BetriebsveranstaltungFreigeben" : "GlobalHeader-BetriebsveranstaltungFreigabeZuruecknehmen")) return;
            ExecuteGenehmigung(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungFreigabe, isSetzen);
        }

        /// <summary>
        /// Same guard, prompt and server call as OnFreigabe, but for the taxation step with its own
        /// command and prompt keys.
        /// </summary>
        public void OnVersteuerung(bool isSetzen)
        {
            if (isSetzen && !_genehmigungVersteuerung.IsSetzenVisible) return;
            if (!isSetzen && !_genehmigungVersteuerung.IsZuruecksetzenVisible) return;

            if (!MyRadWindow.Confirm(isSetzen ? "GlobalHeader-BetriebsveranstaltungVersteuern" : "GlobalHeader-BetriebsveranstaltungVersteuerungZuruecknehmen")) return;
            ExecuteGenehmigung(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungVersteuerung, isSetzen);
        }

        /// <summary>
        /// The server builds the workbook and the client only writes the returned bytes. A record
        /// without a positive number, that is one not yet saved, cannot be exported.
        /// </summary>
        public void OnExcelExport()
        {
            if (AktBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr < 1) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltung = AktBetriebsveranstaltung;

            // sendet aktuelle Auswahl an den Server
            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnarchivBetriebsveranstaltung, wrapIn);
            // The server call sits outside the try block, so only the file dialog and the write
            // below are reported through DlgException.
            if (wrapOut?.Content == null) return;

            // Speicherdialog fuer die gesamte Auswahl
            try
            {
                // The file name is the cleaned BezeichnungGlobal; if that ends up blank, the
                // translated generic header is used instead.
                var name = MyHelpers.BereinigeDateinamen(AktBetriebsveranstaltung.BezeichnungGlobal ?? "");
                if (string.IsNullOrWhiteSpace(name)) name = MyGlobal.GetTranslation("GlobalHeader-Betriebsveranstaltung");

                var dialog = new SaveFileDialog();
                dialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                dialog.FileName = name + ".xlsx";
                dialog.FilterIndex = 0;
                dialog.CreatePrompt = false;
                // With OverwritePrompt off, choosing an existing file replaces it through
                // WriteAllBytes without asking first.
                dialog.OverwritePrompt = false;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = "xlsx";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                var result = dialog.ShowDialog();
                // ShowDialog returns a nullable bool, so a cancelled or closed dialog (false or
                // null) writes nothing.
                if (result != true) return;

                System.IO.File.WriteAllBytes(dialog.FileName, wrapOut.Content);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public void OnImportMitarbeiter() { }

        public void OnImportExternePersonen() { }

        /// <summary>
        /// Clears the change flag and returns the stored document of AktBeleg from MyDocumentCache,
        /// keyed by BelegId; it returns null when there is no receipt or no attached document
        /// (BelegId is Guid.Empty).
        /// </summary>
        public byte[] LadeBelegDokument()
        {
            IsDokumentGeaendert = false;

            if (AktBeleg == null || AktBeleg.BelegId == Guid.Empty) return null;
            return MyDocumentCache.GetDocument(new DataDmsDocumentBase { Id = AktBeleg.BelegId });
        }

        /// <summary>
        /// Detaches only the document, not the receipt. Once the server answers with a receipt, the
        /// cached bytes are dropped and the file and document type references and BelegId are
        /// cleared, which turns IsDokumentEntfernenEnabled off.
        /// </summary>
        public bool RemoveBelegDokument(DataBridalorBetriebsveranstaltungBeleg beleg)
        {
            if (IsReadOnly || beleg == null || beleg.BelegId == Guid.Empty) return false;
            if (!MyRadWindow.Confirm("GlobalHeader-BelegDokumentLoeschen")) return false;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungBeleg = beleg;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltungBelegDokument, wrapIn);
            if (wrapOut?.BridalorBetriebsveranstaltungBeleg == null) return false;

            MyDocumentCache.ClearDocument(new DataDmsDocumentBase { Id = beleg.BelegId });

            beleg.FkAblageFileLfdNr = 0;
            beleg.FkLohnPersonalakteStichwortPostartLfdNr = 0;
            beleg.BelegId = Guid.Empty;

            // auch in der Belegliste entfernen (falls das ausgewaehlte Objekt eine Instanz der Liste ist)
            var inList = TableBeleg.FirstOrDefault(a => a.BridalorBetriebsveranstaltungBelegLfdNr == beleg.BridalorBetriebsveranstaltungBelegLfdNr);
            if (inList != null && inList != beleg)
            {
                inList.FkAblageFileLfdNr = 0;
                inList.FkLohnPersonalakteStichwortPostartLfdNr = 0;
                inList.BelegId = Guid.Empty;
            }

            IsDokumentGeaendert = false;
            // Setting null writes 0 into the document type reference of AktBeleg and notifies the
            // combobox.
            SelectedDokumenttyp = null;
            CheckButtons();
            return true;
        }

        // WICHTIG! führt sofort insert/update/delete aus und holt sich ggfs. benötigte Daten(z.B. Inhalt) vom Server nach
        public void UpdateInternerMitarbeiter(DataBridalorBetriebsveranstaltungMitarbeiter mitarbeiter)
        {
            // Only rows that already have a server number are sent; the grid edits the row in
            // place, so the object itself is the request, and CheckButtons then refreshes totals
            // such as AnzahlBegleitpersonen.
            if (IsReadOnly || mitarbeiter == null || mitarbeiter.BridalorBetriebsveranstaltungMitarbeiterLfdNr == 0) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungMitarbeiter = mitarbeiter;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungInternerMitarbeiter, wrapIn);
            CheckButtons();
        }

        // WICHTIG! führt sofort insert/update/delete aus und holt sich ggfs. benötigte Daten(z.B. Inhalt) vom Server nach
        public void RemoveInternerMitarbeiter(DataBridalorBetriebsveranstaltungMitarbeiter mitarbeiter)
        {
            // Rows are only removable when ImageDelete equals "delete16"; the row is then removed
            // from TableMitarbeiter once the request has been sent.
            if (IsReadOnly || mitarbeiter == null || mitarbeiter.ImageDelete != "delete16") return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungMitarbeiter = mitarbeiter;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltungInternerMitarbeiter, wrapIn);

            TableMitarbeiter.Remove(mitarbeiter);
            CheckButtons();
        }

        /// <summary>
        /// Builds two views of the enterprise staff list, matching
        /// InternetMandantLohnMitarbeiterLfdNr against the rows'
        /// FkInternetMandantLohnMitarbeiterLfdNr. Example: 5 staff, 2 assigned gives 3 rows in
        /// TableMitarbeiterVerfuegbar and 5 selection rows, 2 of them flagged, of which 3 are
        /// visible while the filter is on.
        /// </summary>
        public void OnAddInterneMitarbeiter()
        {
            if (IsReadOnly) return;

            // zugeordnete Mitarbeiter Ausschliessen
            TableMitarbeiterVerfuegbar.Clear();
            TableMitarbeiterVerfuegbar.AddRange(TableMitarbeiterlisteEnterprise.Where(e => TableMitarbeiter.All(m => m.FkInternetMandantLohnMitarbeiterLfdNr != e.InternetMandantLohnMitarbeiterLfdNr)));

            // Auswahlmodell vorbereiten (bereits erfasste Mitarbeiter werden nicht ausgeschlossen, sondern als "bereits erfasst" angezeigt)
            _tableMitarbeiterAuswahlAlle = TableMitarbeiterlisteEnterprise.Select(e => new MitarbeiterAuswahlRow(e, TableMitarbeiter.Any(m => m.FkInternetMandantLohnMitarbeiterLfdNr == e.InternetMandantLohnMitarbeiterLfdNr))).ToList();

            // Resets the filter each time the dialog opens; the property setter rebuilds
            // TableMitarbeiterAuswahl as well.
            FilterNurNichtErfasste = true;
            UpdateMitarbeiterAuswahl();

            var dlg = new DlgLohnarchivBetriebsveranstaltungMitarbeiterHinzufuegen(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the visible selection from the snapshot, keeping only rows with IsErfasst false
        /// while FilterNurNichtErfasste is on.
        /// </summary>
        public void UpdateMitarbeiterAuswahl()
        {
            TableMitarbeiterAuswahl.Clear();
            if (_tableMitarbeiterAuswahlAlle == null) return;

            TableMitarbeiterAuswahl.AddRange(FilterNurNichtErfasste ? _tableMitarbeiterAuswahlAlle.Where(a => !a.IsErfasst) : _tableMitarbeiterAuswahlAlle);
        }

        /// <summary>
        /// The setter rebuilds the selection on every assignment, even when the value is unchanged.
        /// </summary>
        public bool FilterNurNichtErfasste
        {
            get => _filterNurNichtErfasste;
            set
            {
                this.RaiseAndSetIfChanged(ref _filterNurNichtErfasste, value);
                UpdateMitarbeiterAuswahl();
            }
        }

        /// <summary>
        /// Sends one insert per selected staff entry, each linking the current event number with
        /// the staff number. Null entries and failed calls are skipped and the loop goes on.
        /// Example: 3 selected, one answer null: 2 rows added and a single CheckButtons at the end.
        /// </summary>
        public void SpeichernInterneMitarbeiter(IEnumerable<DataLohnMitarbeiterlisteEnterprise> auswahl)
        {
            if (IsReadOnly || auswahl == null) return;

            var istAktualisiert = false;
            foreach (var item in auswahl)
            {
                if (item == null) continue;
                var wrapIn = new LohnRequest();
                wrapIn.BridalorBetriebsveranstaltungMitarbeiter = new DataBridalorBetriebsveranstaltungMitarbeiter { FkBridalorBetriebsveranstaltungLfdNr = AktBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr, FkInternetMandantLohnMitarbeiterLfdNr = item.InternetMandantLohnMitarbeiterLfdNr };
                var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltungInternerMitarbeiter, wrapIn);

                if (wrapOut?.BridalorBetriebsveranstaltungMitarbeiter != null)
                {
                    // The answer is copied into a fresh object, and it is added only if the server
                    // gave it a non-zero number, so a row without an id never reaches the grid.
                    var data = new DataBridalorBetriebsveranstaltungMitarbeiter();
                    data.CopyFrom(wrapOut.BridalorBetriebsveranstaltungMitarbeiter);

                    if (data.BridalorBetriebsveranstaltungMitarbeiterLfdNr != 0)
                    {
                        TableMitarbeiter.Add(data);
                        istAktualisiert = true;
                    }
                }
            }

            if (istAktualisiert) CheckButtons();
        }

        // WICHTIG! führt sofort insert/update/delete aus und holt sich ggfs. benötigte Daten(z.B. Inhalt) vom Server nach
        public void UpdateExternePerson(DataBridalorBetriebsveranstaltungPersonExtern person)
        {
            // Like UpdateInternerMitarbeiter: only persisted rows are sent, and the refresh
            // updates AnzahlExternGesamt, which sums AnzahlTeilnahme.
            if (IsReadOnly || person == null || person.BridalorBetriebsveranstaltungPersonExternLfdNr == 0) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungPersonExtern = person;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungPersonExtern, wrapIn);
            CheckButtons();
        }

        // WICHTIG! führt sofort insert/update/delete aus und holt sich ggfs. benötigte Daten(z.B. Inhalt) vom Server nach
        public void RemoveExternePerson(DataBridalorBetriebsveranstaltungPersonExtern person)
        {
            // Same "delete16" gate as for staff; the row is removed from TablePersonExtern once
            // the request has been sent.
            if (IsReadOnly || person == null || person.ImageDelete != "delete16") return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungPersonExtern = person;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltungPersonExtern, wrapIn);

            TablePersonExtern.Remove(person);
            CheckButtons();
        }

        /// <summary>
        /// Offers only master persons not yet linked to the event, comparing
        /// BridalorPersonExternLfdNr with the rows' FkBridalorPersonExternLfdNr.
        /// </summary>
        public void OnAddExternePerson()
        {
            if (IsReadOnly) return;

            // zugeordnete Personen Ausschliessen
            TablePersonExternVerfuegbar.Clear();
            TablePersonExternVerfuegbar.AddRange(TableBridalorPersonExtern.Where(p => TablePersonExtern.All(t => t.FkBridalorPersonExternLfdNr != p.BridalorPersonExternLfdNr)));

            var dlg = new DlgLohnarchivBetriebsveranstaltungPersonExternHinzufuegen(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Sends a fresh record holding only the event number, not the full main record. The master
        /// list is replaced only when the answer carries one, so a failed call keeps the previous
        /// list, while the available list is always recomputed from what is present.
        /// </summary>
        public void LadePersonExternVerfuegbar()
        {
            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltung = new DataBridalorBetriebsveranstaltung();
            wrapIn.BridalorBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr = AktBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnarchivBetriebsveranstaltungStammPersonExtern, wrapIn);
            TableWohnort.Replace(wrapOut?.MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);

            if (wrapOut?.BridalorPersonExtern != null) TableBridalorPersonExtern.Replace(wrapOut.BridalorPersonExtern);
            TablePersonExternVerfuegbar.Clear();
            TablePersonExternVerfuegbar.AddRange(TableBridalorPersonExtern.Where(p => TablePersonExtern.All(t => t.FkBridalorPersonExternLfdNr != p.BridalorPersonExternLfdNr)));
        }

        /// <summary>
        /// Mirrors SpeichernInterneMitarbeiter: one insert per selected master person, and a link
        /// row is added only when the server returns a non-zero number.
        /// </summary>
        public void SpeichernExternePersonen(IEnumerable<DataBridalorPersonExtern> auswahl)
        {
            if (IsReadOnly || auswahl == null) return;

            var istAktualisiert = false;
            foreach (var item in auswahl)
            {
                if (item == null) continue;
                var wrapIn = new LohnRequest();
                wrapIn.BridalorBetriebsveranstaltungPersonExtern = new DataBridalorBetriebsveranstaltungPersonExtern { FkBridalorBetriebsveranstaltungLfdNr = AktBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr, FkBridalorPersonExternLfdNr = item.BridalorPersonExternLfdNr };
                var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltungPersonExtern, wrapIn);

                if (wrapOut?.BridalorBetriebsveranstaltungPersonExtern != null)
                {
                    var data = new DataBridalorBetriebsveranstaltungPersonExtern();
                    data.CopyFrom(wrapOut.BridalorBetriebsveranstaltungPersonExtern);

                    if (data.BridalorBetriebsveranstaltungPersonExternLfdNr != 0)
                    {
                        TablePersonExtern.Add(data);
                        istAktualisiert = true;
                    }
                }
            }

            if (istAktualisiert) CheckButtons();
        }

        /// <summary>
        /// Deletes the master person record itself after confirmation and removes that instance
        /// from both the master list and the available list.
        /// </summary>
        public void RemoveStammPersonExtern(DataBridalorPersonExtern personExtern)
        {
            if (IsReadOnly || personExtern == null || !MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorPersonExtern = personExtern;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltungStammPersonExtern, wrapIn);

            TableBridalorPersonExtern.Remove(personExtern);
            TablePersonExternVerfuegbar.Remove(personExtern);
        }

        /// <summary>
        /// Resolves a link row to its master record through FkBridalorPersonExternLfdNr; nothing
        /// opens if that master record is not in TableBridalorPersonExtern.
        /// </summary>
        public void OpenStammPersonExternEdit(DataBridalorBetriebsveranstaltungPersonExtern person)
        {
            if (person == null) return;

            var stamm = TableBridalorPersonExtern.FirstOrDefault(p => p.BridalorPersonExternLfdNr == person.FkBridalorPersonExternLfdNr);
            if (stamm == null) return;

            OpenStammPersonExternEdit(stamm);
        }

        /// <summary>
        /// The dialog edits the copy in AktPersonExtern, so cancelling leaves the original
        /// untouched. A null argument starts a new record in the group of the session's current
        /// client.
        /// </summary>
        public void OpenStammPersonExternEdit(DataBridalorPersonExtern personExtern)
        {
            // IsNeuanlage only drives the dialog; whether SpeichernStammPersonExtern inserts or
            // updates depends on whether the original reference passed to it is null.
            IsNeuanlage = personExtern == null || personExtern.BridalorPersonExternLfdNr < 1;

            AktPersonExtern = new DataBridalorPersonExtern();
            if (personExtern != null)
            {
                AktPersonExtern.CopyFrom(personExtern);
            }
            else
            {
                AktPersonExtern.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            }

            var dlg = new DlgLohnarchivBetriebsveranstaltungStammPersonExternEdit(this);
            if (dlg.ShowDialog() != true) return;

            SpeichernStammPersonExtern(AktPersonExtern, personExtern);
        }

        /// <summary>
        /// Insert or update is chosen by aktPersonListe: null inserts, anything else updates that
        /// list object.
        /// </summary>
        public void SpeichernStammPersonExtern(DataBridalorPersonExtern aktPersonExtern, DataBridalorPersonExtern aktPersonListe)
        {
            if (IsReadOnly || aktPersonExtern == null) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorPersonExtern = aktPersonExtern;

            if (aktPersonListe == null)
            {
                // Insert: neuer Datensatz wird dem Server angebunden und ggfs. die ID zurückgegeben
                var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltungStammPersonExtern, wrapIn);
                if (wrapOut?.BridalorPersonExtern == null) return;
                // On insert the server's version, including its new number, is copied into the
                // edited object, and that same instance is added to both lists.
                aktPersonExtern.CopyFrom(wrapOut?.BridalorPersonExtern);
                TableBridalorPersonExtern.Add(aktPersonExtern);
                TablePersonExternVerfuegbar.Add(aktPersonExtern);
            }
            else
            {
                // Update
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungStammPersonExtern, wrapIn);
                // On update the list object receives the edited values once the request has been
                // sent.
                aktPersonListe.CopyFrom(aktPersonExtern);
            }
        }

        /// <summary>
        /// A new receipt is tied to the current event number and starts in category Unbekannt.
        /// InitUstReverseCharge and CheckButtons run before the dialog opens, so the reverse-charge
        /// flag (rate 0, hence off) and the document type reflect the new receipt.
        /// </summary>
        public void OnAddBeleg()
        {
            if (IsReadOnly) return;

            AktBeleg = new DataBridalorBetriebsveranstaltungBeleg();
            AktBeleg.FkBridalorBetriebsveranstaltungLfdNr = AktBetriebsveranstaltung.BridalorBetriebsveranstaltungLfdNr;
            AktBeleg.KategorieBeleg = DataBridalorBetriebsveranstaltungBeleg.eKategorieBeleg.Unbekannt;

            InitUstReverseCharge();
            CheckButtons();

            var dlg = new DlgLohnarchivBetriebsveranstaltungBelegEdit(this);
            if (dlg.ShowDialog() != true) return;

            // Inserts only on OK, together with whatever document content the dialog collected.
            SpeichernBeleg(AktBeleg, dlg.DokumentInhalt);
        }

        /// <summary>
        /// Edits a copy, so cancelling leaves the list row unchanged; on OK the copy is written
        /// back into the row and UpdateBeleg then sends the row itself, so the server's answer
        /// lands in the object the grid shows.
        /// </summary>
        public void OpenBelegEdit(DataBridalorBetriebsveranstaltungBeleg beleg)
        {
            if (beleg == null) return;

            AktBeleg = new DataBridalorBetriebsveranstaltungBeleg();
            AktBeleg.CopyFrom(beleg);

            InitUstReverseCharge();
            CheckButtons();

            var dlg = new DlgLohnarchivBetriebsveranstaltungBelegEdit(this);
            if (dlg.ShowDialog() != true) return;

            // Zwischenstand zurückkopieren (copy on save)
            beleg.CopyFrom(AktBeleg);

            UpdateBeleg(beleg, dlg.DokumentInhalt);
        }

        /// <summary>
        /// Sends the receipt together with optional document bytes; the answer is added to
        /// TableBeleg only when the server assigned a non-zero number.
        /// </summary>
        public void SpeichernBeleg(DataBridalorBetriebsveranstaltungBeleg beleg, byte[] dokumentInhalt = null)
        {
            if (IsReadOnly || beleg == null) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungBeleg = beleg;
            wrapIn.Content = dokumentInhalt;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltungBeleg, wrapIn);
            if (wrapOut?.BridalorBetriebsveranstaltungBeleg == null) return;

            var data = new DataBridalorBetriebsveranstaltungBeleg();
            data.CopyFrom(wrapOut.BridalorBetriebsveranstaltungBeleg);

            if (data.BridalorBetriebsveranstaltungBelegLfdNr == 0) return;

            TableBeleg.Add(data);
            CheckButtons();
        }

        /// <summary>
        /// Only receipts that already have a server number are updated; without new content only
        /// the fields are sent and the cached document stays as it is.
        /// </summary>
        public void UpdateBeleg(DataBridalorBetriebsveranstaltungBeleg beleg, byte[] dokumentInhalt = null)
        {
            if (IsReadOnly || beleg == null || beleg.BridalorBetriebsveranstaltungBelegLfdNr == 0) return;

            // vorigen Dokumentinhalt aus dem Prefetch Puffer entfernen
            if (dokumentInhalt != null && beleg.BelegId != Guid.Empty) MyDocumentCache.ClearDocument(new DataDmsDocumentBase { Id = beleg.BelegId });

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungBeleg = beleg;
            wrapIn.Content = dokumentInhalt;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnarchivBetriebsveranstaltungBeleg, wrapIn);
            if (wrapOut?.BridalorBetriebsveranstaltungBeleg == null) return;

            // im Repository Objekt ist bereits der zu aktualisierende Datensatz
            beleg.CopyFrom(wrapOut.BridalorBetriebsveranstaltungBeleg);
            CheckButtons();
        }

        /// <summary>
        /// Needs the "delete16" marker and a confirmation; the row is removed from TableBeleg once
        /// the request has been sent.
        /// </summary>
        public void RemoveBeleg(DataBridalorBetriebsveranstaltungBeleg beleg)
        {
            if (IsReadOnly || beleg == null || beleg.ImageDelete != "delete16") return;
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return;

            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltungBeleg = beleg;

            var wrapOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltungBeleg, wrapIn);

            TableBeleg.Remove(beleg);
            CheckButtons();
        }

        /// <summary>
        /// The setter also announces IsReadWrite and IsSpeichernEnabled, which are derived from the
        /// same field and have no notification of their own.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                this.RaiseAndSetIfChanged(ref _isReadOnly, value);
                RaisePropertyChanged(nameof(IsReadWrite));
                RaisePropertyChanged(nameof(IsSpeichernEnabled));
            }
        }

        public bool IsReadWrite => !_isReadOnly;

        public bool IsSpeichernEnabled => !_isReadOnly;

        /// <summary>
        /// Only multi-day templates show an end date; ZeitraumText follows the same rule.
        /// </summary>
        public bool IsBisDatumVisible => AktTemplate != null && AktTemplate.IsMehrtaegig;

        /// <summary>
        /// Returns a translation key, not text: "from date" for multi-day templates, plain "date"
        /// otherwise.
        /// </summary>
        public string VonDatumLabelKey => AktTemplate != null && AktTemplate.IsMehrtaegig ? "GlobalLabel-VonDatum" : "GlobalLabel-Datum";

        public bool IsInterneMitarbeiterAuswaehlbar => AktTemplate != null && AktTemplate.IsInterneMitarbeiterAuswaehlbar;

        public bool IsInterneMitarbeiterTabVisible => AktTemplate != null && AktTemplate.IsInterneMitarbeiterErfassen;

        /// <summary>
        /// The manual count and the computed count are mutually exclusive; which one shows depends
        /// on whether the template lets staff be picked individually.
        /// </summary>
        public bool IsAnzahlInterneMitarbeiterManuellVisible => !IsInterneMitarbeiterAuswaehlbar;

        public bool IsAnzahlInterneMitarbeiterBerechnetVisible => IsInterneMitarbeiterAuswaehlbar;

        public int AnzahlInterneMitarbeiterBerechnet => TableMitarbeiter?.Count ?? 0;

        public bool IsInterneMitarbeiterGridVisible => IsInterneMitarbeiterAuswaehlbar;

        /// <summary>
        /// The attendance column needs the partner option; the registration column below
        /// additionally needs registration management.
        /// </summary>
        public bool IsSpalteTeilnahmeVisible => AktTemplate != null && AktTemplate.IsInterneMitarbeiterMitPartner;

        public bool IsSpalteAnmeldungVisible => AktTemplate != null && AktTemplate.IsInterneMitarbeiterMitPartner && AktTemplate.IsAnmeldungVerwalten;

        public bool IsSpalteAnmeldungVerwaltenVisible => AktTemplate != null && AktTemplate.IsAnmeldungVerwalten;

        public bool IsExternePersonenAuswaehlbar => AktTemplate != null && AktTemplate.IsExternePersonenAuswaehlbar;

        public bool IsExternePersonenTabVisible => AktTemplate != null && AktTemplate.IsExternePersonenErfassen;

        public bool IsAnzahlExternePersonenManuellVisible => !IsExternePersonenAuswaehlbar;

        public bool IsAnzahlExternePersonenBerechnetVisible => IsExternePersonenAuswaehlbar;

        public int AnzahlExternePersonenBerechnet => TablePersonExtern?.Count ?? 0;

        public bool IsExternePersonenGridVisible => IsExternePersonenAuswaehlbar;

        /// <summary>
        /// Both external columns depend on the same registration flag.
        /// </summary>
        public bool IsSpalteExternTeilnahmeVisible => AktTemplate != null && AktTemplate.IsAnmeldungVerwalten;

        public bool IsSpalteExternAnmeldungVerwaltenVisible => AktTemplate != null && AktTemplate.IsAnmeldungVerwalten;

        public bool IsBelegeMitUmsatzsteuerErfassen => AktTemplate != null && AktTemplate.IsBelegeMitUmsatzsteuerErfassen;

        /// <summary>
        /// Each of IsFreibetrag and IsPauschal covers two taxation types, with and without
        /// externals; any other type makes both false.
        /// </summary>
        public bool IsFreibetrag => AktTemplate != null && (AktTemplate.ArtVersteuerung == DataBridalorBetriebsveranstaltungStammTemplate.eArtVersteuerung.BetriebsveranstaltungMitFreibetrag || AktTemplate.ArtVersteuerung == DataBridalorBetriebsveranstaltungStammTemplate.eArtVersteuerung.BetriebsveranstaltungMitFreibetragMitExternen);

        public bool IsPauschal => AktTemplate != null && (AktTemplate.ArtVersteuerung == DataBridalorBetriebsveranstaltungStammTemplate.eArtVersteuerung.BetriebsveranstaltungOhneFreibetrag || AktTemplate.ArtVersteuerung == DataBridalorBetriebsveranstaltungStammTemplate.eArtVersteuerung.BetriebsveranstaltungOhneFreibetragMitExternen);

        // Zaehlweise: Anzahl Personen
        public int AnzahlInternGesamt => IsInterneMitarbeiterAuswaehlbar ? (TableMitarbeiter?.Count ?? 0) : (AktBetriebsveranstaltung?.AnzahlInterneMitarbeiterManuell ?? 0);

        /// <summary>
        /// In selectable mode each row adds its AnzahlTeilnahme, so one row can count several
        /// people (rows with 2 and 3 give 5); otherwise the manual count of the record is used.
        /// </summary>
        public int AnzahlExternGesamt => IsExternePersonenAuswaehlbar ? (TablePersonExtern?.Sum(a => a.AnzahlTeilnahme) ?? 0) : (AktBetriebsveranstaltung?.AnzahlExternePersonenManuell ?? 0);

        /// <summary>
        /// Always summed from the staff rows, even when internal staff are counted manually.
        /// </summary>
        public int AnzahlBegleitpersonen => TableMitarbeiter?.Sum(a => a.AnzahlAngehoerigeTeilnahme) ?? 0;

        /// <summary>
        /// Example: 4 internal + 5 external + 2 companions gives 11.
        /// </summary>
        public int PersonenGesamt => AnzahlInternGesamt + AnzahlExternGesamt + AnzahlBegleitpersonen;

        public int AnzahlBelege => TableBeleg?.Count ?? 0;

        // Bruttosumme aller bislang erfassten Belege (nur informativ, kein Abgleich gegen einen Soll-Betrag)
        public decimal SummeBrutto => TableBeleg?.Sum(a => a.BetragBrutto) ?? 0;

        /// <summary>
        /// Dates use day.month.four-digit-year; the end date is appended after " - " only for
        /// multi-day templates, and a missing record gives an empty string.
        /// </summary>
        public string ZeitraumText
        {
            get
            {
                if (AktBetriebsveranstaltung == null) return "";
                var von = AktBetriebsveranstaltung.DatumVon.ToString("dd.MM.yyyy");
                return IsBisDatumVisible ? von + " - " + AktBetriebsveranstaltung.DatumBis.ToString("dd.MM.yyyy") : von;
            }
        }

        // Metazeilen der Summary-Rail (kuratiert statt Formzeile)
        public string RailMetaEckdaten => ZeitraumText;

        /// <summary>
        /// Joins the two totals with their translated labels and a middle dot, in the form "4
        /// Intern · 5 Extern" with the labels as translated.
        /// </summary>
        public string RailMetaTeilnehmer => AnzahlInternGesamt + " " + MyGlobal.GetTranslation("GlobalHeader-Intern") + " · " + AnzahlExternGesamt + " " + MyGlobal.GetTranslation("GlobalHeader-Extern");

        /// <summary>
        /// The singular key is used only for exactly one receipt, so zero takes the plural; the
        /// amount is formatted as currency for the current culture.
        /// </summary>
        public string RailMetaBelege => AnzahlBelege + " " + MyGlobal.GetTranslation(AnzahlBelege == 1 ? "GlobalHeader-Beleg" : "GlobalHeader-Belege") + " · " + SummeBrutto.ToString("C");

        /// <summary>
        /// Gives "-" when neither step is done, the single label when exactly one is done, and both
        /// labels joined with " / " when both are done.
        /// </summary>
        public string RailMetaStatus
        {
            get
            {
                if (!IsFreigegeben && !IsVersteuert) return "-";
                if (IsFreigegeben && !IsVersteuert) return MyGlobal.GetTranslation("GlobalHeader-Freigegeben");
                if (!IsFreigegeben && IsVersteuert) return MyGlobal.GetTranslation("GlobalHeader-Versteuert");
                return MyGlobal.GetTranslation("GlobalHeader-Freigegeben") + " / " + MyGlobal.GetTranslation("GlobalHeader-Versteuert");
            }
        }

        /// <summary>
        /// Switching the option off also sets the rate of AktBeleg to 0, so the receipt no longer
        /// carries a reverse-charge rate.
        /// </summary>
        public bool IsUstReverseCharge
        {
            get => _isUstReverseCharge;
            set
            {
                this.RaiseAndSetIfChanged(ref _isUstReverseCharge, value);
                if (!value && AktBeleg != null) AktBeleg.UstSatzReverseCharge = 0;
                RaisePropertyChanged(nameof(IsUstSatzReverseChargeVisible));
            }
        }

        /// <summary>
        /// The rate field shows only if the template records VAT and the option is on.
        /// </summary>
        public bool IsUstSatzReverseChargeVisible => IsBelegeMitUmsatzsteuerErfassen && IsUstReverseCharge;

        /// <summary>
        /// Writes the field directly instead of going through the setter, so loading a receipt
        /// never zeroes its stored rate; the two notifications are raised by hand for that reason.
        /// </summary>
        private void InitUstReverseCharge()
        {
            _isUstReverseCharge = AktBeleg != null && AktBeleg.UstSatzReverseCharge != 0;
            RaisePropertyChanged(nameof(IsUstReverseCharge));
            RaisePropertyChanged(nameof(IsUstSatzReverseChargeVisible));
        }

        /// <summary>
        /// Evaluated against the rights object on every read; CheckGenehmigungen uses it for both
        /// approval steps.
        /// </summary>
        public bool IsVersteuerungRecht => _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Betriebsveranstaltungen#Versteuerung");

        /// <summary>
        /// Only the status Abgeschlossen counts as released; any other workflow status reads as not
        /// released. IsVersteuert follows the same rule.
        /// </summary>
        public bool IsFreigegeben => AktBetriebsveranstaltung != null && AktBetriebsveranstaltung.Freigegeben.GenehmigungStatus == eGenehmigungStatus.Abgeschlossen;

        public bool IsVersteuert => AktBetriebsveranstaltung != null && AktBetriebsveranstaltung.Versteuert.GenehmigungStatus == eGenehmigungStatus.Abgeschlossen;

        /// <summary>
        /// Removing a document needs a writable record and a receipt that actually has a document
        /// attached.
        /// </summary>
        public bool IsDokumentEntfernenEnabled => IsReadWrite && AktBeleg != null && AktBeleg.BelegId != Guid.Empty;

        public bool IsImportMitarbeiterEnabled => false;

        public bool IsImportExternePersonenEnabled => false;

        /// <summary>
        /// Plain flag without change notification; LadeBelegDokument and RemoveBelegDokument reset
        /// it.
        /// </summary>
        public bool IsDokumentGeaendert { get; set; }

        /// <summary>
        /// The selection is stored as a number on AktBeleg and looked up in
        /// TableBridalorDokumenttypen; values below 1 mean no selection, and setting null stores 0.
        /// </summary>
        public DataLohnBridalorDokumenttyp SelectedDokumenttyp
        {
            get
            {
                if (AktBeleg == null || AktBeleg.FkLohnPersonalakteStichwortPostartLfdNr < 1) return null;
                return TableBridalorDokumenttypen.FirstOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == AktBeleg.FkLohnPersonalakteStichwortPostartLfdNr);
            }
            set
            {
                if (AktBeleg == null) return;
                AktBeleg.FkLohnPersonalakteStichwortPostartLfdNr = value?.FkLohnPersonalakteStichwortPostartLfdNr ?? 0;
                RaisePropertyChanged(nameof(SelectedDokumenttyp));
            }
        }

        /// <summary>
        /// Holds exactly the two clients added in the constructor, release first and taxation
        /// second.
        /// </summary>
        public RadObservableCollection<GenehmigungClient> Genehmigungen { get; }

        private readonly GenehmigungClient _genehmigungFreigabe;
        private readonly GenehmigungClient _genehmigungVersteuerung;

        /// <summary>
        /// View model for one approval step: both commands forward to the handler given at
        /// creation, and the visibility flags are set from outside by CheckGenehmigungen.
        /// </summary>
        public class GenehmigungClient : ReactiveObject
        {
            public GenehmigungClient(string headerKey, Action<bool> execute)
            {
                Header = MyGlobal.GetTranslation(headerKey);
                _execute = execute;
                // The handler receives true for setting and false for resetting, which OnFreigabe
                // and OnVersteuerung turn into the isSetzen argument.
                CommandSetzen = ReactiveUI.ReactiveCommand.Create(() => { _execute?.Invoke(true); });
                CommandZuruecksetzen = ReactiveUI.ReactiveCommand.Create(() => { _execute?.Invoke(false); });
            }
            public string Header { get; }

            private DataWorkflowGenehmigung _dataCtx;
            /// <summary>
            /// The workflow object whose status decides IsFreigegeben or IsVersteuert; it is
            /// replaced on every CheckGenehmigungen call.
            /// </summary>
            public DataWorkflowGenehmigung DataCtx { get => _dataCtx; set { this.RaiseAndSetIfChanged(ref _dataCtx, value); } }

            private bool _isSetzenVisible;
            public bool IsSetzenVisible { get => _isSetzenVisible; set { this.RaiseAndSetIfChanged(ref _isSetzenVisible, value); } }

            private bool _isZuruecksetzenVisible;
            public bool IsZuruecksetzenVisible { get => _isZuruecksetzenVisible; set { this.RaiseAndSetIfChanged(ref _isZuruecksetzenVisible, value); } }

            public ReactiveCommand CommandSetzen { get; }
            public ReactiveCommand CommandZuruecksetzen { get; }

            private readonly Action<bool> _execute;
        }

        /// <summary>
        /// One row of the staff selection: the enterprise staff entry plus an IsErfasst flag fixed
        /// at creation.
        /// </summary>
        public class MitarbeiterAuswahlRow
        {
            public MitarbeiterAuswahlRow(DataLohnMitarbeiterlisteEnterprise data, bool isErfasst)
            {
                Data = data;
                IsErfasst = isErfasst;
            }

            public DataLohnMitarbeiterlisteEnterprise Data { get; }
            public bool IsErfasst { get; }
            public bool IsAuswaehlbar => !IsErfasst;

            /// <summary>
            /// Shows the translated "already recorded" hint only for rows that cannot be picked.
            /// </summary>
            public string HinweisText => IsErfasst ? MyGlobal.GetTranslation("GlobalHeader-BereitsErfasst") : "";

            /// <summary>
            /// Each display property falls back to 0 or an empty string when Data is null.
            /// </summary>
            public int Mitarbeiternummer => Data?.Mitarbeiternummer ?? 0;
            public string BetrieblichePersonalnummer => Data?.BetrieblichePersonalnummer ?? "";
            public string Familienname => Data?.Familienname ?? "";
            public string Vorname => Data?.Vorname ?? "";
            public string BezeichnungBetrieb => Data?.BezeichnungBetrieb ?? "";
        }

        /// <summary>
        /// Created once in the constructor; each one calls the handler of the same name without
        /// parameters.
        /// </summary>
        public ReactiveCommand CommandSpeichern { get; }
        public ReactiveCommand CommandAbbrechen { get; }

        public ReactiveCommand CommandAddInternerMitarbeiter { get; }
        public ReactiveCommand CommandAddExternePerson { get; }
        public ReactiveCommand CommandAddBeleg { get; }
        public ReactiveCommand CommandExcelExport { get; }

        public ReactiveCommand CommandImportMitarbeiter { get; }
        public ReactiveCommand CommandImportExternePersonen { get; }

        // haupt Datensatz
        public DataBridalorBetriebsveranstaltung AktBetriebsveranstaltung { get; set; }

        /// <summary>
        /// The setter writes the template number into the main record only when the template has a
        /// positive number and a record exists, so an unsaved template (number 0) keeps the
        /// previous reference. CheckButtons is skipped while _zugriffsrechte is still null, which
        /// is the case only during construction.
        /// </summary>
        public DataBridalorBetriebsveranstaltungStammTemplate AktTemplate
        {
            get => _aktTemplate;
            set
            {
                this.RaiseAndSetIfChanged(ref _aktTemplate, value);
                if (value != null && value.BridalorBetriebsveranstaltungStammTemplateLfdNr > 0 && AktBetriebsveranstaltung != null) AktBetriebsveranstaltung.FkBridalorBetriebsveranstaltungStammTemplateLfdNr = value.BridalorBetriebsveranstaltungStammTemplateLfdNr;
                if (_zugriffsrechte != null) CheckButtons();
            }
        }
        public byte[] Content { get; set; }

        // Tabellen
        public RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate> TableBetriebsveranstaltungTemplate { get; set; }

        // Tabellen → Edit-Tabs
        public RadObservableCollection<DataBridalorBetriebsveranstaltungBeleg> TableBeleg { get; set; }
        /// <summary>
        /// Link rows of internal staff; their count and their AnzahlAngehoerigeTeilnahme feed the
        /// totals.
        /// </summary>
        public RadObservableCollection<DataBridalorBetriebsveranstaltungMitarbeiter> TableMitarbeiter { get; set; }
        /// <summary>
        /// Link rows of external persons; their AnzahlTeilnahme values feed AnzahlExternGesamt.
        /// </summary>
        public RadObservableCollection<DataBridalorBetriebsveranstaltungPersonExtern> TablePersonExtern { get; set; }

        // Stammdaten für AutoCompleteBoxes:
        public RadObservableCollection<DataBridalorPersonExtern> TableBridalorPersonExtern { get; set; }
        /// <summary>
        /// Master persons not yet linked to the event, recomputed by OnAddExternePerson and
        /// LadePersonExternVerfuegbar and adjusted directly when master records are inserted or
        /// deleted.
        /// </summary>
        public RadObservableCollection<DataBridalorPersonExtern> TablePersonExternVerfuegbar { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableWohnort { get; set; }
        /// <summary>
        /// Source list for both staff views built in OnAddInterneMitarbeiter.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterlisteEnterprise { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterVerfuegbar { get; set; }
        /// <summary>
        /// Getter-only, so bindings always keep the same instance, which UpdateMitarbeiterAuswahl
        /// clears and refills.
        /// </summary>
        public RadObservableCollection<MitarbeiterAuswahlRow> TableMitarbeiterAuswahl { get; }
        public RadObservableCollection<DataCombobox<DataBridalorBetriebsveranstaltungBeleg.eKategorieBeleg>> TableKategorieBeleg { get; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableBridalorDokumenttypen { get; set; }

        /// <summary>
        /// May stay null; OnSpeichern and OnAbbrechen then close nothing.
        /// </summary>
        public DlgLohnarchivBetriebsveranstaltungEdit ParentPage { get; set; }

        /// <summary>
        /// Working copy for the master person dialog, replaced on every OpenStammPersonExternEdit
        /// call.
        /// </summary>
        public DataBridalorPersonExtern AktPersonExtern { get; set; }
        /// <summary>
        /// Working copy for the receipt dialog; SelectedDokumenttyp, IsDokumentEntfernenEnabled and
        /// the reverse-charge flag all read it.
        /// </summary>
        public DataBridalorBetriebsveranstaltungBeleg AktBeleg { get; set; }
        /// <summary>
        /// Only OpenStammPersonExternEdit sets this: true for a null record or one with a number
        /// below 1.
        /// </summary>
        public bool IsNeuanlage { get; private set; }

        public bool IsNeueVeranstaltung { get; set; }

        /// <summary>
        /// Sends the whole main record with the set/reset choice in QueryParamBool1. On a non-null
        /// answer it copies the returned record and recomputes IsReadOnly before refreshing
        /// everything.
        /// </summary>
        private void ExecuteGenehmigung(LohnRequestXamarin.eCommand command, bool isSetzen)
        {
            var wrapIn = new LohnRequest();
            wrapIn.BridalorBetriebsveranstaltung = AktBetriebsveranstaltung;
            wrapIn.QueryParamBool1 = isSetzen;

            var wrapOut = WebApiLohn.Execute(command, wrapIn);
            if (wrapOut?.BridalorBetriebsveranstaltung == null) return;

            AktBetriebsveranstaltung.CopyFrom(wrapOut.BridalorBetriebsveranstaltung);

            // Read-only whenever the record lacks the "delete16" marker or is released or taxed.
            // Example: after a release IsReadOnly becomes true, so list edits and saving are
            // refused until both steps are reset again.
            IsReadOnly = AktBetriebsveranstaltung.ImageDelete != "delete16" || IsFreigegeben || IsVersteuert;
            CheckButtons();
        }
    }
}
