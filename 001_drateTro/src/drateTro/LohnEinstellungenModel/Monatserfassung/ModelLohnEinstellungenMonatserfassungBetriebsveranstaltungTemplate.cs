/*
 * Holds the state behind a page that lists and edits Betriebsveranstaltung templates: the list of
 * templates, the template being edited, and write-access flags derived from both. Loading is split
 * in two steps: BeginRefresh calls the web API on the worker thread and parks the response in
 * _result. EndRefresh then moves that response into the bound objects on the UI thread, so it must
 * follow BeginRefresh with the same action. Creating, updating and deleting call the web API
 * directly and then adjust the list. CheckButtons recomputes write access and raises the
 * notifications for the derived flags.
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
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.Lohn.Monatserfassung;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Windows.Controls;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
	{
    public class ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate : BindableBase
        {
   
		    #region private

            private MyZugriffsrechte _zugriffsrechte;
            /// <summary>
            /// Response of the last BeginRefresh, read by the following EndRefresh; the two methods
            /// share no other state.
            /// </summary>
            private LohnResult _result;
            /// <summary>
            /// Filled only by CheckButtons, so every flag reports no write access until the first
            /// refresh has finished.
            /// </summary>
            private bool _isWriteAccess;

            #endregion

            #region Konstruktor

            public ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate()
                {
                AktTemplate = new DataBridalorBetriebsveranstaltungStammTemplate();
                TableTemplates = new RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate>();
                // Combo box items for the taxation type, built from the static list on the data
                // class.
                TableArtVersteuerung = new(DataBridalorBetriebsveranstaltungStammTemplate.TableArtVersteuerung);
    
                _zugriffsrechte = new MyZugriffsrechte();
			    _result = null;
                }

            #endregion

            #region Method's

            // --- WorkerThread ---
            public void BeginRefresh(MyPageBackgroundWorker.eAction action)
                {
	            // Cleared first so that EndRefresh never works on a response from an earlier run.
	            _result = null;

	            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
		            {
		            LohnRequest request = new LohnRequest();
		            _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllMonatserfassungBetriebsveranstaltungTemplate, request);
                    // Access rights come only from the list response, so a details refresh keeps
                    // the rights from the last child-page refresh.
                    _zugriffsrechte.Init(_result);
                    }

	            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
		            {
		            LohnRequest request = new LohnRequest();
		            // The edited template itself is the request, so AktTemplate must already
		            // identify a stored record before this refresh runs.
		            request.BridalorBetriebsveranstaltungStammTemplate = AktTemplate;
                    _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatserfassungBetriebsveranstaltungTemplate, request);
                    }
                }

            // --- UIThread ---
            public void EndRefresh(MyPageBackgroundWorker.eAction action)
                {
	            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
		            {
		            // The edited template is cleared because the list it was taken from is being
		            // replaced.
		            AktTemplate.Clear();
		            TableTemplates.Replace<DataBridalorBetriebsveranstaltungStammTemplate>(_result?.BridalorBetriebsveranstaltungStammTemplate);
		            
		            // Runs after the data is in place because the flags read the key of
		            // AktTemplate.
		            CheckButtons();
                    }
	            
	            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
		            {
		            // Copies into the existing instance because the AktTemplate setter raises no
		            // change notification; replacing the object would not reach the bindings.
		            AktTemplate.CopyFrom(_result?.BridalorBetriebsveranstaltungStammTemplate);

		            CheckButtons();
                    }
                }
            /// <summary>
            /// Inserts a blank template for the current Mandant group synchronously on the calling
            /// thread. The server's record is copied twice, so the list entry and AktTemplate are
            /// separate objects. Only a positive key adds the entry to the list, but the template
            /// is returned either way.
            /// </summary>
            public DataBridalorBetriebsveranstaltungStammTemplate NewTemplate()
                {
                    LohnRequest request = new LohnRequest();
                    request.BridalorBetriebsveranstaltungStammTemplate = new DataBridalorBetriebsveranstaltungStammTemplate();
                    request.BridalorBetriebsveranstaltungStammTemplate.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                    LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertMonatserfassungBetriebsveranstaltungTemplate, request);

                    DataBridalorBetriebsveranstaltungStammTemplate template = new DataBridalorBetriebsveranstaltungStammTemplate();
                    template.CopyFrom(result?.BridalorBetriebsveranstaltungStammTemplate);
                    AktTemplate.CopyFrom(result?.BridalorBetriebsveranstaltungStammTemplate);

                    if (template.BridalorBetriebsveranstaltungStammTemplateLfdNr > 0)
                        TableTemplates.Add(template);

                    return template;
                }
            /// <summary>
            /// Templates with a key below 1 are never sent; the update response is ignored.
            /// </summary>
            public void SaveAktTemplate()
                {
                if (AktTemplate.BridalorBetriebsveranstaltungStammTemplateLfdNr < 1) 
                    return;

                LohnRequest request = new LohnRequest();
                request.BridalorBetriebsveranstaltungStammTemplate = AktTemplate;

	            WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatserfassungBetriebsveranstaltungTemplate, request);
                }

            /// <summary>
            /// Same update as SaveAktTemplate for any template, with null also skipped.
            /// </summary>
            public void SaveTemplate(DataBridalorBetriebsveranstaltungStammTemplate template)
                {
                if (template == null || template.BridalorBetriebsveranstaltungStammTemplateLfdNr < 1) 
                    return;

                LohnRequest request = new LohnRequest();
                request.BridalorBetriebsveranstaltungStammTemplate = template;

	            WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatserfassungBetriebsveranstaltungTemplate, request);
                }

            /// <summary>
            /// Nothing happens unless the user confirms the text key. The entry is removed from the
            /// list after the web call whatever that call returned.
            /// </summary>
            public void LoescheTemplate(DataBridalorBetriebsveranstaltungStammTemplate  template)
                {
	            if (template == null || !MyRadWindow.Confirm("GlobalHeader-VorlageFuerBetriebsveranstaltungLoeschen"))
                    return;
         
	            LohnRequest request = new LohnRequest();
	            request.BridalorBetriebsveranstaltungStammTemplate = template;
                WebApiLohn.Execute(LohnRequest.eCommand.RemoveMonatserfassungBetriebsveranstaltungTemplate, request);

	            TableTemplates.Remove(template);
                }

            public void CheckButtons()
                {
                // A missing rights object or a missing right both give false.
                _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Monatsdaten#Betriebsveranstaltungen#Schreiben") ?? false;          

	            // The flags have no backing fields, so they must be notified by hand whenever
	            // _isWriteAccess or the key of AktTemplate changes.
	            OnPropertyChanged(nameof(IsReadWrite));
	            OnPropertyChanged(nameof(IsReadOnly));
	            OnPropertyChanged(nameof(IsEnabled));
	            OnPropertyChanged(nameof(IsWriteAccess));
                }

            public void OnPageExit()
                {
                // Saves the edited template on leaving the page; a template that was never stored
                // (key below 1) is skipped by SaveTemplate.
                SaveTemplate(AktTemplate);
                }

            #endregion

            #region Properties

            public bool IsReadOnly
                {
                get 
	                { 
                    // Not the exact negation of IsReadWrite: with write access and key -1, both
                    // properties are false.
                    return (_isWriteAccess == false) || AktTemplate.BridalorBetriebsveranstaltungStammTemplateLfdNr == 0;
                    }
                }
            public bool IsReadWrite
                {
                get
                    {
                    return _isWriteAccess && AktTemplate.BridalorBetriebsveranstaltungStammTemplateLfdNr > 0;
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
                    // Ignores access rights; for example, key 5 without write access gives
                    // IsEnabled true and IsReadOnly true.
                    return AktTemplate.BridalorBetriebsveranstaltungStammTemplateLfdNr > 0;
                    }
                }
        
            public RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate> TableTemplates { get; set; }
            public RadObservableCollection<DataCombobox<DataBridalorBetriebsveranstaltungStammTemplate.eArtVersteuerung>> TableArtVersteuerung { get; }
            public DataBridalorBetriebsveranstaltungStammTemplate AktTemplate { get; set; }
            public PageLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate Parent { get; set; }

            #endregion
        }
	}
