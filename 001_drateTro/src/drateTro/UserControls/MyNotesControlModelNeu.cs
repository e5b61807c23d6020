/*
 * View model for a notes grid that holds processing notes (Bearbeitungshinweise) and short ticket
 * rows for one container number. All reads and writes go through WebApiLohn.Execute with a
 * LohnRequest. The parent control's GridNotes raises selection events, and the handlers here turn
 * them into insert, update, delete, status and period changes. Refresh reloads both tables with
 * the current filter and then calls CheckButtons. CheckButtons rebuilds the split-button
 * sub-actions from the ticket master list. Parent must be set before any handler that selects a
 * row, because those paths dereference it without a null check.
 */
using drateTro.Global;
using drateTro.LohnPages;
using drateTro.LohnTicketPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    /// <summary>
    /// ViewModel for MyNotesControlNeu, Neuland.
    /// </summary>
    public class MyNotesControlModelNeu : privoRo.Global.BindableBase
    {
        #region public fields
        /// <summary>
        /// Runs the same handler as the split button's primary command, so both create a note the
        /// same way.
        /// </summary>
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandCreateBearbeitungshinweis { get; }
        /// <summary>
        /// Holds mixed rows: Refresh fills it with notes and then appends ticket short rows. Most
        /// handlers act only on the DataLohnMonatsdatenVorerfassungBearbeitungshinweis rows and
        /// skip the others.
        /// </summary>
        public RadObservableCollection<IMonatsdatenBearbeitungshinweis> TableNotes { get; set; }
        /// <summary>
        /// Ticket master entries from the last Refresh. CheckButtons reads them to decide which
        /// sub-actions exist, and the other-request wizard gets a filtered view of them.
        /// </summary>
        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }
        /// <summary>
        /// Sent with every Refresh, so a reload keeps the user's current keyword filter instead of
        /// resetting it.
        /// </summary>
        public DataBridalorStichwortFilter AktFilter { get; set; }
        /// <summary>
        /// Owning control. Its GridNotes receives the selection of newly added rows, and it is the
        /// owner of the history dialog.
        /// </summary>
        public MyNotesControlNeu Parent { get; set; }
        #endregion

        #region fields
        /// <summary>
        /// Container key. It is sent with insert and select requests, and both wizards receive it.
        /// </summary>
        private int _lohnMonatsdatenVorerfassungContainerLfdNr;
        /// <summary>
        /// Together with _isZugriffReadOnly, this feeds the computed IsReadWrite.
        /// </summary>
        private bool _isFestgeschrieben;
        private bool _isZugriffReadOnly;
        private bool _isSonderrechte;
        private bool _isTicketVisible;
        private bool _isSonstigeAnfrageVisible;
        /// <summary>
        /// Backing field for SubActions. CheckButtons replaces it with a new collection rather than
        /// editing it in place.
        /// </summary>
        private RadObservableCollection<SubAction> _subActions;
        #endregion

        #region Construction
        /// <summary>
        /// Creates every collection up front, so bindings and CheckButtons never meet a null table.
        /// With the ticket master empty, no sub-actions exist until CheckButtons runs.
        /// </summary>
        public MyNotesControlModelNeu()
        {
            this.TableNotes = new RadObservableCollection<IMonatsdatenBearbeitungshinweis>();
            this.TableTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>();
            this.AktFilter = new DataBridalorStichwortFilter();
            // Matches the empty ticket table: there is nothing to create a ticket for yet.
            this.IsTicketVisible = false;
            this.SubActions = new RadObservableCollection<SubAction>(); 

            //Commands
            this.CommandCreateBearbeitungshinweis = ReactiveCommand.Create(OnNewBearbeitungshinweisClick);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds a split button to this model. The button gets the SubActions instance current at
        /// call time. A later CheckButtons assigns a new collection to the model, so a button set
        /// up earlier keeps the one it was given unless this method runs again.
        /// </summary>
        internal void InitSplitButton(MyBridalorSplitbutton2025 splitButton)
        {
            splitButton.PrimaryBezeichnung = MyGlobal.GetTranslation("GlobalHeader-Bearbeitungshinweis");
            splitButton.PrimaryCommand = ReactiveCommand.Create(OnNewBearbeitungshinweisClick);
            // Clearing first makes the following assignment a change of value, even when the
            // button already holds this same collection.
            splitButton.SubActions = null;
            splitButton.SubActions = SubActions;
        }

        /// <summary>
        /// The sub-action for this handler appears when any ticket master entry has BereichTicket
        /// Sonstiges. The wizard itself receives only the entries whose ArtTicket is Sonstiges.
        /// </summary>
        private void OnSonstigeAnfrage()
        {
            //Mit Referenztabelle
            DlgTicketMonatserfassungSonstigeAnfrageWizard wizard = new DlgTicketMonatserfassungSonstigeAnfrageWizard(this.LohnMonatsdatenVorerfassungContainerLfdNr, TableTicketStamm.Where(x => x.ArtTicket == DataBridalorTicket.eArtTicket.Sonstiges));
            // ShowDialog returns a nullable bool, so both false and null (closed without a result)
            // end here.
            if (wizard.ShowDialog() != true)
            {
                return;
            }

            // The dialog can be confirmed without producing a ticket. In that case nothing is
            // added.
            if (wizard.AktTicket == null)
            {
                return;
            }

            // The new ticket is appended locally without a Refresh. Selecting it scrolls the grid
            // to the new row.
            this.TableNotes.Add(wizard.AktTicket);
            this.Parent.GridNotes.SelectedItem = wizard.AktTicket;
        }

        /// <summary>
        /// Same flow as OnSonstigeAnfrage, but the wizard gets only the container number and no
        /// reference table.
        /// </summary>
        private void OnNeueBescheinigung()
        {
            DlgTicketMonatserfassungAnlegenWizard wizard = new DlgTicketMonatserfassungAnlegenWizard(this.LohnMonatsdatenVorerfassungContainerLfdNr);
            if (wizard.ShowDialog() != true)
            {
                return;
            }

            if (wizard.AktTicket == null)
            {
                return;
            }

            this.TableNotes.Add(wizard.AktTicket);
            this.Parent.GridNotes.SelectedItem = wizard.AktTicket;
        }

        /// <summary>
        /// OnClick NeuerBearbeitungshinweis
        /// </summary>
        public void OnNewBearbeitungshinweisClick()
        {
            // Finishes any row still in edit mode before a new row is added and selected.
            this.Parent?.GridNotes?.CommitEdit();

            //Neuen Hinweis in die Datenbank schreiben
            DataLohnMonatsdatenVorerfassungBearbeitungshinweis neu = new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
            // The request carries only the container key. The server inserts an empty note and
            // returns it, and neu takes over its values.
            LohnRequest tmpLohnRequest = new LohnRequest();
            tmpLohnRequest.LohnMonatsdatenVorerfassungContainerLfdNr = this.LohnMonatsdatenVorerfassungContainerLfdNr;
            LohnResult tmpLohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatsdatenVorerfassungBearbeitungshinweis, tmpLohnRequest);
            neu.CopyFrom(tmpLohnResult.LohnMonatsdatenVorerfassungBearbeitungshinweis);
            // A sequence number below 1 means the server returned no stored note, so the grid is
            // left unchanged.
            if (neu.LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr < 1)
            {
                return;
            }

            this.TableNotes.Add(neu);
            // Selecting the new row lets the user start typing into it right away.
            this.Parent.GridNotes.SelectedItem = neu;
        }

        /// <summary>
        /// Alte Version.
        /// </summary>
        public void OnNewTicketClick()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ticket"></param>
        public void OnUpdateTicket(DataLohnMonatsdatenVorerfassungTicketShort ticket)
        {
            // A null ticket (for example, no current row) opens no dialog.
            if (ticket == null)
            {
                return;
            }

            DlgTicketMonatserfassungBearbeiten dlg = new DlgTicketMonatserfassungBearbeiten(this, ticket);
            // The dialog result is ignored. Refresh runs after every close, including a cancel.
            dlg.ShowDialog();

            //Anpassen
            Refresh();
        }

        /// <summary>
        /// OnDeleteClick.
        /// </summary>
        /// <param name="e"></param>
        public void OnDeleteClick(SelectionChangedEventArgs e)
        {
            // Collects whether any row was actually removed, so the reload happens at most once
            // per call.
            bool neuladen = false;
            // Only rows entering the selection are examined. Each row is checked on its own, and a
            // confirmation is asked for each row that qualifies.
            foreach (IMonatsdatenBearbeitungshinweis zeile in e.AddedItems)
            {
                // Read-only rows and null entries are never deleted.
                if (zeile != null && !zeile.IsReadOnly)
                {
                    // Ticket rows in the same table are not notes and are skipped.
                    if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
                    {
                        DataLohnMonatsdatenVorerfassungBearbeitungshinweis hinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;
                        // Rows with a sequence number below 1 were never stored, so there is
                        // nothing to remove on the server.
                        if (hinweis.LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr >= 1)
                        {
                            if (MyRadWindow.Confirm("GlobalHeader-ZeileLoeschen"))
                            {
                                LohnRequest tmpLohnRequest = new LohnRequest();
                                tmpLohnRequest.LohnMonatsdatenVorerfassungBearbeitungshinweis = hinweis;
                                // The whole note object is sent as the key of the row to remove.
                                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungBearbeitungshinweis, tmpLohnRequest);

                                neuladen = true;
                            }
                        }
                    }
                }
            }

            // Example: two deletable rows arrive and the user confirms one. That gives one remove
            // request and one Refresh.
            if (neuladen)
            {
                //Neuladen, weil die Join-Tabellen geändert haben können.
                this.Refresh();
            }
        }

        /// <summary>
        /// OnUpdate.
        /// </summary>
        /// <param name="e"></param>
        public void OnUpdate(Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Rows leaving the selection are saved one by one. A row is written when the user
            // moves away from it.
            foreach (IMonatsdatenBearbeitungshinweis zeile in e.RemovedItems)
            {
                this.OnUpdate(zeile);
            }
        }

        /// <summary>
        /// OnUpdate.
        /// </summary>
        /// <param name="zeile"></param>
        public void OnUpdate(IMonatsdatenBearbeitungshinweis zeile)
        {  
            // Read-only rows are never written back.
            if (zeile == null || zeile.IsReadOnly)
            {
                return;
            }

            if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
            {
                DataLohnMonatsdatenVorerfassungBearbeitungshinweis hinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;
                // Unstored notes (sequence number below 1) are not sent. Only rows the server
                // already knows are updated.
                if (hinweis.LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr < 1)
                {
                    return;
                }
                else
                {
                    LohnRequest tmpLohnRequest = new LohnRequest();
                    tmpLohnRequest.LohnMonatsdatenVorerfassungBearbeitungshinweis = hinweis;
                    // No reload follows. The local row already shows the edited values.
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungBearbeitungshinweis, tmpLohnRequest);
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Reloads both tables for the container. The current filter is sent along so the view
        /// keeps its filtering after changes.
        /// </summary>
        private void Refresh()
        {
            // Wenn sich Inhalte Texte, oder Zuordnungen geändert haben, dürfen wir die Filter auf keinem fall löschen.
            LohnRequest tmpLohnRequest = new LohnRequest();
            tmpLohnRequest.LohnMonatsdatenVorerfassungContainerLfdNr = this.LohnMonatsdatenVorerfassungContainerLfdNr;
            tmpLohnRequest.IsSelectBearbeitungshinweise = true;
            tmpLohnRequest.BridalorStichwortFilter = this.AktFilter;
            LohnResult tmpLohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeDokumente, tmpLohnRequest);
            // The ticket master is replaced first, because CheckButtons below reads it.
            this.TableTicketStamm.Replace(tmpLohnResult?.BridalorTicketStammClient);
            // Notes replace the table contents. Ticket short rows are then appended, so notes come
            // first and tickets after them.
            this.TableNotes.Replace(tmpLohnResult?.LohnMonatsdatenVorerfassungBearbeitungshinweis);
            if (tmpLohnResult?.LohnMonatsdatenVorerfassungTicketShort != null)
            {
                this.TableNotes.AddRange(tmpLohnResult.LohnMonatsdatenVorerfassungTicketShort);
            }

            // Rebuilds the sub-actions from the freshly loaded ticket master.
            this.CheckButtons();
        }

        /// <summary>
        /// OnFeldStatusClick.
        /// </summary>
        /// <param name="e"></param>
        public void OnFeldStatusClick(SelectionChangedEventArgs e)
        {

            // Each row added to the selection gets one status step. Locked, frozen and non-note
            // rows are skipped.
            foreach (IMonatsdatenBearbeitungshinweis zeile in e.AddedItems)
            {
                if (zeile != null)
                {
                    //Locked
                    if (zeile.IsZugriffReadOnly == false && zeile.IsFestgeschrieben == false)
                    {
                        if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
                        {
                            DataLohnMonatsdatenVorerfassungBearbeitungshinweis aktHinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;
                            // Users with a client identifier (Mandantenkennung) may only change
                            // notes that are not yet released. Other users may change any unlocked
                            // note.
                            if (MySession.IsUserMandantenkennung == false || aktHinweis.IsFreigegeben == false)
                            {
                                // A non-client user on a note with a client-employee reference
                                // only toggles Freigegeben and Verarbeitet. All other statuses
                                // stay as they are.
                                if (aktHinweis.FkQsMandantMitarbeiterHinweisLfdNr > 0 && !MySession.IsUserMandantenkennung)
                                {
                                    switch (aktHinweis.FeldStatus)
                                    {
                                        case MyGlobalEnums.eFeldStatus.Freigegeben:
                                            aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                                            break;
                                        case MyGlobalEnums.eFeldStatus.Verarbeitet:
                                            aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                                            break;
                                        case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                                        case MyGlobalEnums.eFeldStatus.Unbekannt:
                                        case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // A client user walks the cycle Fehlerhaft, Freigegeben,
                                    // NichtFreigegeben, back to Fehlerhaft, and Unbekannt moves to
                                    // NichtFreigegeben. Verarbeitet is left unchanged.
                                    if (MySession.IsUserMandantenkennung)
                                    {
                                        switch (aktHinweis.FeldStatus)
                                        {
                                            case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.Unbekannt:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.Freigegeben:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // A non-client user on a note without that reference walks
                                        // the longer cycle Fehlerhaft, Freigegeben, Verarbeitet,
                                        // NichtFreigegeben, Fehlerhaft. Example: Freigegeben
                                        // becomes Verarbeitet on the first click and
                                        // NichtFreigegeben on the second.
                                        switch (aktHinweis.FeldStatus)
                                        {
                                            case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.Unbekannt:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.Freigegeben:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                                                break;
                                            case MyGlobalEnums.eFeldStatus.Verarbeitet:
                                                aktHinweis.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                // The update is sent after every pass through this block, even
                                // when the switch left the status unchanged.
                                LohnRequest tmpLohnRequest = new LohnRequest();
                                tmpLohnRequest.LohnMonatsdatenVorerfassungBearbeitungshinweis = aktHinweis;
                                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungBearbeitungshinweis, tmpLohnRequest);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// OnFeldSonderrechtClick.
        /// </summary>
        /// <param name="e"></param>
        public void OnFeldSonderrechtClick(SelectionChangedEventArgs e)
        {

            // Flips the special-rights flag on unlocked notes only. This method sends no request,
            // so the change stays on the local object.
            foreach (IMonatsdatenBearbeitungshinweis zeile in e.AddedItems)
            {
                if (zeile != null)
                {
                    //Locked
                    if (zeile.IsZugriffReadOnly == false && zeile.IsFestgeschrieben == false)
                    {
                        if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
                        {
                            DataLohnMonatsdatenVorerfassungBearbeitungshinweis aktHinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;
                            aktHinweis.IsSonderrechteErforderlich = !aktHinweis.IsSonderrechteErforderlich;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// HistorieAnzeigen.
        /// </summary>
        public void HistorieAnzeigen(IMonatsdatenBearbeitungshinweis zeile)
        {
            // Only notes have a history. Null and ticket rows open nothing.
            if (zeile == null)
            {
                return;
            }

            if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
            {
                DataLohnMonatsdatenVorerfassungBearbeitungshinweis hinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;
                LohnRequest tmpLohnRequest = new LohnRequest();
                tmpLohnRequest.LohnMonatsdatenVorerfassungBearbeitungshinweis = hinweis;
                // The server result is handed to the history dialog as it comes back.
                LohnResult tmpLohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungBearbeitungshinweisHistorie, tmpLohnRequest);

                DlgLohnMonatsdatenHistory historie = new DlgLohnMonatsdatenHistory(tmpLohnResult);
                historie.Owner = this.Parent;
                historie.ShowDialog();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="zeile"></param>
        public void MonatAendern(IMonatsdatenBearbeitungshinweis zeile)
        {
            // Null, access-locked and frozen rows cannot be moved to another month.
            if (zeile == null)
            {
                return;
            }

            if (zeile.IsZugriffReadOnly ||
                zeile.IsFestgeschrieben)
            {
                return;
            }

            if (zeile is DataLohnMonatsdatenVorerfassungBearbeitungshinweis)
            {
                DataLohnMonatsdatenVorerfassungBearbeitungshinweis hinweis = zeile as DataLohnMonatsdatenVorerfassungBearbeitungshinweis;

                LohnRequest tmpLohnAnfrage = new LohnRequest();
                // The request carries no fields. The answer supplies the main list the period
                // dialog offers, and without it nothing can be chosen.
                LohnResult tmpLohnAntwort = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenZeitraumAendern, tmpLohnAnfrage);
                if (tmpLohnAntwort?.LohnMonatsdatenVorerfassungMainShort == null)
                {
                    return;
                }

                DlgLohnMonatserfassungZeitraumAendern dlgZeitraum = new DlgLohnMonatserfassungZeitraumAendern(tmpLohnAntwort.LohnMonatsdatenVorerfassungMainShort);
                dlgZeitraum.ShowDialog();
                // DateTime.MinValue means no period was picked, so the note keeps its month and
                // nothing is sent.
                if (dlgZeitraum.AktZeitraum == DateTime.MinValue)
                {
                    return;
                }

                hinweis.Zuordnungsmonat = dlgZeitraum.AktZeitraum;
                tmpLohnAnfrage = new LohnRequest();
                tmpLohnAnfrage.LohnMonatsdatenVorerfassungBearbeitungshinweis = hinweis;
                // The new month is set on the local object before the update request, so the
                // server receives the chosen period.
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenBearbeitungshinweisZeitraumAendern, tmpLohnAnfrage);

                //Neu anlegen
                hinweis.LohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = 0;

                this.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Setting a new collection raises change notification, so bindings pick up each collection
        /// that CheckButtons builds.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<SubAction> SubActions
        {
            get { return _subActions; }
            set { this.SetProperty(ref _subActions, value); }
        }

        /// <summary>
        /// Rebuilds the sub-actions from the ticket master list. Example: two entries, neither with
        /// BereichTicket Sonstiges, give one action, NeueBescheinigung. An empty list gives no
        /// actions.
        /// </summary>
        public void CheckButtons()
        {
            this.IsTicketVisible = this.TableTicketStamm.Count > 0;
            this.IsSonstigeAnfrageVisible = this.TableTicketStamm.Any(x => x.BereichTicket == DataBridalorTicket.eBereichTicket.Sonstiges);

            // The list is built in a new collection and assigned once at the end, so listeners see
            // a single swap instead of each Add.
            RadObservableCollection<SubAction> tmpSubActions = new RadObservableCollection<SubAction>();
            if(this.IsTicketVisible)
            {
                tmpSubActions.Add(new SubAction()
                {
                    IconUnicode = MyLBImageButtonIconType.Tickets,
                    Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-NeueBescheinigung"),
                    Command = ReactiveCommand.Create(OnNeueBescheinigung)
                });
            }
            
            if(this.IsSonstigeAnfrageVisible)
            {
                tmpSubActions.Add(new SubAction()
                {
                    IconUnicode = MyLBImageButtonIconType.Tickets,
                    Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-SonstigeAnfrageAuchDringend"),
                    Command = ReactiveCommand.Create(OnSonstigeAnfrage)
                });
            }

            this.SubActions = tmpSubActions;
        }

        /// <summary>
        /// Key of the container that every insert and select request of this model refers to.
        /// </summary>
        public int LohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungContainerLfdNr; }
            set { this.SetProperty(ref _lohnMonatsdatenVorerfassungContainerLfdNr, value); }
        }

        #region Zugriffsrecht

        /// <summary>
        /// IsReadWrite is computed from this flag and has no setter of its own, so its name is
        /// passed to SetPropertyEx along with the change.
        /// </summary>
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { this.SetPropertyEx(ref _isFestgeschrieben, value, nameof(this.IsReadWrite)); }
        }

        /// <summary>
        /// Also passes IsReadWrite's name, because that computed value depends on this flag as
        /// well.
        /// </summary>
        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set { this.SetPropertyEx(ref _isZugriffReadOnly, value, nameof(this.IsReadWrite)); }
        }

        /// <summary>
        /// Passes IsReadWrite's name too, although the IsReadWrite getter does not read this flag.
        /// </summary>
        public bool IsSonderrechte
        {
            get { return _isSonderrechte; }
            set { this.SetPropertyEx(ref _isSonderrechte, value, nameof(this.IsReadWrite)); }
        }


        /// <summary>
        /// Set by CheckButtons whenever the ticket master list holds at least one entry.
        /// </summary>
        public bool IsTicketVisible
        {
            get { return _isTicketVisible; }
            set { this.SetProperty(ref _isTicketVisible, value); }
        }

        /// <summary>
        /// Set by CheckButtons when any ticket master entry has BereichTicket Sonstiges.
        /// </summary>
        public bool IsSonstigeAnfrageVisible
        {
            get { return _isSonstigeAnfrageVisible; }
            set { this.SetProperty(ref _isSonstigeAnfrageVisible, value); }
        }


        /// <summary>
        /// True only when neither lock flag is set. Example: IsZugriffReadOnly false and
        /// IsFestgeschrieben true gives false. IsSonderrechte plays no part.
        /// </summary>
        public bool IsReadWrite
        {
            get { return this.IsZugriffReadOnly == false && this.IsFestgeschrieben == false; }
        }
        #endregion
    }
}
