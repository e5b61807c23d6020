/*
 * Holds the editing state for one DataComplianceStammDokument and runs its load, save, file
 * upload, preview and assignment operations as ReactiveUI commands that call WebApiLohn.
 * CommandSelectComplianceStammDokumente is the hub: save, task creation and every assignment
 * change re-execute it with AktDokument, and its main-thread subscriber replaces AktDokument and
 * rebuilds every lookup table and selection from the result. The commands read and write
 * AktDokument as shared state, and six of them report progress through the same IsBusy flag. The
 * first load happens at construction, because the WhenAnyValue subscription on the filter and
 * trigger properties emits once when it is attached. Command availability comes from observables
 * over AktDokument and GridSelectionCount, so a new document must be saved before employees can be
 * assigned.
 */
using zendedor.Controls.PdfControl;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using privoRo.Lohn.Compliance;
using privoRo.Lohn.Dokumentvorlagen;
using Microsoft.Win32;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;
using DlgMitarbeiterAuswaehlen = drateTro.UserControls.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnLohnarchivModel
{
	/// <summary>
	/// Implements IMyModelBackgroundWorker with empty BeginRefresh and EndRefresh; busy state is
	/// tracked through IsBusy from the commands' IsExecuting streams instead.
	/// </summary>
	public class ModelLohnarchivComplianceDokumentEdit : BindableBase, IMyModelBackgroundWorker
	{
		public ReactiveCommand<RxVoid, LohnResult> CommandSave { get; }
		/// <summary>
		/// Central reload command: its result subscriber rebuilds all tables, and the other
		/// commands' subscribers re-execute it with AktDokument after they finish.
		/// </summary>
		public ReactiveCommand<DataComplianceStammDokument, LohnResult> CommandSelectComplianceStammDokumente { get; set; 

		}
		/// <summary>
		/// Takes the InternetMandantLohnMitarbeiterLfdNr of one employee and has no can-execute
		/// gate of its own; CommandAddMitarbeiter is the gated entry point that calls it.
		/// </summary>
		public ReactiveCommand<int, LohnResult> CommandAddMitarbeiterManuellComplianceStammDokumentZuordnung { get; set; }
		public ReactiveCommand<RxVoid, RxVoid> CommandAddMitarbeiter { get; set; }
		public ReactiveCommand<RxVoid, RxVoid> CommandRemoveMitarbeiter { get; set; }

        public ReactiveCommand<RxVoid, LohnResult> CommandComplianceAufgabenErstellen { get; set; }
        public ReactiveCommand<RxVoid, LohnResult> CommandUploadDocxClick { get; set; }
        public ReactiveCommand<object, LohnResult> CommandPreviewComplianceAblage { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandAddMitarbeiterDynamisch { get; set; }
        public ReactiveCommand<object, RxVoid> CommandRemoveMitarbeiterComplianceAblage { get; set; }

        /// <summary>
        /// Filled once in the constructor with only four eArtVorlage values, so the user can pick
        /// only those; other values can still arrive on a loaded document.
        /// </summary>
        public IEnumerable<DataComplianceStammDokument.eArtVorlage> TableArtVorlagen { get; }

        /// <summary>
        /// Set after each load by matching AblageFileLfdNr against
        /// AktDokument.FkAblageFileVorlageLfdNr; Save sends its Id as the file for
        /// AnschreibenAllgemein and StandardFremdsprache.
        /// </summary>
        private DataDokumentvorlage? _selectedVorlage;

		public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
		public RadObservableCollection<DataComplianceStammDokumentMandant> TableMandantenSelected { get; set; }
		public RadObservableCollection<DataLohnMandant> TableMandantenAlle { get; set; }
		public RadObservableCollection<DataArbeitsmittelStammKategorie> TableArbeitsmittelKategorien { get; set; }
		public RadObservableCollection<DataCombobox<DataComplianceStammDokument.eArtUnterschrift>> TableArtUnterschrift { get; set; }

		/// <summary>
		/// Receives an uploaded Docx or Pdf file (replaced on upload, copied into on load); Save
		/// requires its Id to be non-empty for those two ArtVorlage values.
		/// </summary>
		private DataDmsDocumentLohn? _document;
		public DataDmsDocumentLohn? Document {
			get { return _document; }
			set { SetProperty(ref _document, value); }
		}
		/// <summary>
		/// Replaced on every load and after a successful save; the WhenAnyValue chains on
		/// AktDokument's properties follow the newly assigned instance.
		/// </summary>
		private DataComplianceStammDokument _aktDokument;
		public DataComplianceStammDokument AktDokument {
			get { return _aktDokument; }
			set { SetProperty(ref _aktDokument, value); }
		}
		private List<DataDokumentvorlage>? _tableVorlagen;
		public List<DataDokumentvorlage>? TableVorlagen {
			get { return _tableVorlagen; }
			set { SetProperty(ref _tableVorlagen, value); }
		}
		/// <summary>
		/// Replaced on each load; CommandAddMitarbeiter reads it to leave already assigned
		/// employees out of the selection dialog.
		/// </summary>
		public RadObservableCollection<DataComplianceDokumentAblageFileClient> TableDokumenteZuordnungen {
			get { return _tableDokumenteZuordnungen; }
			set { SetProperty(ref _tableDokumenteZuordnungen, value); }
		}

		public DataDokumentvorlage? SelectedVorlage {
			get { return _selectedVorlage; }
			set { SetProperty(ref _selectedVorlage, value); }
		}

		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
		/// <summary>
		/// True only when AktDokument has a positive ComplianceStammDokumentLfdNr, that is once the
		/// document has been stored.
		/// </summary>
		private bool _canModifyMitarbeiter;
		private PdfControlToolBarOptions? _defaultToolbarOptions;

		public bool CanModifyMitarbeiter {
			get { return _canModifyMitarbeiter; }
			set { SetProperty(ref _canModifyMitarbeiter, value); }
		}
		/// <summary>
		/// Fed by OnGridSelectionChanged and used as a gate: more than zero selected rows enables
		/// removal, exactly one enables preview. With two rows selected, removal is available and
		/// preview is not.
		/// </summary>
		public int GridSelectionCount {
			get { return _gridSelectionCount; }
			set { SetProperty(ref _gridSelectionCount, value); }
		}
		/// <summary>
		/// Order matters here: the collections and the TableMandantenSelected handler must exist
		/// before the first load. The load subscriber must be attached before the final
		/// WhenAnyValue subscription starts that load, because a command result emitted with no
		/// subscriber is not handled.
		/// </summary>
		public ModelLohnarchivComplianceDokumentEdit(DataComplianceStammDokument complianceStammDokument)
		{
			// DefaultToolbarOptions is created lazily on this first access, so the option is set
			// on the instance the view later reads.
			DefaultToolbarOptions.ShowOpenCommand = false;
			AktDokument = complianceStammDokument;
			TableDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			TableArbeitsmittelKategorien = new RadObservableCollection<DataArbeitsmittelStammKategorie>();
			TableMandantenSelected = new RadObservableCollection<DataComplianceStammDokumentMandant>();
			// Attached before any load so that the Replace call in the load subscriber recomputes
			// SelectedMandant.
			TableMandantenSelected.CollectionChanged += TableMandantenSelected_CollectionChanged;
			TableMandantenAlle = new RadObservableCollection<DataLohnMandant>();
			// Starts from DataComplianceStammDokument.TableArtUnterschrift, the list of signature
			// kinds offered for selection.
			TableArtUnterschrift = new RadObservableCollection<DataCombobox<DataComplianceStammDokument.eArtUnterschrift>>(DataComplianceStammDokument.TableArtUnterschrift);
			Document = new DataDmsDocumentLohn();
			// A placeholder so that upload and Save can read
			// FkLohnPersonalakteStichwortPostartLfdNr before the first load has completed.
			SelectedDokumenttyp = new DataLohnBridalorDokumenttyp();
			TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
			TableDokumenteZuordnungen = new RadObservableCollection<DataComplianceDokumentAblageFileClient>();
			// Filters all enum values down to the four offered kinds. AnschreibenUrlaub and
			// AnschreibenMitarbeiter are not in this list but are still recognised below when a
			// loaded document carries them.
			TableArtVorlagen = new List<DataComplianceStammDokument.eArtVorlage>(Enum.GetValues(typeof(DataComplianceStammDokument.eArtVorlage)).Cast<DataComplianceStammDokument.eArtVorlage>()).Where(a => a == DataComplianceStammDokument.eArtVorlage.AnschreibenAllgemein || a == DataComplianceStammDokument.eArtVorlage.StandardFremdsprache || a == DataComplianceStammDokument.eArtVorlage.Docx || a == DataComplianceStammDokument.eArtVorlage.Pdf);

            this
				.WhenAnyValue(_ => _.AktDokument)
				.Subscribe(complianceDokument =>
				{
					// Skips null so that the flag keeps its last value during a reassignment; a
					// new document with LfdNr 0 yields false.
					if (complianceDokument == null) { return; }
					CanModifyMitarbeiter = complianceDokument.ComplianceStammDokumentLfdNr > 0;
				});
			this
				.WhenAnyValue(_ => _.AktDokument.ArtUnterschrift)
				.Subscribe(artUnterschrift =>
				{
					// Only ElektronischeSignatur shows the signature location; every other value,
					// including Unbekannt, hides it.
					IsSignaturLocationVisible = artUnterschrift == DataComplianceStammDokument.eArtUnterschrift.ElektronischeSignatur;
				});

			this
				.WhenAnyValue(_ => _.AktDokument.ArtVorlage)
				.Subscribe(artVorlagen =>
				{
					// Derives the view flags from the template kind. For example, Pdf gives IsDocX
					// false, IsPdf true and IsCanUpload true, while AnschreibenAllgemein makes all
					// of these false.
					IsAnschreibenUrlaub = artVorlagen == DataComplianceStammDokument.eArtVorlage.AnschreibenUrlaub || artVorlagen == DataComplianceStammDokument.eArtVorlage.AnschreibenMitarbeiter;
                    IsDocX = artVorlagen == DataComplianceStammDokument.eArtVorlage.Docx;
					IsPdf = artVorlagen == DataComplianceStammDokument.eArtVorlage.Pdf;
					IsCanUpload = IsDocX || IsPdf;
                });

            // Save only needs a document object, so it is also enabled for a new, unsaved
            // document.
            var isCanExecute = this
                .WhenAnyValue(x => x.AktDokument, (DataComplianceStammDokument complianceDokument) => complianceDokument != null);

            // Requires a stored document (LfdNr above 0). Adding employees, dynamic assignment and
            // task creation stay disabled until the first save has reloaded a numbered
            // AktDokument.
            var isUpdateExecut = this
                .WhenAnyValue(x => x.AktDokument, (complianceDokument) => complianceDokument != null ? complianceDokument.ComplianceStammDokumentLfdNr > 0 : false);

            var isGreaterZero = this
				.WhenAnyValue(x => x.GridSelectionCount, (count) => count > 0);

			var isSameOne = this
				.WhenAnyValue(x => x.GridSelectionCount, (count) => count == 1);

			CommandSave = ReactiveCommand.CreateFromObservable(Save, isCanExecute);
			CommandSelectComplianceStammDokumente = ReactiveCommand.CreateFromObservable<DataComplianceStammDokument, LohnResult>(SelectComplianceStammDokumente);
            // Runs synchronously and opens a modal dialog. The command produces no LohnResult; the
            // reload comes from the manual assignment command it triggers.
            CommandAddMitarbeiter = ReactiveCommand.Create<RxVoid, RxVoid>(_ =>
            {
                // Works on a copy so TableMitarbeiter stays intact. For example, with employees 5,
                // 7 and 9 where 7 already appears as FkInternetMandantMitarbeiterLfdNr in
                // TableDokumenteZuordnungen, the dialog offers 5 and 9.
                var tempTableMitarbeiter = TableMitarbeiter.ToList();
                tempTableMitarbeiter.RemoveAll(_ => TableDokumenteZuordnungen.Any(m => m.FkInternetMandantMitarbeiterLfdNr == _.InternetMandantLohnMitarbeiterLfdNr));

                DlgMitarbeiterAuswaehlen dlgMitarbeiterAuswaehlen = new DlgMitarbeiterAuswaehlen(tempTableMitarbeiter);
                dlgMitarbeiterAuswaehlen.ShowDialog();

                if (dlgMitarbeiterAuswaehlen.Auswahl != null)
                {
                    // Subscribe is required because the observable returned by Execute does no
                    // work until it is subscribed; when the call completes, its subscriber
                    // reloads.
                    CommandAddMitarbeiterManuellComplianceStammDokumentZuordnung.Execute(dlgMitarbeiterAuswaehlen.Auswahl.InternetMandantLohnMitarbeiterLfdNr).Subscribe();
                }
                return RxVoid.Default;
            }, isUpdateExecut);

            // The remaining commands share isUpdateExecut, except removal and preview, which
            // depend on the grid selection count.
            CommandAddMitarbeiterDynamisch = ReactiveCommand.CreateFromObservable(AddMitarbeiterDynamisch, isUpdateExecut);
            CommandRemoveMitarbeiterComplianceAblage = ReactiveCommand.CreateFromObservable<object, RxVoid>(RemoveMitarbeiterComplianceAblage, isGreaterZero);
            CommandRemoveMitarbeiter = ReactiveCommand.Create<RxVoid, RxVoid>(_ => RxVoid.Default, isUpdateExecut);

            CommandAddMitarbeiterManuellComplianceStammDokumentZuordnung = ReactiveCommand.CreateFromObservable<int, LohnResult>(AddMitarbeiterManuellComplianceStammDokumentZuordnung);
            CommandComplianceAufgabenErstellen = ReactiveCommand.CreateFromObservable(ComplianceAufgabenErstellen, isUpdateExecut);
            CommandPreviewComplianceAblage = ReactiveCommand.CreateFromObservable<object, LohnResult>(CompliancePreviewComplianceAblage, isSameOne);

            // Opens a file dialog whose filter matches the current kind. If IsDocX and IsPdf are
            // both false, no filter is set. Cancelling returns an empty LohnResult, which the
            // upload subscriber ignores.
            this.CommandUploadDocxClick = ReactiveCommand.Create<RxVoid, LohnResult>(_ =>
            {
                var openDialog = new OpenFileDialog();

                if (IsDocX)
                {
                    openDialog.Filter = "Word Documents|*.docx";
                }
                else if (IsPdf)
                {
                    openDialog.Filter = "Pdf Documents|*.pdf";
                }

                if (openDialog.ShowDialog() == true)
                {
                    var pathDocX = openDialog.FileName;
                    // Reads the whole file into memory and sends it as request.Content, together
                    // with the file name, the format and the key of the selected document type.
                    var fileBytes = File.ReadAllBytes(pathDocX);

                    var request = new LohnRequest();
                    request.Content = fileBytes;
                    request.LohnPersonalakteDatei = new DataDmsDocumentLohn();
                    request.LohnPersonalakteDatei.Dateiname = Path.GetFileName(pathDocX);
                    request.LohnPersonalakteDatei.FkLohnPersonalakteStichwortPostartLfdNr = SelectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;

                    if (IsDocX)
                    {
                        request.LohnPersonalakteDatei.Dateiformat = MyGlobalEnums.eDateiformat.DocX;
                    }
                    else if (IsPdf)
                    {
                        request.LohnPersonalakteDatei.Dateiformat = MyGlobalEnums.eDateiformat.Pdf;
                    }

                    // The returned LohnResult carries the stored file; the subscriber below adopts
                    // it as Document only when its Id is not empty.
                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertComplianceStammDokumentContent, request);
                }
                return new LohnResult();
            });

            // Applies a load result on the main thread. It runs only when ComplianceStammDokument
            // is not null, otherwise every table keeps its previous contents.
            CommandSelectComplianceStammDokumente.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                if (result.ComplianceStammDokument != null)
                {
                    // An empty document list yields a fresh DataComplianceStammDokument, which
                    // puts the form into new-document mode (LfdNr 0).
                    AktDokument = result.ComplianceStammDokument.FirstOrDefault() ?? new DataComplianceStammDokument();
                    TableDokumenteZuordnungen.Replace(result?.ComplianceDokumentAblageFileClient ?? new List<DataComplianceDokumentAblageFileClient>());

                    // Copies into the existing Document instance only when the result carries a
                    // real file id; otherwise the current Document, for example a just-uploaded
                    // file, is kept.
                    if (result?.LohnPersonalakteDatei?.Id != null && !result.LohnPersonalakteDatei.Id.Equals(System.Guid.Empty))
                    {
                        Document.CopyFrom(result?.LohnPersonalakteDatei);
                    }
                    TableDokumenttyp.Replace(result?.BridalorDokumenttypen);
                    // If no document type matches, this assigns null and the getter then supplies
                    // a fresh placeholder, so SelectedDokumenttyp is never read as null.
                    SelectedDokumenttyp = TableDokumenttyp.FirstOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == AktDokument.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr);
                    // TableMandantenAlle is replaced before TableMandantenSelected because the
                    // CollectionChanged handler joins against it to build SelectedMandant; in the
                    // reverse order, names would be looked up in the previous list.
                    TableMandantenAlle.Replace(result?.LohnMandantenliste);

                    TableMandantenSelected.Replace(result.ComplianceStammDokumentMandanten);

                    TableArbeitsmittelKategorien.Replace(result?.ArbeitsmittelStammKategorie);

                    // If several categories share the key, the last match wins. The setter writes
                    // the same key back into AktDokument.FkArbeitsmittelStammKategorieLfdNr.
                    foreach (var a in TableArbeitsmittelKategorien)
                    {
                        if (a.ArbeitsmittelStammKategorieLfdNr == AktDokument.FkArbeitsmittelStammKategorieLfdNr)
                        {
                            this.ArbeitsmittelKategorie = a;
                        }
                    }

                    // Only for a new document whose signature kind is still Unbekannt is the
                    // default set to Akzeptieren; a stored document keeps its value.
                    if (AktDokument.ComplianceStammDokumentLfdNr < 1 && AktDokument.ArtUnterschrift == DataComplianceStammDokument.eArtUnterschrift.Unbekannt)
                    {
                        AktDokument.ArtUnterschrift = DataComplianceStammDokument.eArtUnterschrift.Akzeptieren;
                    }

                    TableVorlagen = result.Dokumentvorlagen;
                    // Matches the template by AblageFileLfdNr; no match leaves SelectedVorlage
                    // null, which Save then rejects for the template-based kinds.
                    SelectedVorlage = TableVorlagen.FirstOrDefault(a => a.AblageFileLfdNr == AktDokument.FkAblageFileVorlageLfdNr);
                    TableMitarbeiter.Replace(result?.MitarbeiterlisteEnterprise);

                    IsUpdateForm = AktDokument?.ComplianceStammDokumentLfdNr > 0;
                    // CanSetActive uses IsReadOnly and CanSave as they are at this moment;
                    // CheckButtons additionally requires that the document is not active.
                    CanSetActive = !IsReadOnly && CanSave;
                }
            });

            // Reloads after a manual assignment whatever the result, so the assignment grid shows
            // the server state.
            CommandAddMitarbeiterManuellComplianceStammDokumentZuordnung.Subscribe(result =>
            {
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });

            CommandSave.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                // A null result or any error code other than KeinFehler shows the enum name in an
                // alert and keeps the current AktDokument unchanged.
                if (result == null || result.Fehlermeldung != LohnResult.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertBridalorStyle(result?.Fehlermeldung.ToString());
                    return;
                }
                // Takes the saved document returned by the server, which carries its assigned
                // LfdNr, and reloads the full form with it.
                AktDokument = result.ComplianceStammDokument.FirstOrDefault();
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });

            // The next three subscribers only reload; declined confirmations return an empty
            // signal, so they do not fire then.
            CommandComplianceAufgabenErstellen.Subscribe(result =>
            {
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });

            CommandRemoveMitarbeiterComplianceAblage.Subscribe(result =>
            {
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });

            CommandAddMitarbeiterDynamisch.Subscribe(result =>
            {
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });

            CommandPreviewComplianceAblage.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                // Shows the preview file content from the result in a modal viewer.
                var dlg = new BridalorDocumentViewerOnlyDocument();
                dlg.SetDocumentProperties(result.Content);
                dlg.ShowDialog();
            });

            CommandUploadDocxClick.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                if (result?.LohnPersonalakteDatei != null)
                {
                    // An empty LohnResult from a cancelled dialog, or a file with an empty Id,
                    // leaves Document unchanged.
                    if (result?.LohnPersonalakteDatei?.Id != null && !result.LohnPersonalakteDatei.Id.Equals(Guid.Empty))
                    {
                        Document = result?.LohnPersonalakteDatei;
                    }
                }
            });

            // All six commands write the same IsBusy flag, so it reflects whichever of them
            // changed state last; CommandSave and CommandUploadDocxClick do not set it.
            CommandSelectComplianceStammDokumente.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandAddMitarbeiterManuellComplianceStammDokumentZuordnung.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandComplianceAufgabenErstellen.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandAddMitarbeiterDynamisch.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandRemoveMitarbeiterComplianceAblage.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandPreviewComplianceAblage.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });

            TableSonderfunktionen = DataComplianceStammDokument.TableSonderfunktionen;
            
            // Toggling the filter or bumping UiTriggerChangeDate reloads the current AktDokument.
            // WhenAnyValue also emits the initial values once, which triggers the first load at
            // construction.
            this.WhenAnyValue(_ => _.IsAusgeschiedeneMitarbeiterAnzeigen, _ => _.UiTriggerChangeDate).Subscribe(_ =>
            {
                // On the first run this passes the document given to the constructor; later runs
                // pass whatever AktDokument currently holds.
                CommandSelectComplianceStammDokumente.Execute(AktDokument).Subscribe();
            });
        }

        /// <summary>
        /// Expects a single grid row. Any other argument yields an empty signal, so no result
        /// arrives and no viewer dialog opens.
        /// </summary>
        private IObservable<LohnResult> CompliancePreviewComplianceAblage(object o)
        {
            if (o is not DataComplianceDokumentAblageFileClient clientFile)
                return Signal.Empty<LohnResult>();

            return Signal.Start(() =>
            {
                var request = new LohnRequest
                {
                    ComplianceStammDokument = AktDokument,
                    ComplianceDokumentAblageFile = clientFile,
                    MandantLfdNr = MySession.AktMandant.MandantLfdNr
                };
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectComplianceDokumentAblageFileVorschau, request);
            });
        }

        private bool _isBusy;

        /// <summary>
        /// IsFilterEnabled is derived from this value, so its change notification is raised here as
        /// well.
        /// </summary>
        public bool IsReadOnly {
            get { return _isReadOnly; }
            set {
                SetProperty(ref _isReadOnly, value);
                OnPropertyChanged(nameof(IsFilterEnabled));
            }
        }
        public bool IsUpdateForm {
            get { return _isUpdateForm; }
            set { SetProperty(ref _isUpdateForm, value); }
        }

        /// <summary>
        /// Visible only when Kategorie holds non-whitespace text and the form is editable. For
        /// example, "X" with IsReadOnly false gives Visible, and the same text with IsReadOnly true
        /// gives Collapsed.
        /// </summary>
        public Visibility KategorieVisibility {
            get
            {
                if (!string.IsNullOrWhiteSpace(_kategorie) && !IsReadOnly)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        public string Kategorie
        {
            get { return _kategorie; }
            set
            {
                // Raises KategorieVisibility only when SetProperty reports an actual change of the
                // value.
                if (SetProperty(ref _kategorie, value))
                {
                    OnPropertyChanged(nameof(KategorieVisibility));
                }
            }
        }

        private IObservable<LohnResult> ComplianceAufgabenErstellen()
        {
            // The confirmation runs before the signal is built, on the thread that executes the
            // command; declining ends the command without a result, so no reload follows.
            if (!MyRadWindow.Confirm("GlobalMsg-ComplianceDokumenteGenerieren"))
                return Signal.Empty<LohnResult>();

            return Signal.Start(() =>
            {
                var request = new LohnRequest() { ComplianceStammDokument = AktDokument, MandantLfdNr = MySession.AktMandant.MandantLfdNr };
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.ActivateComplianceStammDokument, request);
            });
        }

        private IObservable<RxVoid> AddMitarbeiterDynamisch()
        {
            // The dialog gets a copy of TableMandantenAlle, so choices made in it cannot change
            // the table.
            var dlgDynamischeZuordnung = new DlgLohnarchivComplianceDokumentEditMandantBenutzerAuswahl(TableMandantenAlle.ToList());
            if (dlgDynamischeZuordnung.ShowDialog() == true)
            {
                // The six filter flags are written into AktDokument before the request is built,
                // so they travel with the document in the request.
                AktDokument.IsFilterDeutsch = dlgDynamischeZuordnung.IsFilterDeutsch;
                AktDokument.IsFilterEnglisch = dlgDynamischeZuordnung.IsFilterEnglisch;
                AktDokument.IsFilterMaennlich = dlgDynamischeZuordnung.IsFilterMaennlich;
                AktDokument.IsFilterWeiblich = dlgDynamischeZuordnung.IsFilterWeiblich;
                AktDokument.IsFilterDivers = dlgDynamischeZuordnung.IsFilterDivers;
                AktDokument.IsFilterUnbestimmt = dlgDynamischeZuordnung.IsFilterUnbestimmt;

                return Signal.Start(() =>
                {
                    var request = new LohnRequest()
                    {
                        ComplianceStammDokument = AktDokument,
                        MandantLfdNr = MySession.AktMandant.MandantLfdNr,
                        QueryParamList1 = dlgDynamischeZuordnung.AusgewaehlteMandanten.Select(a => a.MandantLfdNr).ToList()
                    };
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.AddLohnComplianceStammMitarbeiterDynamisch, request);
                });
            }
            // A cancelled dialog yields an empty signal and therefore no reload.
            return Signal.Empty<RxVoid>();
        }
        private IObservable<RxVoid> RemoveMitarbeiterComplianceAblage(object o)
        {
            // Declining the confirmation returns an empty signal, so nothing is removed and no
            // reload follows.
            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungenLoeschen"))
                return Signal.Empty<RxVoid>();

            return Signal.Start(() =>
            {
                // Expects the grid's selected items as ObservableCollection<object>. Items of
                // other types are skipped, and each matching file is removed with its own request.
                if (o is ObservableCollection<object> selected)
                {
                    foreach (var item in selected)
                    {
                        if (item is not DataComplianceDokumentAblageFileClient clientFile)
                            continue;

                        var request = new LohnRequest
                        {
                            ComplianceDokumentAblageFile = clientFile
                        };
                        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterManuellComplianceStammDokumentZuordnung, request);
                    }
                }
                // The results of the individual calls are not inspected; returning RxVoid.Default
                // after the loop makes the subscriber reload once after all removals.
                return RxVoid.Default;
            });

        }


		/// <summary>
		/// Validates the file for the current template kind, fills in the related keys and inserts
		/// or updates by LfdNr. Validation failures come back as LohnResult errors, which the save
		/// subscriber shows in an alert.
		/// </summary>
		private IObservable<LohnResult> Save()
		{
			return Signal.Start(() =>
			{
				var request = new LohnRequest();
				request.ComplianceStammDokument = AktDokument;

				// ArtVorlage values without a case here, such as AnschreibenUrlaub, leave
				// LohnPersonalakteDatei null and are rejected by the null check after the switch.
				switch (AktDokument.ArtVorlage)
				{
					case DataComplianceStammDokument.eArtVorlage.AnschreibenAllgemein:
					case DataComplianceStammDokument.eArtVorlage.StandardFremdsprache:
						{
							// For the template-based kinds, a missing or empty template id gives
							// AufrufparameterUngueltig without a server call.
							if (SelectedVorlage == null || SelectedVorlage.Id == Guid.Empty)
							{
								return new LohnResult()
								{
									Fehlermeldung = LohnResult.eFehlermeldung.AufrufparameterUngueltig
								};
							}
							request.LohnPersonalakteDatei = new DataDmsDocumentLohn() { Id = SelectedVorlage.Id };

							break;
						}
					case DataComplianceStammDokument.eArtVorlage.Docx:
                    case DataComplianceStammDokument.eArtVorlage.Pdf:
						{
							// For Docx and Pdf, a file must have been uploaded or loaded first; an
							// empty Id is rejected the same way.
							if (Document == null || Document.Id.Equals(System.Guid.Empty))
							{
								return new LohnResult()
								{
									Fehlermeldung = LohnResult.eFehlermeldung.AufrufparameterUngueltig
								};
							}

							request.LohnPersonalakteDatei = Document;
							break;
						}
				}
				
				if (request.LohnPersonalakteDatei == null)
				{
					return new LohnResult()
					{
						Fehlermeldung = LohnResult.eFehlermeldung.AufrufparameterUngueltig
					};
				}


				request.ComplianceStammDokumentMandanten = TableMandantenSelected.ToList();
                // request.ComplianceStammDokument is the same object as AktDokument, so these
                // assignments change the document being edited directly.
                request.ComplianceStammDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
                // The category key is sent only while IsFilterArbeitsmittelKategorie is set;
                // otherwise it is stored as 0, whatever category is selected.
                request.ComplianceStammDokument.FkArbeitsmittelStammKategorieLfdNr = AktDokument.IsFilterArbeitsmittelKategorie ? AktDokument.FkArbeitsmittelStammKategorieLfdNr : 0;
				request.ComplianceStammDokument.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr = SelectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;

				// A positive LfdNr means the document already exists and is updated; 0 inserts a
				// new one.
				if (AktDokument.ComplianceStammDokumentLfdNr > 0)
				{
					return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateComplianceStammDokument, request);
				}
				else
				{
					return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertComplianceStammDokument, request);
				}
			});
		}

		private IObservable<LohnResult> AddMitarbeiterManuellComplianceStammDokumentZuordnung(int internetMandantLohnMitarbeiterLfdNr)
		{
			return Signal.Start(() =>
			{
                var request = new LohnRequest();
                request.ComplianceStammDokument = AktDokument;
                request.InternetMandantMitarbeiterLfdNr = internetMandantLohnMitarbeiterLfdNr;
				return WebApiLohn.Execute(LohnRequestXamarin.eCommand.AddMitarbeiterManuellComplianceStammDokumentZuordnung, request);
			});
		}
		private IObservable<LohnResult> SelectComplianceStammDokumente(DataComplianceStammDokument complianceStammDokument)
		{
			return Signal.Start(() =>
			{
				var request = new LohnRequest();
				request.ComplianceStammDokument = complianceStammDokument;
				// Every load request sets QueryParamBool1 to true.
				request.QueryParamBool1 = true;
				return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectComplianceStammDokumente, request);
			});
		}

		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
		}

		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{

		}

        public bool IsFilterEnabled
        {
            get { return !IsReadOnly; }
        }

        public bool CanSave
        {
            get { return _canSave; }
            set { SetProperty(ref _canSave, value); }
        }

        public bool CanSetActive
        {
            get { return _canSetActive; }
            set { SetProperty(ref _canSetActive, value); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }

        public bool IsSignaturLocationVisible
        {
            get { return _isSignaturLocationVisible; }
            set { SetProperty(ref _isSignaturLocationVisible, value); }
        }

        public bool IsAnschreibenUrlaub
        {
            get { return _isAnschreibenUrlaub; }
            set { SetProperty(ref _isAnschreibenUrlaub, value); }
        }

        public bool IsDocX
        {
            get { return _isDocX; }
            set { SetProperty(ref _isDocX, value); }
        }

        private bool _isReadOnly;
        private bool _canSave;
        private bool _isAusgeschiedeneMitarbeiterAnzeigen;
        private string _kategorie;
        private DataLohnBridalorDokumenttyp _selectedDokumenttyp;
        private string _selectedMandant;
        private DataArbeitsmittelStammKategorie _arbeitsmittelKategorie;
        private bool _canSetActive;
        private RadObservableCollection<DataComplianceDokumentAblageFileClient> _tableDokumenteZuordnungen;
        private bool _isAnschreibenUrlaub;
        private bool _isSignaturLocationVisible;

		private bool _isUpdateForm;
		private int _gridSelectionCount;
        private DateTime _uiTriggerChangeDate;
        private DataCombobox<DataComplianceStammDokument.eSonderFilter> _selectedSonderfunktion;
        private bool _isDocX;
		private bool _isPdf;
        private bool _isCanUpload;
		public DlgLohnarchivComplianceDokumentEdit ParentPage { get; set; }

        /// <summary>
        /// Created on first access from DefaultBridalorOptionsVorlagen; the constructor's first
        /// line triggers that access.
        /// </summary>
        public PdfControlToolBarOptions DefaultToolbarOptions => _defaultToolbarOptions ??= PdfControlToolBarOptions.DefaultBridalorOptionsVorlagen;

        public DataLohnBridalorDokumenttyp SelectedDokumenttyp
        {
            // The ??= makes the getter create a placeholder whenever the backing field is null,
            // including after a load found no matching type.
            get { return _selectedDokumenttyp ??= new DataLohnBridalorDokumenttyp(); }
            set { SetProperty(ref _selectedDokumenttyp, value); }
        }

        /// <summary>
        /// Cancelling keeps the current selection; CheckButtons runs in both cases.
        /// </summary>
        internal void OnKategorieLookupClick()
        {
            var dlg = new DlgBridalorDokumenttypAuswaehlen(TableDokumenttyp);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                SelectedDokumenttyp = dlg.Auswahl;
            }
            CheckButtons();
        }

        public string SelectedMandant
        {
            get { return _selectedMandant; }
            set { SetProperty(ref _selectedMandant, value); }
        }

        /// <summary>
        /// tabelle der Mandanten ändert sich
        /// </summary>
        private void TableMandantenSelected_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Joins the selected entries to TableMandantenAlle by mandant number, keeping the
            // order of TableMandantenSelected. For example, selected 3 and 8 with names "A" and
            // "B" give "A, B"; a number missing from TableMandantenAlle is dropped.
            var mandanten = TableMandantenSelected.Join(TableMandantenAlle, csdm => csdm.FkMandantLfdNr, mandant => mandant.MandantLfdNr, (csdm, mandant) => mandant);
            SelectedMandant = string.Join(", ", mandanten.Select(a => a.Name).ToList());
        }

        public DataArbeitsmittelStammKategorie ArbeitsmittelKategorie
        {
            get { return _arbeitsmittelKategorie; }
            set
            {
				SetProperty(ref _arbeitsmittelKategorie, value);
				// Writes the chosen category key straight into AktDokument; Save sends it only
				// when IsFilterArbeitsmittelKategorie is set.
				AktDokument.FkArbeitsmittelStammKategorieLfdNr = value.ArbeitsmittelStammKategorieLfdNr;
			}
        }

        internal void OnArbeitsmittelKategorieLookupClick()
        {
            var dlg = new DlgArbeitsmittelKategorieAuswaehlen(TableArbeitsmittelKategorien);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                ArbeitsmittelKategorie = dlg.Auswahl;
            }
            CheckButtons();
        }

        /// <summary>
        /// An active document makes the form read-only. For example, with IsAktiv false and CanSave
        /// true, CanSetActive becomes true; with IsAktiv true it is always false.
        /// </summary>
        internal void CheckButtons()
        {
            if (AktDokument == null) { return; }
            IsReadOnly = AktDokument.IsAktiv;
            CanSetActive = !IsReadOnly && CanSave && !AktDokument.IsAktiv;
        }

		/// <summary>
		/// Calls WebApiLohn directly on the caller's thread instead of through a command. It sends
		/// SelectedVorlage's id as the file whatever ArtVorlage is, and keeps the result only in
		/// locals.
		/// </summary>
		public void Speichern()
		{
			var request = new LohnRequest();
			request.ComplianceStammDokument = AktDokument;
			request.LohnPersonalakteDatei = new DataDmsDocumentLohn() { Id = SelectedVorlage.Id };
			request.ComplianceStammDokumentMandanten = TableMandantenSelected.ToList();
            request.ComplianceStammDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.ComplianceStammDokument.FkArbeitsmittelStammKategorieLfdNr = AktDokument.IsFilterArbeitsmittelKategorie ? AktDokument.FkArbeitsmittelStammKategorieLfdNr : 0;

			if (AktDokument.ComplianceStammDokumentLfdNr > 0)
			{
				var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateComplianceStammDokument, request);
			}
			else
			{
				var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertComplianceStammDokument, request);
			}
		}

		internal void OnGridSelectionChanged(int selectionCount)
		{
			// Called by the view on selection changes; the value gates the removal and preview
			// commands.
			GridSelectionCount = selectionCount;
		}

		/// <summary>
		/// Taken from the static DataComplianceStammDokument.TableSonderfunktionen in the
		/// constructor.
		/// </summary>
		public ObservableCollection<DataCombobox<DataComplianceStammDokument.eSonderFilter>> TableSonderfunktionen { get; }

        public DataCombobox<DataComplianceStammDokument.eSonderFilter> SelectedSonderfunktion
        {
            get { return _selectedSonderfunktion; }
			set { SetProperty(ref _selectedSonderfunktion, value); }
        }

        public bool IsAusgeschiedeneMitarbeiterAnzeigen
        {
            get { return _isAusgeschiedeneMitarbeiterAnzeigen; }
            // Each change reloads AktDokument through the WhenAnyValue subscription at the end of
            // the constructor.
            set { SetProperty(ref _isAusgeschiedeneMitarbeiterAnzeigen, value); }
        }

        public DateTime UiTriggerChangeDate
        {
            get { return _uiTriggerChangeDate; }
            // Assign a new value to force a reload of AktDokument; only a value that differs from
            // the current one gets through SetProperty and triggers the reload.
            set => SetProperty(ref _uiTriggerChangeDate, value);
        }

        public bool IsPdf
		{
			get { return _isPdf; }
			set { SetProperty(ref _isPdf, value); }
		}

        /// <summary>
        /// True for the Docx and Pdf template kinds, derived in the ArtVorlage subscription in the
        /// constructor.
        /// </summary>
        public bool IsCanUpload
        {
            get { return _isCanUpload; }
            set { SetProperty(ref _isCanUpload, value); }
        }
    }
}
