/*
 * Backs a workflow task that reviews an employee-portal inbox document. It loads the task and its
 * data from the payroll web API, shows the document as a PDF, lets the user replace the file and
 * pick a category, employee or child, and saves or deletes the task. BeginRefresh sends the web
 * request for each action and keeps the load result in _result. EndRefresh copies that result into
 * the bound properties, starts follow-up refreshes and re-evaluates the command buttons. Assigning
 * AktDashboardDokument renders its content into Document, and a file opened through the PDF
 * control replaces Document and sets IsDocumentChanged so that saving uploads the new bytes.
 */
using zendedor.Controls;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.LohnPersonalaktePages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using ReactiveUI;
using ReactiveUI.Primitives;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgKindVerwalten = drateTro.LohnAufgabenPages.DlgKindVerwalten;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis : ModelLohnAufgabenBase
    {
        /// <summary>
        /// Employee the document is assigned to. ExecuteMitarbeiterAuswahl and EndRefresh copy into
        /// this instance, while ExecuteMitarbeiterAendern replaces it.
        /// </summary>
        private DataLohnMitarbeiterlisteEnterprise _aktuellerMitarbeiter;
        /// <summary>
        /// Filled only when the inbox entry was created by a different employee than the one it
        /// belongs to.
        /// </summary>
        private string _mitarbeiterPosteingangErstellt;
        private DataLohnMandantMitarbeiterStammKind _aktuellesKind;
        /// <summary>
        /// Chosen document category. Saving stays disabled until it has a positive
        /// FkLohnPersonalakteStichwortPostartLfdNr.
        /// </summary>
        private DataLohnBridalorDokumenttyp _selectedKategorie;
        private bool _isReadOnly;
        public DataDmsDocumentLohn _selectedDocument;
        /// <summary>
        /// First day of the document's month. DateTime.MinValue means no month is set.
        /// </summary>
        private DateTime _zeitraumDokument;
        private DataComboboxZeitraum aktZeitraum;

        public ModelWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            // Placeholder dashboard document dated today with an empty remark. EndRefresh replaces
            // it with the loaded one.
            AktDashboardDokument = new DataDashboardDokument();
            AktDashboardDokument.DatumVon = DateTime.Now.Date;
            AktDashboardDokument.Bemerkung = "";
            DmsDocumentBase = null;
            TableDokumente = new Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
            TableArt = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);
            TableZeitraum = new Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum>();
            FilteredDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>();
            MitarbeiterlisteEnterprise = new Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            AllDokumenttypen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>();
            AktuellerMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
            AktZeitraum = new DataComboboxZeitraum();
            AktAuswahl = new WeitereAktionAuswahl();
            // Attaches PdfControl_PdfAction to the PDF control passed as the command parameter.
            // Any other parameter is ignored.
            CommandLoadPdfControl = ReactiveCommand.Create<object, RxVoid>((object sender) =>
            {
                if (sender is MyPdfControl myPdfControl)
                    myPdfControl.PdfAction += PdfControl_PdfAction;

                return RxVoid.Default;
            });
            TableKinder = new Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMitarbeiterStammKind>();

            // Initialised from the load result in BeginRefresh.
            _zugriffsrechte = new global::drateTro.Global.MyZugriffsrechte();

            // Must run after AktAuswahl is created, because CheckButtons reads its action type. It
            // also creates CmdMitarbeiterClick and CommandSave on first access.
            CheckButtons();

            DynamicButtons.Clear();

            // The toolbar holds three buttons in this order: a save button bound to CommandSave, a
            // second button labelled with the delete translation, and the ActionButton split
            // button.
            var btnSave = CreateDefaultConfirmButton();
            RadButton cancel = CreateDefaultCancelButton();

            btnSave.Content = MyGlobal.GetTranslation("GlobalHeader-Speichern");
            btnSave.Command = this.CommandSave;

            cancel.Content = MyGlobal.GetTranslation("GlobalHeader-Loeschen");

            DynamicButtons.Add(btnSave);
            DynamicButtons.Add(cancel);
            DynamicButtons.Add(ActionButton);

            // Reading DefaultToolbarOptions here creates the shared options object before the scan
            // command is hidden on it.
            DefaultToolbarOptions.ShowScanCommand = false;

            // Each time a different dashboard document is assigned, its content is rendered into
            // Document. Null documents are filtered out, and documents whose Id is Guid.Empty are
            // skipped.
            this.WhenAnyValue(x => x.AktDashboardDokument)
                .Where(_ => AktDashboardDokument != null)
                .Subscribe(async document =>
                {
                    if (document == null || document.Id.Equals(Guid.Empty))
                        return;

                    // Failures while fetching, converting or parsing are swallowed, so Document
                    // keeps whatever it showed before.
                    try
                    {
                        // Content comes from MyDocumentCache and is converted to PDF according to
                        // the document's Dateiformat before being parsed.
                        Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentContentConverter.ConvertToPdf(MyDocumentCache.GetDocument(document), document.Dateiformat));
                    }
                    catch
                    {
                    }
                });

            // Follows the document date, including when AktDashboardDokument itself is replaced.
            // For example, 17 March 2024 gives 1 March 2024. Because EndRefresh sets
            // ZeitraumDokument from Jahr and Monat after assigning the document, the stored month
            // takes precedence on load, and later date edits move it.
            this.WhenAnyValue(x => x.AktDashboardDokument.DatumDokument)
                .Where(datumDokument => datumDokument != DateTime.MinValue)
                .Subscribe(datumDokument => ZeitraumDokument = new DateTime(datumDokument.Year, datumDokument.Month, 1));
        }

        private async System.Threading.Tasks.Task PdfControl_PdfAction(object sender, PdfActionEventArgs e)
        {
            switch (e.Action)
            {
                // Opening a file replaces the shown document, so the user must confirm first.
                // Declining cancels the action. Otherwise files are not merged into the current
                // document, and the dialog starts in the user's Personal folder.
                case ePdfControlAction.OpenRequested:

                    if (!MyRadWindow.ConfirmFluent("GlobalHeader-FrageDokumentUeberschreiben"))
                    {
                        e.Cancel = true;

                        return;
                    }

                    e.MergeDocuments = false;
                    e.FileDialogInitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    break;
                case ePdfControlAction.Opening:

                    // Only the first chosen file is used. Its extension determines the format, and
                    // its bytes are converted to PDF. IsDocumentChanged makes the next save upload
                    // the new content.
                    if ((e.OpeningFileNames?.Length ?? 0) != 0)
                    {
                        var openingFileInfo = new System.IO.FileInfo(e.OpeningFileNames[0]);
                        var bytes = System.IO.File.ReadAllBytes(openingFileInfo.FullName);
                        MyGlobalEnums.eDateiformat dateiformat = MyDocumentContentConverter.ConvertFileExtension(openingFileInfo.Extension);

                        Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentContentConverter.ConvertToPdf(bytes, dateiformat));
                        IsDocumentChanged = true;
                    }

                    // Marked handled whether or not a file name arrived.
                    e.Handled = true;

                    break;
                case ePdfControlAction.Opened:

                    e.Handled = true;

                    break;
                case ePdfControlAction.SaveToFileRequested:

                    // Suggests the stored file name of the dashboard document. The value is null
                    // when no document is loaded.
                    e.FileDialogFileName = AktDashboardDokument?.Dateiname;

                    break;
                case ePdfControlAction.WritingBytesToFile:

                    // Writes the current, possibly modified, PDF bytes to the path chosen in the
                    // save dialog, and awaits the write before marking the action handled.
                    await Document.GetModifiedDocumentDataAsync().ContinueWith(t => System.IO.File.WriteAllBytes(e.FileDialogFileName, t.Result));

                    e.Handled = true;

                    break;
            }
        }

        public override void OnCancel()
        {
            base.OnCancel();

            // Deletion runs through the background worker: BeginRefresh sends the delete request,
            // and EndRefresh then refreshes the task list.
            if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
            {
                RefreshData(MyPageBackgroundWorker.eAction.DeleteAufgabe);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // Loads the task together with its dashboard document, lookup lists, employees and
            // children. The result stays in _result for EndRefresh.
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest lRequest = new LohnRequest();

                lRequest.WorkflowAufgabe = AktAufgabe;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis, lRequest);

                _zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                // Starts from a copy of the dashboard document, then overwrites the fields the
                // user can edit in this view.
                var boDatei = new DataDmsDocumentLohn();
                boDatei.CopyFrom(AktDashboardDokument);

                boDatei.Bemerkung = AktDashboardDokument.Bemerkung;
                boDatei.DatumDokument = AktDashboardDokument.DatumDokument;
                // The billing period comes from the selected combo entry. Month and year come from
                // ZeitraumDokument, which follows the document date; while it is unset they stay as stored.
                boDatei.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
                // For example, a ZeitraumDokument of 1 March 2024 stores Monat 3 and Jahr 2024.
                boDatei.Monat = ZeitraumDokument == DateTime.MinValue ? AktDashboardDokument.Monat : ZeitraumDokument.Month;
                boDatei.Jahr = ZeitraumDokument == DateTime.MinValue ? AktDashboardDokument.Jahr : ZeitraumDokument.Year;
                // Zero is stored when no employee is set, and likewise for the child below.
                boDatei.MandantMitarbeiterLfdNr = AktuellerMitarbeiter?.InternetMandantLohnMitarbeiterLfdNr ?? 0;
                // SelectedKategorie is not null-checked here. CanExecuteCommandSave only allows
                // the save command while it is set.
                boDatei.FkLohnPersonalakteStichwortPostartLfdNr = SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr;
                boDatei.IsAlteVersion = AktDashboardDokument.IsAlteVersion;
                boDatei.IsNichtFuerMonatserfassung = AktDashboardDokument.IsNichtFuerMonatserfassung;
                boDatei.IsSchnellstmoeglichBearbeiten = AktDashboardDokument.IsSchnellstmoeglichBearbeiten;
                boDatei.FkInternetMandantMitarbeiterStammKindLfdNr = AktuellesKind?.InternetMandantMitarbeiterStammKindLfdNr ?? 0;

                // When the category number is not positive, the last entry of FilteredDokumenttyp
                // with a positive number is used. For example, numbers 0, 4 and 7 give 7. Saving
                // through CommandSave already requires a positive number, so this only applies
                // when SaveAufgabe is started another way.
                if (boDatei.FkLohnPersonalakteStichwortPostartLfdNr < 1)
                {
                    foreach (DataLohnBridalorDokumenttyp type in FilteredDokumenttyp)
                    {
                        if (type.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                        {
                            boDatei.FkLohnPersonalakteStichwortPostartLfdNr = type.FkLohnPersonalakteStichwortPostartLfdNr;
                        }
                    }
                }

                LohnRequest lRequest = new LohnRequest();
                lRequest.WorkflowAufgabe = AktAufgabe;
                lRequest.LohnPersonalakteDatei = boDatei;

                // New content is sent only after a file was opened. The call blocks on the
                // modified bytes, and the document is then evicted from MyDocumentCache.
                if (IsDocumentChanged)
                {
                    lRequest.Content = Document?.GetModifiedDocumentDataAsync().Result;

                    MyDocumentCache.ClearDocument(boDatei);
                }

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis, lRequest);
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
            {
                // Only the task is sent, and the server deletes it together with its document.
                LohnRequest lRequest = new LohnRequest();

                lRequest.WorkflowAufgabe = AktAufgabe;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.DeleteWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis, lRequest);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // Refreshes the task fields from the server copy.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                DataMitarbeiterportalDokumentPosteingangClient dokumentPosteingang = _result.MitarbeiterportalDokumentPosteingangClient.FirstOrDefault();

                if(dokumentPosteingang != null
                    && dokumentPosteingang.FkInternetMandantMitarbeiterErstelltLfdNr != dokumentPosteingang.FkInternetMandantMitarbeiterLfdNr)
                {
                    MitarbeiterPosteingangErstellt = dokumentPosteingang.MitarbeiterErstellt;
                }


                // Assigning the document starts its PDF rendering through the subscription in the
                // constructor. If no document came back, the rest of the load, including the
                // CheckButtons call at the end, is skipped.
                AktDashboardDokument = _result.DashboardDokument.FirstOrDefault();

                if (AktDashboardDokument == null)
                    return;

                // The document is read-only without write access, without a category number, or
                // once it is finalised (IsFestgeschrieben).
                if (AktDashboardDokument.Zugriff != MyGlobalEnums.eZugriff.Write ||
                    AktDashboardDokument.FkLohnPersonalakteStichwortPostartLfdNr < 1 ||
                    AktDashboardDokument.IsFestgeschrieben)
                    IsReadOnly = true;
                else
                    IsReadOnly = false;

                // Only document types with a positive category number are offered. If the result
                // has no list, the previous AllDokumenttypen is kept and copied into
                // FilteredDokumenttyp again.
                if (_result?.BridalorDokumenttypen != null)
                    AllDokumenttypen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(_result?.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
                FilteredDokumenttyp.Replace(AllDokumenttypen);

                // Periods are appended to the existing list rather than replacing it.
                if (_result?.ListeZeitraum != null)
                    TableZeitraum.AddRange(_result.ListeZeitraum);

                // A year below 1 means no period. A month below 1 falls back to January, so Jahr
                // 2024 with Monat 0 gives 1 January 2024.
                if (AktDashboardDokument.Jahr < 1)
                    ZeitraumDokument = DateTime.MinValue;
                else if (AktDashboardDokument.Monat < 1)
                    ZeitraumDokument = new DateTime(AktDashboardDokument.Jahr, 1, 1);
                else
                    ZeitraumDokument = new DateTime(AktDashboardDokument.Jahr, AktDashboardDokument.Monat, 1);


                // Selects the combo entry whose DatumVon equals the stored ZeitraumMonatserfassung
                // exactly. If several entries match, the last one wins.
                AktZeitraum.Clear();
                foreach (var zeitraum in TableZeitraum)
                {
                    if (zeitraum.DatumVon == AktDashboardDokument.ZeitraumMonatserfassung)
                        AktZeitraum = zeitraum;
                }

                // When no entry matched, an entry spanning the stored period's month is built,
                // labelled with the month name and year, and placed first in the list. For
                // example, 15 May 2024 yields 1 May to the end of May.
                if (AktZeitraum.DatumVon == DateTime.MinValue)
                {
                    AktZeitraum = new DataComboboxZeitraum();
                    AktZeitraum.DatumVon = AktDashboardDokument.ZeitraumMonatserfassung.BeginOfMonth();
                    AktZeitraum.DatumBis = AktDashboardDokument.ZeitraumMonatserfassung.EndOfMonth();
                    AktZeitraum.Bezeichnung = AktDashboardDokument.ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency);

                    TableZeitraum.Insert(0, AktZeitraum);
                }


                MitarbeiterlisteEnterprise.Replace(_result?.MitarbeiterlisteEnterprise);
                TableKinder.Replace(_result?.LohnMandantMitarbeiterStammKind);

                // SingleOrDefault throws if two employees share the number. The match is copied
                // into the existing AktuellerMitarbeiter object.
                var aktMitarbeiter = MitarbeiterlisteEnterprise?.SingleOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr.Equals(AktDashboardDokument.MandantMitarbeiterLfdNr));
                AktuellerMitarbeiter.CopyFrom(aktMitarbeiter);

                // The category is not preselected from the document, so saving stays disabled
                // until the user picks one.
                SelectedKategorie = null;
            }
            else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                // After saving or deleting, the surrounding task list is reloaded.
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
            {
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }

            CheckButtons();
        }

        public void CheckButtons()
        {
            // The extra-actions area appears once AktAuswahl records an action other than
            // KeineZuordnung, for example after a child is assigned. Both commands are then
            // re-queried.
            IsWeitereAktionenVisible = AktAuswahl.BridalorPosteingangActionType != BridalorPosteingangActionType.KeineZuordnung;

            this.CmdMitarbeiterClick.InvalidateCanExecute();
            this.CommandSave.InvalidateCanExecute();
        }

        /// <summary>
        /// Saving requires a category with a positive FkLohnPersonalakteStichwortPostartLfdNr. This
        /// mirrors the read-only rule applied on load.
        /// </summary>
        private bool CanExecuteCommandSave(object obj)
        {
            if (SelectedKategorie == null || SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr <= 0)
                return false;

            return true;
        }

        private void ExecuteCommandSave(object obj)
        {
            RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
        }

        /// <summary>
        /// Changes only through IsReadOnly, whose setter passes this property's name to
        /// SetPropertyEx.
        /// </summary>
        public bool IsReadWrite
        {
            get
            {
                return !_isReadOnly;
            }
        }


        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => this.SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
        }


        /// <summary>
        /// Selected billing period. Its DatumVon is saved as ZeitraumMonatserfassung.
        /// </summary>
        public DataComboboxZeitraum AktZeitraum
        {
            get { return aktZeitraum; }
            set { SetProperty(ref aktZeitraum, value); }
        }


        private DataDashboardDokument _aktDashboardDokument;
        public DataDashboardDokument AktDashboardDokument
        {
            get { return _aktDashboardDokument; }
            set { SetProperty(ref _aktDashboardDokument, value); }
        }
        public DataDmsDocumentBase DmsDocumentBase { get; set; }
        public DateTime ZeitraumDokument
        {
            get { return _zeitraumDokument; }
            set { SetProperty(ref _zeitraumDokument, value); }
        }

        private DelegateCommand _cmdMitarbeiterClick;
        /// <summary>
        /// Enabled only when the employee list has more than one entry, because with zero or one
        /// entry there is nothing to choose.
        /// </summary>
        public DelegateCommand CmdMitarbeiterClick
        {
            get
            {
                if (_cmdMitarbeiterClick == null)
                {
                    _cmdMitarbeiterClick = new DelegateCommand(ExecuteMitarbeiterAuswahl, CanExecuteMitarbeiterAuswahl);
                }

                return _cmdMitarbeiterClick;
            }

        }

        private DelegateCommand _commandSave;
        public DelegateCommand CommandSave
        {
            get
            {
                if (_commandSave == null)
                {
                    _commandSave = new DelegateCommand(ExecuteCommandSave, CanExecuteCommandSave);
                }

                return _commandSave;
            }

        }

        private DelegateCommand _commandKindzuweisen;
        public DelegateCommand CommandKindZuweisen
        {
            get
            {
                if (_commandKindzuweisen == null)
                {
                    _commandKindzuweisen = new DelegateCommand(ExecuteKindZuweisen);
                }

                return _commandKindzuweisen;
            }
        }

        private DelegateCommand _commandMitarbeiterAendern;
        public DelegateCommand CommandMitarbeiterAendern
        {
            get
            {
                if (_commandMitarbeiterAendern == null)
                {
                    _commandMitarbeiterAendern = new DelegateCommand(ExecuteMitarbeiterAendern);
                }

                return _commandMitarbeiterAendern;
            }

        }

        /// <summary>
        /// Replaces the AktuellerMitarbeiter instance with the dialog choice. If the dialog returns
        /// no choice, the current employee stays.
        /// </summary>
        private void ExecuteMitarbeiterAendern(object obj)
        {
            var dlg = new LohnPersonalaktePages.DlgMitarbeiterAuswaehlen(MitarbeiterlisteEnterprise,"MitarbeiterWaehlen-Titel");
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
                AktuellerMitarbeiter = dlg.Auswahl;
        }

        private void ExecuteKindZuweisen(object obj)
        {
            // Falls back to the employee of the task when no employee with a number is selected.
            var mitarbeiterId = AktuellerMitarbeiter != null && AktuellerMitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0 ? AktuellerMitarbeiter.InternetMandantLohnMitarbeiterLfdNr : AktAufgabe.FkInternetMandantMitarbeiterLfdNr;
            var dlg = new DlgKindVerwalten(AktAufgabe, mitarbeiterId);
            dlg.ShowDialog();

            // When a child was picked, it is recorded as the pending action with its first name, "
            // | " and birth date as the display value. It is also stored in AktuellesKind, which
            // saving writes as FkInternetMandantMitarbeiterStammKindLfdNr.
            var kind = dlg.KinderViewModel?.SelectedStammKind;
            if (kind != null)
            {
                AktAuswahl.Header = MyGlobal.GetTranslation("GlobalHeader-Kind");
                AktAuswahl.BridalorPosteingangActionType = BridalorPosteingangActionType.KindZuweisen;
                AktAuswahl.Wert = dlg.KinderViewModel?.SelectedStammKind.Vorname + " | " + kind.Geburtsdatum.ToGermanDateString();
                AktuellesKind = kind;
            }

            // Shows the extra-actions area now that AktAuswahl may hold KindZuweisen.
            CheckButtons();
        }

        private bool CanExecuteMitarbeiterAuswahl(object obj)
        {
            if (MitarbeiterlisteEnterprise.Count <= 1)
                return false;

            return true;
        }

        /// <summary>
        /// Copies the choice into the existing AktuellerMitarbeiter object instead of replacing it.
        /// </summary>
        private void ExecuteMitarbeiterAuswahl(object obj)
        {
            var dlg = new LohnAufgabenPages.DlgMitarbeiterAuswaehlen(MitarbeiterlisteEnterprise);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
                AktuellerMitarbeiter.CopyFrom(dlg.Auswahl);
        }

        public DataLohnBridalorDokumenttyp SelectedKategorie
        {
            get { return _selectedKategorie; }
            set {
                SetProperty(ref _selectedKategorie, value);
                // Re-queries the save command so the button follows the category selection.
                CommandSave.InvalidateCanExecute();
            }
        }

        public DataLohnMandantMitarbeiterStammKind AktuellesKind
        {
            get { return _aktuellesKind; }
            set { SetProperty(ref _aktuellesKind, value); }
        }

        public DataLohnMitarbeiterlisteEnterprise AktuellerMitarbeiter
        {
            get { return _aktuellerMitarbeiter; }
            set { SetProperty(ref _aktuellerMitarbeiter, value); }
        }

        private BridalorPosteingangAction _selectedAction;
        /// <summary>
        /// Setting it re-evaluates the buttons. CheckButtons itself reads AktAuswahl, not this
        /// value.
        /// </summary>
        public BridalorPosteingangAction SelectedAction
        {
            get { return _selectedAction; }
            set { SetProperty(ref _selectedAction, value);
                CheckButtons();
            }
        }

        private bool _isKinderAuswahlVisible;
        public bool IsKinderAuswahlVisible
        {
            get { return _isKinderAuswahlVisible; }
            set { SetProperty(ref _isKinderAuswahlVisible, value); }
        }

        private bool _isAUAuswahlVisible;
        public bool IsAUAuswahlVisible
        {
            get { return _isAUAuswahlVisible; }
            set { SetProperty(ref _isAUAuswahlVisible, value); }
        }

        private bool _isMitarbeiterAuswahlVisible;

        public bool IsMitarbeiterAuswahlVisible
        {
            get { return _isMitarbeiterAuswahlVisible; }
            set { SetProperty(ref _isMitarbeiterAuswahlVisible, value); }
        }

        private bool _isKindAusgewaehlt;
        public bool IsKindAusgewaehlt
        {
            get { return _isKindAusgewaehlt; }
            set { SetProperty(ref _isKindAusgewaehlt, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> FilteredDokumenttyp { get; set; }

        private Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> _allDokumenttypen;
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> AllDokumenttypen
        {
            get { return _allDokumenttypen; }
            set { SetProperty(ref _allDokumenttypen, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

        public UXWorkflowMitarbeiterportalDokumentPosteingangZurKenntnis ParentPage { get; set; }

        public List<BridalorPosteingangAction> TableActions { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnMandantMitarbeiterStammKind> TableKinder { get; set; }

        private bool _isWeitereAktionenVisible;
        public bool IsWeitereAktionenVisible
        {
            get { return _isWeitereAktionenVisible; }
            set
            {
                SetProperty(ref _isWeitereAktionenVisible, value);
            }
        }

        /// <summary>
        /// KeineZuordnung is 0, so a new WeitereAktionAuswahl starts without an action and the
        /// extra-actions area hidden.
        /// </summary>
        public enum BridalorPosteingangActionType
        {
            KeineZuordnung = 0,
            KindZuweisen = 1,
            AUZuweisen = 2,
            MitarbeiterAendern = 3
        }

        /// <summary>
        /// Holds the pending extra action and its display text. The action type raises no change
        /// notification, so CheckButtons must be called after it changes.
        /// </summary>
        public class WeitereAktionAuswahl : BindableBase
        {
            public BridalorPosteingangActionType BridalorPosteingangActionType { get; set; }

            private string _header;

            public string Header
            {
                get { return _header; }
                set { SetProperty(ref _header, value); }
            }

            private string _wert;
            public string Wert
            {
                get { return _wert; }
                set { SetProperty(ref _wert, value); }
            }
        }

        private WeitereAktionAuswahl _aktAktion;
        public WeitereAktionAuswahl AktAuswahl
        {
            get { return _aktAktion; }
            set { SetProperty(ref _aktAktion, value); }
        }

        public class BridalorPosteingangAction
        {
            public string Header { get; set; }
            public BridalorPosteingangActionType BridalorPosteingangActionType { get; set; }
        }

        private UserControls.MyBridalorSplitButton _actionButton;
        /// <summary>
        /// Created on first access with two sub-actions, assigning a child and changing the
        /// employee. The constructor adds it to DynamicButtons.
        /// </summary>
        public UserControls.MyBridalorSplitButton ActionButton
        {
            get
            {
                if (_actionButton == null)
                {
                    _actionButton = new UserControls.MyBridalorSplitButton();
                    _actionButton.PrimaryBezeichnung = global::drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-WeitereAktionen");
                    _actionButton.IconUnicode = "bolt";
                    _actionButton.SubActions = new List<SubAction>() {
                        new SubAction(){ Bezeichnung = global::drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-KindZuordnen"), IconUnicode="child", Command=CommandKindZuweisen },
                        new SubAction(){ Bezeichnung = global::drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-MitarbeiterAendern"), IconUnicode="user", Command=CommandMitarbeiterAendern } 
                    };
                }

                return _actionButton;
            }

        }

        private global::zendedor.Controls.PdfControl.PdfControlToolBarOptions _defaultToolbarOptions;
        public PdfControlToolBarOptions DefaultToolbarOptions
        {
            get
            {
                // Created lazily from DefaultBridalorOptionsVorlagen on first access and reused
                // afterwards.
                return _defaultToolbarOptions ?? (_defaultToolbarOptions = zendedor.Controls.PdfControl.PdfControlToolBarOptions.DefaultBridalorOptionsVorlagen);
            }
        }

        private IMyPdfDocument _myPdfDocument;
        /// <summary>
        /// The PDF currently shown. It is filled from the dashboard document or from an opened
        /// file, and saving and writing to disk read its modified bytes.
        /// </summary>
        public IMyPdfDocument Document
        {
            get => _myPdfDocument;
            set => this.SetProperty(ref _myPdfDocument, value);
        }

        private global::drateTro.Global.MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Set only by the LoadAufgabe branch of BeginRefresh and read by EndRefresh for that
        /// action.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Set when a file is opened through the PDF control. It decides whether saving sends
        /// content and clears the cached copy.
        /// </summary>
        public bool IsDocumentChanged { get; private set; }

        /// <summary>
        /// Invoked with the PDF control so its actions reach PdfControl_PdfAction.
        /// </summary>
        public ReactiveCommand<object, RxVoid> CommandLoadPdfControl { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> MitarbeiterlisteEnterprise { get; set; }

        /// <summary>
        /// Name of the creating employee, shown only when it differs from the document's employee.
        /// </summary>
        public string MitarbeiterPosteingangErstellt
        {
            get => _mitarbeiterPosteingangErstellt;
            set => this.SetProperty(ref _mitarbeiterPosteingangErstellt, value);
        }
    }
}
