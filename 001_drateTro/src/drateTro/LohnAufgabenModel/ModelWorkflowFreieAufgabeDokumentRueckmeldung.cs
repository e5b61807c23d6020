/*
 * Drives a page for reviewing a document that was returned on a free workflow task: it loads the
 * task, its conversation, the document's metadata, document types, periods and employees, shows
 * the document as a PDF, and saves or deletes the task. BeginRefresh makes the web API calls and
 * keeps the load response in _result, so EndRefresh must follow it to copy that response into the
 * bound properties. Assigning AktDmsDocumentLohn starts an asynchronous load of its content into
 * Document. Opening a file through the PDF control replaces Document and sets IsDocumentChanged,
 * which makes the save upload the new bytes. Saving is enabled only while a category with a
 * positive key is selected, and each load clears that selection.
 */
using zendedor.Controls;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.LohnAufgabenPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.TransitionEffects;
using Telerik.Windows.Data;
using Telerik.Windows.Data.QueryOperators;
using Telerik.Windows.Documents.Fixed.Model.Content.Texts;
using Telerik.Windows.Documents.Spreadsheet.Model;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
	public class ModelWorkflowFreieAufgabeDokumentRueckmeldung : ModelLohnAufgabenBase
	{
		/// <summary>
		/// One conversation entry for display: EndRefresh fills the request from the first
		/// conversation message and the answer from the last message, or from an upload note.
		/// </summary>
		public class UserMessage
		{
			public string Author { get; set; }
			public string Message { get; set; }
			public DateTime Date { get; set; }
		}

		private privoRo.Lohn.Workflow.DataBridalorFreieAufgabeClient _aktFreiaufgabe;
		private privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise _aktuellerMitarbeiter;
		private UserMessage _userAnfrage;
		private UserMessage _userAntwort;
		public DataDmsDocumentLohn _selectedDocument;

		/// <summary>
		/// Every collection and object property is given an empty instance here, so bindings have
		/// targets before the first load and EndRefresh's CopyFrom calls on AktFreiaufgabe and
		/// AktuellerMitarbeiter have an object to copy into.
		/// </summary>
		public ModelWorkflowFreieAufgabeDokumentRueckmeldung(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
		{
			UserAnfrage = new UserMessage();
			UserAntwort = new UserMessage();
			AktDmsDocumentLohn = new DataDmsDocumentLohn();
			AktFreiaufgabe = new DataBridalorFreieAufgabeClient();
			AktDmsDocumentLohn.Bemerkung = "";
			DmsDocumentBase = null;
			TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
			TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
			FilteredDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			MitarbeiterlisteEnterprise = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
			AllDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			AktuellerMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
			AktZeitraum = new DataComboboxZeitraum();
			// The view passes its PDF control as the parameter; the handler is attached only when
			// the argument is a MyPdfControl, and any other value is ignored.
			CommandLoadPdfControl = ReactiveCommand.Create<object, RxVoid>(o =>
			{
				if (o is MyPdfControl pdfControl)
				{
					pdfControl.PdfAction += PdfControl_PdfAction;
				}
				return RxVoid.Default;
			});
			_zugriffsrechte = new Global.MyZugriffsrechte();
			CheckButtons();
			DynamicButtons.Clear();
			RadButton buttonSave = CreateDefaultConfirmButton(null);
			RadButton buttonCancel = CreateDefaultCancelButton();
			buttonSave.Content = MyGlobal.GetTranslation("GlobalHeader-Speichern");
			buttonSave.Command = CommandSave;
			buttonCancel.Content = MyGlobal.GetTranslation("GlobalHeader-Loeschen");
			DynamicButtons.Add(buttonSave);
			DynamicButtons.Add(buttonCancel);
			DefaultToolbarOptions.ShowScanCommand = false;

			// The Where clause drops null values. The guard below also skips documents with an
			// empty Id, such as the placeholder created above. Load or conversion errors are
			// swallowed, so Document keeps its previous value.
			this.WhenAnyValue(x => x.AktDmsDocumentLohn)
				.Where(_ => AktDmsDocumentLohn != null)
				.Subscribe(async (DataDmsDocumentLohn document) =>
				{
					if (document == null || document.Id.Equals(Guid.Empty))
					{
						return;
					}
					try
					{
						Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentContentConverter.ConvertToPdf(Global.MyDocumentCache.GetDocument(document), document.Dateiformat));
					}
					catch { }
				});
		}

		/// <summary>
		/// Reacts to the PDF control's steps. Setting Handled takes a step over from the control,
		/// and setting Cancel stops the open. The file is read, converted to PDF and stored here,
		/// so the save can upload it.
		/// </summary>
		private async Task PdfControl_PdfAction(object sender, PdfActionEventArgs e)
		{
			if(e.Action == ePdfControlAction.OpenRequested)
			{
				// If the user declines to overwrite, the open is cancelled. If the user agrees,
				// the chosen file replaces the document instead of being merged, and the file
				// dialog starts in the user's Personal folder.
				if (!MyRadWindow.ConfirmFluent("GlobalHeader-FrageDokumentUeberschreiben", false, null))
				{
					e.Cancel = true;
				}
				else
				{
					e.MergeDocuments = false;
					e.FileDialogInitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}
            }
			else if(e.Action == ePdfControlAction.Opening)
            {
				// Only the first selected file is used. Its extension picks the source format for
				// the conversion to PDF.
				if(e.OpeningFileNames != null && e.OpeningFileNames.Length > 0)
                {
					var file = new FileInfo(e.OpeningFileNames[0]);
					byte[] doc = File.ReadAllBytes(file.FullName);
					var format = MyDocumentContentConverter.ConvertFileExtension(file.Extension);
					Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentContentConverter.ConvertToPdf(doc, format));
                    IsDocumentChanged = true;
                }
				e.Handled = true;
            }
            else if(e.Action == ePdfControlAction.Opened)
            {
                e.Handled = true;
            }
            else if (e.Action == ePdfControlAction.SaveToFileRequested) {
				e.FileDialogFileName = AktDmsDocumentLohn?.Dateiname;
            }
            else if (e.Action == ePdfControlAction.WritingBytesToFile) {
				// t.Result rethrows inside the continuation if reading the modified data failed,
				// so no file is written in that case.
				await Document.GetModifiedDocumentDataAsync().ContinueWith(t=> {
					File.WriteAllBytes(e.FileDialogFileName, t.Result);
				});
                e.Handled = true;
            }
		}

		public override void OnCancel()
		{
			base.OnCancel();
			// The base cancel runs first. The task is deleted only after confirmation, by running
			// the DeleteAufgabe action through RefreshData.
			if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen", false, (ContentControl)null))
			{
				RefreshData(MyPageBackgroundWorker.eAction.DeleteAufgabe);
			}
		}

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.BeginRefresh(action);
			// The response is only stored here; EndRefresh applies it, and the access rights are
			// initialised from the same response.
			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				var request = new LohnRequest();
				request.WorkflowAufgabe = AktAufgabe;
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFreieAufgabeDokumentRueckmeldungWorkflow, request);
                _zugriffsrechte.Init(_result);
			}
			else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
			{
                // Builds a fresh record from the current document, then overwrites the fields
                // edited on the page. Month and year come from ZeitraumDokument, and a missing
                // employee is sent as 0.
                var upd = new DataDmsDocumentLohn();
                upd.CopyFrom(AktDmsDocumentLohn);
                upd.Bemerkung = AktDmsDocumentLohn.Bemerkung;
                upd.DatumDokument = AktDmsDocumentLohn.DatumDokument;
                upd.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
                upd.Monat = ZeitraumDokument.Month;
                upd.Jahr = ZeitraumDokument.Year;
                upd.MandantMitarbeiterLfdNr = AktuellerMitarbeiter?.InternetMandantLohnMitarbeiterLfdNr ?? 0;
                upd.FkLohnPersonalakteStichwortPostartLfdNr = SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr;
                upd.IsAlteVersion = AktDmsDocumentLohn.IsAlteVersion;
                upd.IsNichtFuerMonatserfassung = AktDmsDocumentLohn.IsNichtFuerMonatserfassung;
                upd.IsSchnellstmoeglichBearbeiten = AktDmsDocumentLohn.IsSchnellstmoeglichBearbeiten;
				// Fallback when the category has no positive key. The loop does not break, so the
				// last positive key wins; for keys 0, 3 and 7 in that order, 7 is used.
				if (upd.FkLohnPersonalakteStichwortPostartLfdNr < 1)
				{
					foreach(var dokumenttyp in FilteredDokumenttyp)
					{
						if(dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr > 0)
							upd.FkLohnPersonalakteStichwortPostartLfdNr = dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
					}
				}
                var request = new LohnRequest();
				request.WorkflowAufgabe = AktAufgabe;
				request.LohnPersonalakteDatei = upd;
				// Content is sent only when the PDF was replaced through the control. .Result
				// blocks until the bytes are ready, and the cache entry is cleared so that the
				// next load fetches the new content.
				if (IsDocumentChanged)
				{
					request.Content = Document?.GetModifiedDocumentDataAsync().Result;
					MyDocumentCache.ClearDocument(upd);
				}
				WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFreieAufgabeDokumentRueckmeldungWorkflow, request);
			}
			else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
			{
				var request = new LohnRequest();
				request.WorkflowAufgabe = AktAufgabe;
				WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFreieAufgabeDokumentRueckmeldungWorkflow, request);
			}
		}

		public DataDmsDocumentBase DmsDocumentBase { get; set; }

		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.EndRefresh(action);
			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				// The task and free-task data are copied into the existing instances, so bindings
				// to those objects stay attached.
				AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
				AktFreiaufgabe.CopyFrom(_result.BridalorFreieAufgabeClient);

				if(AktFreiaufgabe != null)
				{
					var firstmessage = AktFreiaufgabe.Conversations.FirstOrDefault();
					var lastmessage = AktFreiaufgabe.Conversations.LastOrDefault();
					if(firstmessage != null)
					{
						UserAnfrage = new UserMessage()
						{
							Author = firstmessage.Author,
							Date = firstmessage.Date,
							Message = firstmessage.Text
						};
                    }
					// The reference check stops a single message from being used as both the
					// request and the answer. With one message, or an empty last text, the answer
					// becomes an upload note dated with the task's LastUpdate.
					if (lastmessage != null && lastmessage != firstmessage && !string.IsNullOrEmpty(lastmessage.Text))
					{
						UserAntwort = new UserMessage()
						{
							Author = lastmessage.Author,
							Date = lastmessage.Date,
							Message = lastmessage.Text
						};
					}
					else
					{
						UserAntwort = new UserMessage()
						{
							Date = AktFreiaufgabe.LastUpdate,
							Message = "Dokument hochgeladen"
						};
					}
				}

				AktDmsDocumentLohn = _result.LohnPersonalakteDatei;

				// Without a document, the method returns here. Read-only state, lists and employee
				// stay as they were, and the CheckButtons call at the end is skipped.
				if (AktDmsDocumentLohn == null) return;
                // The page is editable only with write access, a positive category key and a
                // document that is not festgeschrieben.
                IsReadOnly = AktDmsDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write || AktDmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1 || AktDmsDocumentLohn.IsFestgeschrieben;
                if (_result?.BridalorDokumenttypen != null) {
					// Types without a positive key are dropped, because such a key would keep the
					// save disabled.
					AllDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>(_result.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
				}
				FilteredDokumenttyp.Replace(AllDokumenttypen);

				if (_result?.ListeZeitraum != null)
				{
					// AddRange appends to the entries already in TableZeitraum.
					TableZeitraum.AddRange(_result.ListeZeitraum);
				}

				// Missing year: use the current date. Year without month: use January 1 of that
				// year. Otherwise: use the first day of the stored month.
				if (AktDmsDocumentLohn.Jahr < 1)
					ZeitraumDokument = System.DateTime.Now;
				else if (AktDmsDocumentLohn.Monat < 1)
					ZeitraumDokument = new DateTime(AktDmsDocumentLohn.Jahr, 1, 1);
				else
					ZeitraumDokument = new DateTime(AktDmsDocumentLohn.Jahr, AktDmsDocumentLohn.Monat, 1);

				AktZeitraum.Clear();
				// The loop does not break, so when several entries share the document's DatumVon,
				// the last one becomes the selection.
				foreach (var aktZeitraum in TableZeitraum)
				{
					if (aktZeitraum.DatumVon == AktDmsDocumentLohn.ZeitraumMonatserfassung)
						AktZeitraum = aktZeitraum;
				}

				// A DatumVon of MinValue means no entry matched. A month entry is then built from
				// ZeitraumMonatserfassung, labelled "MMMM yyyy" in the app's culture, and put
				// first so the selection has an item to show.
				if (AktZeitraum.DatumVon == DateTime.MinValue)
				{
					AktZeitraum = new DataComboboxZeitraum();
					AktZeitraum.DatumVon = AktDmsDocumentLohn.ZeitraumMonatserfassung.BeginOfMonth();
					AktZeitraum.DatumBis = AktDmsDocumentLohn.ZeitraumMonatserfassung.EndOfMonth();
					AktZeitraum.Bezeichnung = AktDmsDocumentLohn.ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency);
					TableZeitraum.Insert(0, AktZeitraum);
				}
				MitarbeiterlisteEnterprise.Replace(_result?.MitarbeiterlisteEnterprise);
				// SingleOrDefault throws if more than one employee carries the document's LfdNr.
				AktuellerMitarbeiter.CopyFrom(MitarbeiterlisteEnterprise?.SingleOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr.Equals(AktDmsDocumentLohn.MandantMitarbeiterLfdNr)));
				// Clearing the category disables saving until the user picks a type again.
				SelectedKategorie = null;
			}

			else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
			{
				// After a save or a delete, the task list is reloaded.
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
			CommandSave.InvalidateCanExecute();
		}

		public bool IsReadWrite => !_isReadOnly;

		private bool _isReadOnly;
		public bool IsReadOnly
		{
			get => _isReadOnly;
			set
			{
				this.SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
			}
		}

        public DataComboboxZeitraum AktZeitraum { get => aktZeitraum; set => this.SetProperty(ref aktZeitraum, value, nameof(AktZeitraum)); }
		public DataDmsDocumentLohn AktDmsDocumentLohn { get => _aktDmsDocumentLohn; set => SetProperty(ref _aktDmsDocumentLohn, value, nameof(AktDmsDocumentLohn)); }

		private DateTime _zeitraumDokument;
        private MyZugriffsrechte _zugriffsrechte;
        private DataComboboxZeitraum aktZeitraum;
        private LohnResult _result;

        public DateTime ZeitraumDokument { get => _zeitraumDokument; set => SetProperty(ref _zeitraumDokument, value, nameof(ZeitraumDokument)); }

        private DelegateCommand _commandSave;

        /// <summary>
        /// Created on first access, so CheckButtons in the constructor already builds the command.
        /// </summary>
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

        /// <summary>
        /// Saving needs a selected category with a positive key. The setter of SelectedKategorie
        /// and CheckButtons re-evaluate this check.
        /// </summary>
        private bool CanExecuteCommandSave(object obj)
        {
            return SelectedKategorie != null && SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr > 0;
        }
        private void ExecuteCommandSave(object obj)
        {
            RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
        }

        private DataLohnBridalorDokumenttyp _selectedKategorie;
        public DataLohnBridalorDokumenttyp SelectedKategorie {
            get => _selectedKategorie;
            set {
                SetProperty(ref _selectedKategorie, value, nameof(SelectedKategorie));
                CommandSave.InvalidateCanExecute();
            }
        }

        public DataLohnMitarbeiterlisteEnterprise AktuellerMitarbeiter { get => _aktuellerMitarbeiter; set => SetProperty(ref _aktuellerMitarbeiter, value, nameof(AktuellerMitarbeiter)); }
        

		private RadObservableCollection<DataLohnBridalorDokumenttyp> _allDokumenttypen;
        public RadObservableCollection<DataLohnBridalorDokumenttyp> AllDokumenttypen { get => _allDokumenttypen; set => SetProperty(ref _allDokumenttypen, value, nameof(AllDokumenttypen)); }

        private IMyPdfDocument _myPdfDocument;
        private PdfControlToolBarOptions _defaultToolbarOptions;

        /// <summary>
        /// Created once from DefaultBridalorOptionsVorlagen. The constructor then hides the scan
        /// command on this instance.
        /// </summary>
        public PdfControlToolBarOptions DefaultToolbarOptions => _defaultToolbarOptions ?? (_defaultToolbarOptions = PdfControlToolBarOptions.DefaultBridalorOptionsVorlagen);

        public IMyPdfDocument Document { get => _myPdfDocument; set => SetProperty(ref _myPdfDocument, value, nameof(Document)); }

		public DataBridalorFreieAufgabeClient AktFreiaufgabe { get => _aktFreiaufgabe; set => SetProperty(ref _aktFreiaufgabe, value, nameof(AktFreiaufgabe)); }
		public UserMessage UserAnfrage { get => _userAnfrage; set => SetProperty(ref _userAnfrage, value, nameof(UserAnfrage)); }
		public UserMessage UserAntwort { get => _userAntwort; set => SetProperty(ref _userAntwort, value, nameof(UserAntwort)); }


        /// <summary>
        /// Set to true only in the PDF control's Opening step. It decides whether the save sends
        /// the document bytes.
        /// </summary>
        public bool IsDocumentChanged { get; private set; }
        public ReactiveCommand<object, RxVoid> CommandLoadPdfControl { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> MitarbeiterlisteEnterprise { get; set; }

        public UXWorkflowFreieAufgabenDokumentRueckmeldung ParentPage { get; set; }
        public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
		public RadObservableCollection<DataLohnBridalorDokumenttyp> FilteredDokumenttyp { get; set; }
        public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
		private DataDmsDocumentLohn _aktDmsDocumentLohn;
    }
}
