/*
 * Holds and edits one A1 posting record (Entsendung) for an employee-portal dialog, together with
 * its travel destinations, documents, protocol and the flags that switch the dialog's buttons and
 * fields. Init fills the lookup tables from an earlier result. Each refresh is split in two:
 * BeginRefresh makes the server call and keeps the answer in _result, and EndRefresh moves that
 * answer into the bound collections. A details refresh ends in SelectDocument(null), which starts
 * a document refresh whose EndRefresh calls CheckButtons. Destination edits, saving, sending,
 * cancelling and period changes all go through WebApiLohn.Execute commands, and most of them
 * re-run CheckButtons afterwards. OnErrorCheck is hooked into the record as its per-field
 * validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.LohnMitarbeiterportalModel
{
    /// <summary>
    /// Implements the page background-worker contract: the parent page calls BeginRefresh and then
    /// EndRefresh for the same action.
    /// </summary>
    public class ModelMitarbeiterportalA1BescheinigungEdit : privoRo.Global.BindableBase, drateTro.GlobalPages.IMyModelBackgroundWorker
    {
        /// <summary>
        /// Carries the server answer from BeginRefresh to EndRefresh. RemoveReiseReiseziel also
        /// overwrites it.
        /// </summary>
        private privoRo.Lohn.LohnResult _result;

        /// <summary>
        /// Backing field for the editable/read-only state. Besides the IsReadOnly setter,
        /// IsReadWrite and the two visibility getters also read it.
        /// </summary>
        private bool isReadOnly;

        private bool isModifyEnabled;

        /// <summary>
        /// Set only by OnErrorCheck. It is true once the edited start or end date has passed the
        /// period checks.
        /// </summary>
        private bool isZeitraumAendernValid;

        private bool isVersendenEnabled;

        private bool isStornierenEnabled;

        private bool isSpeichernEnabled;

        private bool isGridReisezieleEnabled;

        /// <summary>
        /// Supplies the Eintritt and Austritt dates that OnErrorCheck and CheckButtons compare the
        /// posting period against. Init fills it through CopyFrom.
        /// </summary>
        public privoRo.Lohn.Solratia.DataSolratiaZusatzinfo AktSolratiaZusatzinfo { get; set; }

        /// <summary>
        /// Document shown in the viewer. When it is null, BeginRefresh skips the document load.
        /// </summary>
        public privoRo.Lohn.DataDmsDocumentLohn AktDocumentLohn { get; set; }

        /// <summary>
        /// Always null. Field-level messages come from OnErrorCheck instead.
        /// </summary>
        public string Error => null;

        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                // Also passes the names IsReadWrite, WriteVisibility and ReadOnlyVisibility,
                // because those getters are computed from isReadOnly and have no setters of their
                // own.
                SetPropertyEx(ref isReadOnly, value, "IsReadWrite", "WriteVisibility", "ReadOnlyVisibility", "IsReadOnly");
            }
        }

        public bool IsModifyEnabled
        {
            get
            {
                return isModifyEnabled;
            }
            set
            {
                SetProperty(ref isModifyEnabled, value, "IsModifyEnabled");
            }
        }

        public bool IsZeitraumAendernValid
        {
            get
            {
                return isZeitraumAendernValid;
            }
            set
            {
                SetProperty(ref isZeitraumAendernValid, value, "IsZeitraumAendernValid");
            }
        }

        public bool IsVersendenEnabled
        {
            get
            {
                return isVersendenEnabled;
            }
            set
            {
                SetProperty(ref isVersendenEnabled, value, "IsVersendenEnabled");
            }
        }

        public bool IsStornierenEnabled
        {
            get
            {
                return isStornierenEnabled;
            }
            set
            {
                SetProperty(ref isStornierenEnabled, value, "IsStornierenEnabled");
            }
        }

        public bool IsSpeichernEnabled
        {
            get
            {
                return isSpeichernEnabled;
            }
            set
            {
                SetProperty(ref isSpeichernEnabled, value, "IsSpeichernEnabled");
            }
        }

        public bool IsGridReisezieleEnabled
        {
            get
            {
                return isGridReisezieleEnabled;
            }
            set
            {
                SetProperty(ref isGridReisezieleEnabled, value, "IsGridReisezieleEnabled");
            }
        }

        public bool IsReadWrite => !isReadOnly;

        /// <summary>
        /// Visible while the record is editable and Collapsed when it is read-only.
        /// ReadOnlyVisibility below returns the exact inverse.
        /// </summary>
        public System.Windows.Visibility WriteVisibility
        {
            get
            {
                if (!isReadOnly)
                {
                    return System.Windows.Visibility.Visible;
                }
                return System.Windows.Visibility.Collapsed;
            }
        }

        public System.Windows.Visibility ReadOnlyVisibility
        {
            get
            {
                if (!isReadOnly)
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataDmsDocumentLohn> TableDokumente { get; set; }

        /// <summary>
        /// Full list of selectable destinations. Init loads it, and RemoveReiseReiseziel replaces
        /// it with the server's updated list.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel> TableReisezieleAuswahl { get; set; }

        /// <summary>
        /// The destinations from TableReisezieleAuswahl that are not already in TableReiseziele,
        /// sorted by name. FilterReiseziele rebuilds it before each selection dialog.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel> TableReisezieleAuswahlFilter { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammOrt> TableLaender { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataProtokoll> TableProtokoll { get; set; }

        /// <summary>
        /// Destinations attached to the record being edited. Speichern copies them into
        /// AktBescheinigung.Reiseziele, and CheckButtons validates and colours them.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel> TableReiseziele { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; }

        /// <summary>
        /// Within this class the instance is assigned only in the constructor. Later loads use
        /// CopyFrom, so the object the view is bound to and the OnErrorCheck hook stay the same.
        /// </summary>
        public privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung AktBescheinigung { get; set; }

        /// <summary>
        /// Must be set before EndRefresh or SelectDocument runs, because both of them dereference
        /// it.
        /// </summary>
        public drateTro.LohnMitarbeiterportalPages.DlgA1BescheinigungEdit ParentPage { get; set; }

        /// <summary>
        /// Starts with an empty record whose period is today to today and that can be saved. All
        /// button flags stay off until CheckButtons runs.
        /// </summary>
        public ModelMitarbeiterportalA1BescheinigungEdit()
        {
            AktBescheinigung = new privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung();
            AktBescheinigung.EntsendungVon = DateTime.Now.Date;
            AktBescheinigung.EntsendungBis = DateTime.Now.Date;
            AktBescheinigung.IsSaveEnabled = true;
            // Routes the record's validation requests to OnErrorCheck, which needs
            // AktSolratiaZusatzinfo; that is why it is created on the next line.
            AktBescheinigung.OnErrorCheck = OnErrorCheck;
            AktSolratiaZusatzinfo = new privoRo.Lohn.Solratia.DataSolratiaZusatzinfo();
            AktDocumentLohn = null;
            TableLaender = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammOrt>();
            TableReisezieleAuswahl = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel>();
            TableReisezieleAuswahlFilter = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel>();
            TableDokumente = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataDmsDocumentLohn>();
            TableReiseziele = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel>();
            TableReisezielgruppen = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammReisezielgruppe>();
            TableProtokoll = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataProtokoll>();
            IsReadOnly = false;
            IsSpeichernEnabled = false;
            IsVersendenEnabled = false;
            IsStornierenEnabled = false;
            IsModifyEnabled = false;
            IsZeitraumAendernValid = false;
            IsGridReisezieleEnabled = false;
            _result = null;
        }

        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that a details refresh only ever sees the result of this call.
            _result = null;
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
                // The current record is sent as the key of the select, so its identifying values
                // must be in place before a details refresh starts.
                lohnRequest.SolratiaA1ClientEntsendung = AktBescheinigung;
                _result = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectMitarbeiterportalA1Entsendung, lohnRequest);
            }
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                if (AktDocumentLohn == null)
                {
                    return;
                }
                // The return value is not kept. EndRefresh hands AktDocumentLohn itself to the
                // viewer.
                drateTro.Global.MyDocumentCache.GetDocument(AktDocumentLohn);
            }
        }

        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Everything is emptied before refilling. If the server returns no record,
                // AktBescheinigung stays cleared rather than keeping the old values.
                TableDokumente.Clear();
                TableReiseziele.Clear();
                TableProtokoll.Clear();
                AktBescheinigung.Clear();
                if (_result?.DmsDocuments != null)
                {
                    TableDokumente.AddRange(_result.DmsDocuments);
                }
                if (_result?.SolratiaA1ClientEntsendung != null && _result.SolratiaA1ClientEntsendung.Count > 0)
                {
                    // Only the first returned record is used. It is copied into the existing
                    // instance instead of replacing it.
                    AktBescheinigung.CopyFrom(System.Linq.Enumerable.First(_result.SolratiaA1ClientEntsendung));
                }
                // Protocol and destinations are filled from the record just copied, so they always
                // match it.
                TableProtokoll.AddRange(AktBescheinigung.Protokoll);
                TableReiseziele.AddRange(AktBescheinigung.Reiseziele);
                // Starts the document refresh with no document selected. Its EndRefresh clears the
                // viewer and calls CheckButtons, so the button state follows every details load.
                SelectDocument(null);
            }
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
                CheckButtons();
            }
        }

        /// <summary>
        /// Loads the lookup lists (countries, destinations, destination groups) and the employee's
        /// extra info from a result obtained elsewhere. If that part of the result is null, the
        /// matching table is left empty.
        /// </summary>
        public void Init(privoRo.Lohn.LohnResult result)
        {
            TableLaender.Clear();
            TableReisezieleAuswahl.Clear();
            TableReisezieleAuswahlFilter.Clear();
            TableReisezielgruppen.Clear();
            if (result?.ReisekostenStammOrt != null)
            {
                TableLaender.AddRange(result.ReisekostenStammOrt);
            }
            if (result?.ReisekostenStammReiseziel != null)
            {
                TableReisezieleAuswahl.AddRange(result.ReisekostenStammReiseziel);
            }
            if (result?.ReisekostenStammReisezielgruppe != null)
            {
                TableReisezielgruppen.AddRange(result.ReisekostenStammReisezielgruppe);
            }
            AktSolratiaZusatzinfo.CopyFrom(result?.SolratiaZusatzinfo);
        }

        public void LoescheReiseziel(privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel reiseziel)
        {
            if (reiseziel == null)
            {
                return;
            }
            // Removes every entry with the same destination number, so duplicates of one
            // destination disappear together.
            Telerik.Windows.Controls.CollectionExtensions.RemoveAll(TableReiseziele, (privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel a) => a.FkReisekostenStammReisezielLfdNr == reiseziel.FkReisekostenStammReisezielLfdNr);
            CheckButtons();
        }

        public void NewReiseziel()
        {
            // At most 11 destinations can be attached. When that many are present, the call
            // returns without opening the dialog.
            if (TableReiseziele.Count >= 11)
            {
                return;
            }
            // Rebuilds the filtered list before the dialog opens, so already chosen destinations
            // are left out.
            FilterReiseziele();
            drateTro.LohnMitarbeiterportalPages.DlgReisezielAuswaehlen dlgReisezielAuswaehlen = new drateTro.LohnMitarbeiterportalPages.DlgReisezielAuswaehlen(this, 0);
            dlgReisezielAuswaehlen.ShowDialog();
            // A null selection means the dialog was left without a choice, and nothing is added.
            if (dlgReisezielAuswaehlen.Auswahl == null)
            {
                return;
            }
            privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel dataReiseziel = new privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel();
            dataReiseziel.BezeichnungReiseziel = dlgReisezielAuswaehlen.Auswahl.BezeichnungGlobal;
            dataReiseziel.FkReisekostenStammOrtLfdNr = dlgReisezielAuswaehlen.Auswahl.FkReisekostenStammOrtLfdNr;
            dataReiseziel.FkReisekostenStammReisezielLfdNr = dlgReisezielAuswaehlen.Auswahl.ReisekostenStammReisezielLfdNr;
            // The marker "delete16" is what EditReiseziel checks. Only entries that carry it, such
            // as those added here, can be edited later.
            dataReiseziel.ImageDelete = "delete16";
            TableReiseziele.Add(dataReiseziel);
            CheckButtons();
        }

        public void EditReiseziel(privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel reiseziel)
        {
            // Entries without the "delete16" marker, for example ones loaded from the server with
            // a different value, are ignored.
            if (reiseziel == null || !(reiseziel.ImageDelete == "delete16"))
            {
                return;
            }
            // The filtered list leaves out the edited entry's own destination as well, because
            // that entry is still in TableReiseziele.
            FilterReiseziele();
            // Passes the current destination number, where NewReiseziel passes 0.
            drateTro.LohnMitarbeiterportalPages.DlgReisezielAuswaehlen dlgReisezielAuswaehlen = new drateTro.LohnMitarbeiterportalPages.DlgReisezielAuswaehlen(this, reiseziel.FkReisekostenStammReisezielLfdNr);
            dlgReisezielAuswaehlen.ShowDialog();
            if (dlgReisezielAuswaehlen.Auswahl == null)
            {
                return;
            }
            reiseziel.BezeichnungReiseziel = dlgReisezielAuswaehlen.Auswahl.BezeichnungGlobal;
            reiseziel.FkReisekostenStammOrtLfdNr = dlgReisezielAuswaehlen.Auswahl.FkReisekostenStammOrtLfdNr;
            reiseziel.FkReisekostenStammReisezielLfdNr = dlgReisezielAuswaehlen.Auswahl.ReisekostenStammReisezielLfdNr;
            reiseziel.ImageDelete = "delete16";
            CheckButtons();
        }

        /// <summary>
        /// Asks the server to create a destination from an empty request and returns the first one
        /// it sends back, or null if it sends none.
        /// </summary>
        public privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel InsertReiseReiseziel()
        {
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertMitarbeiterportalA1EntsendungReiseziel, lohnRequest);
            if (lohnResult?.ReisekostenStammReiseziel == null || lohnResult.ReisekostenStammReiseziel.Count < 1)
            {
                return null;
            }
            privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel dataReisekostenStammReiseziel = lohnResult.ReisekostenStammReiseziel.FirstOrDefault();
            // Added only to the filtered list. The next FilterReiseziele call rebuilds that list
            // from TableReisezieleAuswahl.
            TableReisezieleAuswahlFilter.Add(dataReisekostenStammReiseziel);
            return dataReisekostenStammReiseziel;
        }

        public void RemoveReiseReiseziel(privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel reiseziel)
        {
            // Only destinations tied to an employee (FkInternetMandantLohnMitarbeiterLfdNr of 1 or
            // more) can be removed, and only after the user confirms.
            if (reiseziel == null || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1 || !drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-ReisezielLoeschen"))
            {
                return;
            }
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.ReisekostenStammReiseziel = reiseziel;
            _result = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.RemoveMitarbeiterportalA1EntsendungReiseziel, lohnRequest);
            // On success the server's full destination list replaces the selection table, and the
            // filtered view is rebuilt from it. A null list leaves both tables unchanged.
            if (_result?.ReisekostenStammReiseziel != null)
            {
                TableReisezieleAuswahl.Clear();
                TableReisezieleAuswahl.AddRange(_result.ReisekostenStammReiseziel);
                FilterReiseziele();
            }
        }

        public void SelectReiseReiseziel(privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel reiseziel)
        {
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.ReisekostenStammReiseziel = reiseziel;
            privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectReisekostenReiseReiseziel, lohnRequest);
            if (lohnResult?.ReisekostenStammReiseziel != null && lohnResult.ReisekostenStammReiseziel.Count > 0)
            {
                // Reloads the destination in place from the first returned entry, so any existing
                // references to it see the server's values.
                reiseziel.CopyFrom(lohnResult.ReisekostenStammReiseziel.FirstOrDefault());
            }
        }

        public void UpdateReiseReiseziel(privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel reiseziel)
        {
            // Only destinations that already exist (LfdNr of 1 or more) and are tied to an
            // employee are sent. The server's answer is not used.
            if (reiseziel == null || reiseziel.ReisekostenStammReisezielLfdNr < 1 || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1)
            {
                return;
            }
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.ReisekostenStammReiseziel = reiseziel;
            drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseReiseziel, lohnRequest);
        }

        private void FilterReiseziele()
        {
            TableReisezieleAuswahlFilter.Clear();
            // A lazy sequence, read again for each Contains test, so it reflects TableReiseziele
            // as it stands while the filter runs.
            IEnumerable<int> source = TableReiseziele.Select((privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel z) => z.FkReisekostenStammReisezielLfdNr);
            // Example: with attached numbers {3, 7} and selectable numbers {3, 5, 7, 9}, the
            // filter holds 5 and 9, ordered by BezeichnungGlobal.
            IOrderedEnumerable<privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel> orderedEnumerable = from z in TableReisezieleAuswahl
                                                                                                                    where !source.Contains(z.ReisekostenStammReisezielLfdNr)
                                                                                                                    orderby z.BezeichnungGlobal
                                                                                                                    select z;
            TableReisezieleAuswahlFilter.AddRange(orderedEnumerable);
        }

        public void Select(privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung data)
        {
            // Copies into the existing record instead of replacing it, keeping bindings and the
            // OnErrorCheck hook.
            AktBescheinigung.CopyFrom(data);
        }

        public void SelectDocument(privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohn)
        {
            AktDocumentLohn = dmsDocumentLohn;
            // Makes the parent page run a RefreshDocument cycle. That ends in EndRefresh showing
            // the document and calling CheckButtons.
            ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void Speichern()
        {
            // Rebuilds the record's destinations from the grid. When
            // IsKeineFesteBeschaeftigungsstelle is set, the list is saved empty even if the grid
            // still holds entries.
            AktBescheinigung.Reiseziele.Clear();
            if (!AktBescheinigung.IsKeineFesteBeschaeftigungsstelle)
            {
                AktBescheinigung.Reiseziele.AddRange(TableReiseziele);
            }
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.SolratiaA1ClientEntsendung = AktBescheinigung;
            // A positive SolratiaA1EntsendungLfdNr means the record already exists and is updated,
            // and the result is ignored. Otherwise it is inserted.
            if (AktBescheinigung.SolratiaA1EntsendungLfdNr > 0)
            {
                drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateMitarbeiterportalA1Entsendung, lohnRequest);
                return;
            }
            privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertMitarbeiterportalA1Entsendung, lohnRequest);
            // Copies the insert's answer into AktBescheinigung, so later calls such as the
            // dispatch in Versenden work with what the server returned.
            AktBescheinigung.CopyFrom(lohnResult?.SolratiaA1ClientEntsendung);
        }

        public bool Versenden()
        {
            // Saves first so that the dispatch works on the current state of the dialog.
            Speichern();
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.SolratiaA1ClientEntsendung = AktBescheinigung;
            privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.DispatchMitarbeiterportalA1Entsendung, lohnRequest);
            // An empty WertString01 means success. Any other text is shown to the user as a
            // message, and the call reports false.
            if (string.IsNullOrWhiteSpace(lohnResult.WertString01))
            {
                return true;
            }
            drateTro.TelerikExtensions.MyRadWindow.AlertAsync(lohnResult.WertString01);
            return false;
        }

        public bool Stornieren()
        {
            // Nothing is sent and false is returned unless the user confirms the cancellation.
            if (drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-A1Stornieren"))
            {
                privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
                lohnRequest.SolratiaA1ClientEntsendung = AktBescheinigung;
                privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.CancelMitarbeiterportalA1Entsendung, lohnRequest);
                if (string.IsNullOrWhiteSpace(lohnResult.WertString01))
                {
                    return true;
                }
                drateTro.TelerikExtensions.MyRadWindow.AlertAsync(lohnResult.WertString01);
                return false;
            }
            return false;
        }

        public bool Zeitraum()
        {
            // Snapshot of the record. The period dialog edits AktBescheinigung directly through
            // this model, so the snapshot is used to undo those edits.
            privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung dataSolratiaA1ClientEntsendung = new privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung();
            dataSolratiaA1ClientEntsendung.CopyFrom(AktBescheinigung);
            drateTro.LohnMitarbeiterportalPages.DlgA1BescheinigungEditZeitraum dlgA1BescheinigungEditZeitraum = new drateTro.LohnMitarbeiterportalPages.DlgA1BescheinigungEditZeitraum(this);
            dlgA1BescheinigungEditZeitraum.Owner = System.Windows.Application.Current.MainWindow;
            dlgA1BescheinigungEditZeitraum.ShowDialog();
            // Leaving the dialog without IsVersenden restores the snapshot and reports false.
            if (!dlgA1BescheinigungEditZeitraum.IsVersenden)
            {
                AktBescheinigung.CopyFrom(dataSolratiaA1ClientEntsendung);
                return false;
            }
            privoRo.Lohn.LohnRequest lohnRequest = new privoRo.Lohn.LohnRequest();
            lohnRequest.SolratiaA1ClientEntsendung = AktBescheinigung;
            privoRo.Lohn.LohnResult lohnResult = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.ModifyMitarbeiterportalA1Entsendung, lohnRequest);
            // Returns true whether or not the server sends a message. A message in WertString01 is
            // only displayed.
            if (string.IsNullOrWhiteSpace(lohnResult.WertString01))
            {
                return true;
            }
            drateTro.TelerikExtensions.MyRadWindow.AlertAsync(lohnResult.WertString01);
            return true;
        }

        /// <summary>
        /// Returns a translated message for an invalid date field, or null when the field passes.
        /// It also updates IsZeitraumAendernValid along the way.
        /// </summary>
        public string OnErrorCheck(string columnName)
        {
            if (columnName == "EntsendungVon")
            {
                IsZeitraumAendernValid = false;
                // The start may not be earlier than the employee's Eintritt date.
                if (AktBescheinigung.EntsendungVon.Date < AktSolratiaZusatzinfo.Eintritt.Date)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1Eintritt");
                }
                if (AktBescheinigung.EntsendungVon.Date > AktBescheinigung.EntsendungBis.Date)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1BeginnEnde");
                }
                // AddMonths works on the full values including the time of day. A period from day
                // d to the same day twelve months later passes; one day more fails.
                if (AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1Dauer");
                }
                // Set before the past-date check. A start in the past still counts as valid for a
                // period change, but the message is returned anyway.
                IsZeitraumAendernValid = true;
                if (AktBescheinigung.EntsendungVon.Date < DateTime.Now.Date)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1BeginnVergangenheit");
                }
            }
            // The end date gets the same order and twelve-month checks, plus the Austritt limit.
            // It has no past-date check.
            if (columnName == "EntsendungBis")
            {
                IsZeitraumAendernValid = false;
                if (AktBescheinigung.EntsendungVon.Date > AktBescheinigung.EntsendungBis.Date)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1BeginnEnde");
                }
                if (AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1Dauer");
                }
                if (AktBescheinigung.EntsendungBis.Date > AktSolratiaZusatzinfo.Austritt.Date)
                {
                    return drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-FehlerA1Austritt");
                }
                IsZeitraumAendernValid = true;
            }
            return null;
        }

        /// <summary>
        /// Recomputes all button and edit flags from the record and its destinations, and then
        /// colours each destination row.
        /// </summary>
        public void CheckButtons()
        {
            IsModifyEnabled = false;
            IsStornierenEnabled = false;
            // The three blocks run in order. When IsSaveEnabled is true, the last block sets
            // IsReadOnly and IsStornierenEnabled back to false, but IsModifyEnabled keeps the
            // value set here.
            if (AktBescheinigung.IsStornoEnabled)
            {
                IsSpeichernEnabled = false;
                IsVersendenEnabled = false;
                IsReadOnly = true;
                IsStornierenEnabled = true;
            }
            if (AktBescheinigung.IsZeitraumModifyEnabled)
            {
                IsSpeichernEnabled = false;
                IsVersendenEnabled = false;
                IsReadOnly = true;
                IsModifyEnabled = true;
            }
            if (!AktBescheinigung.IsSaveEnabled)
            {
                IsSpeichernEnabled = false;
                IsVersendenEnabled = false;
                IsReadOnly = true;
            }
            else
            {
                // A posting country is required (FkReisekostenStammOrtLfdNr of 1 or more).
                bool isLandFehlt = AktBescheinigung.FkReisekostenStammOrtLfdNr < 1;
                // At least one destination is required unless IsKeineFesteBeschaeftigungsstelle is
                // set.
                bool isReisezielFehlt = !AktBescheinigung.IsKeineFesteBeschaeftigungsstelle && TableReiseziele.Count < 1;
                // Unlike OnErrorCheck, a start date in the past blocks saving here.
                bool isZeitraumUngueltig = AktBescheinigung.EntsendungVon.Date < DateTime.Now.Date || AktBescheinigung.EntsendungBis.Date < AktBescheinigung.EntsendungVon.Date;
                bool isLaengerAlsZwoelfMonate = AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis;
                bool isBeginnVorEintritt = AktBescheinigung.EntsendungVon.Date < AktSolratiaZusatzinfo.Eintritt.Date;
                bool isEndeNachAustritt = AktBescheinigung.EntsendungBis.Date > AktSolratiaZusatzinfo.Austritt.Date;
                bool isReisezielUngueltig = false;
                if (!AktBescheinigung.IsKeineFesteBeschaeftigungsstelle)
                {
                    foreach (privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel item in TableReiseziele)
                    {
                        // Each destination must lie in the record's country. Example: record
                        // country 4 and a destination with country 6 make the record invalid.
                        isReisezielUngueltig |= item.FkReisekostenStammOrtLfdNr != AktBescheinigung.FkReisekostenStammOrtLfdNr;
                        foreach (privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel item2 in TableReisezieleAuswahl)
                        {
                            // The matching master entry must have a name, street, postal code and
                            // town. An incomplete address makes the whole record invalid.
                            if (item2.ReisekostenStammReisezielLfdNr == item.FkReisekostenStammReisezielLfdNr && (string.IsNullOrWhiteSpace(item2.BezeichnungGlobal) || string.IsNullOrWhiteSpace(item2.Strasse) || string.IsNullOrWhiteSpace(item2.Postleitzahl) || string.IsNullOrWhiteSpace(item2.Ort)))
                            {
                                isReisezielUngueltig = true;
                            }
                        }
                    }
                }
                // Non-short-circuit ORs. All checks are already computed, and any single true
                // value disables both saving and sending.
                if (isLandFehlt | isReisezielFehlt | isZeitraumUngueltig | isLaengerAlsZwoelfMonate | isBeginnVorEintritt | isEndeNachAustritt | isReisezielUngueltig)
                {
                    IsSpeichernEnabled = false;
                    IsVersendenEnabled = false;
                }
                else
                {
                    IsSpeichernEnabled = true;
                    IsVersendenEnabled = true;
                }
                IsReadOnly = false;
                IsStornierenEnabled = false;
            }
            // The destination grid is usable only when the record has a fixed workplace and is
            // editable.
            IsGridReisezieleEnabled = !AktBescheinigung.IsKeineFesteBeschaeftigungsstelle && !IsReadOnly;
            // Colours every attached destination, even when the grid is disabled. Entries without
            // a matching master entry keep their previous colour.
            foreach (privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung.DataReiseziel item3 in TableReiseziele)
            {
                foreach (privoRo.Lohn.Reisekosten.DataReisekostenStammReiseziel item4 in TableReisezieleAuswahl)
                {
                    if (item4.ReisekostenStammReisezielLfdNr != item3.FkReisekostenStammReisezielLfdNr)
                    {
                        continue;
                    }
                    if (AktBescheinigung.FkReisekostenStammOrtLfdNr != item3.FkReisekostenStammOrtLfdNr)
                    {
                        // Red for a country mismatch. This takes precedence over the address check
                        // below.
                        item3.RowBackground = privoRo.Global.MyGlobalEnums.eColor.Rot;
                    }
                    else if (string.IsNullOrWhiteSpace(item4.BezeichnungGlobal) || string.IsNullOrWhiteSpace(item4.Strasse) || string.IsNullOrWhiteSpace(item4.Postleitzahl) || string.IsNullOrWhiteSpace(item4.Ort))
                    {
                        // SchriftRot marks an incomplete address. Transparent is used when the
                        // entry is valid.
                        item3.RowBackground = privoRo.Global.MyGlobalEnums.eColor.SchriftRot;
                    }
                    else
                    {
                        item3.RowBackground = privoRo.Global.MyGlobalEnums.eColor.Transparent;
                    }
                }
            }
        }
    }
}
