/*
 * Holds the state behind a page that lists and edits Mappe templates, with the same two-step
 * refresh and the same create, save and delete calls as the Betriebsveranstaltung model. The
 * child-page refresh also fills the Lohnart transfer list and the time-recording calendars. It
 * builds a lookup of individual master-data template codes and resets two combo boxes on Parent,
 * so Parent must be set before that EndRefresh runs. The details refresh copies the template and
 * matches its stored code against the lookup. SelectedIndividuelleStammdatenTemplateCode writes
 * the user's choice back into AktTemplate.
 */
using CBIOS4NET;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Monatserfassung;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mime;
using System.Windows.Controls;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
	{
	public class ModelLohnEinstellungenMonatserfassungMappeTemplate: BindableBase
		{
		#region private

		/// <summary>
		/// Combo items for the individual master-data template; rebuilt as a new list on every
		/// child-page refresh.
		/// </summary>
		private List<DataComboboxAuswahl<string>> _lookupIndividuelleStammdatenTemplateItems;
		/// <summary>
		/// Backing field for the selected code; set directly during a details refresh so that the
		/// setter's write-back is skipped.
		/// </summary>
		private string _selectedIndividuelleStammdatenTemplateCode;

		private MyZugriffsrechte _zugriffsrechte;
		private LohnResult _result;
		private bool _isWriteAccess;
		/// <summary>
		/// Backing field for IsArtStammdatenuebergabe, changed through SetProperty so that bindings
		/// are notified.
		/// </summary>
		public bool _isArtStammdatenuebergabe;

        #endregion

        #region Konstruktor

        public ModelLohnEinstellungenMonatserfassungMappeTemplate()
			{
			AktTemplate = new DataLohnMonatsdatenVorerfassungMappeTemplate();
			TableTemplates = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMappeTemplate>();

			TableLohnartUeberleitung = new RadObservableCollection<DataBridalorLohnartUeberleitung>();

			TableArtHinweistextLohnAbrechnung = new(DataLohnMonatsdatenVorerfassungMappeTemplate.TableHinweistextLohnabrechnung);
			TableZeiterfassungKalender = new RadObservableCollection<DataZeiterfassungStammKalender>();

			LookupIndividuelleStammdatenTemplateItems = new();


			_zugriffsrechte = new MyZugriffsrechte();
			_result = null;
			}

		#endregion

		#region Method's

		// --- WorkerThread ---
		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
			{
			_result = null;

			if ( action == MyPageBackgroundWorker.eAction.RefreshChildPage )
				{
				LohnRequest request = new LohnRequest();
				_result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllMonatserfassungMappeTemplate, request);
				// Access rights come only from the list response; a details refresh keeps the
				// rights already loaded.
				_zugriffsrechte.Init(_result);
				}

			if ( action == MyPageBackgroundWorker.eAction.RefreshDetails )
				{
				LohnRequest request = new LohnRequest();
				// The edited template is the request, so AktTemplate must identify a stored record
				// before this refresh runs.
				request.LohnMonatsdatenVorerfassungMappeTemplate = AktTemplate;
				_result = WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatserfassungMappeTemplate, request);
				}
			}

		// --- UIThread ---
		public void EndRefresh(MyPageBackgroundWorker.eAction action)
			{
			if ( action == MyPageBackgroundWorker.eAction.RefreshChildPage )
				{
				// The edited template is cleared because the list it was taken from is being
				// replaced.
				AktTemplate.Clear();
				TableTemplates.Replace<DataLohnMonatsdatenVorerfassungMappeTemplate>(_result?.LohnMonatsdatenVorerfassungMappeTemplate);
				TableLohnartUeberleitung.Replace<DataBridalorLohnartUeberleitung>(_result?.BridalorLohnartUeberleitung);
				TableZeiterfassungKalender.Replace<DataZeiterfassungStammKalender>(_result?.ZeiterfassungStammKalender);

				// Skips templates with a blank code and labels each remaining entry as code plus
				// name. For example, Code "A1" and BezeichnungGlobal "Standard" give Wert "A1" and
				// Bezeichnung "A1 - Standard". A null result or a null template list gives an
				// empty list.
				var lookupIndividuelleStammdatenTemplateItems = _result?.LohnMonatserfassungStammMandantTemplate?
					.Where(t => !string.IsNullOrWhiteSpace(t.Code)).Select(t => new DataComboboxAuswahl<string>()
						{
						Wert = t.Code,
						Bezeichnung = t.Code + " - " + t.BezeichnungGlobal,
						Kurzname = t.Code
						})
					.ToList() ?? new List<DataComboboxAuswahl<string>>();

				// An empty entry at index 0 lets the user choose no template and matches a
				// template whose code is "".
				lookupIndividuelleStammdatenTemplateItems.Insert(0, new DataComboboxAuswahl<string>() { Wert = "", Bezeichnung = "", Kurzname = "" });
				
				// Assigned as a whole new list through the setter because a List raises no change
				// events of its own.
				LookupIndividuelleStammdatenTemplateItems = lookupIndividuelleStammdatenTemplateItems;
				// Parent is used without a null check, so it must be set before this step; index 0
				// selects the first calendar.
				Parent.CbTableZeiterfassungKalender.SelectedIndex = 0;

				// Index 0 is only valid when the list has entries, so an empty list clears the
				// selection instead.
				if (TableLohnartUeberleitung.Any())
					Parent.CbLodasUeberleitung.SelectedIndex = 0;
				else
					Parent.CbLodasUeberleitung.SelectedItem = null;

				CheckButtons();
				}

			if ( action == MyPageBackgroundWorker.eAction.RefreshDetails )
				{
				AktTemplate.CopyFrom(_result?.LohnMonatsdatenVorerfassungMappeTemplate);
				
				// If the stored code is not in the lookup, the field keeps the stored code itself,
				// or "" when that is null. For example, an unknown code "X9" stays "X9" in
				// AktTemplate, whereas the setter would have overwritten it with "". That is why
				// the field is written directly and the notification is raised by hand.
				var individuelleStammdatenTemplate = LookupIndividuelleStammdatenTemplateItems
					?.FirstOrDefault(x => x.Wert == AktTemplate.CodeIndividuelleStammdatenTemplate);
				_selectedIndividuelleStammdatenTemplateCode = individuelleStammdatenTemplate?.Wert ?? AktTemplate.CodeIndividuelleStammdatenTemplate ?? "";
                OnPropertyChanged(nameof(SelectedIndividuelleStammdatenTemplateCode));

				CheckButtons();
				}
			}
		/// <summary>
		/// Same insert flow as the Betriebsveranstaltung model: one copy of the server's record
		/// goes into the list (only with a positive key), the other into AktTemplate.
		/// </summary>
		public DataLohnMonatsdatenVorerfassungMappeTemplate NewTemplate()
			{
			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungMappeTemplate = new DataLohnMonatsdatenVorerfassungMappeTemplate();
			request.LohnMonatsdatenVorerfassungMappeTemplate.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

			LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertMonatserfassungMappeTemplate, request);

			DataLohnMonatsdatenVorerfassungMappeTemplate template = new DataLohnMonatsdatenVorerfassungMappeTemplate();
			template.CopyFrom(result?.LohnMonatsdatenVorerfassungMappeTemplate);
			AktTemplate.CopyFrom(result?.LohnMonatsdatenVorerfassungMappeTemplate);

			if (template.LohnMonatsdatenVorerfassungMappeTemplateLfdNr > 0)
				TableTemplates.Add(template);

			return template;
			}
		/// <summary>
		/// Templates with a key below 1 are never sent; the update response is ignored.
		/// </summary>
		public void SaveAktTemplate()
			{
			if ( AktTemplate.LohnMonatsdatenVorerfassungMappeTemplateLfdNr < 1 )
				return;

			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungMappeTemplate = AktTemplate;

			WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatserfassungMappeTemplate, request);
			}

		public void SaveTemplate(DataLohnMonatsdatenVorerfassungMappeTemplate template)
			{
			if ( template == null || template.LohnMonatsdatenVorerfassungMappeTemplateLfdNr < 1 )
				return;

			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungMappeTemplate = template;

			WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatserfassungMappeTemplate, request);
			}

		/// <summary>
		/// The entry is removed only after the user confirms; the web call's result is not checked.
		/// </summary>
		public void LoescheTemplate(DataLohnMonatsdatenVorerfassungMappeTemplate template)
			{
			if ( template == null || !MyRadWindow.Confirm("GlobalHeader-VorlageFuerMappeLoeschen") )
				return;

			LohnRequest request = new LohnRequest();
			request.LohnMonatsdatenVorerfassungMappeTemplate = template;
			WebApiLohn.Execute(LohnRequest.eCommand.RemoveMonatserfassungMappeTemplate, request);

			TableTemplates.Remove(template);
			}

		public void CheckButtons()
			{
			_isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Monatsdaten#MappeTemplate#Schreiben") ?? false;
			// Updated only here, so this flag does not follow a change to ArtMappe until
			// CheckButtons runs again.
			IsArtStammdatenuebergabe = (AktTemplate.ArtMappe == DataLohnMonatsdatenVorerfassungMappe.eArtMappe.Stammdatenuebergabe);

			OnPropertyChanged(nameof(IsReadWrite));
			OnPropertyChanged(nameof(IsReadOnly));
			OnPropertyChanged(nameof(IsEnabled));
			OnPropertyChanged(nameof(IsWriteAccess));
			}

		public void OnPageExit()
			{
			SaveTemplate(AktTemplate);
			}

		#endregion

		#region Properties

		public bool IsReadOnly
			{
			get 
				{ 
				// With write access and key -1, both IsReadOnly and IsReadWrite are false.
				return (_isWriteAccess == false) || AktTemplate.LohnMonatsdatenVorerfassungMappeTemplateLfdNr == 0;
				}
			}
		public bool IsReadWrite
			{
			get
				{
				return _isWriteAccess && AktTemplate.LohnMonatsdatenVorerfassungMappeTemplateLfdNr > 0;
				}
			}
		public bool IsWriteAccess
			{
			get
				{
				return _isWriteAccess;
				}
			}
		public bool IsEnabled
			{
			get
				{
				// Ignores access rights; it depends only on AktTemplate having a stored key.
				return AktTemplate.LohnMonatsdatenVorerfassungMappeTemplateLfdNr > 0;
				}
			}

		public bool IsArtStammdatenuebergabe
			{
			get => _isArtStammdatenuebergabe;
			set => SetProperty(ref _isArtStammdatenuebergabe, value);
			}



		public RadObservableCollection<DataLohnMonatsdatenVorerfassungMappeTemplate> TableTemplates { get; set; }
		public RadObservableCollection<DataBridalorLohnartUeberleitung> TableLohnartUeberleitung { get; set; }
		public RadObservableCollection<DataCombobox<DataLohnMonatsdatenVorerfassungMappeTemplate.eArtHinweistextLohnabrechnung>> TableArtHinweistextLohnAbrechnung { get; }
		public RadObservableCollection<DataZeiterfassungStammKalender> TableZeiterfassungKalender { get; set; }
		
		public DataLohnMonatsdatenVorerfassungMappeTemplate AktTemplate { get; set; }
		public List<DataComboboxAuswahl<string>> LookupIndividuelleStammdatenTemplateItems
			{
			get => _lookupIndividuelleStammdatenTemplateItems;
			set => SetProperty(ref _lookupIndividuelleStammdatenTemplateItems, value);
			}

		public string SelectedIndividuelleStammdatenTemplateCode
			{
			get => _selectedIndividuelleStammdatenTemplateCode;
			// Only codes found in the lookup reach AktTemplate; an unknown value or the empty
			// first entry both store "".
			set
				{
				SetProperty(ref _selectedIndividuelleStammdatenTemplateCode, value);

				var auswahl = LookupIndividuelleStammdatenTemplateItems?.FirstOrDefault(x => x.Wert == value);
				AktTemplate.CodeIndividuelleStammdatenTemplate = auswahl?.Wert ?? "";
				}
			}



		public PageLohnEinstellungenMonatserfassungMappeTemplate Parent { get; set; }
		#endregion
		}
	}
