/*
 * Runs the chat and approval side of a payroll test run (Probeabrechnung): it loads tickets, chat
 * messages, authors, document types and hints from the server, groups them into one chat per
 * employee and exposes filtered, sorted chats to the UI. RefreshTicket is the main entry point: it
 * sets the release state from the client-wide ticket (employee id -1), rebuilds the chats,
 * attaches hints, refilters and sets document icons. SelectDocument switches the current document,
 * which picks the chat that text, uploads and previews are sent to, and may create a per-employee
 * ticket on the server. Each send or upload posts to the server, adds the returned message to
 * TicketsProbeabrechnungClient and rebuilds the chats locally. EmployeeChats,
 * FilteredEmployeeChats, AktDoc, AktQuery and GlobalApproval are the state shared by the commands
 * and these methods.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

using Microsoft.Win32;

using ReactiveUI;
using ReactiveUI.Primitives;

using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Data;

using drateTro.Global;
using drateTro.LohnTicketPages;
using drateTro.LohnTicketPages.Control;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;

using norbeVo.Workflows.Templates;

using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Qualitaetssicherung;
using privoRo.Lohn.Tickets;
using privoRo.WorkflowsShared;
using privoRo.Session;

using Author = Telerik.Windows.Controls.ConversationalUI.Author;
using Employee = drateTro.LohnTicketModel.Control.Employee;
using static privoRo.Lohn.LohnRequestXamarin.eCommand;

namespace drateTro.LohnTicketModel.Control
{
    public class ModelTicketChatProbeabrechnungControl : BindableBase
    {
        // Tabelle für sortierte Dokumente
        public Dictionary<int, int> TableDokumenteSort;
        /// <summary>
        /// Release state of the client-wide ticket. RefreshTicket fills it from the entry with
        /// employee id -1. IsChatReadOnly, the release command and the per-step approval checks
        /// read it.
        /// </summary>
        private ApprovalVariant _globalApproval;

        /// <summary>
        /// Every employee chat built from messages, hints and selected documents; the UI binds to
        /// FilteredEmployeeChats, which ApplyFilters derives from this list.
        /// </summary>
        private RadObservableCollection<EmployeeChatViewModel> _employeeChats;
        /// <summary>
        /// Never edited in place: ApplyFilters assigns a new collection each time, so the setter
        /// fires notifications for this list and for ActiveChatCount.
        /// </summary>
        private RadObservableCollection<EmployeeChatViewModel> _filteredEmployeeChats;
        private string _filterText;
        /// <summary>
        /// Once set through SetTableDokumente, this list wins over the parent's documents in the
        /// TableDokumente getter.
        /// </summary>
        private RadObservableCollection<drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung> _tableDokumente;
        private DataBridalorTicketProbeabrechnungQuery _aktQuery;
        private bool _isCanProbeabrechnungFreigeben;
        /// <summary>
        /// Keyed by employee id, with key 0 for client-wide hints. RefreshTicket rebuilds it with
        /// ToDictionary, so two hint entries for the same employee id would make that call throw.
        /// An absent key means the employee has no hints.
        /// </summary>
        private Dictionary<int, DataQsMandantMitarbeiterProbeabrechnung> TableHinweiseByMitarbeiter;
        /// <summary>
        /// Release mode of the client. IsMitarbeiterFreigabeAktiv compares it with the
        /// two-approvals-per-run value to decide whether chats show the per-employee approval.
        /// </summary>
        private DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant _freigabeProbeabrechnungMandant;
        /// <summary>
        /// Copied into each chat view model when it is created. RefreshTicket sets it when the
        /// global approval is complete or the global ticket is in status OffenMitarbeiter or
        /// Geschlossen.
        /// </summary>
        private bool _isGesamtfreigabeAbgeschlossen;
        /// <summary>
        /// Starts as true, so a chat with no messages, no hints, no ticket and no current document
        /// is hidden from the first filter run.
        /// </summary>
        private bool _showOnlyWithMessages = true;
        private bool _autoScroll = true;
        private string _sortOption = "Name A-Z";

        /// <summary>
        /// Only sets up empty state and the commands; no server call happens here. Chats appear
        /// once RefreshTicket or SelectDocument is called.
        /// </summary>
        public ModelTicketChatProbeabrechnungControl()
        {
            TableChatMessages = new RadObservableCollection<DataBridalorTicketProbeabrechnungClient>();
            TableDokumenteSort = new Dictionary<int, int>();
            AktQuery = new DataBridalorTicketProbeabrechnungQuery();
            AktDoc = new DataDmsDocumentLohn();
            Messages = new RadObservableCollection<MessageBase>();
            TableAuthors = new RadObservableCollection<DataBridalorTicketAuthorClient>();
            TableDokumentTypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            TableHinweiseByMitarbeiter = new Dictionary<int, DataQsMandantMitarbeiterProbeabrechnung>();
            GlobalApproval = new ApprovalVariant();

            // Must run before ApplyFilters, because ApplyFilters calls AsEnumerable on
            // EmployeeChats and would throw on a null collection.
            LoadAllEmployees();
            ApplyFilters();

            // Opens the document attached to a chat message in the viewer. The command does
            // nothing when its parameter is not a GroupedChatMessage or carries no document.
            CommandPreview = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                if (o is not GroupedChatMessage chatMessage)
                {
                    return RxVoid.Default;
                }
                if (chatMessage.DmsDocumentLohn == null)
                {
                    return RxVoid.Default;
                }

                // The bytes come from the document cache. When it yields null, no viewer opens and
                // nothing is sent.
                byte[] bytes = MyDocumentCache.GetDocument(chatMessage.DmsDocumentLohn);
                if (bytes != null)
                {
                    // The viewer opens read-only when the whole chat is locked or the document's
                    // access is anything but Write. In that case any result the viewer returns is
                    // ignored below.
                    bool isReadOnly = IsChatReadOnly || chatMessage.DmsDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write;
                    DlgBridalorDocumentViewer dlg = new DlgBridalorDocumentViewer(TableDokumentTypen.ToList(), chatMessage.DmsDocumentLohn, bytes, isReadOnly, false);
                    dlg.ShowDialog();

                    if (dlg?.DocumentViewerEventHandlerArgsResult != null && dlg.DocumentViewerEventHandlerArgsResult != null)
                    {
                        if (!isReadOnly)
                        {
                            // Starts from a copy of the original message and overlays the viewer's
                            // metadata. IdDocument is set to the currently selected AktDoc, not to
                            // the document the message was loaded with.
                            DataBridalorTicketProbeabrechnungClient msg = new DataBridalorTicketProbeabrechnungClient();
                            msg.CopyFrom(chatMessage.Message);
                            msg.IdDocument = AktDoc.Id;

                            msg.DmsDocumentLohn.CopyFrom(dlg.DocumentViewerEventHandlerArgsResult.DmsDocumentLohn);
                            msg.DmsDocumentLohn.Bemerkung = dlg.DocumentViewerEventHandlerArgsResult.Bezeichnung;
                            msg.DmsDocumentLohn.DatumDokument = dlg.DocumentViewerEventHandlerArgsResult.Datum;

                            // Sends the possibly edited bytes from the viewer as Content together
                            // with the updated message and its new remark and document date.
                            LohnRequest request = new LohnRequest();
                            request.BridalorTicketProbeabrechnungClient = msg;
                            request.Content = dlg?.DocumentViewerEventHandlerArgsResult.ByteArray;

                            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateTicketProbeabrechnung, request);
                            // Only the first entry of the server reply is used, and only to
                            // refresh the shown file name and keyword of this one message. The
                            // rest of the chat stays as loaded.
                            UpdateChatMessage(chatMessage, result.BridalorTicketProbeabrechnungClient?.FirstOrDefault());
                        }
                    }
                }

                return RxVoid.Default;
            });

            SendMessageCommand = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                if (o is not string text)
                {
                    return RxVoid.Default;
                }
                if (string.IsNullOrEmpty(text))
                {
                    return RxVoid.Default;
                }
                InsertTextChat(text);
                return RxVoid.Default;
            });

            SendMessageCommandByKey = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                if (o is not System.Windows.Input.KeyEventArgs e)
                {
                    return RxVoid.Default;
                }
                if (e.Key != System.Windows.Input.Key.Return)
                {
                    return RxVoid.Default;
                }
                if (e.Source is not Telerik.Windows.Controls.RadWatermarkTextBox textBox)
                {
                    return RxVoid.Default;
                }
                if (!(textBox.DataContext is EmployeeChatViewModel))
                {
                    return RxVoid.Default;
                }
                InsertTextChat((textBox as System.Windows.Controls.TextBox).Text);
                return RxVoid.Default;
            });

            // Toggles the current user's approval for one employee: it sets the approval if the
            // user has not approved yet and withdraws it otherwise. An inactive approval button
            // makes this a no-op.
            CommandToggleMitarbeiterGenehmigung = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                if (o is not EmployeeChatViewModel chatVm)
                {
                    return RxVoid.Default;
                }
                if (!chatVm.IsFreigabeButtonAktiv)
                {
                    return RxVoid.Default;
                }

                // Example: a user who has already approved gets setzeAuf false, which sends status
                // Unbekannt to withdraw. A user who has not approved while both slots are already
                // set sends nothing.
                bool setzeAuf = !chatVm.HatAktuellerBenutzerGenehmigt;
                // Bereits beide Stellen gesetzt → keine weitere Genehmigung durch aktuellen Benutzer
                if (setzeAuf && chatVm.IsGenehmigung1Gesetzt && chatVm.IsGenehmigung2Gesetzt)
                {
                    return RxVoid.Default;
                }

                DataBridalorTicketProbeabrechnungClient msg = BuildMitarbeiterGenehmigungData(chatVm);
                // The change always travels in Genehmigung1. The slots actually stored come back
                // from the server, and the reply's Genehmigung1 and Genehmigung2 replace both
                // values on the chat.
                msg.Genehmigung1 = setzeAuf
                    ? new DataWorkflowGenehmigung { GenehmigtAm = System.DateTime.Now, GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt }
                    : new DataWorkflowGenehmigung { GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt };

                LohnRequest request = new LohnRequest();
                request.BridalorTicketProbeabrechnungClient = msg;
                request.BridalorTicketProbeabrechnungQuery = AktQuery;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateTicketProbeabrechnungEinzelgenehmigung, request);
                // The reply entry is matched by employee id. If the server returns no entry for
                // this employee, the chat keeps its previous approval state.
                DataBridalorTicketProbeabrechnungClient response = result?.BridalorTicketProbeabrechnungClient?.FirstOrDefault(x => x.FkInternetMandantLohnMitarbeiterLfdNr == chatVm.Employee.Id);
                if (response != null)
                {
                    chatVm.Genehmigung1 = response.Genehmigung1;
                    chatVm.Genehmigung2 = response.Genehmigung2;
                    chatVm.HatAktuellerBenutzerGenehmigt = response.IsHatAktuellerBenutzerGenehmigt;
                }

                return RxVoid.Default;
            });

            // Hands the first document of the chat's employee from TableDokumente to the parent.
            // An employee without a document triggers nothing.
            CommandChangeProbeabrechnung = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                if (o is not EmployeeChatViewModel chatViewModel)
                {
                    return RxVoid.Default;
                }
                drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung doc = TableDokumente.FirstOrDefault(x => x.MandantMitarbeiterLfdNr == chatViewModel.Employee.Id);
                if (doc != null)
                {
                    Parent.InvokeProbeabrechnungChanged(doc);
                }
                return RxVoid.Default;
            });

            // Sends the current user's client-wide release. Employee id 0 marks the client-level
            // entry, and the period and run kind come from AktQuery.
            CommandProbeabrechnungFreigeben = ReactiveCommand.Create<object, RxVoid>((o) =>
            {
                DataBridalorTicketProbeabrechnungClient msg = new DataBridalorTicketProbeabrechnungClient();

                // Allgemeines
                msg.FkInternetMandantLohnMitarbeiterLfdNr = 0; // *immer 0, also allgemeinen Hinweis für den ganzen Mandanten anlegen/setzen!*
                msg.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                msg.Abrechnungsart = (MyGlobalEnums.eAbrechnungsart)(AktQuery.IsZweiterAbruf ? 3 : 2); // 2 oder 3, je nach Query
                msg.Zeitraum = AktQuery.Zeitraum; // Monat

                // Freigabe-Status setzen basierend auf aktueller Rolle aus dem dynamischen Freigabesystem
                ApprovalStep currentStep = GlobalApproval?.ApprovalSteps?.FirstOrDefault(s => s.IsCurrent);
                // Only step numbers 1, 2 and 3 map to a Genehmigung slot. With no current step, or
                // any other step number, the message goes out without an approval set.
                if (currentStep != null)
                {
                    DataWorkflowGenehmigung genehmigung = new DataWorkflowGenehmigung
                    {
                        GenehmigtAm = System.DateTime.Now,
                        GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt
                    };

                    // Genehmigung im aktuellen Schritt setzen
                    if (currentStep.StepNumber == 1)
                    {
                        msg.Genehmigung1 = genehmigung;
                    }
                    else if (currentStep.StepNumber == 2)
                    {
                        msg.Genehmigung2 = genehmigung;
                    }
                    else if (currentStep.StepNumber == 3)
                    {
                        msg.Genehmigung3 = genehmigung;
                    }
                }

                LohnRequest request = new LohnRequest();
                request.BridalorTicketProbeabrechnungClient = msg;
                request.BridalorTicketProbeabrechnungQuery = AktQuery;
                request.QueryParamBool1 = true;

                // Mandanten-Freigabestatus.
                LohnResult result = WebApiLohn.Execute(FinishTicketProbeabrechnung, request);

                return RxVoid.Default;
            });

            // Lets the user pick a PDF, classify it in the document viewer and upload it as a
            // document message into the chat of the currently selected document.
            UploadCommand = ReactiveCommand.Create(() =>
            {
                OpenFileDialog opf = new OpenFileDialog();
                opf.Multiselect = true;
                opf.RestoreDirectory = true;
                opf.DefaultExt = "pdf";
                opf.Filter = MyGlobal.GetTranslation("Filter-PdfBelege");
                opf.Title = MyGlobal.GetTranslation("GlobalHeader-DokumentHochladen");
                opf.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                bool? b = opf.ShowDialog();
                if (b == true)
                {
                    // If the chosen path no longer exists when it is read, an alert is shown and
                    // nothing is uploaded.
                    if (!File.Exists(opf.FileName))
                    {
                        MyRadWindow.Alert("GlobalHeader-DateiKannNichtGelesenWerden", false, null);
                        return;
                    }
                    byte[] debitBytes = File.ReadAllBytes(opf.FileName);
                    // An empty file is dropped silently: no viewer opens and no alert is shown.
                    if (debitBytes != null && debitBytes.Length > 0)
                    {
                        FileInfo fi = new FileInfo(opf.FileName);
                        // The new document is pre-filled with the first day of the current month
                        // as its period and today as its date. The user may change both in the
                        // viewer before confirming.
                        DlgBridalorDocumentViewer dlg = new DlgBridalorDocumentViewer(
                            TableDokumentTypen.ToList(), new DataDmsDocumentLohn
                            {
                                ZeitraumMonatserfassung = MyDateTimeExtensions.BeginOfMonth(System.DateTime.Now),
                                DatumDokument = System.DateTime.Now,
                                Dateiname = fi.Name,
                                Dateiformat = MyGlobalEnums.eDateiformat.Pdf
                                }, debitBytes, false, false);
                        bool? isOK = dlg.ShowDialog();
                        if (isOK == true)
                        {
                            var dmsDocumentLohn = dlg?.DocumentViewerEventHandlerArgsResult?.DmsDocumentLohn;
                            byte[] content = dlg?.DocumentViewerEventHandlerArgsResult?.ByteArray;

                            // Uploads only when the viewer confirmed and returned both metadata
                            // and non-empty bytes. The bytes sent are the viewer's result, not the
                            // raw file that was read.
                            if (dmsDocumentLohn != null && content != null && content.Length > 0)
                            {
                                DataDmsDocumentLohnAblageFile f = new DataDmsDocumentLohnAblageFile();
                                f.CopyFrom(dmsDocumentLohn);

                                fi = new FileInfo(dmsDocumentLohn.Dateiname);
                                debitBytes = content;

                                // InsertPdfDocument returns without a request when the chat is
                                // read-only or no document is selected.
                                InsertPdfDocument(f, debitBytes);
                            }
                        }
                    }
                }
            });

            // After each run of the release command, the parent is asked to refresh the ticket
            // with the current AktQuery on the main-thread scheduler. The release result therefore
            // becomes visible only through that reload.
            CommandProbeabrechnungFreigeben.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(x => Parent.RefreshTicket(AktQuery));
        }

        /// <summary>
        /// Builds the key data for a per-employee approval. chatVm.Ticket is dereferenced, so the
        /// chat must have a ticket (from its messages or from EnsureTicketForProbeabrechnung)
        /// before the toggle runs.
        /// </summary>
        private DataBridalorTicketProbeabrechnungClient BuildMitarbeiterGenehmigungData(EmployeeChatViewModel chatVm) => new DataBridalorTicketProbeabrechnungClient
        {
            FkInternetMandantLohnMitarbeiterLfdNr = chatVm.Employee.Id,
            FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
            Abrechnungsart = (MyGlobalEnums.eAbrechnungsart)(AktQuery.IsZweiterAbruf ? 3 : 2),
            Zeitraum = AktQuery.Zeitraum,
            BridalorTicketLfdNr = chatVm.Ticket.BridalorTicketLfdNr
        };

        /// <summary>
        /// Refreshes a document message after an edit: the text becomes the file name and the
        /// keyword is looked up by the document's keyword id in TableDokumentTypen.
        /// </summary>
        private void UpdateChatMessage(GroupedChatMessage chatMessage, DataBridalorTicketProbeabrechnungClient bridalorTicketProbeabrechnungClient)
        {
            if (chatMessage != null)
            {
                chatMessage.Text = bridalorTicketProbeabrechnungClient.DmsDocumentLohn?.Dateiname;
                chatMessage.Stichwort = TableDokumentTypen?.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == bridalorTicketProbeabrechnungClient.DmsDocumentLohn?.FkLohnPersonalakteStichwortPostartLfdNr)?.BezeichnungGlobal;
            }
        }

        /// <summary>
        /// Update highlighting for the currently selected document chat
        /// </summary>
        public void UpdateCurrentChatHighlight()
        {
            foreach (EmployeeChatViewModel chat in EmployeeChats)
            {
                // Example: if AktDoc belongs to employee 17, only chat 17 becomes current and is
                // expanded. Chat 0 keeps its expansion and every other chat collapses. With AktDoc
                // null, no chat is current.
                chat.IsCurrentChat = AktDoc != null && chat.Employee.Id == AktDoc.MandantMitarbeiterLfdNr;

                // Update expansion state when document changes
                if (chat.IsCurrentChat)
                {
                    // New current chat: always expand
                    chat.IsExpanded = true;
                }
                else
                {
                    // Not current chat: collapse employee chats
                    // Keep HR Manager chat (ID = 0) expanded
                    if (chat.Employee.Id != 0)
                    {
                        chat.IsExpanded = false;
                    }
                }
            }
        }

        // Properties für employee-basiertes System
        public RadObservableCollection<EmployeeChatViewModel> EmployeeChats
        {
            get { return _employeeChats; }
            set
            {
                _employeeChats = value;
                OnPropertyChanged(nameof(EmployeeChats));
            }
        }

        public RadObservableCollection<EmployeeChatViewModel> FilteredEmployeeChats
        {
            get { return _filteredEmployeeChats; }
            set
            {
                _filteredEmployeeChats = value;
                OnPropertyChanged(nameof(FilteredEmployeeChats));
                // ActiveChatCount is computed from this list, so its change is announced here too.
                OnPropertyChanged(nameof(ActiveChatCount));
            }
        }

        /// <summary>
        /// Counts filtered chats that have at least one message. Chats shown only because of hints,
        /// a ticket or the current document are not counted.
        /// </summary>
        public int ActiveChatCount
        {
            get
            {
                if (FilteredEmployeeChats == null)
                {
                    return 0;
                }
                return FilteredEmployeeChats.Count(x => x.Messages.Any());
            }
        }

        public string FilterText
        {
            get { return _filterText; }
            set
            {
                _filterText = value;
                OnPropertyChanged(nameof(FilterText));
                // Every change, such as each keystroke in a bound search box, rebuilds the whole
                // filtered list.
                ApplyFilters();
            }
        }

        public bool ShowOnlyWithMessages
        {
            get { return _showOnlyWithMessages; }
            set
            {
                _showOnlyWithMessages = value;
                OnPropertyChanged(nameof(ShowOnlyWithMessages));
                ApplyFilters();
            }
        }

        public bool AutoScroll
        {
            get { return _autoScroll; }
            set
            {
                _autoScroll = value;
                OnPropertyChanged(nameof(AutoScroll));
            }
        }

        public string SortOption
        {
            get { return _sortOption; }
            set
            {
                _sortOption = value;
                OnPropertyChanged(nameof(SortOption));
                ApplyFilters();
            }
        }

        /// <summary>
        /// Starts with an empty chat list. Chats are filled in later by RefreshTicket,
        /// SelectDocument and the insert methods.
        /// </summary>
        private void LoadAllEmployees()
        {
            // Initialize empty — employee chats are created dynamically from documents
            EmployeeChats = new RadObservableCollection<EmployeeChatViewModel>();
        }

        /// <summary>
        /// Only a change of the Messages property triggers a refilter. The handler is attached to
        /// each chat created in this class and detached when UpdateChatElementeStatus removes a
        /// chat.
        /// </summary>
        private void OnChatViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Re-apply filters when a chat's properties change (e.g. Messages added)
            if (e.PropertyName == nameof(EmployeeChatViewModel.Messages))
            {
                ApplyFilters();
            }
        }

        // Filter-Logik
        private void ApplyFilters()
        {
            // The current-chat flags are refreshed first because the filters below read
            // IsCurrentChat.
            var filtered = EmployeeChats.AsEnumerable();
            UpdateCurrentChatHighlight();

            // Filter: Alle Mitarbeiter mit gültiger ID (immer anzeigen) + HR-Chat wenn Hinweise vorhanden
            filtered = filtered.Where(x => x.Employee.Id != 0 || x.HasHinweise);

            // Filter: Nur Chats mit Nachrichten, Hinweisen, Ticket oder aktuellem Dokument anzeigen
            if (ShowOnlyWithMessages)
            {
                // Example: an employee chat without messages but with ticket number 12 stays
                // visible. A chat with no messages, hints or ticket shows only while it belongs to
                // the current document.
                filtered = filtered.Where(x => x.Messages.Any() || x.IsCurrentChat || x.HasHinweise || (x.Ticket != null && x.Ticket.BridalorTicketLfdNr > 0));
            }

            // Filter: Suchtext
            if (!string.IsNullOrWhiteSpace(FilterText))
            {
                // Comparison is case-insensitive through ToLower on both sides. The text matches
                // the employee name, a non-blank employee number or the text of any message, so
                // "mei" finds a chat named "Meier".
                string searchText = FilterText.ToLower();
                filtered = filtered.Where(x =>
                    x.Employee.Name.ToLower().Contains(searchText) ||
                    (!string.IsNullOrWhiteSpace(x.Employee.Mitarbeiternummer) && x.Employee.Mitarbeiternummer.ToLower().Contains(searchText)) ||
                    x.Messages.Any(m => m.Text != null && m.Text.ToLower().Contains(searchText)));
            }

            // Sortierung: HR-Chat (ID=0) nach ganz oben, dann alphabetisch
            filtered = filtered.OrderBy(x => x.Employee.Id != 0 ? 1 : 0).ThenBy(x => x.Employee.Name);

            // The result is always ordered with chat 0 first and then by employee name, and it is
            // wrapped in a new collection so the setter notifies the UI.
            FilteredEmployeeChats = new RadObservableCollection<EmployeeChatViewModel>(filtered);
        }

        #region Data
        /// <summary>
        /// Reloads everything for the query, or for the previous AktQuery when null is passed. The
        /// steps are: load tickets, set release state, rebuild chats, add hints, sort messages,
        /// refilter, then update document icons.
        /// </summary>
        public void RefreshTicket(DataBridalorTicketProbeabrechnungQuery aktQuery)
        {
            if (aktQuery != null)
            {
                AktQuery = aktQuery;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorTicketProbeabrechnungQuery = AktQuery;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllTicketsProbeabrechnung, request);
            // Authors and document types are replaced first because the chat rebuild below uses
            // them for author names, initials and keywords.
            TableAuthors.Replace(result?.BridalorTicketAuthorClient);
            TableDokumentTypen.Replace(result?.BridalorDokumenttypen);

            // A missing result leaves an empty list, so every later lookup runs on no data instead
            // of null.
            TicketsProbeabrechnungClient = result?.BridalorTicketProbeabrechnungClient ?? new List<DataBridalorTicketProbeabrechnungClient>();
            // The ticket with employee id -1 is the client-wide ticket. Its status decides whether
            // a release is possible.
            DataBridalorTicket.eStatusTicket? eStatusTicket = TicketsProbeabrechnungClient.FirstOrDefault(x => x.FkInternetMandantLohnMitarbeiterLfdNr == -1)?.StatusTicket;
            // Example: status OffenMandant or Unbekannt gives true. If there is no global ticket,
            // the status is null and this gives false.
            IsCanProbeabrechnungFreigeben = eStatusTicket == DataBridalorTicket.eStatusTicket.OffenMandant || eStatusTicket == DataBridalorTicket.eStatusTicket.Unbekannt;

            DataBridalorTicketProbeabrechnungClient globalTicket = TicketsProbeabrechnungClient.FirstOrDefault(x => x.FkInternetMandantLohnMitarbeiterLfdNr == -1);
            if (globalTicket != null)
            {
                // A read-only global ticket blocks the release whatever its status is.
                IsCanProbeabrechnungFreigeben = !globalTicket.IsReadOnly && (eStatusTicket == DataBridalorTicket.eStatusTicket.OffenMandant || eStatusTicket == DataBridalorTicket.eStatusTicket.Unbekannt);
                GlobalApproval.IsStatusOffenMitarbeiter = globalTicket.StatusTicket == DataBridalorTicket.eStatusTicket.OffenMitarbeiter;
                GlobalApproval.InitializeFromTicket(globalTicket);
                // Once this is true, new chat view models are created with the overall release
                // marked as finished.
                _isGesamtfreigabeAbgeschlossen = GlobalApproval.IsComplete 
                    || globalTicket.StatusTicket == DataBridalorTicket.eStatusTicket.OffenMitarbeiter
                    || globalTicket.StatusTicket == DataBridalorTicket.eStatusTicket.Geschlossen;
                GlobalApproval.PendingGroupName = globalTicket.BezeichnungFunktionsMatrixGruppe;

                // Identifiziere den aktuell angemeldeten Benutzer
                DataBridalorTicketAuthorClient currentUser = TableAuthors?.FirstOrDefault(x => x.IsCurrentAuthor);
                if (currentUser != null)
                {
                    // The current user's employee id is compared with each completed step's
                    // approver key to find out whether this user already approved.
                    int currentApproverKey = currentUser.FkInternetMandantLohnMitarbeiterLfdNr;

                    // Prüfe ob der Benutzer bereits in einem der Schritte genehmigt hat
                    // (ApproverKey >= 0, da -1 ungültig ist und 0 "nicht zugeordnet" bedeutet, aber wir nur echte Genehmigungen wollen)
                    ApprovalStep userApprovalStep = GlobalApproval.ApprovalSteps.FirstOrDefault(s => s.IsCompleted && s.ApproverKey > 0 && s.ApproverKey == currentApproverKey);
                    // A user who approved in any completed step is treated as done, which also
                    // makes IsChatReadOnly return true.
                    GlobalApproval.HasCurrentUserApproved = userApprovalStep != null;

                    // If the user has not approved but other steps are completed, the first
                    // completed step is recorded as CurrentUserApprovalStep. The approve button is
                    // then enabled only when a release is possible, the user has not approved and
                    // the approval is not complete.
                    if (GlobalApproval.HasCurrentUserApproved)
                    {
                        // Benutzer hat bereits in diesem Schritt genehmigt
                        GlobalApproval.CurrentUserApprovalStep = userApprovalStep;
                    }
                    else if (GlobalApproval.CompletedApprovals > 0)
                    {
                        // Nicht zugeordnete Genehmigungen (ApproverKey = 0) → bereits abgeschlossen, Chat gesperrt
                        GlobalApproval.CurrentUserApprovalStep = GlobalApproval.ApprovalSteps.FirstOrDefault(s => s.IsCompleted);
                    }
                    else
                    {
                        GlobalApproval.CurrentUserApprovalStep = null;
                    }

                    // Button aktivieren basierend auf Ticket-Status
                    GlobalApproval.CanCurrentUserApprove = IsCanProbeabrechnungFreigeben && !GlobalApproval.HasCurrentUserApproved && !GlobalApproval.IsComplete;
                }
                else
                {
                    // Kein aktueller Benutzer gefunden - deaktiviere Button sicherheitshalber
                    GlobalApproval.CanCurrentUserApprove = false;
                    // Without a current author, the button stays off and nothing counts as the
                    // user's approval.
                    GlobalApproval.HasCurrentUserApproved = false;
                    GlobalApproval.CurrentUserApprovalStep = null;
                }
            }
            else
            {
                // Without a global ticket, no release is possible and the overall release counts
                // as open.
                IsCanProbeabrechnungFreigeben = false;
                _isGesamtfreigabeAbgeschlossen = false;
            }

            // Sondereis: TableHinweise nutzen, um Infos zu Employees anzuzeigen
            TableHinweiseByMitarbeiter = result?.QsMandantMitarbeiterProbeabrechnung
                ?.Where(x => x != null && x.TableHinweise != null)
                .ToDictionary(x => x.FkInternetMandantLohnMitarbeiterLfdNr, x => x) ?? new Dictionary<int, DataQsMandantMitarbeiterProbeabrechnung>();

            // Mitarbeiter-Freigabe aktiv? (Status-Enum = Single-Source-of-Truth)
            _freigabeProbeabrechnungMandant = globalTicket?.FreigabeProbeabrechnungMandant
                ?? TicketsProbeabrechnungClient.Select(x => x.FreigabeProbeabrechnungMandant)
                                                .FirstOrDefault(x => x != DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant.Unbekannt);

            // Füge Chat-Nachrichten hinzu
            LoadEmployeesFromChatMessages(TicketsProbeabrechnungClient, _freigabeProbeabrechnungMandant);

            // Füge Mitarbeiter mit Hinweisen hinzu (auch ohne Chat-Nachrichten sichtbar)
            AddEmployeesFromHinweise();

            // Rebuilds TableChatMessages from the full server list in document order.
            SortChatMessagesByDocumentOrder(result?.BridalorTicketProbeabrechnungClient);

            // Update hints for existing chats (also those loaded from chat messages)
            if (EmployeeChats != null)
            {
                foreach (EmployeeChatViewModel chat in EmployeeChats)
                {
                    // LoadEmployeesFromChatMessages creates fresh view models, so each chat's
                    // hints and hint type have to be applied again here.
                    UpdateHinweiseForChat(chat);
                }
            }

            // Filtering runs after hints are attached, because the filters read HasHinweise.
            ApplyFilters();

            // Update document indicators
            if (Parent?.TableDokumente != null && TableHinweiseByMitarbeiter.Any())
            {
                // Document icons are only touched when at least one employee has hints. Null
                // entries in the document list are skipped.
                foreach (drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung doc in Parent.TableDokumente)
                {
                    if (doc == null)
                    {
                        continue;
                    }

                    // While a release is possible, an "unlock16" icon is cleared before the hint
                    // icon is applied.
                    if (IsCanProbeabrechnungFreigeben && doc.ImageFreigabe == "unlock16")
                    {
                        doc.ImageFreigabe = "";
                    }

                    // Warnung sets "warning16" and Fehler sets "fehler16". Other hint kinds, and
                    // employees without hints, keep their icon.
                    if (TableHinweiseByMitarbeiter.TryGetValue(doc.MandantMitarbeiterLfdNr, out DataQsMandantMitarbeiterProbeabrechnung qs))
                    {
                        if (qs.ArtHinweis == DataQsStammRegelBesonderheiten.eArtHinweis.Warnung)
                        {
                            doc.ImageFreigabe = "warning16";
                        }
                        else if (qs.ArtHinweis == DataQsStammRegelBesonderheiten.eArtHinweis.Fehler)
                        {
                            doc.ImageFreigabe = "fehler16";
                        }
                    }
                }
            }

            // IsChatReadOnly is computed from GlobalApproval and has no setter, so its change must
            // be announced explicitly after the reload.
            OnPropertyChanged(nameof(IsChatReadOnly));
        }

        /// <summary>
        /// Only handles the client-wide hints under key 0. Employee hints are attached to existing
        /// chats by UpdateHinweiseForChat and do not create chats here.
        /// </summary>
        private void AddEmployeesFromHinweise()
        {
            // If no hints data, nothing to do
            if (TableHinweiseByMitarbeiter == null || !TableHinweiseByMitarbeiter.Any())
            {
                return;
            }

            if (EmployeeChats == null)
            {
                EmployeeChats = new RadObservableCollection<EmployeeChatViewModel>();
            }

            // HR-Chat (ID = 0) für allgemeine Hinweise
            if (TableHinweiseByMitarbeiter.TryGetValue(0, out DataQsMandantMitarbeiterProbeabrechnung generalHinweise) &&
                generalHinweise.TableHinweise != null && generalHinweise.TableHinweise.Any())
            {
                // If a chat 0 already exists, it is only expanded, which avoids a second
                // client-wide chat.
                EmployeeChatViewModel hrChat = EmployeeChats.FirstOrDefault(x => x.Employee.Id == 0);
                if (hrChat == null)
                {
                    // The client-wide chat uses the current author's name, or "HR Manager" when no
                    // current author is loaded.
                    string hrAuthorName = TableAuthors?.FirstOrDefault(x => x.IsCurrentAuthor)?.Mitarbeitername ?? "HR Manager";
                    EmployeeChatViewModel newHrConversation = new EmployeeChatViewModel(
                        new Employee { Id = 0, Name = GetMitarbeiterName(0), Mitarbeiternummer = GetMitarbeiterNummer(0) },
                        new Author(hrAuthorName));
                    newHrConversation.PropertyChanged += OnChatViewModelPropertyChanged;
                    newHrConversation.IsExpanded = true;
                    EmployeeChats.Add(newHrConversation);
                }
                else
                {
                    // Expand existing HR chat
                    hrChat.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Replaces a chat's hints with the ones stored for its employee id, or clears them when
        /// there are none. Hint type and single-line comments are set in the same pass.
        /// </summary>
        private void UpdateHinweiseForChat(EmployeeChatViewModel chat)
        {
            if (TableHinweiseByMitarbeiter.TryGetValue(chat.Employee.Id, out DataQsMandantMitarbeiterProbeabrechnung qsMandantMitarbeiterProbeabrechnung))
            {
                // Aktualisiere ArtHinweis für den Chat
                chat.ArtHinweis = qsMandantMitarbeiterProbeabrechnung.ArtHinweis;

                // Kommentare einzeilig machen für Anzeige in Chat and Info!
                foreach (DataQsMandantMitarbeiterHinweis item in qsMandantMitarbeiterProbeabrechnung.TableHinweise)
                {
                    // Line breaks in every form are turned into spaces for one-line display, so
                    // "a\r\nb" and "a\nb" both become "a b". A null comment stays null.
                    item.KommentarEinzeilig = item.Kommentar?.Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ");
                }

                // Hinweise zum EmployeeChatViewModel hinzufügen
                chat.Hinweise.Clear();
                chat.Hinweise.AddRange(qsMandantMitarbeiterProbeabrechnung.TableHinweise);
            }
            else
            {
                // Hinweise zurücksetzen falls keine vorhanden
                chat.Hinweise.Clear();
            }
        }

        /// <summary>
        /// Rebuilds all chats from the message list, grouped by employee id. The default mode
        /// Unbekannt still gives per-employee approval when the stored release mode already enables
        /// it.
        /// </summary>
        private void LoadEmployeesFromChatMessages(List<DataBridalorTicketProbeabrechnungClient> chatMessages, DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant freigabeArt = DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant.Unbekannt)
        {
            if (chatMessages == null || !chatMessages.Any())
            {
                // With no messages, every chat is dropped, including chat 0. RefreshTicket adds
                // chat 0 back afterwards through AddEmployeesFromHinweise.
                EmployeeChats = new RadObservableCollection<EmployeeChatViewModel>();
                ApplyFilters();
                return;
            }

            // Mitarbeiter-Genehmigung aktiv, wenn der Status oder die übergebene Freigabeart dies vorgibt
            bool istMitarbeiterFreigabeAktiv = IsMitarbeiterFreigabeAktiv
                || freigabeArt == DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant.ZweiFreigabenJeAbrechnungZweiFreigabenGesamt;

            // Gruppiere Nachrichten nach Mitarbeiter-ID
            var messagesByEmployee = chatMessages
                .Where(msg => msg.FkInternetMandantLohnMitarbeiterLfdNr > -1)
                .GroupBy(msg => msg.FkInternetMandantLohnMitarbeiterLfdNr)
                .Select(group => new
                {
                    MitarbeiterLfdNr = group.Key,
                    Messages = group.OrderBy(msg => msg.DatumZeit).ToList(),
                    Mitarbeitername = GetMitarbeiterName(group.Key),
                    // Genehmigung pro Mitarbeiter aus der ersten genehmigten Nachricht lesen
                    Genehmigung1 = group.Select(m => m.Genehmigung1).FirstOrDefault(g => g?.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt),
                    Genehmigung2 = group.Select(m => m.Genehmigung2).FirstOrDefault(g => g?.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
                })
                .ToList();

            // Messages of the global ticket (employee id -1) were filtered out above, so it never
            // gets a chat.
            RadObservableCollection<EmployeeChatViewModel> employeesWithMessages = new RadObservableCollection<EmployeeChatViewModel>();

            // Each group becomes one chat view model, with name and number from the documents or
            // the session and the current user as author.
            foreach (var group in messagesByEmployee)
            {
                // Mitarbeiter-Info erstellen
                Employee employee = new Employee
                {
                    Id = group.MitarbeiterLfdNr,
                    Name = GetMitarbeiterName(group.MitarbeiterLfdNr),
                    Mitarbeiternummer = GetMitarbeiterNummer(group.MitarbeiterLfdNr)
                };

                // Aktuellen Benutzer als Author verwenden
                string authorName = TableAuthors?.FirstOrDefault(x => x.IsCurrentAuthor)?.Mitarbeitername ?? "HR Manager";
                Author author = new Author(authorName);

                // EmployeeChatViewModel erstellen
                EmployeeChatViewModel chatVm = new EmployeeChatViewModel(employee, author);
                chatVm.IsZweiFreigabenJeAbrechnung = istMitarbeiterFreigabeAktiv;
                chatVm.IsGesamtfreigabeAbgeschlossen = _isGesamtfreigabeAbgeschlossen;
                // Each slot takes the first message in the group whose approval in that slot has
                // status Genehmigt. If none has, the slot stays null.
                chatVm.Genehmigung1 = group.Genehmigung1;
                chatVm.Genehmigung2 = group.Genehmigung2;
                // The earliest message of the group supplies the current-user flags and serves as
                // the chat's Ticket.
                chatVm.HatAktuellerBenutzerGenehmigt = group.Messages.FirstOrDefault()?.IsHatAktuellerBenutzerGenehmigt ?? false;
                chatVm.IsKannGenehmigen = group.Messages.FirstOrDefault()?.IsKannGenehmigen ?? false;
                chatVm.Ticket = group.Messages.FirstOrDefault();

                // Messages are converted into grouped chat bubbles before the handler is attached,
                // so this initial fill does not trigger a refilter.
                LoadMessagesForEmployee(chatVm, group.Messages);

                chatVm.PropertyChanged += OnChatViewModelPropertyChanged;
                employeesWithMessages.Add(chatVm);
            }

            // Ersetze die Collection komplett statt Replace() zu verwenden (vermeidet StructureChanged)
            EmployeeChats = employeesWithMessages;
            // The whole collection is replaced, which drops expansion states. ApplyFilters then
            // expands the current document's chat again.
            ApplyFilters();
        }

        /// <summary>
        /// Gibt die Mitarbeiternummer aus dem SessionDataMandantMitarbeiter oder dem DmsDocumentLohn zurück
        /// </summary>
        private string GetMitarbeiterNummer(int mitarbeiterLfdNr)
        {
            // Ids below 1, meaning 0 for client-wide hints and -1 for the global ticket, never
            // have an employee number.
            if (mitarbeiterLfdNr < 1)
            {
                return "";
            }

            // Primär: Mitarbeiternummer aus dem Dokumenttext extrahieren
            drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung doc = TableDokumente?.FirstOrDefault(x => x != null && x.MandantMitarbeiterLfdNr == mitarbeiterLfdNr);
            // The number in the document text is preferred. The session number is used only when
            // the document has none.
            string nummerFromDoc = ExtractNummerAusDokumenttext(doc?.TextSchwarz);
            if (!string.IsNullOrWhiteSpace(nummerFromDoc))
            {
                return nummerFromDoc;
            }

            // Fallback: Mitarbeiternummer aus der Session (Mandanten-Mitarbeiter-Zuordnung)
            SessionDataMandantMitarbeiter mitarbeiter = MySession.AktMandant.Mitarbeiter.FirstOrDefault(x => x.MandantMitarbeiterLfdNr == mitarbeiterLfdNr);
            // A session number of 0 or less counts as missing and gives an empty string.
            if (mitarbeiter != null && mitarbeiter.Mitarbeiternummer > 0)
            {
                return mitarbeiter.Mitarbeiternummer.ToString();
            }

            return "";
        }

        /// <summary>
        /// Extrahiert die Mitarbeiternummer aus einem Dokumenttext im Format "Name (nr)"
        /// </summary>
        private static string ExtractNummerAusDokumenttext(string textSchwarz)
        {
            // Returns the text in the last parentheses when the trimmed string ends with ")".
            // Example: "Meier (123) " trims to "Meier (123)", the open parenthesis is at 6, and
            // Substring(7, 11 - 6 - 2 = 3) gives "123".
            if (string.IsNullOrWhiteSpace(textSchwarz))
            {
                return "";
            }

            string trimmed = textSchwarz.TrimEnd();
            if (!trimmed.EndsWith(")"))
            {
                return "";
            }

            // Text ending in ")" without any "(" gives an empty string instead of a failing
            // Substring call.
            int openParen = trimmed.LastIndexOf('(');
            if (openParen < 0)
            {
                return "";
            }

            return trimmed.Substring(openParen + 1, trimmed.Length - openParen - 2).Trim();
        }

        /// <summary>
        /// Gibt den Mitarbeitername aus der Session oder Fallback zurück
        /// </summary>
        private string GetMitarbeiterName(int mitarbeiterLfdNr)
        {
            // The session's employee list wins. Id 0 falls back to the translated client-wide
            // hints title, and any other unknown id to "Mitarbeiter" followed by the id, for
            // example "Mitarbeiter 42".
            SessionDataMandantMitarbeiter mitarbeiter = MySession.AktMandant.Mitarbeiter.FirstOrDefault(x => x.MandantMitarbeiterLfdNr == mitarbeiterLfdNr);
            if (mitarbeiter != null)
            {
                return mitarbeiter.Mitarbeitername;
            }

            if (mitarbeiterLfdNr == 0)
            {
                return MyGlobal.GetTranslation("GlobalHeader-AllgemeineHinweise");
            }
            return $"Mitarbeiter {mitarbeiterLfdNr}";
        }


        /// <summary>
        /// Gibt den Mitarbeiternamen aus dem Dokument oder Session zurück
        /// </summary>
        private string GetMitarbeiterNameFromDocument(DataDmsDocumentLohn doc)
        {
            // Gives the same text as GetMitarbeiterName for the document's employee id. Example:
            // id 42 without a session entry gives "Mitarbeiter 42".
            string fallback = GetMitarbeiterName(doc.MandantMitarbeiterLfdNr);
            if (fallback != $"Mitarbeiter {doc.MandantMitarbeiterLfdNr}")
            {
                return fallback;
            }

            return $"Mitarbeiter {doc.MandantMitarbeiterLfdNr}";
        }

        /// <summary>
        /// Sortiert die Chat-Nachrichten so, wie die Dokumente in tableDokumente sortiert sind.
        /// </summary>
        private void SortChatMessagesByDocumentOrder(List<DataBridalorTicketProbeabrechnungClient> tableChatMessages)
        {
            // Alte Liste leeren, um Duplikate nach mehrfachen Aufrufen zu verhindern
            TableChatMessages.Clear();

            // Feld leeren
            TableDokumenteSort.Clear();

            // Both tables are emptied before the early returns, so no messages or no documents
            // leave them empty rather than stale.
            if (tableChatMessages == null || tableChatMessages.Count < 1)
            {
                return;
            }
            if (Parent?.TableDokumente == null)
            {
                return;
            }

            TableDokumenteSort[0] = -1;

            // Weise jedem MandantMitarbeiterLfdNr den Index seines ersten Dokuments zu
            TableDokumenteSort = TableDokumente
                .Select((a, b) => new
                {
                    a.MandantMitarbeiterLfdNr,
                    Index = b
                })
                .GroupBy(a => a.MandantMitarbeiterLfdNr)
                .Select(g => g.First())
                .ToDictionary(a => a.MandantMitarbeiterLfdNr, a => a.Index);

            // Sortiere die Chat-Nachrichten nach diesem Index und dann nach dem Datum der einzelnen Nachrichten
            List<DataBridalorTicketProbeabrechnungClient> result = tableChatMessages
                .OrderBy(a => TableDokumenteSort.TryGetValue(a.FkInternetMandantLohnMitarbeiterLfdNr, out int idx) ? idx : int.MaxValue)
                .ThenBy(a => a.DatumZeit)
                .ToList();

            // Each employee is ranked by the index of their first document, then messages are
            // ordered by time. Example: documents for employees 5, 7, 5, 9 give 5→0, 7→1 and 9→3;
            // messages of employee 12, who has no document, sort last through int.MaxValue.
            TableChatMessages.AddRange(result);
        }

        /// <summary>
        /// Fügt einen neuen Mitarbeiter hinzu oder aktualisiert bestehenden
        /// </summary>
        public void SelectDocument(DataDmsDocumentLohn doc)
        {
            // Leere Chats entfernen und übrige Mitarbeiter-Chats zuklappen
            UpdateChatElementeStatus();

            // Cleanup runs before AktDoc changes, so IsCurrentChat still marks the previously
            // selected chat and that chat stays expanded during cleanup.
            AktDoc.CopyFrom(doc);

            // Finde existierenden Chat oder erstelle neuen
            EmployeeChatViewModel existingChat = EmployeeChats?.FirstOrDefault(x => x.Employee.Id == doc.MandantMitarbeiterLfdNr);

            // Only ids from 0 upward get a new chat; a document with id -1 gets none.
            if (existingChat == null && doc.MandantMitarbeiterLfdNr > -1)
            {
                // Setze von der Sitzung Namen, sonst auf den Dokumentennamen, wenn nichts vorhanden ist:
                string mitarbeiterName = GetMitarbeiterNameFromDocument(doc);

                Employee newEmployee = new Employee
                {
                    Id = doc.MandantMitarbeiterLfdNr,
                    Name = !string.IsNullOrWhiteSpace(mitarbeiterName) ? mitarbeiterName : doc.TextSchwarz,
                    Mitarbeiternummer = GetMitarbeiterNummer(doc.MandantMitarbeiterLfdNr)
                };

                // The author is the current user, or "HR Manager" when no current author is
                // loaded.
                string authorName = TableAuthors?.FirstOrDefault(x => x.IsCurrentAuthor)?.Mitarbeitername ?? "HR Manager";
                EmployeeChatViewModel newConversation = new EmployeeChatViewModel(newEmployee, new Author(authorName));
                // The new chat starts expanded with the current release settings, and its hints
                // are filled at once so the hint filter can show it.
                newConversation.DocId = doc.Id;
                newConversation.IsExpanded = true;
                newConversation.IsZweiFreigabenJeAbrechnung = IsMitarbeiterFreigabeAktiv;
                newConversation.IsGesamtfreigabeAbgeschlossen = _isGesamtfreigabeAbgeschlossen;
                newConversation.PropertyChanged += OnChatViewModelPropertyChanged;

                // Initialize hints for new conversation
                UpdateHinweiseForChat(newConversation);

                if (EmployeeChats == null)
                {
                    EmployeeChats = new RadObservableCollection<EmployeeChatViewModel>();
                }
                // The new chat has no messages yet, so the handler does not fire here;
                // ApplyFilters at the end of SelectDocument makes it visible.
                EmployeeChats.Add(newConversation);
            }
            else if (existingChat != null)
            {
                // A chat that already exists is only expanded and gets fresh hints.
                existingChat.IsExpanded = true;

                // Ensure hints are initialized for existing conversation
                UpdateHinweiseForChat(existingChat);
            }

            // Runs after the chat exists, because EnsureTicketForProbeabrechnung looks the chat up
            // in EmployeeChats.
            EnsureTicketForProbeabrechnung(doc);
            ApplyFilters();
        }

        /// <summary>
        /// Erstellt einen Ticket-Eintrag für einen Mitarbeiter, falls noch keiner vorhanden ist
        /// </summary>
        private void EnsureTicketForProbeabrechnung(DataDmsDocumentLohn doc)
        {
            // Only real employees (id 1 or more) get a per-employee ticket, and nothing is created
            // while the chat is read-only.
            if (doc == null || doc.MandantMitarbeiterLfdNr < 1)
            {
                return;
            }
            if (IsChatReadOnly)
            {
                return;
            }

            EmployeeChatViewModel chatVm = EmployeeChats?.FirstOrDefault(x => x.Employee.Id == doc.MandantMitarbeiterLfdNr);
            if (chatVm == null)
            {
                return;
            }

            // Ticket bereits vorhanden
            if (chatVm.Ticket != null && chatVm.Ticket.BridalorTicketLfdNr > 0)
            {
                // A chat whose ticket already has a number greater than 0 needs no server call.
                return;
            }

            // Without a query, or with the minimum DateTime as its period, there is no month to
            // create the ticket for.
            if (AktQuery == null || AktQuery.Zeitraum == DateTime.MinValue)
            {
                return;
            }

            DataBridalorTicketProbeabrechnungClient ticketData = new DataBridalorTicketProbeabrechnungClient
            {
                FkInternetMandantLohnMitarbeiterLfdNr = doc.MandantMitarbeiterLfdNr,
                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                Abrechnungsart = (MyGlobalEnums.eAbrechnungsart)(AktQuery.IsZweiterAbruf ? 3 : 2),
                Zeitraum = AktQuery.Zeitraum,
                IdDocument = doc.Id
            };

            // Asks the server to return the employee's ticket for this period and run, creating it
            // if needed.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.GetOrCreateTicketProbeabrechnungEinzeln, new LohnRequest
            {
                BridalorTicketProbeabrechnungClient = ticketData,
                BridalorTicketProbeabrechnungQuery = AktQuery
            });

            DataBridalorTicketProbeabrechnungClient ticket = result?.BridalorTicketProbeabrechnungClient?.FirstOrDefault(x => x.FkInternetMandantLohnMitarbeiterLfdNr == doc.MandantMitarbeiterLfdNr);
            if (ticket == null)
            {
                return;
            }

            // Ticket-Eigenschaften im ViewModel aktualisieren
            chatVm.Ticket = ticket;
            // The chat takes the ticket's approval flags and both slots, which makes the approval
            // button and the state shown match the server.
            chatVm.IsKannGenehmigen = ticket.IsKannGenehmigen;
            chatVm.HatAktuellerBenutzerGenehmigt = ticket.IsHatAktuellerBenutzerGenehmigt;
            chatVm.Genehmigung1 = ticket.Genehmigung1;
            chatVm.Genehmigung2 = ticket.Genehmigung2;
        }

        /// <summary>
        /// Entfernt leere Mitarbeiter-Chats und klappt alle Mitarbeiter-Chats außer dem aktuellen zu
        /// </summary>
        private void UpdateChatElementeStatus()
        {
            // Does nothing without chats, so the first SelectDocument call only adds a chat.
            if (EmployeeChats == null || !EmployeeChats.Any())
            {
                // Handle case where no conversations exist
                return;
            }

            // Entferne alle Mitarbeiter-Chats ohne Nachrichten und ohne Ticket
            foreach (EmployeeChatViewModel chat in EmployeeChats.Where(x => x.Employee.Id != 0 && !x.Messages.Any() && (x.Ticket == null || x.Ticket.BridalorTicketLfdNr <= 0)).ToList())
            {
                // The list is copied with ToList before the loop, so removing chats does not break
                // the enumeration. The handler is detached before removal.
                chat.PropertyChanged -= OnChatViewModelPropertyChanged;
                EmployeeChats.Remove(chat);
            }

            // Chat 0 and the still-current chat keep their expansion; every other chat collapses.
            foreach (EmployeeChatViewModel chat in EmployeeChats)
            {
                if (chat.Employee.Id != 0 && !chat.IsCurrentChat)
                {
                    chat.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Fügt eine PDF-Datei als Dokument-Nachricht hinzu
        /// </summary>
        public void InsertPdfDocument(DataDmsDocumentLohnAblageFile dmsDocumentLohn, byte[] content)
        {
            // Needs an editable chat and a selected document; an empty AktDoc Id means no document
            // has been selected.
            if (IsChatReadOnly)
            {
                return;
            }
            if (AktDoc.Id == System.Guid.Empty)
            {
                return;
            }

            DataBridalorTicketProbeabrechnungClient msg = new DataBridalorTicketProbeabrechnungClient();
            msg.FkInternetMandantLohnMitarbeiterLfdNr = AktDoc.MandantMitarbeiterLfdNr;
            msg.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // The period is the first day of AktDoc's month. DateTime throws if Jahr or Monat is
            // out of range.
            msg.Zeitraum = new DateTime(AktDoc.Jahr, AktDoc.Monat, 1);
            msg.Abrechnungsart = (MyGlobalEnums.eAbrechnungsart)(AktQuery.IsZweiterAbruf ? 3 : 2);
            msg.Message = "";
            msg.ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Dokument;
            msg.DmsDocumentLohn = dmsDocumentLohn;
            msg.IdDocument = AktDoc.Id;

            LohnRequest request = new LohnRequest();
            request.BridalorTicketProbeabrechnungClient = msg;
            request.Content = content;

            // The file bytes go as Content; the message itself carries only the document metadata
            // and an empty text.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertTicketProbeabrechnung, request);

            if (result?.BridalorTicketProbeabrechnungClient != null && result.BridalorTicketProbeabrechnungClient.Count() > 0)
            {
                // Direkt die serverseitig generierte Nachricht hinzufügen
                DataBridalorTicketProbeabrechnungClient newMessage = result.BridalorTicketProbeabrechnungClient.First();
                if (newMessage != null)
                {
                    // The server's message is added to the local list and all chats are rebuilt
                    // from it, without reloading the whole ticket.
                    TicketsProbeabrechnungClient.Add(newMessage);
                    LoadEmployeesFromChatMessages(TicketsProbeabrechnungClient);
                    SortChatMessagesByDocumentOrder(result?.BridalorTicketProbeabrechnungClient);

                    // Update hints for existing chats
                    if (EmployeeChats != null)
                    {
                        foreach (EmployeeChatViewModel chat in EmployeeChats)
                        {
                            UpdateHinweiseForChat(chat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fügt eine Textnachricht hinzu
        /// </summary>
        public void InsertTextChat(string text)
        {
            // Same checks as InsertPdfDocument: text is only sent to the chat of the selected
            // AktDoc.
            if (IsChatReadOnly)
            {
                return;
            }
            if (AktDoc.Id == System.Guid.Empty)
            {
                return;
            }

            DataBridalorTicketProbeabrechnungClient msg = new DataBridalorTicketProbeabrechnungClient();
            msg.FkInternetMandantLohnMitarbeiterLfdNr = AktDoc.MandantMitarbeiterLfdNr;
            msg.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            msg.Zeitraum = new DateTime(AktDoc.Jahr, AktDoc.Monat, 1);
            msg.Abrechnungsart = (MyGlobalEnums.eAbrechnungsart)(AktQuery.IsZweiterAbruf ? 3 : 2);
            msg.Message = text;
            msg.ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text;
            msg.IdDocument = AktDoc.Id;

            LohnRequest request = new LohnRequest();
            request.BridalorTicketProbeabrechnungClient = msg;

            // Unlike the PDF upload, no Content and no query go with this request.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertTicketProbeabrechnung, request);
            if (result?.BridalorTicketProbeabrechnungClient != null && result.BridalorTicketProbeabrechnungClient.Count() > 0)
            {
                DataBridalorTicketProbeabrechnungClient message = result.BridalorTicketProbeabrechnungClient.First();
                // Only the first returned entry is added locally before the chats are rebuilt.
                TicketsProbeabrechnungClient.Add(message);

                // Neuladen der Mitarbeiter/Chats, damit die neue Nachricht sichtbar wird
                LoadEmployeesFromChatMessages(TicketsProbeabrechnungClient);
                SortChatMessagesByDocumentOrder(result?.BridalorTicketProbeabrechnungClient);

                // Update hints for existing chats
                if (EmployeeChats != null)
                {
                    foreach (EmployeeChatViewModel chat in EmployeeChats)
                    {
                        UpdateHinweiseForChat(chat);
                    }
                }
            }
        }

        /// <summary>
        /// Fügt eine importierte Datei als Karte zu den Nachrichten hinzu
        /// </summary>
        public void ImportFile(string dateiname)
        {
            // Adds a Telerik image card with a fixed contract image and subtitle to the Messages
            // collection. That collection is separate from the employee chats and their messages.
            Author sa1 = new Author("Bridalor");

            // The image is loaded from a pack URI resource in the application assembly.
            BitmapImage bi1 = new BitmapImage(new Uri("pack://application:,,,/drateTro;component/Images32/sign_contract32.png", UriKind.RelativeOrAbsolute));
            ImageCardMessage chatMessage = new ImageCardMessage(sa1, default(DateTime));
            chatMessage.ImageSource = bi1;
            chatMessage.Text = dateiname;
            chatMessage.SubTitle = "Arbeitsvertrag";

            Messages.Add(chatMessage);
        }

        public void Clear()
        {
            // Empties messages, authors and the current document. EmployeeChats and
            // FilteredEmployeeChats are left as they are.
            TableChatMessages.Clear();
            TableAuthors.Clear();
            AktDoc.Clear();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Stores a document list that replaces the parent's list in TableDokumente.
        /// </summary>
        public void SetTableDokumente(RadObservableCollection<drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung> tableDokumente)
        {
            _tableDokumente = tableDokumente;
        }

        /// <summary>
        /// Liste der Dokumente. Falls das Objekt noch nicht per SetTableDokumente gesetzt ist, wird das MyTicketChatProbeabrechnungControl genutzt.
        /// </summary>
        public RadObservableCollection<drateTro.LohnLohnarchivModel.DataDmsDocumentLohnProbeabrechnung> TableDokumente
        {
            get
            {
                // Falls back to the parent's documents while no list has been set; null when
                // neither exists.
                return _tableDokumente ?? Parent?.TableDokumente;
            }
        }

        /// <summary>
        /// Used for document changes, ticket refresh and documents; several methods use a
        /// null-conditional check on it, but some command handlers do not.
        /// </summary>
        public MyTicketChatProbeabrechnungControl Parent { get; set; }

        public DataBridalorTicketProbeabrechnungQuery AktQuery
        {
            get => _aktQuery;
            // Changes are announced through SetProperty. Passing null to RefreshTicket keeps the
            // current value.
            set => SetProperty(ref _aktQuery, value);
        }

        /// <summary>
        /// Holds the document whose chat receives new messages and uploads; SelectDocument copies
        /// into it.
        /// </summary>
        public DataDmsDocumentLohn AktDoc { get; set; }

        public RadObservableCollection<MessageBase> Messages { get; set; }
        /// <summary>
        /// The flat, document-ordered message list that SortChatMessagesByDocumentOrder fills.
        /// </summary>
        public RadObservableCollection<DataBridalorTicketProbeabrechnungClient> TableChatMessages { get; set; }
        public RadObservableCollection<DataBridalorTicketAuthorClient> TableAuthors { get; set; }

        // Lädt die Nachrichten für einen Mitarbeiter
        private void LoadMessagesForEmployee(EmployeeChatViewModel chatVm, List<DataBridalorTicketProbeabrechnungClient> messages)
        {
            // Alte Nachrichten entfernen um Duplikate zu vermeiden
            chatVm.Messages.Clear();

            // Messages are sorted by time again. Entries of kind NeuerDialog are skipped below but
            // still count as neighbours for the grouping flags.
            List<DataBridalorTicketProbeabrechnungClient> sortedMessages = messages.OrderBy(m => m.DatumZeit).ToList();
            for (int i = 0; i < sortedMessages.Count; i++)
            {
                DataBridalorTicketProbeabrechnungClient msg = sortedMessages[i];

                // Überspringe "Neuer Dialog" Nachrichten
                if (msg.ArtEintrag == DataBridalorTicketChatMessage.eArtEintrag.NeuerDialog)
                {
                    continue;
                }

                // Berechne Gruppierung
                DataBridalorTicketProbeabrechnungClient previousMessage = i > 0 ? sortedMessages[i - 1] : null;
                DataBridalorTicketProbeabrechnungClient nextMessage = i < sortedMessages.Count - 1 ? sortedMessages[i + 1] : null;

                DataBridalorTicketAuthorClient author = GetAuthorForMessage(msg);
                // Example: messages at 10:00 and 10:03 from one author on one day show author info
                // only on the first. A third at 10:09 is more than 5 minutes after 10:03, so it
                // starts a new group.
                bool isFirstOfDay = previousMessage == null || msg.DatumZeit.Date != previousMessage.DatumZeit.Date;
                bool isFirstOfAuthor = isFirstOfDay || previousMessage == null ||
                    GetAuthorForMessage(previousMessage).Mitarbeitername != author.Mitarbeitername ||
                    (msg.DatumZeit - previousMessage.DatumZeit).TotalMinutes > 5;

                // A message is last in its group when the next one is missing, comes from another
                // author or is more than 5 minutes later.
                bool isLastOfAuthor = nextMessage == null ||
                    GetAuthorForMessage(nextMessage).Mitarbeitername != author.Mitarbeitername ||
                    (nextMessage.DatumZeit - msg.DatumZeit).TotalMinutes > 5;

                // A null message text is shown as "Keine Nachricht"; the source record stays
                // reachable through Message for edits.
                GroupedChatMessage chatMessage = new GroupedChatMessage
                {
                    ArtEintrag = msg.ArtEintrag,
                    Text = msg.Message ?? "Keine Nachricht",
                    CreatedOn = msg.DatumZeit,
                    CreationDate = msg.DatumZeit,
                    Author = author,
                    IsFromCurrentUser = IsCurrentUserMessage(msg),
                    IsFirstMessageOfDay = isFirstOfDay,
                    ShowAuthorInfo = isFirstOfAuthor,
                    IsLastInGroup = isLastOfAuthor,
                    AuthorInitials = GetAuthorInitials(author.Mitarbeitername),
                    DmsDocumentLohn = msg.DmsDocumentLohn,
                    Message = msg // Referenz auf die DataModel Message
                };

                // Document entries show the file name and the keyword found by the document's
                // keyword id instead of message text.
                if (chatMessage.ArtEintrag == DataBridalorTicketChatMessage.eArtEintrag.Dokument)
                {
                    chatMessage.Text = msg.DmsDocumentLohn?.Dateiname;
                    chatMessage.Stichwort = TableDokumentTypen?.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == msg.DmsDocumentLohn?.FkLohnPersonalakteStichwortPostartLfdNr)?.BezeichnungGlobal;
                }

                chatVm.Messages.Add(chatMessage);
            }
        }

        // Hilfsmethoden
        private string GetAuthorInitials(string authorName)
        {
            // An empty or null name gives "?".
            if (string.IsNullOrEmpty(authorName))
            {
                return "?";
            }

            // Text from the first "(" on is cut off, then the first letter of each word is joined.
            // Example: "Jane Doe (Lohn)" gives "JD".
            string cleanName = authorName.Split('(')[0].Trim();
            return string.Join("", cleanName.Split(' ').Select(n => n.FirstOrDefault()));
        }

        private DataBridalorTicketAuthorClient GetAuthorForMessage(DataBridalorTicketProbeabrechnungClient message)
        {
            // Matches by the message's author id, not the chat's employee id. The fallback builds
            // an author from BezeichnungMitarbeiter or the name lookup, so the result is never
            // null, which the grouping comparisons rely on.
            return TableAuthors?.FirstOrDefault(a => a.FkInternetMandantLohnMitarbeiterLfdNr == message.FkInternetMandantLohnMitarbeiterMessageLfdNr) ??
                   new DataBridalorTicketAuthorClient { Mitarbeitername = !string.IsNullOrEmpty(message.BezeichnungMitarbeiter) ? message.BezeichnungMitarbeiter : GetMitarbeiterName(message.FkInternetMandantLohnMitarbeiterMessageLfdNr), IsCurrentAuthor = false };
        }

        private bool IsCurrentUserMessage(DataBridalorTicketProbeabrechnungClient message)
        {
            // True only when the author entry for the message's author id is marked as the current
            // author.
            return TableAuthors?.FirstOrDefault(a => a.FkInternetMandantLohnMitarbeiterLfdNr == message.FkInternetMandantLohnMitarbeiterMessageLfdNr && a.IsCurrentAuthor) != null;
        }

        public ReactiveCommand<object, RxVoid> SendMessageCommandByKey { get; set; }

        public ReactiveCommand<object, RxVoid> SendMessageCommand { get; set; }

        public ReactiveCommand<object, RxVoid> CommandPreview { get; set; }

        public ReactiveCommand<RxVoid, RxVoid> UploadCommand { get; set; }

        public ReactiveCommand<object, RxVoid> CommandChangeProbeabrechnung { get; set; }

        public ReactiveCommand<object, RxVoid> CommandProbeabrechnungFreigeben { get; set; }

        public List<DataBridalorTicketProbeabrechnungClient> TicketsProbeabrechnungClient { get; private set; }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumentTypen { get; private set; }

        /// <summary>
        /// Changes are announced, and RefreshTicket sets this value from the global ticket's status
        /// and read-only flag.
        /// </summary>
        public bool IsCanProbeabrechnungFreigeben
        {
            get => _isCanProbeabrechnungFreigeben;
            set => SetProperty(ref _isCanProbeabrechnungFreigeben, value);
        }

        public bool IsChatReadOnly
        {
            get
            {
                // Chat ist gesperrt, wenn der aktuelle Benutzer bereits in seinem Schritt genehmigt hat
                // oder wenn alle erforderlichen Freigaben komplett sind
                if (GlobalApproval == null)
                {
                    // Without an approval object the chat stays editable.
                    return false;
                }
                if (GlobalApproval.HasCurrentUserApproved)
                {
                    return true;
                }
                // Example: with 2 required approvals, 2 completed approvals lock the chat and 1
                // does not. With 0 required approvals, only the current user's own approval locks
                // it.
                return GlobalApproval.RequiredApprovals > 0 && GlobalApproval.CompletedApprovals >= GlobalApproval.RequiredApprovals;
            }
        }

        public ApprovalVariant GlobalApproval
        {
            get => _globalApproval;
            set => SetProperty(ref _globalApproval, value);
        }

        /// <summary>
        /// Mitarbeiter(gruppen)-Freigabe aktiv (Status-Enum). Single-Source-of-Truth.
        /// </summary>
        private bool IsMitarbeiterFreigabeAktiv => _freigabeProbeabrechnungMandant == DataWorkflowMonatsfreigabe.eFreigabeProbeabrechnungMandant.ZweiFreigabenJeAbrechnungZweiFreigabenGesamt;

        /// <summary>
        /// Set once in the constructor and bound to each chat's approval button.
        /// </summary>
        public ReactiveCommand<object, RxVoid> CommandToggleMitarbeiterGenehmigung { get; private set; }
        #endregion
    }
}
