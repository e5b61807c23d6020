/*
 * Loads, edits, checks and sends one A1 posting record held in AktBescheinigung for the session's
 * current employee, and exposes its destinations, documents and protocol as bindable collections.
 * Init fills the lookup tables and the entry and exit dates used by the date checks. BeginRefresh
 * does the web API call and parks the answer in _result, and EndRefresh then copies it into the
 * collections. A detail load ends with SelectDocument(null), which requests a document refresh
 * whose EndRefresh calls CheckButtons, so the flags are recomputed after every load. Destination
 * edits go through dialogs and end in CheckButtons, while Speichern, Versenden, Stornieren and
 * Zeitraum send commands and report any server message.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Solratia;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// BeginRefresh and EndRefresh split each refresh into fetching (web call or document cache)
    /// and applying the fetched data to the bound state; the state they share is _result and
    /// AktDocumentLohn.
    /// </summary>
    public class ModelPersonalakteA1BescheinigungEdit : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Written by BeginRefresh and by RemoveReiseReiseziel, and read by EndRefresh, so a
        /// removal between the two calls would replace a pending detail result.
        /// </summary>
        private LohnResult                  _result     = null;
        private bool                        isReadOnly  = false;        
        private bool                        isModifyEnabled = false;
        /// <summary>
        /// Set only by OnErrorCheck, and true only when the date column checked last passed all of
        /// its checks.
        /// </summary>
        private bool                        isZeitraumAendernValid  = false; // Beschäftigungszeitraum geändert
        private bool                        isVersendenEnabled  = false;
        private bool                        isStornierenEnabled = false;
        private bool                        isSpeichernEnabled  = false;
        private bool                        isGridReisezieleEnabled  = false;

        /// <summary>
        /// Starts an unsaved record (number not above zero, so Speichern will insert it) with start
        /// and end both today, tied to MySession.AktMitarbeiter, which must be set. OnErrorCheck is
        /// hooked in as the record's validator, and every flag stays false until CheckButtons runs.
        /// </summary>
        public ModelPersonalakteA1BescheinigungEdit()
        {
            AktBescheinigung = new DataSolratiaA1ClientEntsendung();
            AktBescheinigung.EntsendungVon = DateTime.Now.Date;
            AktBescheinigung.EntsendungBis = DateTime.Now.Date;
            // With IsSaveEnabled true, CheckButtons runs its field checks for the new record
            // instead of locking it read-only.
            AktBescheinigung.IsSaveEnabled = true;
            AktBescheinigung.OnErrorCheck  = this.OnErrorCheck;
            AktBescheinigung.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            AktSolratiaZusatzinfo = new DataSolratiaZusatzinfo();
            // No document is selected yet, so a RefreshDocument request does nothing until
            // SelectDocument supplies one.
            AktDocumentLohn = null;

            TableLaender = new RadObservableCollection<DataReisekostenStammOrt>();
            TableReisezieleAuswahl = new RadObservableCollection<DataReisekostenStammReiseziel>();
            TableReisezieleAuswahlFilter = new RadObservableCollection<DataReisekostenStammReiseziel>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableReiseziele = new RadObservableCollection<DataReiseziel>();
            TableReisezielgruppen = new RadObservableCollection<DataReisekostenStammReisezielgruppe>();
            TableProtokoll = new RadObservableCollection<DataProtokoll>();

            IsReadOnly = false;
            IsSpeichernEnabled = false;
            IsVersendenEnabled = false;
            IsStornierenEnabled = false;
            IsModifyEnabled = false;
            IsZeitraumAendernValid = false;
            IsGridReisezieleEnabled = false;

            _result = null;
        }
        #region Repository
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so a document refresh or a failed call never leaves an older detail
            // result behind for EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The current record is sent as the key for the select, so its identifying fields
                // must already be set, for example through Select.
                request.SolratiaA1ClientEntsendung = AktBescheinigung;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteA1Entsendung, request);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Nothing is fetched when no document is selected, which is the case straight
                // after every detail load.
                if (AktDocumentLohn == null) return;

                MyDocumentCache.GetDocument(AktDocumentLohn);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                this.TableDokumente.Clear();
                this.TableReiseziele.Clear();
                this.TableProtokoll.Clear();
                // The same AktBescheinigung instance is emptied and refilled, not replaced, so
                // views bound to it keep working; if the result holds no record, it stays cleared.
                this.AktBescheinigung.Clear();

                if (_result?.DmsDocuments != null)
                    TableDokumente.AddRange(_result.DmsDocuments);

                // Only the first returned record is used, even when several come back.
                if (_result?.SolratiaA1ClientEntsendung != null && _result.SolratiaA1ClientEntsendung.Count > 0)
                    AktBescheinigung.CopyFrom(_result.SolratiaA1ClientEntsendung.First());

                // Protocol and destination rows are read from the record after the copy, so they
                // come from the server's answer.
                TableProtokoll.AddRange(AktBescheinigung.Protokoll);
                TableReiseziele.AddRange(AktBescheinigung.Reiseziele);

                // Clears the selected document and queues a RefreshDocument; that refresh's
                // EndRefresh calls CheckButtons, which recomputes all flags for the freshly loaded
                // record.
                SelectDocument(null);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // ParentPage must be set here, or this line throws.
                ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
                this.CheckButtons();
            }
        }
        #endregion

        /// <summary>
        /// Fills the lookup tables that the dialogs, FilterReiseziele and the address checks in
        /// CheckButtons rely on. It also copies the extra info whose Eintritt and Austritt dates
        /// bound the posting period.
        /// </summary>
        public void Init(LohnResult result)
        {
            this.TableLaender.Clear();
            this.TableReisezieleAuswahl.Clear();
            this.TableReisezieleAuswahlFilter.Clear();
            this.TableReisezielgruppen.Clear();

            TableLaender.Replace(result?.ReisekostenStammOrt);
            TableReisezieleAuswahl.Replace(result?.ReisekostenStammReiseziel);
            TableReisezielgruppen.Replace(result?.ReisekostenStammReisezielgruppe);

            AktSolratiaZusatzinfo.CopyFrom(result?.SolratiaZusatzinfo);
        }
        /// <summary>
        /// Loeschen eines Reiseziels
        /// </summary>        
        public void LoescheReiseziel(DataReiseziel reiseziel)
        {
            // A null row is ignored.
            if (reiseziel == null) return;

            // Matches on the master destination number, so every row with that number is removed,
            // not only the instance passed in.
            this.TableReiseziele.RemoveAll(a => a.FkReisekostenStammReisezielLfdNr == reiseziel.FkReisekostenStammReisezielLfdNr);

            this.CheckButtons();
        }
        /// <summary>
        /// Neues Reiseziel
        /// </summary>        
        public void NewReiseziel()
        {
            // The dialog does not open once 11 or more destinations are listed.
            if (this.TableReiseziele.Count >= 11) return;
            // Rebuilt before the dialog opens, so it offers only master destinations not already
            // used in the grid.
            FilterReiseziele();

            // Passes 0 as the current destination, where EditReiseziel passes the row's own master
            // number.
            DlgReisezielAuswaehlenA1Bescheinigung dlg = new DlgReisezielAuswaehlenA1Bescheinigung(this, 0);
            dlg.ShowDialog();

            // A closed dialog without a choice adds nothing.
            if (dlg.Auswahl == null) return;

            DataReiseziel ziel = new DataReiseziel();
            ziel.BezeichnungReiseziel = dlg.Auswahl.BezeichnungGlobal;
            ziel.FkReisekostenStammOrtLfdNr = dlg.Auswahl.FkReisekostenStammOrtLfdNr;
            ziel.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
            // The "delete16" marker makes the row editable: EditReiseziel rejects rows without it.
            ziel.ImageDelete = "delete16";
            this.TableReiseziele.Add(ziel);

            this.CheckButtons();

        }
        /// <summary>
        /// Reiseziel bearbeiten
        /// </summary>        
        public void EditReiseziel(DataReiseziel reiseziel)
        {
            // Rows without the "delete16" marker, such as ones loaded with a different value,
            // cannot be edited here.
            if (reiseziel == null || reiseziel.ImageDelete != "delete16") return;
            // The filter also drops the row's own current destination, because that row is still
            // in TableReiseziele.
            FilterReiseziele();

            DlgReisezielAuswaehlenA1Bescheinigung dlg = new DlgReisezielAuswaehlenA1Bescheinigung(this, reiseziel.FkReisekostenStammReisezielLfdNr);
            dlg.ShowDialog();

            if (dlg.Auswahl == null) return;

            reiseziel.BezeichnungReiseziel = dlg.Auswahl.BezeichnungGlobal;
            reiseziel.FkReisekostenStammOrtLfdNr = dlg.Auswahl.FkReisekostenStammOrtLfdNr;
            reiseziel.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
            reiseziel.ImageDelete = "delete16";

            this.CheckButtons();

        }

        /// <summary>
        /// Asks the server to create a destination for the record's employee. The first returned
        /// entry goes only into the dialog's filtered list, not into TableReisezieleAuswahl, and is
        /// returned. Null is returned when nothing comes back.
        /// </summary>
        public DataReisekostenStammReiseziel InsertReiseReiseziel()
        {
            LohnRequest request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = AktBescheinigung.FkInternetMandantMitarbeiterLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteA1EntsendungReiseziel, request);


            if (result?.ReisekostenStammReiseziel == null || result.ReisekostenStammReiseziel.Count < 1) return null;

            DataReisekostenStammReiseziel reiseziel = result.ReisekostenStammReiseziel.FirstOrDefault();
            TableReisezieleAuswahlFilter.Add(reiseziel);

            return reiseziel;

        }
        public void RemoveReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            // Only entries with an employee number of at least 1 can be removed, and only after
            // the user confirms.
            if (reiseziel == null || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1) return;
            if (!MyRadWindow.Confirm("GlobalHeader-ReisezielLoeschen", false)) return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteA1EntsendungReiseziel, request);

            // The server sends back the full selectable list, which replaces
            // TableReisezieleAuswahl and then rebuilds the filtered list from it.
            if (_result?.ReisekostenStammReiseziel != null)
            {
                this.TableReisezieleAuswahl.Clear();
                this.TableReisezieleAuswahl.AddRange(_result.ReisekostenStammReiseziel);

                this.FilterReiseziele();
            }

        }
        /// <summary>
        /// Reloads the entry from the server into the passed object itself, so bound views show the
        /// new values; if nothing comes back, the object stays unchanged.
        /// </summary>
        public void SelectReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenReiseReiseziel, request);

            if (result?.ReisekostenStammReiseziel != null && result.ReisekostenStammReiseziel.Count > 0)
                reiseziel.CopyFrom(result.ReisekostenStammReiseziel.FirstOrDefault());
        }
        public void UpdateReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
        {
            // Sent only for an entry with its own number and an employee number, both at least 1;
            // the server's answer is not read.
            if (reiseziel == null || reiseziel.ReisekostenStammReisezielLfdNr < 1 || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.ReisekostenStammReiseziel = reiseziel;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenReiseReiseziel, request);
        }
        /// <summary>
        /// Fills the dialog list with master destinations not yet in the grid, sorted by name.
        /// Example: grid numbers {5, 8} and master numbers {3, 5, 8, 9} give {3, 9}.
        /// </summary>
        private void FilterReiseziele()
        {
            this.TableReisezieleAuswahlFilter.Clear();

            var liste = this.TableReiseziele.Select(z => z.FkReisekostenStammReisezielLfdNr);

            var ableitung = this.TableReisezieleAuswahl.Where(z => !liste.Contains(z.ReisekostenStammReisezielLfdNr)).OrderBy(z => z.BezeichnungGlobal);
            TableReisezieleAuswahlFilter.AddRange(ableitung);

        }


        /// <summary>
        /// Bescheinigung auswählen
        /// </summary>
        public void Select(DataSolratiaA1ClientEntsendung data)
        {
            // Copies into the existing instance, so bindings to AktBescheinigung stay valid.
            AktBescheinigung.CopyFrom(data);
        }
        /// <summary>
        /// Dokument auswählen
        /// </summary>
        public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
        {
            AktDocumentLohn = dmsDocumentLohn;
            // The selection is stored first because BeginRefresh and EndRefresh for
            // RefreshDocument both read AktDocumentLohn.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void Speichern()
        {           
            // The record's destinations are rebuilt from the grid on every save.
            AktBescheinigung.Reiseziele.Clear();

            // With IsKeineFesteBeschaeftigungsstelle set, the record is saved with no
            // destinations, whatever the grid shows.
            if (!AktBescheinigung.IsKeineFesteBeschaeftigungsstelle)
                AktBescheinigung.Reiseziele.AddRange(TableReiseziele);

            LohnRequest request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = AktBescheinigung;

            // A number above zero means the record is already on the server and is updated;
            // otherwise it is inserted.
            if (AktBescheinigung.SolratiaA1EntsendungLfdNr > 0)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteA1Entsendung, request);
            }
            else
            {           
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteA1Entsendung, request);

                // The inserted record is copied back, giving it its server number, so the next
                // save takes the update path.
                AktBescheinigung.CopyFrom(result?.SolratiaA1ClientEntsendung);

            }
        }

        public bool Versenden()
        {
            // Saves first, so the server dispatches the state the user sees.
            Speichern();

            LohnRequest request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = AktBescheinigung;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.DispatchPersonalakteA1Entsendung, request);

            // An empty or whitespace WertString01 counts as success; any other text is shown to
            // the user and false is returned.
            if (string.IsNullOrWhiteSpace(result.WertString01))
                return true;

            MyRadWindow.AlertAsync(result.WertString01, true);

            return false;
        } 

        public bool Stornieren()
        {
            // The record is cancelled only after the user confirms, and false is returned without
            // a server call when they decline.
            if (!MyRadWindow.Confirm("GlobalHeader-A1Stornieren", false))
                return false;

            LohnRequest request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = AktBescheinigung;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CancelPersonalakteA1Entsendung, request);

            if (string.IsNullOrWhiteSpace(result.WertString01))
                return true;

            MyRadWindow.AlertAsync(result.WertString01, true);

            return false;
        }
        public bool Zeitraum()
        {
            // The snapshot is taken before the dialog, because the dialog receives this model and
            // can change AktBescheinigung directly.
            DataSolratiaA1ClientEntsendung tmp = new DataSolratiaA1ClientEntsendung();
            tmp.CopyFrom(this.AktBescheinigung);

            DlgPersonalakteA1BescheinigungEditZeitraum dlg = new DlgPersonalakteA1BescheinigungEditZeitraum(this);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();

            // Unless the dialog ends with IsVersenden, the snapshot is copied back, undoing the
            // dialog's edits.
            if (!dlg.IsVersenden)
            {
                this.AktBescheinigung.CopyFrom(tmp);
                return false;
            }

            LohnRequest request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = AktBescheinigung;

            // The changed period is sent with the modify command, and any text in WertString01 is
            // shown to the user.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ModifyPersonalakteA1Entsendung, request);

            if (string.IsNullOrWhiteSpace(result.WertString01))
                return true;

            MyRadWindow.AlertAsync(result.WertString01, true);

            return true;
        }
        /// <summary>
        /// Validator per column: returns a translated message for the first failed check, or null.
        /// IsZeitraumAendernValid is cleared on entry and set only when every check for
        /// EntsendungVon or EntsendungBis passes; any other column leaves it unchanged.
        /// </summary>
        public string OnErrorCheck(string columnName)
        {
            switch (columnName)
            {
                case nameof(AktBescheinigung.EntsendungVon):
                    {
                        IsZeitraumAendernValid = false;

                        // The entry date bounds only the start; the exit date is checked under
                        // EntsendungBis.
                        if (AktBescheinigung.EntsendungVon.Date < AktSolratiaZusatzinfo.Eintritt.Date)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1Eintritt");
                        if (AktBescheinigung.EntsendungVon.Date > AktBescheinigung.EntsendungBis.Date)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1BeginnEnde");
                        // Compares full date and time values, unlike the checks above. Example: a
                        // start of 15 March and an end of 16 March the next year fail, while an
                        // end of 15 March the next year passes.
                        if (AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1Dauer");

                        IsZeitraumAendernValid = true;
                    }
                    break;

                case nameof(AktBescheinigung.EntsendungBis):
                    {
                        IsZeitraumAendernValid = false;

                        if (AktBescheinigung.EntsendungVon.Date > AktBescheinigung.EntsendungBis.Date)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1BeginnEnde");
                        if (AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1Dauer");
                        if (AktBescheinigung.EntsendungBis.Date > AktSolratiaZusatzinfo.Austritt.Date)
                            return MyGlobal.GetTranslation("GlobalHeader-FehlerA1Austritt");

                        IsZeitraumAendernValid = true;
                    }
                    break;
            }

            return null;
        }
        /// <summary>
        /// The order of the three blocks matters, because a later block overwrites an earlier one.
        /// With IsSaveEnabled true, the else branch sets IsReadOnly and IsStornierenEnabled back to
        /// false even after the storno or modify block set them.
        /// </summary>
        public void CheckButtons()
        {
            // Reset first, so they stay true only while the matching record flag is set.
            IsModifyEnabled = false;
            IsStornierenEnabled = false;

            if (AktBescheinigung.IsStornoEnabled)
            {
                this.IsSpeichernEnabled = false;
                this.IsVersendenEnabled = false;
                this.IsReadOnly = true;

                this.IsStornierenEnabled = true;
            }
            if (AktBescheinigung.IsZeitraumModifyEnabled)
            {
                this.IsSpeichernEnabled = false;
                this.IsVersendenEnabled = false;
                this.IsReadOnly = true;

                this.IsModifyEnabled = true;
            }
            if (!AktBescheinigung.IsSaveEnabled)
            {
                this.IsSpeichernEnabled = false;
                this.IsVersendenEnabled = false;
                this.IsReadOnly = true;
            }
            else
            {
                // A record without a place number (below 1) cannot be saved or sent.
                bool isError_Ort                = (AktBescheinigung.FkReisekostenStammOrtLfdNr < 1);
                // At least one destination is needed unless no fixed workplace applies.
                bool isError_EineZielAnVon      = !AktBescheinigung.IsKeineFesteBeschaeftigungsstelle && (TableReiseziele.Count < 1);
                bool isError_Von_Bis            = AktBescheinigung.EntsendungBis.Date < AktBescheinigung.EntsendungVon.Date;
                // Same full-value comparison as in OnErrorCheck, so both report the same
                // twelve-month limit.
                bool isError_Dauer12Monate      = (AktBescheinigung.EntsendungVon.AddMonths(12) < AktBescheinigung.EntsendungBis);
                bool isError_InsideEintritt     = AktBescheinigung.EntsendungVon.Date < AktSolratiaZusatzinfo.Eintritt.Date;
                bool isError_InsideAustritt     = AktBescheinigung.EntsendungBis.Date > AktSolratiaZusatzinfo.Austritt.Date;
                bool isError_Reiseziel          = false;
                if (!AktBescheinigung.IsKeineFesteBeschaeftigungsstelle)
                {
                    foreach (var ziel in this.TableReiseziele)
                    {
                        // A destination whose place number differs from the record's is an error.
                        isError_Reiseziel = isError_Reiseziel || (ziel.FkReisekostenStammOrtLfdNr != AktBescheinigung.FkReisekostenStammOrtLfdNr);
                        foreach (var list in this.TableReisezieleAuswahl)
                        {
                            if (list.ReisekostenStammReisezielLfdNr == ziel.FkReisekostenStammReisezielLfdNr)
                            {
                                // A destination whose master entry lacks a name, street, postal
                                // code or city is an error; rows with no master entry in
                                // TableReisezieleAuswahl get no address check.
                                if (string.IsNullOrWhiteSpace(list.BezeichnungGlobal) || string.IsNullOrWhiteSpace(list.Strasse) || string.IsNullOrWhiteSpace(list.Postleitzahl) || string.IsNullOrWhiteSpace(list.Ort))
                                    isError_Reiseziel = true;
                            }
                        }
                    }
                }
                // One failed check disables both saving and sending.
                if (isError_Ort || isError_EineZielAnVon || isError_Von_Bis || isError_InsideEintritt || isError_InsideAustritt || isError_Reiseziel || isError_Dauer12Monate)
                {
                    this.IsSpeichernEnabled = false;
                    this.IsVersendenEnabled = false;
                }
                else
                {
                    this.IsSpeichernEnabled = true;
                    this.IsVersendenEnabled = true;
                }

                this.IsReadOnly = false;
                this.IsStornierenEnabled = false;
            }

            // The destination grid can be edited only when a fixed workplace applies and the
            // record is not read-only.
            this.IsGridReisezieleEnabled = !this.AktBescheinigung.IsKeineFesteBeschaeftigungsstelle && !IsReadOnly;

            // Colours each row: Rot for a place mismatch, SchriftRot for an incomplete master
            // address, otherwise Transparent. A row with no master entry keeps its previous
            // colour.
            foreach (var ziel in this.TableReiseziele)
            {
                foreach (var list in this.TableReisezieleAuswahl)
                {
                    if (list.ReisekostenStammReisezielLfdNr == ziel.FkReisekostenStammReisezielLfdNr)
                    {
                        if (AktBescheinigung.FkReisekostenStammOrtLfdNr != ziel.FkReisekostenStammOrtLfdNr)
                            ziel.RowBackground = privoRo.Global.MyGlobalEnums.eColor.Rot;
                        else if (string.IsNullOrWhiteSpace(list.BezeichnungGlobal) || string.IsNullOrWhiteSpace(list.Strasse) || string.IsNullOrWhiteSpace(list.Postleitzahl) || string.IsNullOrWhiteSpace(list.Ort))
                            ziel.RowBackground = privoRo.Global.MyGlobalEnums.eColor.SchriftRot;
                        else
                            ziel.RowBackground = privoRo.Global.MyGlobalEnums.eColor.Transparent;
                    }
                }
            }
            
        }

        /// <summary>
        /// No error is reported for the model as a whole; messages come per column from
        /// OnErrorCheck.
        /// </summary>
        public string Error => null;


        public bool IsReadOnly
        {
            get => isReadOnly;
            set
            {
                // The derived properties below are named here because they have no setter of their
                // own to raise a change.
                this.SetPropertyEx(ref isReadOnly, value, "IsReadWrite", "WriteVisibility", "ReadOnlyVisibility", "IsReadOnly");
            }
        }

        public bool IsModifyEnabled
        {
            get => isModifyEnabled;
            set
            {
                this.SetProperty(ref isModifyEnabled, value);
            }
        }
        public bool IsZeitraumAendernValid
        {
            get => isZeitraumAendernValid;
            set
            {
                this.SetProperty(ref isZeitraumAendernValid, value);
            }
        }
        public bool IsVersendenEnabled
        {
            get => isVersendenEnabled;
            set
            {
                this.SetProperty(ref isVersendenEnabled, value);
            }
        }
        public bool IsStornierenEnabled
        {
            get => isStornierenEnabled;
            set
            {
                this.SetProperty(ref isStornierenEnabled, value);
            }
        }
        public bool IsSpeichernEnabled
        {
            get => isSpeichernEnabled;
            set
            {
                this.SetProperty(ref isSpeichernEnabled, value);
            }
        }
        public bool IsGridReisezieleEnabled
        {
            get => isGridReisezieleEnabled;
            set
            {
                this.SetProperty(ref isGridReisezieleEnabled, value);
            }
        }

        /// <summary>
        /// Inverse of IsReadOnly, read from the same field.
        /// </summary>
        public bool IsReadWrite
        {
            get
            {
                return !isReadOnly;
            }
        }
        /// <summary>
        /// Shows editing controls only while the record is editable.
        /// </summary>
        public System.Windows.Visibility WriteVisibility
        {
            get
            {
                if (!isReadOnly)
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Mirror of WriteVisibility: visible only while read-only.
        /// </summary>
        public System.Windows.Visibility ReadOnlyVisibility
        {
            get
            {
                if (!isReadOnly)
                    return System.Windows.Visibility.Collapsed;
                else
                    return System.Windows.Visibility.Visible;
            }
        }
        #region Properties
        /// <summary>
        /// Filled by Init, and its Eintritt and Austritt dates bound the posting period in
        /// OnErrorCheck and CheckButtons.
        /// </summary>
        public DataSolratiaZusatzinfo AktSolratiaZusatzinfo { get; set; }
        public DataDmsDocumentLohn AktDocumentLohn { get; set; }

        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReisezieleAuswahl { get; set; }
        /// <summary>
        /// The list the destination dialog offers, rebuilt by FilterReiseziele and extended by
        /// InsertReiseReiseziel.
        /// </summary>
        public RadObservableCollection<DataReisekostenStammReiseziel> TableReisezieleAuswahlFilter { get; set; }
        public RadObservableCollection<DataReisekostenStammOrt>  TableLaender  { get; set; }
        public RadObservableCollection<DataProtokoll> TableProtokoll { get; set; }
        /// <summary>
        /// Grid rows, copied into the record only when Speichern runs.
        /// </summary>
        public RadObservableCollection<DataReiseziel> TableReiseziele { get; set; }
        public RadObservableCollection<DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; }
        public DataSolratiaA1ClientEntsendung AktBescheinigung { get; set; }

        /// <summary>
        /// Must be set before SelectDocument or any EndRefresh, since both call into it.
        /// </summary>
        public DlgPersonalakteA1BescheinigungEdit ParentPage { get; set; }
        #endregion
    }
}
