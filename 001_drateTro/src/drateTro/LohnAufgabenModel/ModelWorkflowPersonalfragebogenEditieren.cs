/*
 * View model for a workflow task in which an employee's personnel questionnaire is edited over
 * three pages (index 0 to 2) and its uploaded documents are managed. BeginRefresh sends the web
 * request for an action and keeps the reply in _result, and EndRefresh then applies that reply to
 * the bound properties. A load copies the master data and lookup lists, then groups the documents
 * by kind into a dictionary and builds a category list from it. Save and next either saves the
 * page and moves SelectedIndex on, or, on the last page, completes the task. Reaching the last
 * page checks the mandatory fields named by LohnFeldZugriff and reports the empty ones through
 * INotifyDataErrorInfo and the Errors collection.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Workflow;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
	/// <summary>
	/// Errors are kept as bare property names with no message text, so the view can only mark which
	/// field failed, not why.
	/// </summary>
	public class ModelWorkflowPersonalfragebogenEditieren : ModelLohnAufgabenBase, INotifyDataErrorInfo
	{
		/// <summary>
		/// Display copy of the failing field names, rebuilt at the end of each mandatory check.
		/// </summary>
		private RadObservableCollection<string> _errors;

		/// <summary>
		/// Reply of the last web call. It is written by BeginRefresh and ExecuteDeleteDocument, but
		/// EndRefresh reads it only for LoadAufgabe.
		/// </summary>
		private LohnResult _result;

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		/// <summary>
		/// Names of the mandatory fields that failed the last check. It is cleared at the start of
		/// each check, and each field name maps from a single enum case, so one pass adds no name
		/// twice.
		/// </summary>
		private readonly List<string> _errorsByPropertyName = new List<string>();

		public ModelWorkflowPersonalfragebogenEditieren(DataWorkflowAufgabeClient aufgabe)
			: base(aufgabe)
		{
			// EndRefresh fills these objects with CopyFrom and Replace rather than assigning new
			// ones, so they must exist before the first load.
			MitarbeiterStammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
			MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
			VorerfassungMitarbeiterNeuanlageTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
			AktModelFelder = new ModelBridalorFelder();
			DictionaryMitarbeiterportalDokumentPosteingang = new Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>>();
			TableMitarbeiterportalDokumentPosteingang = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
			TableCurrentDocuments = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
			TableGeschlechter = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableStaatsangehoerigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>();
			// Unlike the other lookup tables, this one is filled at once from a static list and is
			// never reloaded.
			TableWeiteresArbeitsverhaeltnis = new RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>>(DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.TableWeiteresArbeitsverhaeltnis);
			TableSchulabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableAusbildungsabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableKonfession = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableKK = new RadObservableCollection<DataComboboxAuswahl<int>>();
			TableDocumentKategorien = new ObservableCollection<DokumentKategorie>();
			TableStaaten = new RadObservableCollection<DataComboboxAuswahl<int>>();
			ListeDatevNationen = new RadObservableCollection<DataLohnDatevNation>();
			LohnFeldZugriff = new DataLohnFeldZugriff();
			Errors = new RadObservableCollection<string>();

			// Empties DynamicButtons so it holds only the back and save-and-next buttons added
			// below.
			DynamicButtons.Clear();
			ButtonBack = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Zurueck"), false);
			// Back is driven by a command, so its enabled state follows CanExecuteZurueck, while
			// save-and-next uses a Click handler.
			ButtonBack.Command = CommandZurueck;
			ButtonBack.Width = 125;
			ButtonSaveAndNext = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-SaveAndNext"), true);
			ButtonSaveAndNext.Click += ButtonSaveAndNext_Click;
			ButtonSaveAndNext.Width = 125;
			DynamicButtons.Add(ButtonBack);
			DynamicButtons.Add(ButtonSaveAndNext);
		}

		/// <summary>
		/// On the last page the task is completed; on any earlier page the current data is saved,
		/// and EndRefresh for Save then advances the page.
		/// </summary>
		private void ButtonSaveAndNext_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (IsLastPage())
				RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
			else
				RefreshData(MyPageBackgroundWorker.eAction.Save);
		}

		/// <summary>
		/// The four commands are created lazily on first access and reused after that.
		/// </summary>
		private Telerik.Windows.Controls.DelegateCommand _commandUpload;

		private Telerik.Windows.Controls.DelegateCommand _commandDelete;

		private Telerik.Windows.Controls.DelegateCommand _commandZurueck;

		private Telerik.Windows.Controls.DelegateCommand _commandEditDocument;

		private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;

		private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;

		/// <summary>
		/// Page index. IsLastPage treats 2 as the last page, and ExecuteZurueck keeps it from
		/// dropping below 0.
		/// </summary>
		private int _selectedIndex;

		private BindableBase _currentView;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableGeschlechter;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableFamilienstand;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableStaatsangehoerigkeit;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableSchulabschluss;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableAusbildungsabschluss;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableKonfession;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableKK;

		private RadObservableCollection<DataComboboxAuswahl<int>> _tableStaaten;

		private RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>> _tableWeiteresArbeitsverhaeltnis;

		private ObservableCollection<DokumentKategorie> _tableDocumentKategorien;

		private Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>> _dictionaryMitarbeiterportalDokumentPosteingang;

		private DokumentKategorie _selectedKategorie;

		private RadButton _buttonSaveAndNext;

		private RadButton _buttonBack;

		/// <summary>
		/// The IBAN is edited here, apart from MitarbeiterStammdaten, and is written back into the
		/// master data only when the Save request is built.
		/// </summary>
		private string _bankverbindungIban;

		private bool _isDeutscheIban;

		private RadObservableCollection<DataLohnDatevNation> _listeDatevNationen;

		private DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate _vorerfassungMitarbeiterNeuanlageTemplate;

		private DataLohnFeldZugriff _lohnFeldZugriff;

		public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterStammdaten
		{
			get
			{
				return _mitarbeiterStammdaten;
			}
			set
			{
				SetProperty(ref _mitarbeiterStammdaten, value, "MitarbeiterStammdaten");
			}
		}

		public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
		{
			get
			{
				return _mandantMitarbeiterStammClient;
			}
			set
			{
				SetProperty(ref _mandantMitarbeiterStammClient, value, "MandantMitarbeiterStammClient");
			}
		}

		public BindableBase CurrentView
		{
			get
			{
				return _currentView;
			}
			set
			{
				SetProperty(ref _currentView, value, "CurrentView");
			}
		}

		public int SelectedIndex
		{
			get
			{
				return _selectedIndex;
			}
			set
			{
				SetProperty(ref _selectedIndex, value, "SelectedIndex");
				// ToggleButtons is called on every assignment, whether or not the value changed.
				ToggleButtons();  // Update buttons when SelectedIndex changes
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlechter
		{
			get
			{
				return _tableGeschlechter;
			}
			set
			{
				SetProperty(ref _tableGeschlechter, value, "TableGeschlechter");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableFamilienstand
		{
			get
			{
				return _tableFamilienstand;
			}
			set
			{
				SetProperty(ref _tableFamilienstand, value, "TableFamilienstand");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableSchulabschluss
		{
			get
			{
				return _tableSchulabschluss;
			}
			set
			{
				SetProperty(ref _tableSchulabschluss, value, "TableSchulabschluss");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableAusbildungsabschluss
		{
			get
			{
				return _tableAusbildungsabschluss;
			}
			set
			{
				SetProperty(ref _tableAusbildungsabschluss, value, "TableAusbildungsabschluss");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableKonfession
		{
			get
			{
				return _tableKonfession;
			}
			set
			{
				SetProperty(ref _tableKonfession, value, "TableKonfession");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableKK
		{
			get
			{
				return _tableKK;
			}
			set
			{
				SetProperty(ref _tableKK, value, "TableKK");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableStaaten
		{
			get
			{
				return _tableStaaten;
			}
			set
			{
				SetProperty(ref _tableStaaten, value, "TableStaaten");
			}
		}

		public RadObservableCollection<DataLohnDatevNation> ListeDatevNationen
		{
			get
			{
				return _listeDatevNationen;
			}
			set
			{
				SetProperty(ref _listeDatevNationen, value, "ListeDatevNationen");
			}
		}

		public RadObservableCollection<DataComboboxAuswahl<int>> TableStaatsangehoerigkeit
		{
			get
			{
				return _tableStaatsangehoerigkeit;
			}
			set
			{
				SetProperty(ref _tableStaatsangehoerigkeit, value, "TableStaatsangehoerigkeit");
			}
		}

		public RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>> TableWeiteresArbeitsverhaeltnis
		{
			get
			{
				return _tableWeiteresArbeitsverhaeltnis;
			}
			set
			{
				SetProperty(ref _tableWeiteresArbeitsverhaeltnis, value, "TableWeiteresArbeitsverhaeltnis");
			}
		}

		public DokumentKategorie SelectedKategorie
		{
			get
			{
				return _selectedKategorie;
			}
			set
			{
				SetProperty(ref _selectedKategorie, value, "SelectedKategorie");
				// Each new selection refills TableCurrentDocuments with the documents of the
				// chosen kind.
				UpdateDocumentsList();
			}
		}

		public DelegateCommand CommandUpload
		{
			get
			{
				return _commandUpload ?? (_commandUpload = new DelegateCommand(ExecuteUploadDocument));
			}
		}

		public DelegateCommand CommandDelete
		{
			get
			{
				return _commandDelete ?? (_commandDelete = new DelegateCommand(ExecuteDeleteDocument));
			}
		}

		public DelegateCommand CommandEditDocument
		{
			get
			{
				return _commandEditDocument ?? (_commandEditDocument = new DelegateCommand(ExecuteEditDocument));
			}
		}

		public DelegateCommand CommandZurueck
		{
			get
			{
				// EndRefresh calls InvalidateCanExecute on this command after every action, so
				// Back is re-enabled or disabled once the page index changes.
				return _commandZurueck ?? (_commandZurueck = new DelegateCommand(ExecuteZurueck, CanExecuteZurueck));
			}
		}

		public Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>> DictionaryMitarbeiterportalDokumentPosteingang
		{
			get
			{
				return _dictionaryMitarbeiterportalDokumentPosteingang;
			}
			set
			{
				SetProperty(ref _dictionaryMitarbeiterportalDokumentPosteingang, value, "DictionaryMitarbeiterportalDokumentPosteingang");
			}
		}

		public ObservableCollection<DokumentKategorie> TableDocumentKategorien
		{
			get
			{
				return _tableDocumentKategorien;
			}
			internal set
			{
				SetProperty(ref _tableDocumentKategorien, value, "TableDocumentKategorien");
			}
		}

		public RadButton ButtonSaveAndNext
		{
			get
			{
				return _buttonSaveAndNext;
			}
			internal set
			{
				SetProperty(ref _buttonSaveAndNext, value, "ButtonSaveAndNext");
			}
		}

		public RadButton ButtonBack
		{
			get
			{
				return _buttonBack;
			}
			internal set
			{
				SetProperty(ref _buttonBack, value, "ButtonBack");
			}
		}

		public string BankverbindungIban
		{
			get
			{
				return _bankverbindungIban;
			}
			set
			{
				SetProperty(ref _bankverbindungIban, value, "BankverbindungIban");
				// The check is case-sensitive: "DE89..." gives true, while "de89...", an empty
				// string or null give false.
				IsDeutscheIban = value != null && value.StartsWith("DE");
			}
		}

		public bool IsDeutscheIban
		{
			get
			{
				return _isDeutscheIban;
			}
			set
			{
				SetProperty(ref _isDeutscheIban, value, "IsDeutscheIban");
			}
		}

		public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate VorerfassungMitarbeiterNeuanlageTemplate
		{
			get
			{
				return _vorerfassungMitarbeiterNeuanlageTemplate;
			}
			set
			{
				SetProperty(ref _vorerfassungMitarbeiterNeuanlageTemplate, value, "VorerfassungMitarbeiterNeuanlageTemplate");
			}
		}

		public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableMitarbeiterportalDokumentPosteingang
		{
			// Flat list of all documents from the last load. The dictionary and the category
			// counts are built from it.
			get;
			private set;
		}

		public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableCurrentDocuments
		{
			get;
			private set;
		}

		/// <summary>
		/// The document kind to reselect after a reload. Until a dialog or delete sets it, it holds
		/// the enum's default value.
		/// </summary>
		public DataMitarbeiterportalDokumentPosteingang.eArt LastSelectedKategorie
		{
			get;
			private set;
		}

		public ModelBridalorFelder AktModelFelder
		{
			get;
			set;
		}

		public DataLohnFeldZugriff LohnFeldZugriff
		{
			get
			{
				return _lohnFeldZugriff;
			}
			set
			{
				SetProperty(ref _lohnFeldZugriff, value, "LohnFeldZugriff");
			}
		}

		/// <summary>
		/// True as long as the last mandatory check recorded at least one field name.
		/// </summary>
		public bool HasErrors => _errorsByPropertyName.Any();

		public RadObservableCollection<string> Errors
		{
			get
			{
				return _errors;
			}
			set
			{
				SetProperty(ref _errors, value, "Errors");
			}
		}

		/// <summary>
		/// Builds and sends the request for the action and stores the reply in _result. Actions
		/// without a case here send nothing.
		/// </summary>
		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.BeginRefresh(action);
			switch (action)
			{
				case MyPageBackgroundWorker.eAction.LoadAufgabe:
					{
						LohnRequest lohnRequest2 = new LohnRequest();
						lohnRequest2.WorkflowAufgabe = AktAufgabe;
						_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowPersonalfragebogenErsterfassung, lohnRequest2);
						break;
					}
				case MyPageBackgroundWorker.eAction.SaveAufgabe:
					{
						LohnRequest lohnRequest = new LohnRequest();
						lohnRequest.WorkflowAufgabe = AktAufgabe;
						// Sends whether TableDocumentKategorien has any entries. After a load it
						// holds one entry per TableArten row, however many documents exist.
						lohnRequest.QueryParamBool1 = TableDocumentKategorien.Count > 0;
						_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenErsterfassung, lohnRequest);
						break;
					}
				case MyPageBackgroundWorker.eAction.Save:
					{
						LohnRequest lohnRequest = new LohnRequest();
						lohnRequest.WorkflowAufgabe = AktAufgabe;
						lohnRequest.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterStammdaten;
						// The IBAN edited through BankverbindungIban is placed into the master
						// data that is sent.
						lohnRequest.MitarbeiterportalMitarbeiterstammdaten.BankverbindungIban = BankverbindungIban;
						_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SaveWorkflowModelPersonalfragebogenErsterfassung, lohnRequest);
						break;
					}
				default:
					break;
			}
		}

		/// <summary>
		/// Applies _result to the model according to the action that was just run.
		/// </summary>
		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.EndRefresh(action);
			switch (action)
			{
				case MyPageBackgroundWorker.eAction.LoadAufgabe:
					{
						// CopyFrom keeps the existing instances the view is bound to and only
						// refreshes their contents.
						AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
						MitarbeiterStammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
						MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
						VorerfassungMitarbeiterNeuanlageTemplate.CopyFrom(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
						// Going through the property setter also recomputes IsDeutscheIban for the
						// loaded IBAN.
						BankverbindungIban = MitarbeiterStammdaten.BankverbindungIban;
						// These three tables get new collections, while the lists further down are
						// refilled in place with Replace.
						TableGeschlechter = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeGeschlecht);
						TableFamilienstand = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeFamilienstand);
						TableStaatsangehoerigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeStaatsangehoerigkeit);
						TableMitarbeiterportalDokumentPosteingang.Replace(_result?.MitarbeiterportalDokumentPosteingang);
						ListeDatevNationen.Replace(_result?.MandantMitarbeiterStammClient.ListeDatevNationen);
						LohnFeldZugriff = _result?.LohnFeldZugriff;
						// Groups the documents by Art, one list per kind. For example, two
						// Arbeitsvertrag documents and one of another kind give two keys, with
						// lists of 2 and 1 entries.
						DictionaryMitarbeiterportalDokumentPosteingang.Clear();
						foreach (DataMitarbeiterportalDokumentPosteingang dataMitarbeiterportalDokumentPosteingang in TableMitarbeiterportalDokumentPosteingang)
						{
							if (DictionaryMitarbeiterportalDokumentPosteingang.ContainsKey(dataMitarbeiterportalDokumentPosteingang.Art))
							{
								DictionaryMitarbeiterportalDokumentPosteingang[dataMitarbeiterportalDokumentPosteingang.Art].Add(dataMitarbeiterportalDokumentPosteingang);
								continue;
							}
							DictionaryMitarbeiterportalDokumentPosteingang.Add(dataMitarbeiterportalDokumentPosteingang.Art, new List<DataMitarbeiterportalDokumentPosteingang>());
							DictionaryMitarbeiterportalDokumentPosteingang[dataMitarbeiterportalDokumentPosteingang.Art].Add(dataMitarbeiterportalDokumentPosteingang);
						}
						TableDocumentKategorien.Clear();
						// Adds one category per row of the static TableArten, so kinds with no
						// documents also appear.
						foreach (DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt> row in DataMitarbeiterportalDokumentPosteingang.TableArten)
						{
							DokumentKategorie item = new DokumentKategorie
							{
								Art = row.Wert,
								DisplayName = row.BezeichnungGlobal
							};
							// This counts the dictionary keys equal to this kind, and keys are
							// unique, so the value is 0 or 1. With two Arbeitsvertrag documents it
							// is still 1.
							item.DocumentCount = DictionaryMitarbeiterportalDokumentPosteingang.Where((KeyValuePair<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataMitarbeiterportalDokumentPosteingang>> a) => a.Key == row.Wert).Count();
							item.HasDocuments = item.DocumentCount > 0;
							TableDocumentKategorien.Add(item);
						}
						// This must run after the dictionary is built, because the setter calls
						// UpdateDocumentsList. If no category matches, the result is null and the
						// document list stays empty; if two TableArten rows share a value,
						// SingleOrDefault throws.
						SelectedKategorie = TableDocumentKategorien.SingleOrDefault((DokumentKategorie a) => a.Art == LastSelectedKategorie);
						TableSchulabschluss.Replace(MandantMitarbeiterStammClient.ListeSchulabschluss);
						TableAusbildungsabschluss.Replace(MandantMitarbeiterStammClient.ListeAusbildungsabschluss);
						TableKonfession.Replace(MandantMitarbeiterStammClient.ListeReligion);
						TableKK.Replace(MandantMitarbeiterStammClient.ListeKrankenkasse);
						TableStaaten.Replace(MandantMitarbeiterStammClient.ListeStaatsname2);
						break;
					}
				case MyPageBackgroundWorker.eAction.SaveAufgabe:
					{
						// After the task is completed, the task list is reloaded.
						RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
						break;
					}
				case MyPageBackgroundWorker.eAction.Save:
					{
						// The setter then calls ToggleButtons. Going from 1 to 2 relabels the
						// button and runs the mandatory check.
						SelectedIndex++;
						break;
					}
			}
			// Runs after every action, so Back follows whatever SelectedIndex is now.
			CommandZurueck.InvalidateCanExecute();
		}

		/// <summary>
		/// The page count is fixed at three (0, 1, 2). Adding a page means changing this index.
		/// </summary>
		internal bool IsLastPage()
		{
			return SelectedIndex == 2;
		}

		/// <summary>
		/// Shows the documents of the selected kind. A kind with no dictionary key gets an empty
		/// list, and having no selection leaves the list cleared.
		/// </summary>
		private void UpdateDocumentsList()
		{
			TableCurrentDocuments.Clear();
			if (SelectedKategorie != null)
			{
				List<DataMitarbeiterportalDokumentPosteingang> values = DictionaryMitarbeiterportalDokumentPosteingang.ContainsKey(SelectedKategorie.Art) ? DictionaryMitarbeiterportalDokumentPosteingang[SelectedKategorie.Art] : new List<DataMitarbeiterportalDokumentPosteingang>();
				TableCurrentDocuments.Replace(values);
			}
		}

		private void ExecuteUploadDocument(object obj)
		{
			// A new upload starts with Arbeitsvertrag as its kind. The dialog may change it, and
			// the kind chosen there is remembered below.
			ModelMitarbeiterportalEditPersonalfragebogenDokument modelMitarbeiterportalEditPersonalfragebogenDokument = new ModelMitarbeiterportalEditPersonalfragebogenDokument(AktAufgabe);
			modelMitarbeiterportalEditPersonalfragebogenDokument.AktPosteingang.Art = DataMitarbeiterportalDokumentPosteingang.eArt.Arbeitsvertrag;
			DlgMitarbeiterportalEditPersonalfragebogenDokument win = new DlgMitarbeiterportalEditPersonalfragebogenDokument(modelMitarbeiterportalEditPersonalfragebogenDokument);
			win.ShowDialog();
			LastSelectedKategorie = win.Model.AktPosteingang.Art;
			// A full LoadAufgabe rebuilds the documents, the counts and the selection, so the new
			// document appears under the kind that was just chosen.
			RefreshData(MyPageBackgroundWorker.eAction.LoadAufgabe);
		}

		private void ExecuteEditDocument(object obj)
		{
			// Anything other than a document passed as the command parameter is ignored.
			if (obj is DataMitarbeiterportalDokumentPosteingang)
			{
				DataMitarbeiterportalDokumentPosteingang dataMitarbeiterportalDokumentPosteingang = obj as DataMitarbeiterportalDokumentPosteingang;
				ModelMitarbeiterportalEditPersonalfragebogenDokument modelMitarbeiterportalEditPersonalfragebogenDokument = new ModelMitarbeiterportalEditPersonalfragebogenDokument(AktAufgabe);
				modelMitarbeiterportalEditPersonalfragebogenDokument.Select(dataMitarbeiterportalDokumentPosteingang);
				DlgMitarbeiterportalEditPersonalfragebogenDokument win = new DlgMitarbeiterportalEditPersonalfragebogenDokument(modelMitarbeiterportalEditPersonalfragebogenDokument);
				win.ShowDialog();
				LastSelectedKategorie = win.Model.AktPosteingang.Art;
				// Requests RefreshChildPage, which has no case in this class's BeginRefresh or
				// EndRefresh.
				RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
			}
		}

		private void ExecuteDeleteDocument(object obj)
		{
			// Deletes only when the parameter is a document and the user confirms.
			if (obj is DataMitarbeiterportalDokumentPosteingang && MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
			{
				LohnRequest lohnRequest = new LohnRequest();
				lohnRequest.MitarbeiterportalDokumentPosteingang = (DataMitarbeiterportalDokumentPosteingang)obj;
				lohnRequest.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
				// Unlike the other server calls, this one runs directly in the command rather than
				// through BeginRefresh. The mandant comes from the session.
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenErsterfassungDokument, lohnRequest);
				LastSelectedKategorie = lohnRequest.MitarbeiterportalDokumentPosteingang.Art;
				// Requests RefreshDetails, which has no case in this class's BeginRefresh or
				// EndRefresh.
				RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
			}
		}

		/// <summary>
		/// Sets the caption of save-and-next from the page index and runs the mandatory check only
		/// when the last page is reached.
		/// </summary>
		private void ToggleButtons()
		{
			if (IsLastPage())
			{
				ButtonSaveAndNext.Content = MyGlobal.GetTranslation("GlobalHeader-Fertigstellen"); // Dynamically change button text
				// Checking here means missing fields are flagged as soon as the final page opens,
				// before the user tries to complete the task.
				InvalidatePersonalfragebogenPflichtfelder();
			}
			else
			{
				ButtonSaveAndNext.Content = MyGlobal.GetTranslation("GlobalHeader-SaveAndNext");
			}
		}
		private void ExecuteZurueck(object obj)
		{
			// The check is repeated here because Execute can be called without CanExecute having
			// been checked first.
			if (SelectedIndex > 0)
			{
				SelectedIndex--;
			}
		}

		/// <summary>
		/// Back is disabled on the first page.
		/// </summary>
		private bool CanExecuteZurueck(object obj)
		{
			return SelectedIndex > 0;
		}

		/// <summary>
		/// Marks every field that LohnFeldZugriff lists as MussFeld and whose value in
		/// MitarbeiterStammdaten counts as empty, then refreshes Errors.
		/// </summary>
		private void InvalidatePersonalfragebogenPflichtfelder()
		{
			// ClearAllErrors raises no ErrorsChanged, so only the names that are added again below
			// are announced.
			ClearAllErrors();
			if (LohnFeldZugriff == null)
			{
				// Without field rules the check stops here, so the recorded names stay cleared but
				// Errors keeps its earlier contents.
				return;
			}
			foreach (KeyValuePair<MyGlobalEnums.eFeldStammdaten, DataLohnFeldZugriff.eFeldArt> feldArt in LohnFeldZugriff.FeldArt)
			{
				// Only mandatory fields are checked; other field kinds are skipped.
				if (feldArt.Value != DataLohnFeldZugriff.eFeldArt.MussFeld)
				{
					continue;
				}
				// The field name becomes the error key and must match the property name the view binds
				// to, or the field is not marked.
				string feldname = "";
				// For an enum value without a case, wert stays null, which matches none of the
				// type tests below, so nothing is recorded.
				object wert = null;
				switch (feldArt.Key)
				{
					case MyGlobalEnums.eFeldStammdaten.Abteilungsnummer:
						feldname = "Abteilungsnummer";
						wert = MitarbeiterStammdaten.Abteilungsnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.AkademischerGrad:
						feldname = "AkademischerGrad";
						wert = MitarbeiterStammdaten.AkademischerGrad;
						break;
					case MyGlobalEnums.eFeldStammdaten.Austritt:
						feldname = "Austritt";
						wert = MitarbeiterStammdaten.Austritt;
						break;
					case MyGlobalEnums.eFeldStammdaten.BankverbindungBic:
						feldname = "BankverbindungBic";
						wert = MitarbeiterStammdaten.BankverbindungBic;
						break;
					case MyGlobalEnums.eFeldStammdaten.BankverbindungIban:
						feldname = "BankverbindungIban";
						wert = MitarbeiterStammdaten.BankverbindungIban;
						break;
					case MyGlobalEnums.eFeldStammdaten.Berufsbezeichnung:
						feldname = "Berufsbezeichnung";
						wert = MitarbeiterStammdaten.Berufsbezeichnung;
						break;
					case MyGlobalEnums.eFeldStammdaten.Eintritt:
						feldname = "Eintritt";
						wert = MitarbeiterStammdaten.Eintritt;
						break;
					case MyGlobalEnums.eFeldStammdaten.EmailAdresse:
						feldname = "EmailAdresse";
						wert = MitarbeiterStammdaten.EmailAdresse;
						break;
					case MyGlobalEnums.eFeldStammdaten.Familienname:
						feldname = "Familienname";
						wert = MitarbeiterStammdaten.Familienname;
						break;
					case MyGlobalEnums.eFeldStammdaten.Geburtsdatum:
						feldname = "Geburtsdatum";
						wert = MitarbeiterStammdaten.Geburtsdatum;
						break;
					case MyGlobalEnums.eFeldStammdaten.GeburtslandLfdNr:
						feldname = "GeburtslandLfdNr";
						wert = MitarbeiterStammdaten.GeburtslandLfdNr;
						break;
					case MyGlobalEnums.eFeldStammdaten.Geburtsname:
						feldname = "Geburtsname";
						wert = MitarbeiterStammdaten.Geburtsname;
						break;
					case MyGlobalEnums.eFeldStammdaten.Geburtsort:
						feldname = "Geburtsort";
						wert = MitarbeiterStammdaten.Geburtsort;
						break;
					case MyGlobalEnums.eFeldStammdaten.Geschlecht:
						feldname = "Geschlecht";
						wert = MitarbeiterStammdaten.Geschlecht;
						break;
					case MyGlobalEnums.eFeldStammdaten.Handynummer:
						feldname = "Handynummer";
						wert = MitarbeiterStammdaten.Handynummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.Hausnummer:
						feldname = "Hausnummer";
						wert = MitarbeiterStammdaten.Hausnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.Identifikationsnummer:
						feldname = "Identifikationsnummer";
						wert = MitarbeiterStammdaten.Identifikationsnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.Kinderfreibetrag:
						feldname = "Kinderfreibetrag";
						wert = MitarbeiterStammdaten.Kinderfreibetrag;
						break;
					case MyGlobalEnums.eFeldStammdaten.KonfessionNummerEhegatte:
						feldname = "KonfessionNummerEhegatte";
						wert = MitarbeiterStammdaten.KonfessionNummerEhegatte;
						break;
					case MyGlobalEnums.eFeldStammdaten.KonfessionNummerMitarbeiter:
						feldname = "KonfessionNummerMitarbeiter";
						wert = MitarbeiterStammdaten.KonfessionNummerMitarbeiter;
						break;
					case MyGlobalEnums.eFeldStammdaten.KrankenkasseBetriebsnummer:
						feldname = "KrankenkasseBetriebsnummer";
						wert = MitarbeiterStammdaten.KrankenkasseBetriebsnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.NationNummerStaatsangehoerigkeit:
						feldname = "NationNummerStaatsangehoerigkeit";
						wert = MitarbeiterStammdaten.NationNummerStaatsangehoerigkeit;
						break;
					case MyGlobalEnums.eFeldStammdaten.NationNummerWohnort:
						feldname = "NationNummerWohnort";
						wert = MitarbeiterStammdaten.NationNummerWohnort;
						break;
					case MyGlobalEnums.eFeldStammdaten.Ort:
						feldname = "Ort";
						wert = MitarbeiterStammdaten.Ort;
						break;
					case MyGlobalEnums.eFeldStammdaten.Postleitzahl:
						feldname = "Postleitzahl";
						wert = MitarbeiterStammdaten.Postleitzahl;
						break;
					case MyGlobalEnums.eFeldStammdaten.Sozialversicherungsnummer:
						feldname = "Sozialversicherungsnummer";
						wert = MitarbeiterStammdaten.Sozialversicherungsnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.Steuerklasse:
						feldname = "Steuerklasse";
						wert = MitarbeiterStammdaten.Steuerklasse;
						break;
					case MyGlobalEnums.eFeldStammdaten.SteuerklasseFaktor:
						feldname = "SteuerklasseFaktor";
						wert = MitarbeiterStammdaten.SteuerklasseFaktor;
						break;
					case MyGlobalEnums.eFeldStammdaten.StrassePostfach:
						feldname = "StrassePostfach";
						wert = MitarbeiterStammdaten.StrassePostfach;
						break;
					case MyGlobalEnums.eFeldStammdaten.Vorname:
						feldname = "Vorname";
						wert = MitarbeiterStammdaten.Vorname;
						break;
					case MyGlobalEnums.eFeldStammdaten.Vorsatzwort:
						// The enum value Vorsatzwort maps to the property name VorsatzwortNummer,
						// which is the name the view must bind to.
						feldname = "VorsatzwortNummer";
						wert = MitarbeiterStammdaten.VorsatzwortNummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.WhatsappNummer:
						feldname = "WhatsappNummer";
						wert = MitarbeiterStammdaten.WhatsappNummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.Bundeslandnummer:
						feldname = "Bundeslandnummer";
						wert = MitarbeiterStammdaten.Bundeslandnummer;
						break;
					case MyGlobalEnums.eFeldStammdaten.KrankenkasseHauptversicherungBetriebsnummer:
						feldname = "KrankenkasseHauptversicherungBetriebsnummer";
						wert = MitarbeiterStammdaten.KrankenkasseHauptversicherungBetriebsnummer;
						break;
				}
				// A string property holding null arrives here as a null object and fails the
				// string test, so only an empty string is flagged by this branch.
				if (wert is string && string.IsNullOrEmpty((string)wert))
				{
					AddError(feldname);
				}
				else if (wert is int)
				{
					int zahl = (int)wert;
					// Integers below 1 count as missing, except that Geschlecht also accepts 0.
					// For example, Steuerklasse 0 is flagged, Geschlecht 0 passes, and Geschlecht
					// -1 is flagged.
					if (zahl < 1 && (feldname != "Geschlecht" || zahl < 0))
					{
						AddError(feldname);
					}
				}
				else if (wert is DateTime)
				{
					DateTime dateTime = (DateTime)wert;
					// DateTime.MinValue is treated as an unset date.
					if (dateTime == DateTime.MinValue)
					{
						AddError(feldname);
					}
				}
			}
			// Rebuilds the display list in the order the fields were checked.
			Errors.Clear();
			Errors.AddRange(this.GetAllErrors());
		}

		private void ClearAllErrors()
		{
			_errorsByPropertyName?.Clear();
		}

		/// <summary>
		/// Records the name and tells the view that this property's error state changed.
		/// </summary>
		private void AddError(string propertyName)
		{
			_errorsByPropertyName.Add(propertyName);
			OnErrorsChanged(propertyName);
		}

		private void OnErrorsChanged(string propertyName)
		{
			ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public IEnumerable GetErrors(string propertyName)
		{
			// An empty name, which asks for errors on the whole object, and the case with no
			// errors both return null.
			if (string.IsNullOrEmpty(propertyName) || !HasErrors)
			{
				return null;
			}
			// Returns the matching name itself, or null when the field did not fail. Because one
			// pass records each name at most once, SingleOrDefault finds at most one match.
			return _errorsByPropertyName.SingleOrDefault((string a) => a.Equals(propertyName));
		}

		/// <summary>
		/// Returns a new list, so callers cannot change the internal list through it.
		/// </summary>
		public IEnumerable<string> GetAllErrors()
		{
			List<string> list = new List<string>();
			foreach (string errors in _errorsByPropertyName)
			{
				list.Add(errors);
			}
			return list;
		}

		/// <summary>
		/// One row of the document category list: a document kind, its display name from
		/// TableArten, and the count and flag set during load.
		/// </summary>
		public class DokumentKategorie
		{
			public DataMitarbeiterportalDokumentPosteingang.eArt Art { get; set; }
			public string DisplayName { get; set; }
			public int DocumentCount { get; set; }
			public bool HasDocuments { get; set; }
			public List<DataMitarbeiterportalDokumentPosteingang> Documents { get; set; }
		}
	}
}
