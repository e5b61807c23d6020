/*
 * Holds the state of a dialog that edits one document tied to an AktArbeitsmittel entry, and
 * exchanges it with the server through WebApiLohn. Loading runs in two steps: BeginRefresh fetches
 * the document, employee list, document types, periods and access rights into _result, and
 * EndRefresh copies them into the bound collections and, on the first load only, into the edit
 * fields. CheckButtons then derives IsReadOnly and enables the buttons of ParentPage and its
 * viewer. OnSaveFile hands the edit fields to the file viewer for inserting or replacing content,
 * while UpdateProperties sends only the edited metadata. Changing IsArbeitsmittelUndMitarbeiter or
 * IsNurArbeitsmittelDokument asks ParentPage to reload the details.
 */
#nullable disable
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnPersonalakteModel
{
	/// <summary>
	/// Implements the BeginRefresh/EndRefresh pair of IMyModelBackgroundWorker; BeginRefresh must
	/// finish before EndRefresh, because EndRefresh reads only what BeginRefresh left in _result.
	/// </summary>
	public class ModelPersonalakteArbeitsmittelDokumentEdit : BindableBase, IMyModelBackgroundWorker
	{
		/// <summary>
		/// Last server response, written by BeginRefresh, RemoveDocument and UpdateProperties; only
		/// EndRefresh applies it, so a call in between replaces what EndRefresh will see.
		/// </summary>
		private LohnResult _result;

		/// <summary>
		/// Every collection and reference object starts non-null so that bindings and the loops in
		/// EndRefresh and UpdateKategorie work before any load; IsInitialLoad starts true so the
		/// first EndRefresh fills the edit fields.
		/// </summary>
		public ModelPersonalakteArbeitsmittelDokumentEdit()
		{
			AktArbeitsmittel = new DataArbeitsmittelStammArbeitsmittel();
			IsOpenVisible = true;
			IsModifyVisible = true;
			IsClipboardCopyVisible = true;
			IsClipboardPasteVisible = true;

			DatumDokument = DateTime.Now.Date;
			// The document period starts as the first day of the current month, e.g. a mid-month
			// day gives the first of that month.
			ZeitraumDokument = DatumDokument.BeginOfMonth();
			AktZeitraum = new DataComboboxZeitraum();
			Bezeichnung = "";
			Kategorie = "";
			TableDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
			TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
			TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
			Document = new DataDmsDocumentLohn();
			IsReadOnly = false;
			Zugriffsrechte = new MyZugriffsrechte();
			IsArbeitsmittelUndMitarbeiter = true;
			IsInitialLoad = true;
			AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
		}

		#region Properties

		public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
		public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
		public DataDmsDocumentLohn Document { get; set; }

		private DataLohnMitarbeiterlisteEnterprise _aktMitarbeiter;
		public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter
		{
			get { return _aktMitarbeiter; }
			set
			{
				SetProperty(ref _aktMitarbeiter, value);
			}
		}
		
		public DataArbeitsmittelStammArbeitsmittel AktArbeitsmittel { get; set; }

		private DataComboboxZeitraum _aktZeitraum;
		public DataComboboxZeitraum AktZeitraum
		{
			get { return _aktZeitraum; }
			set { SetProperty(ref _aktZeitraum, value); }
		}

		private string _bezeichnung;
		public string Bezeichnung
		{
			get { return _bezeichnung; }
			set
			{
				SetProperty(ref _bezeichnung, value);
			}
		}

		private string _kategorie;
		public string Kategorie
		{ 
			get { return _kategorie; }
			set 
			{
				// SetProperty returns true only on a real change, so KategorieVisibility is
				// re-announced only then.
				if (SetProperty(ref _kategorie, value))
					OnPropertyChanged("KategorieVisibility");
			}
		}

		private DateTime _datumDokument;
		public DateTime DatumDokument
		{
			get { return _datumDokument; }
			set { SetProperty(ref _datumDokument, value); }
		}

		private DateTime _zeitraumMonatserfassung;
		public DateTime ZeitraumMonatserfassung
		{
			get { return _zeitraumMonatserfassung; }
			set { SetProperty(ref _zeitraumMonatserfassung, value); }
		}
		private DateTime _zeitraumDokument;
		public DateTime ZeitraumDokument
		{
			get { return _zeitraumDokument; }
			set { SetProperty(ref _zeitraumDokument, value); }
		}

		private bool _isOpenVisible;
		public bool IsOpenVisible
		{
			get => _isOpenVisible;
			set => SetProperty(ref _isOpenVisible, value);
		}
		private bool _isModifyVisible;
		public bool IsModifyVisible
		{
			get => _isModifyVisible;
			set => SetProperty(ref _isModifyVisible, value);
		}
		private bool _isArbeitsmittelUndMitarbeiter;
		public bool IsArbeitsmittelUndMitarbeiter
		{
			get => _isArbeitsmittelUndMitarbeiter;
			set
			{
				SetProperty(ref _isArbeitsmittelUndMitarbeiter, value);
				// Reloads details on every set, even with an unchanged value; the next
				// BeginRefresh then sends employee number 0 when this is false. In the constructor
				// ParentPage is still null, so no reload happens there.
				ParentPage?.RefreshData(eAction.RefreshDetails);
			}
		}

		private bool _isNurArbeitsmittelDokument;
		public bool IsNurArbeitsmittelDokument
		{
			get => _isNurArbeitsmittelDokument;
			set 
			{ 
				SetProperty(ref _isNurArbeitsmittelDokument, value);
				// BeginRefresh does not read this flag; it matters in OnSaveFile, which leaves the
				// employee out when it is true.
				ParentPage?.RefreshData(eAction.RefreshDetails);
			}
		}

		private DataLohnBridalorDokumenttyp _selectedDokumenttyp;
		public DataLohnBridalorDokumenttyp SelectedDokumenttyp
		{
			get => _selectedDokumenttyp;
			set
			{
				SetProperty(ref _selectedDokumenttyp, value);
			}
		}

		/// <summary>
		/// Both the Kategorie and IsReadOnly setters raise the change notice for this computed
		/// value.
		/// </summary>
		public Visibility KategorieVisibility
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(_kategorie) && !IsReadOnly)
					return Visibility.Visible;
				else
					return Visibility.Collapsed;
			}
		} 

		private MyZugriffsrechte _zugriffsrechte;
		public MyZugriffsrechte Zugriffsrechte
		{
			get => _zugriffsrechte;
			set => SetProperty(ref _zugriffsrechte, value);
		}
		
		/// <summary>
		/// Plain auto-properties: changing them after binding raises no change notice.
		/// </summary>
		public bool IsClipboardPasteVisible { get; set; }
		public bool IsClipboardCopyVisible { get; set; }

		private bool _isReadOnly;
		public bool IsReadOnly
		{
			get { return _isReadOnly; }
			set
			{
				SetProperty(ref _isReadOnly, value);
				OnPropertyChanged("KategorieVisibility");				
			}
		}

		private int _lohnPersonalakteStichwortPostartLfdNr;
		public int LohnPersonalakteStichwortPostartLfdNr
		{
			get { return _lohnPersonalakteStichwortPostartLfdNr; }
			set
			{
				SetProperty(ref _lohnPersonalakteStichwortPostartLfdNr, value);
				// Setting the key reselects the matching document type and re-evaluates the
				// buttons.
				UpdateKategorie();
			}
		}


		/// <summary>
		/// The last entry whose key matches wins; with no match SelectedDokumenttyp keeps its
		/// previous value.
		/// </summary>
		void UpdateKategorie()
		{
			foreach (DataLohnBridalorDokumenttyp akt in TableDokumenttyp)
			{
				if (akt.FkLohnPersonalakteStichwortPostartLfdNr == LohnPersonalakteStichwortPostartLfdNr)
					SelectedDokumenttyp = akt;
			}
			CheckButtons();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Only RefreshDetails does work here. Zugriffsrechte.Init reads the access rights from the
		/// same response, so CheckButtons can query them in EndRefresh.
		/// </summary>
		public void BeginRefresh(eAction action)
		{
			if (action == eAction.RefreshDetails)
			{
				LohnRequest request = new LohnRequest();
				request.LohnPersonalakteDatei = Document;
				request.InternetMandantMitarbeiterLfdNr = IsArbeitsmittelUndMitarbeiter ? MySession.AktMitarbeiter.MandantMitarbeiterLfdNr : 0;

				_result = WebApiLohn.Execute(eCommand.SelectPersonalakteArbeitsmittelDokument, request);

				Zugriffsrechte.Init(_result);
			}
		}

		/// <summary>
		/// True until the first RefreshDetails completes; later refreshes only update the lists and
		/// buttons, so values typed into the edit fields are not replaced.
		/// </summary>
		bool IsInitialLoad;
		
		public void EndRefresh(eAction action)
		{
			if (action == eAction.RefreshDetails)
			{
				TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
				// Matching uses Document before the copy further down, so on the first load it
				// sees the employee number Document held when the refresh began; the last match
				// wins and no match keeps the previous AktMitarbeiter.
				foreach (var akt in TableMitarbeiter)
				{
					if (akt.InternetMandantLohnMitarbeiterLfdNr == Document.MandantMitarbeiterLfdNr)
						AktMitarbeiter = akt;
				}

				// The types are replaced before the first-load block because that block looks up
				// the document's category in them.
				TableDokumenttyp.Replace(_result?.BridalorDokumenttypen);

				if (IsInitialLoad)
				{
					// IsReadOnly is derived anew from the loaded document below and the access right in
					// CheckButtons; a document that is not stored yet is not read-only by itself.
					IsReadOnly = false;
					// Periods are filled only on the first load and only when the server sent a
					// list.
					if (_result?.ListeZeitraum != null)
					{
						TableZeitraum?.Clear();
						TableZeitraum?.AddRange(_result.ListeZeitraum);
					}

					// Only a response document with a non-empty Id is taken over; otherwise the
					// edit fields keep their constructor values.
					if (_result?.LohnPersonalakteDatei != null && _result?.LohnPersonalakteDatei.Id != null && _result?.LohnPersonalakteDatei.Id != Guid.Empty)
					{
						var dataDmsDocumentLohn = _result?.LohnPersonalakteDatei;
						Document.CopyFrom(dataDmsDocumentLohn);
						// The viewer gets the same Document object, so later CopyFrom calls on
						// Document also change the viewer's document.
						ParentPage.MyViewer.DmsDocumentBase = Document;
						if (Document.Id != Guid.Empty)
						{
							foreach (var akt in TableDokumenttyp)
							{
								// Setting the key below runs UpdateKategorie, which picks this
								// same entry again and calls CheckButtons.
								if (akt.FkLohnPersonalakteStichwortPostartLfdNr == Document.FkLohnPersonalakteStichwortPostartLfdNr)
								{
									Kategorie = akt.BezeichnungGlobal;
									SelectedDokumenttyp = akt;
									LohnPersonalakteStichwortPostartLfdNr = akt.FkLohnPersonalakteStichwortPostartLfdNr;
								}
							}
						}

						Bezeichnung = dataDmsDocumentLohn.Bemerkung;
						DatumDokument = dataDmsDocumentLohn.DatumDokument;
						ZeitraumMonatserfassung = dataDmsDocumentLohn.ZeitraumMonatserfassung;
						Document.MandantMitarbeiterLfdNr = dataDmsDocumentLohn.MandantMitarbeiterLfdNr;
						
						// Jahr below 1 means no period; Monat below 1 gives January of that year;
						// otherwise the first of the given month, e.g. Monat 4 gives the first of
						// April.
						if (Document.Jahr < 1)
						{
							ZeitraumDokument = DateTime.MinValue;
						}
						else if (Document.Monat < 1)
						{

							ZeitraumDokument = new DateTime(Document.Jahr, 1, 1);
						}
						else
							ZeitraumDokument = new DateTime(Document.Jahr, Document.Monat, 1);

						// The document is read-only unless the server grants write access and it
						// has a category (key of at least 1); CheckButtons keeps this value and
						// the access right can only make the document read-only in addition.
						IsReadOnly = dataDmsDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write || dataDmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1;

						// A read-only document without a category shows the server's TextBlau and
						// TextSchwarz instead, and the save button is relabelled with the
						// GlobalHeader-Zurueck translation.
						if (IsReadOnly && LohnPersonalakteStichwortPostartLfdNr < 1)
						{
							Kategorie = dataDmsDocumentLohn.TextBlau;
							Bezeichnung = dataDmsDocumentLohn.TextSchwarz;
							if (ParentPage?.BtnSpeichern?.Content != null)
								ParentPage.BtnSpeichern.Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
						}

						// These two buttons are set only here, from the read-only state of the
						// load.
						IsOpenVisible = !IsReadOnly;
						IsModifyVisible = !IsReadOnly;
					}


					// After Clear, an entry whose DatumVon is still DateTime.MinValue is treated
					// below as no match; any list entry whose DatumVon equals
					// ZeitraumMonatserfassung replaces it.
					AktZeitraum?.Clear();
					foreach (var a1 in TableZeitraum)
					{
						if (a1.DatumVon == ZeitraumMonatserfassung)
							AktZeitraum = a1;
					}
					// Without a match: with no stored period the current month is chosen, and
					// added at the top when missing; with a stored period absent from the list, an
					// entry spanning that period's month from first to last day is built, labelled
					// with month name and year in MyCultureInfoCurrency, and inserted first.
					if (AktZeitraum?.DatumVon == DateTime.MinValue)
					{
						if (ZeitraumMonatserfassung == DateTime.MinValue)
						{
							if (TableZeitraum.Any(a => a.DatumVon == DateTime.Now.BeginOfMonth()))
								AktZeitraum = TableZeitraum.FirstOrDefault(a => a.DatumVon == DateTime.Now.BeginOfMonth());
							else
							{
								var newZeitraum = new DataComboboxZeitraum
								{
									DatumVon = DateTime.Now.BeginOfMonth(),
									DatumBis = DateTime.Now.EndOfMonth(),
									Bezeichnung = DateTime.Now.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency)
								};
								TableZeitraum.Insert(0, newZeitraum);
								AktZeitraum = newZeitraum;
							}
						}	
						else
						{
							var newZeitraum = new DataComboboxZeitraum
							{
								DatumVon = ZeitraumMonatserfassung.BeginOfMonth(),
								DatumBis = ZeitraumMonatserfassung.EndOfMonth(),
								Bezeichnung = ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency)
							};
							TableZeitraum.Insert(0, newZeitraum);
							AktZeitraum = newZeitraum;
						}
					}
					IsInitialLoad = false;

				}

				CheckButtons();
			}
		}
		
		/// <summary>
		/// The response only lands in _result; nothing here updates the collections or Document.
		/// </summary>
		internal void RemoveDocument(DataDmsDocumentLohn document)
		{
			LohnRequest request = new LohnRequest();
			request.LohnPersonalakteDatei = document;
			request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
			
			_result = WebApiLohn.Execute(eCommand.RemovePersonalakteArbeitsmittelDokument, request);

		}
		public void SelectArbeitsmittel(DataArbeitsmittelStammArbeitsmittel aktArbeitsmittel)
		{
			AktArbeitsmittel = aktArbeitsmittel;
		}

		/// <summary>
		/// Supplies both the insert and the content-update command together with the edit fields
		/// and the save button. ZeitraumMonatserfassung is sent as the chosen period's DatumVon,
		/// not the property of that name.
		/// </summary>
		public DataMySingleFileViewerLohn OnSaveFile()
		{
			DataMySingleFileViewerLohn data = new DataMySingleFileViewerLohn();
			data.TableDokumenttyp = TableDokumenttyp;
			data.FkArbeitsmittelStammLfdNr = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr;
			// Only documents that are not for the equipment alone are bound to an employee: the
			// one chosen or matched in the dialog, else the session's employee.
			if (!IsNurArbeitsmittelDokument)
				data.FkMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0 ? AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr : MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

			data.LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
			data.Bezeichnung = Bezeichnung;
			data.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
			data.ZeitraumDokument = ZeitraumDokument;
			data.DatumDokument = DatumDokument;
			data.IsReadOnly = IsReadOnly;
			data.CmdInsert = eCommand.InsertPersonalakteArbeitsmittelDokument;  
			data.CmdUpdate = eCommand.UpdatePersonalakteArbeitsmittelDokumentContent;
			data.BtnSpeichern = ParentPage.BtnSpeichern;
			return data;
		}

		/// <summary>
		/// Shows a modal dialog over TableMitarbeiter; a null Auswahl keeps the current employee.
		/// </summary>
		public void SelectMitarbeiter()
		{
			DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter) { };
			dlg.ShowDialog();
			// The chosen list entry becomes the current employee; the entry matched before stays
			// unchanged in the list.
			if (dlg.Auswahl != null)
				AktMitarbeiter = dlg.Auswahl;

		}

		/// <summary>
		/// Sends the metadata of the viewer's document as an update: it starts from a fresh copy,
		/// so the viewer's object is not changed before the server answers, overlays the edit
		/// fields, and copies the server's answer into Document.
		/// </summary>
		public void UpdateProperties()
		{
			var datafile = ParentPage?.MyViewer?.DmsDocumentBase;

			// Without a document in the viewer nothing is sent.
			if (datafile == null)
				return;

			DataDmsDocumentLohn data = new DataDmsDocumentLohn();
			data.CopyFrom(datafile);
			data.Bemerkung = Bezeichnung;
			data.DatumDokument = DatumDokument;
			data.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
			// Month and year are taken from ZeitraumDokument; when it is DateTime.MinValue this
			// sends 0, which loading reads as no period.
			data.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
			data.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
			data.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
			data.FkArbeitsmittelStammArbeitsmittelLfdNr = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr;
			// These two flags come from Document, not from the viewer's document.
			data.IsAlteVersion = Document.IsAlteVersion;
			data.IsNichtFuerMonatserfassung = Document.IsNichtFuerMonatserfassung;
			// The employee chosen or matched in the dialog, else the session's employee.
			if(IsArbeitsmittelUndMitarbeiter)
				data.MandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0 ? AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr : MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

			// With no category chosen, the last document type with a positive key is used, e.g.
			// keys 0, 3, 7 give 7; if none is positive the key stays below 1.
			if(data.FkLohnPersonalakteStichwortPostartLfdNr < 1)
			{
				foreach (var akt in TableDokumenttyp)
				{
					if (akt.FkLohnPersonalakteStichwortPostartLfdNr > 0)
						data.FkLohnPersonalakteStichwortPostartLfdNr = akt.FkLohnPersonalakteStichwortPostartLfdNr;
				}
			}

			LohnRequest request = new LohnRequest();
			request.LohnPersonalakteDatei = data;
			// Unlike BeginRefresh, the request always carries the session employee's number.
			request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
			request.QueryParamDate1 = DatumAusgabe;
			_result = WebApiLohn.Execute(eCommand.UpdatePersonalakteArbeitsmittelDokument, request);
			// Document is also the viewer's object after the first load, so the viewer sees the
			// server's answer.
			Document.CopyFrom(_result?.LohnPersonalakteDatei);

		}

		/// <summary>
		/// The save button needs a viewer document with an Id, a selected type with a positive key
		/// and a set DatumDokument.
		/// </summary>
		public void CheckButtons()
		{
			// The value set from the document when it was loaded is kept; without the access
			// right the document is read-only as well.
			IsReadOnly = IsReadOnly || !Zugriffsrechte.IsAccess("Lohn#Personalakte#Arbeitsmittel#Schreiben");

			// Without a viewer only IsReadOnly is updated.
			if (ParentPage?.MyViewer == null)
				return;

			ParentPage.MyViewer.BtnFileOpen.IsEnabled = !IsReadOnly;
			ParentPage.MyViewer.BtnFileScan.IsEnabled = !IsReadOnly;
			ParentPage.MyViewer.BtnDeletePage.IsEnabled = !IsReadOnly;

			var datafile = ParentPage?.MyViewer?.DmsDocumentBase;

			if (datafile == null || datafile.Id == Guid.Empty)
			{
				ParentPage.BtnSpeichern.IsEnabled = false;
				return;
			}

			bool isEnabled = SelectedDokumenttyp != null && SelectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr > 0 && DatumDokument != DateTime.MinValue;
			ParentPage.BtnSpeichern.IsEnabled = isEnabled;
		}
		#endregion
		/// <summary>
		/// While null, the reloads from the flag setters are skipped and CheckButtons stops after
		/// updating IsReadOnly.
		/// </summary>
		public DlgPersonalakteArbeitsmittelEditDocument ParentPage { get; set; }
		public bool IsArbeitsmittelNeu { get; internal set; }
		/// <summary>
		/// Read only by UpdateProperties, which sends it as QueryParamDate1.
		/// </summary>
		public DateTime DatumAusgabe { get; internal set; }
	}
}
