/*
 * View model for a detail dialog that shows one pre-entry container and lists its documents and
 * processing notes together. BeginRefresh sends a single web API request and keeps the response in
 * _result, and EndRefresh reads that response to rebuild the bound collections, so EndRefresh must
 * follow a BeginRefresh for the same action. Each command opens a dialog or sends an add, remove
 * or update call, then asks ParentPage.RefreshData for RefreshChildPage, which is the only action
 * both refresh methods handle. Prev/next navigation swaps VorerfassungContainerClient for a
 * neighbour in AktSpalteContainer before that refresh, and ParentPage must be set before any
 * command or CanExecute check runs.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnMonatserfassungModelNeu
{
	/// <summary>
	/// Implements the BeginRefresh/EndRefresh pair of IMyModelBackgroundWorker; items in
	/// Bearbeitungshinweise are either DataLohnMonatserfassungDatei (documents) or
	/// DataLohnMonatserfassungHinweis (notes).
	/// </summary>
	public class ModelMonatserfassungContainerDetail : BindableBase, IMyModelBackgroundWorker
	{
		private DataLohnMonatsdatenVorerfassungContainerClient _vorerfassungContainerClient;
		private RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp> _tableStichworte;
		private RadObservableCollection<DataLohnMonatserfassungBearbeitungshinweisBase> _bearbeitungshinweise;
		private DataLohnMonatserfassungBearbeitungshinweisBase _selectedBearbeitungshinweis;
		private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter;
		private RadObservableCollection<DateTime> _tableZeitraum;
		private DateTime _aktZeitraum;
		private DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter _selectedMitarbeiter;

		private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _aktSpalteContainer;
		private DelegateCommand _commandAddBearbeitungshinweis;
		private DelegateCommand _commandDeleteHinweis;
		private DelegateCommand _commandAddDokument;
		private DelegateCommand _commandShowPrevContainer;
		private DelegateCommand _commandShowNextContainer;
		private DelegateCommand _commandUpdateElement;
		private DelegateCommand _commandOpenStammdaten;
		private MySingleFileViewerMonatserfassungPreview _currentViewer;
		/// <summary>
		/// Response carried from BeginRefresh to EndRefresh; null until the first fetch, which is
		/// why EndRefresh reads it with null-conditional access.
		/// </summary>
		private LohnResult _result;
		private MyZugriffsrechte _myZugriffsrechte;
		/// <summary>
		/// Chooses which status cycle ExecuteUpdateElement applies; the constructor fills it from
		/// the session.
		/// </summary>
		private bool _isKanzleimitarbeiter;

		public ModelMonatserfassungContainerDetail()
		{
			_myZugriffsrechte = new MyZugriffsrechte();
			_result = null;
			TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
			Bearbeitungshinweise = new RadObservableCollection<DataLohnMonatserfassungBearbeitungshinweisBase>();
			TableZeitraum = new RadObservableCollection<DateTime>();
			AktZeitraum = new DateTime();
			AktFilter = new DataBridalorStichwortFilter();
			TableStichworte = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			VorerfassungContainerClient = new DataLohnMonatsdatenVorerfassungContainerClient();
			AktSpalteContainer = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
			// Read from the session once here and not re-read later, so a change in the session
			// after construction is not reflected.
			IsKanzleimitarbeiter = !MySession.IsUserMandantenkennung;
		}

		/// <summary>
		/// The argument is handed to CopyFrom on the instance created by this() rather than
		/// assigned, while the list supplies the neighbours used by prev/next navigation.
		/// </summary>
		public ModelMonatserfassungContainerDetail(DataLohnMonatsdatenVorerfassungContainerClient client, RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> listeContainer)
			: this()
		{
			VorerfassungContainerClient.CopyFrom(client);
			AktSpalteContainer.Replace(listeContainer);
		}

		public DlgLohnMonatserfassungContainerDetail ParentPage { get; set; }

		public MyPageBackgroundWorker.eAction BackgroundAction { get; set; }

		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			// Other actions do nothing here and leave the previous _result in place.
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
			{
				//dokumente holen
				LohnRequest request = new LohnRequest();
				// The container number selects what the server returns, and AktFilter narrows the
				// documents by keyword.
				request.LohnMonatsdatenVorerfassungContainerLfdNr = VorerfassungContainerClient.LohnMonatsdatenVorerfassungContainerLfdNr ;
				request.IsSelectDokumente = true;
				request.IsSelectBearbeitungshinweise = true;
				request.BridalorStichwortFilter = AktFilter;
				// The response is only stored here; bound collections are touched in EndRefresh.
				_result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeDokumente, request);

		

			}

		}

		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
			{
				TableStichworte.Replace(_result?.BridalorDokumenttypen);

				var listeDoks = _result?.DmsDocuments;
				var listeHinweise = _result?.LohnMonatsdatenVorerfassungBearbeitungshinweis;

				// The list is rebuilt from scratch: all documents (marked "D") come first, then
				// all notes (marked "B"), so a refresh discards any local selection state held in
				// the old items.
				Bearbeitungshinweise.Clear();
				if (listeDoks != null)
				{
					foreach (var item in _result?.DmsDocuments)
					{
						// For documents, both Freigegeben and Verarbeitet count as released; for
						// notes below, only Freigegeben does.
						Bearbeitungshinweise.Add(new DataLohnMonatserfassungDatei()
						{
							Datum = item.DatumDokument,
							IsFreigegeben = item.FeldStatus == MyGlobalEnums.eFeldStatus.Freigegeben || item.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet,
							StatusAbkuerzung = "D",
							Titel = item.Dateiname,
							Document = item,
							FeldStatus = item.FeldStatus
						});

					}

				}


				if (listeHinweise != null)
				{
					foreach (var item in listeHinweise)
					{
						// Notes take Zuordnungsmonat as their date and WertString as their title,
						// and keep the original object in Hinweis so later updates and deletes can
						// send it back.
						Bearbeitungshinweise.Add(new DataLohnMonatserfassungHinweis()
						{
							Datum = item.Zuordnungsmonat,
							IsFreigegeben = item.FeldStatus == MyGlobalEnums.eFeldStatus.Freigegeben,
							StatusAbkuerzung = "B",
							Titel = item.WertString,
							Hinweis = item,
							FeldStatus = item.FeldStatus
						});

					}

				}


				// Updates the current container with the server's version, so label and Zeitraum
				// reflect the response.
				VorerfassungContainerClient.CopyFrom(_result?.LohnMonatsdatenVorerfassungContainerClient);

				//Zeitraum Liste aufbauen
				TableZeitraum.Clear();
				// The period list holds exactly one entry, the container's own Zeitraum, so the
				// combobox offers no other choice.
				TableZeitraum.Add(VorerfassungContainerClient.Zeitraum);

				//Aktuellen Zeitraum in Liste der Zeiträume suchen und setzen
				AktZeitraum = TableZeitraum.SingleOrDefault(a => a == VorerfassungContainerClient.Zeitraum);

				//SelectedItem auf AktZeitraum setzen
				if (ZeitraumCombobox != null)
				{
					// The binding is re-applied after AktZeitraum is set so the combobox selection
					// matches the rebuilt list; it only happens if SetZeitraumCombobox was called
					// before, and the path resolves against the combobox's data context.
					ZeitraumCombobox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new Binding("AktZeitraum") { Mode = BindingMode.TwoWay });
				}
			}
		}

		/// <summary>
		/// Does nothing without a selection; otherwise asks for confirmation and, based on the
		/// runtime type of the selection, removes either the file or the note, then refreshes.
		/// </summary>
		private void ExecuteDeleteHinweis(object obj)
		{
			if (SelectedBearbeitungshinweis != null)
			{
				LohnRequest request = new LohnRequest();



				// Cancelling returns before any server call, so the unused request is simply
				// dropped.
				if (!MyRadWindow.Confirm("GlobalHeader-ZeileLoeschen")) return;

				if (SelectedBearbeitungshinweis is DataLohnMonatserfassungDatei)
				{

					request.LohnPersonalakteDatei = (SelectedBearbeitungshinweis as DataLohnMonatserfassungDatei).Document;

					// The return value of Execute is not inspected; the refresh runs whatever the
					// server replied.
					WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungDatei, request);

					ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
					return;
				}


				if (SelectedBearbeitungshinweis is DataLohnMonatserfassungHinweis)
				{
					request.LohnMonatsdatenVorerfassungBearbeitungshinweis = (SelectedBearbeitungshinweis as DataLohnMonatserfassungHinweis).Hinweis;

					WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungBearbeitungshinweis, request);

					ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
					return;
				}
			}
		}

		/// <summary>
		/// The dialog is modal, so the refresh starts only after it closes, whether or not the user
		/// saved anything.
		/// </summary>
		private void ExecuteAddBearbeitungshinweis(object obj)
		{
			if (VorerfassungContainerClient == null)
			{
				return;
			}

			var addHinweisWindow = new DlgLohnMonatserfassungNeuBearbeitungshinweisAdd(VorerfassungContainerClient.LohnMonatsdatenVorerfassungContainerLfdNr);
			addHinweisWindow.ShowDialog();

			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		private void ExecuteAddDokument(object obj)
		{
			if (VorerfassungContainerClient == null)
			{
				return;
			}

			// The add dialog receives the current keyword list plus container label, number and
			// period as defaults for the new document.
			var addDokumentWindow = new DlgLohnMonatserfassungNeuDokumentAdd(new ModelMonatserfassungDokumentAdd(TableStichworte) { Mitarbeitername = VorerfassungContainerClient?.Beschriftung, LohnMonatsdatenVorerfassungContainerLfdNr = VorerfassungContainerClient.LohnMonatsdatenVorerfassungContainerLfdNr, ZeitraumDokument = VorerfassungContainerClient.Zeitraum });

			addDokumentWindow.ShowDialog();

			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		/// <summary>
		/// Convenience overload that opens the detail dialog for the current selection, if any.
		/// </summary>
		internal void OpenDetail()
		{
			if (SelectedBearbeitungshinweis != null)
			{
				OpenDetail(SelectedBearbeitungshinweis);
			}

		}

		/// <summary>
		/// An item must match both its Typ value and its runtime type for a dialog to open; the
		/// refresh at the end runs even when neither branch matched.
		/// </summary>
		internal void OpenDetail(DataLohnMonatserfassungBearbeitungshinweisBase item)
		{
			if (item == null)
			{
				return;
			}

			// Öffnen des zugehörigen Detail-Dialogs
			if (item.Typ == DataLohnMonatserfassungBearbeitungshinweisBase.ElementTyp.VorerfassungDatei)
			{
				if (item is DataLohnMonatserfassungDatei)
				{

					// Unlike ExecuteAddDokument, this also passes the employee number, and
					// SelectDocument preloads the existing document into the dialog.
					var modelMonatserfassungDokumentAdd = new ModelMonatserfassungDokumentAdd(TableStichworte) { Mitarbeitername = VorerfassungContainerClient.Beschriftung, MandantMitarbeiterLfdNr = VorerfassungContainerClient.FkInternetMandantLohnMitarbeiterLfdNr, LohnMonatsdatenVorerfassungContainerLfdNr = VorerfassungContainerClient.LohnMonatsdatenVorerfassungContainerLfdNr, ZeitraumDokument = VorerfassungContainerClient.Zeitraum };
					modelMonatserfassungDokumentAdd.SelectDocument((item as DataLohnMonatserfassungDatei).Document);
					var addDokumentWindow = new DlgLohnMonatserfassungNeuDokumentAdd(modelMonatserfassungDokumentAdd);

					addDokumentWindow.ShowDialog();

				}

			}

			if (item.Typ == DataLohnMonatserfassungBearbeitungshinweisBase.ElementTyp.VorerfassungHinweis)
			{
				if (item is DataLohnMonatserfassungHinweis)
				{
					var addHinweisWindow = new DlgLohnMonatserfassungNeuBearbeitungshinweisAdd(VorerfassungContainerClient.LohnMonatsdatenVorerfassungContainerLfdNr);

					// Select preloads the existing note so the dialog edits it instead of starting
					// empty.
					addHinweisWindow.Select((item as DataLohnMonatserfassungHinweis).Hinweis);
					addHinweisWindow.ShowDialog();



				}
			}

			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);

		}

		/// <summary>
		/// Finds the current container in AktSpalteContainer by its number and moves one forward,
		/// wrapping to the first. Example with 3 entries: index 2 goes to index 0; if the current
		/// one is not in the list, IndexOf returns -1 and index 0 is chosen. SingleOrDefault throws
		/// if two entries share the same number.
		/// </summary>
		private void ExecuteShowNextContainer(object obj)
		{
			if (AktSpalteContainer.Count < 1)
			{
				return;
			}

			var aktElement = AktSpalteContainer.SingleOrDefault(a => a.LohnMonatsdatenVorerfassungContainerLfdNr.Equals(VorerfassungContainerClient?.LohnMonatsdatenVorerfassungContainerLfdNr));
			int aktIndex = AktSpalteContainer.IndexOf(aktElement);

			var nextElement = aktIndex < AktSpalteContainer.Count - 1 ? AktSpalteContainer.ElementAt(aktIndex + 1) : AktSpalteContainer.First();
			// The list element itself becomes the current container; the refresh then loads its
			// documents and notes.
			VorerfassungContainerClient = nextElement;

			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		/// <summary>
		/// Mirror of the forward step: index 0 wraps to Last(), and a container not found in the
		/// list (index -1) also lands on Last().
		/// </summary>
		private void ExecuteShowPrevContainer(object obj)
		{
			if (AktSpalteContainer.Count < 1)
			{
				return;
			}

			var aktElement = AktSpalteContainer.SingleOrDefault(a => a.LohnMonatsdatenVorerfassungContainerLfdNr.Equals(VorerfassungContainerClient?.LohnMonatsdatenVorerfassungContainerLfdNr));
			int aktIndex = AktSpalteContainer.IndexOf(aktElement);

			var prevElement = aktIndex > 0 ? AktSpalteContainer.ElementAt(aktIndex - 1) : AktSpalteContainer.Last();
			VorerfassungContainerClient = prevElement;

			ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		/// <summary>
		/// Cycles the status of the clicked item and saves it. For office staff: Unbekannt to
		/// NichtFreigegeben to Fehlerhaft to Freigegeben to Verarbeitet, then back to
		/// NichtFreigegeben. Otherwise: Unbekannt to NichtFreigegeben, NichtFreigegeben and
		/// Freigegeben toggle, Fehlerhaft goes to Freigegeben, and Verarbeitet has no case and is
		/// left as is.
		/// </summary>
		private void ExecuteUpdateElement(object obj)
		{
			DataLohnMonatserfassungBearbeitungshinweisBase item = obj as DataLohnMonatserfassungBearbeitungshinweisBase;

			if (item != null)
			{
				// Checks the session directly, not IsKanzleimitarbeiter, so client users can never
				// change an item that is already Verarbeitet.
				if (MySession.IsUserMandantenkennung && item.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet)
				{
					return;
				}

				//Sonderkonstellation Kanzleimitarbeiter - zusätzlich Fehlerhaft und Verarbeitet im Statuswechsel.
				if (IsKanzleimitarbeiter)
				{
					switch (item.FeldStatus)
					{
						case MyGlobalEnums.eFeldStatus.Fehlerhaft:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
							break;
						case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
							break;
						case MyGlobalEnums.eFeldStatus.Unbekannt:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
							break;
						case MyGlobalEnums.eFeldStatus.Freigegeben:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
							break;
						case MyGlobalEnums.eFeldStatus.Verarbeitet:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
							break;
					}
					// Kanzleimitarbeiter
				}
				else
				{
					switch (item.FeldStatus)
					{
						case MyGlobalEnums.eFeldStatus.Fehlerhaft:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
							break;
						case MyGlobalEnums.eFeldStatus.Unbekannt:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
							break;
						case MyGlobalEnums.eFeldStatus.Freigegeben:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
							break;
						case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
							item.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
							break;
					}
				}

				//Hinweis in DB aktualisieren.
				LohnRequest request = new LohnRequest();

				// The new status is written onto the wrapped server object before sending, since
				// the request carries that object and not the list wrapper.
				if (item.Typ == DataLohnMonatserfassungBearbeitungshinweisBase.ElementTyp.VorerfassungHinweis)
				{
					if (item is DataLohnMonatserfassungHinweis)
					{
						(item as DataLohnMonatserfassungHinweis).Hinweis.FeldStatus = item.FeldStatus;
						request.LohnMonatsdatenVorerfassungBearbeitungshinweis = (item as DataLohnMonatserfassungHinweis).Hinweis;

						WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungBearbeitungshinweis, request);
					}
				}
				else if (item.Typ == DataLohnMonatserfassungBearbeitungshinweisBase.ElementTyp.VorerfassungDatei)
				{
					if (item is DataLohnMonatserfassungDatei)
					{
						(item as DataLohnMonatserfassungDatei).Document.FeldStatus = item.FeldStatus;
						request.LohnPersonalakteDatei = (item as DataLohnMonatserfassungDatei).Document;

						WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungDateiFeldStatus, request);
					}
				}

				// Refreshes for every non-null item, even when no update call was sent because Typ
				// and runtime type did not match.
				ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
			}
		}

		/// <summary>
		/// Opens the master-data window non-modally and triggers no refresh.
		/// </summary>
		private void ExecuteOpenStammdaten(object obj)
		{
			var mitarbeiterWindow = new DlgLohnMonatserfassungNeuStammdaten();

			mitarbeiterWindow.Show();
		}

		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter
		{
			get { return _tableMitarbeiter; }
			set { SetProperty(ref _tableMitarbeiter, value); }
		}

		public RadObservableCollection<DataLohnMonatserfassungBearbeitungshinweisBase> Bearbeitungshinweise
		{
			get { return _bearbeitungshinweise; }
			set { SetProperty(ref _bearbeitungshinweise, value); }
		}

		public RadObservableCollection<DateTime> TableZeitraum
		{
			get { return _tableZeitraum; }
			set { SetProperty(ref _tableZeitraum, value); }
		}

		public DateTime AktZeitraum
		{
			get { return _aktZeitraum; }
			// The property name is passed explicitly; it matches the binding path set up in
			// EndRefresh.
			set { SetProperty(ref _aktZeitraum, value, "AktZeitraum"); }
		}

		public DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter SelectedMitarbeiter
		{
			get { return _selectedMitarbeiter; }
			set { SetProperty(ref _selectedMitarbeiter, value); }
		}

		public DataLohnMonatserfassungBearbeitungshinweisBase SelectedBearbeitungshinweis 
		{
			get { return _selectedBearbeitungshinweis; }
			// Selecting a document also loads it into the preview; selecting a note or clearing
			// the selection leaves the last preview shown.
			set { SetProperty(ref _selectedBearbeitungshinweis, value);

				//Falls Datei Preview anzeigen
				if (value is DataLohnMonatserfassungDatei)
				{
					CurrentViewer.DmsDocumentBase = (value as DataLohnMonatserfassungDatei).Document;
				}
			}
		}

		/// <summary>
		/// Created on first access and then reused for the model's lifetime.
		/// </summary>
		public MySingleFileViewerMonatserfassungPreview CurrentViewer
		{
			get
			{
				if (_currentViewer == null)
				{
					_currentViewer = new MySingleFileViewerMonatserfassungPreview();
				}
				return _currentViewer;
			}
		}

		/// <summary>
		/// Commands are created lazily on first access and cached, so bindings always receive the
		/// same instance.
		/// </summary>
		public DelegateCommand CommandAddBearbeitungshinweis
		{
			get
			{
				if (_commandAddBearbeitungshinweis == null)
				{
					_commandAddBearbeitungshinweis = new DelegateCommand(ExecuteAddBearbeitungshinweis);
				}

				return _commandAddBearbeitungshinweis;
			}
		}

		public DelegateCommand CommandDeleteHinweis
		{
			get
			{
				if (_commandDeleteHinweis == null)
				{
					_commandDeleteHinweis = new DelegateCommand(ExecuteDeleteHinweis);
				}

				return _commandDeleteHinweis;
			}
		}

		public DelegateCommand CommandAddDokument
		{
			get
			{
				if (_commandAddDokument == null)
				{
					_commandAddDokument = new DelegateCommand(ExecuteAddDokument);
				}

				return _commandAddDokument;
			}
		}

		public DelegateCommand CommandShowPrevContainer
		{
			get
			{
				if (_commandShowPrevContainer == null)
				{
					// Only the prev/next commands have a CanExecute check; the other commands are
					// always enabled.
					_commandShowPrevContainer = new DelegateCommand(ExecuteShowPrevContainer, CanExecuteShowPrevContainer);
				}
				return _commandShowPrevContainer;
			}
		}

		public DelegateCommand CommandShowNextContainer
		{
			get
			{
				if (_commandShowNextContainer == null)
				{
					_commandShowNextContainer = new DelegateCommand(ExecuteShowNextContainer, CanExecuteShowNextContainer);
				}
				return _commandShowNextContainer;
			}
		}

		private bool CanExecuteShowNextContainer(object obj)
		{
			// IsBusy is nullable: negating null yields null, which ?? turns into false, so
			// navigation is disabled while busy or when the busy state is unknown.
			return !(ParentPage.IsBusy) ?? false;
		}

		private bool CanExecuteShowPrevContainer(object obj)
		{
			return !(ParentPage.IsBusy) ?? false;
		}

		public DelegateCommand CommandUpdateElement
		{
			get
			{
				if (_commandUpdateElement == null)
				{
					_commandUpdateElement = new DelegateCommand(ExecuteUpdateElement);
				}

				return _commandUpdateElement;
			}
		}

		public DelegateCommand CommandOpenStammdaten
		{
			get { return _commandOpenStammdaten ?? (_commandOpenStammdaten = new DelegateCommand(ExecuteOpenStammdaten)); }
		}

		/// <summary>
		/// Must be called before EndRefresh for the combobox binding to be applied.
		/// </summary>
		internal void SetZeitraumCombobox(RadComboBox cb)
		{
			ZeitraumCombobox = cb;
		}

		public RadComboBox ZeitraumCombobox { get; private set; }

		public RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp> TableStichworte
		{
			get { return _tableStichworte; }
			set { SetProperty(ref _tableStichworte, value); }
		}

		public DataLohnMonatsdatenVorerfassungContainerClient VorerfassungContainerClient
		{
			get { return _vorerfassungContainerClient; }
			set { SetProperty(ref _vorerfassungContainerClient, value); }
		}

		public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> AktSpalteContainer
		{
			get { return _aktSpalteContainer; }
			set { SetProperty(ref _aktSpalteContainer, value); }
		}

		public bool IsKanzleimitarbeiter
		{
			get { return _isKanzleimitarbeiter; }
			set { SetProperty(ref _isKanzleimitarbeiter, value); }
		}
		/// <summary>
		/// Starts as an empty filter from the constructor and is sent with every document fetch in
		/// BeginRefresh.
		/// </summary>
		public DataBridalorStichwortFilter AktFilter { get; set; }
	}
}
