/*
 * Drives a payroll workflow task in which a clerk assigns a document category and period to each
 * uploaded document. The task is loaded through the page background worker: BeginRefresh stores
 * the web API reply in _result, and EndRefresh turns it into one DokumentStatus row per document.
 * Selecting a row copies its document into the editable AktPosteingang copy and points the viewer
 * at it. The save-document command writes the editor values back into the row's document, and the
 * confirm button sends every document to the server before saving the task. _result is shared by
 * the load, the row selection and the category lists, so a selection reads whatever the last load
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowPersonalfragebogenAusgefuelltDokumente : ModelLohnAufgabenBase
{
    #region Properties

    private DataLohnBridalorDokumenttyp? _selectedKategorie;

    private DataComboboxZeitraum aktZeitraum;
    private DateTime _zeitraumDokument;
    private MySingleFileViewerLohn? _currentViewer;
    /// <summary>
    /// Last web API reply; BeginRefresh fills it and EndRefresh and SelectDocument read it, so it
    /// must be set before those run.
    /// </summary>
    private LohnResult? _result;
    private string? _kategorie;
    private bool _isReadOnly;
    private DelegateCommand? _commandClickKategorieDelete;
    private bool _isCanConfirm;
    private DokumentStatus? _selectedDokument;
    private DelegateCommand? _commandSaveDokument;
    private DelegateCommand? _commandAufgabeBestaetigen;

    public ModelWorkflowPersonalfragebogenAusgefuelltDokumente(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
    {
        TableDokumente = new RadObservableCollection<DokumentStatus>();
        DictionaryMitarbeiterportalDokumentPosteingang = new Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataDashboardDokument>>();
        AllDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
        AktPosteingang = new DataDashboardDokument();
        TableArt = new RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>>(DataMitarbeiterportalDokumentPosteingang.TableArten);
        TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
        FilteredDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
        AktZeitraum = new DataComboboxZeitraum();

        // The inherited buttons are dropped so the page shows only the single finish-task button;
        // its enabled state follows CanExecuteAufgabeBestaetigen.
        DynamicButtons.Clear();
        var button = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-AufgabeFertigstellen"), isPrimary: true);
        button.Command = CommandAufgabeBestaetigen;
        DynamicButtons.Add(button);
    }

    public override void OnConfirm()
    {
        base.OnConfirm();
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
        return;
    }

    /// <summary>
    /// Changes only the in-memory document passed in; nothing is sent until
    /// ExecuteAufgabeBestaetigen posts each row's document.
    /// </summary>
    public void SaveDocument(DataDashboardDokument dokument)
    {
        // With no document loaded in the viewer, nothing was selected, so the editor values belong
        // to no document and the call does nothing.
        if (CurrentViewer.DmsDocumentBase == null)
        {
            return;
        }
        
        dokument.Bemerkung = AktPosteingang.Bemerkung;
        dokument.DatumDokument = AktPosteingang.DatumDokument;
        dokument.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
        // An unset period (DateTime.MinValue) is stored as month 0 and year 0, which
        // SelectDocument reads back as "no period".
        dokument.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
        dokument.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
        dokument.MandantMitarbeiterLfdNr = AktPosteingang.MandantMitarbeiterLfdNr;
        dokument.FkLohnPersonalakteStichwortPostartLfdNr = SelectedKategorie!.FkLohnPersonalakteStichwortPostartLfdNr;
        dokument.IsAlteVersion = AktPosteingang.IsAlteVersion;
        dokument.IsNichtFuerMonatserfassung = AktPosteingang.IsNichtFuerMonatserfassung;
        dokument.IsSchnellstmoeglichBearbeiten = AktPosteingang.IsSchnellstmoeglichBearbeiten;

        // Fallback when the chosen category has no valid key: because the loop does not break, the
        // last filtered entry with a positive key wins. For example, keys 0, 12, 7 give 7.
        if (dokument.FkLohnPersonalakteStichwortPostartLfdNr < 1)
        {
            foreach (var dataLohnBridalorDokumenttyp in FilteredDokumenttyp)
            {
                if (dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                {
                    dokument.FkLohnPersonalakteStichwortPostartLfdNr = dataLohnBridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;
                }
            }
        }
        return;
    }

    #endregion

    #region Refresh

    /// <summary>
    /// Runs the server call for the action and only stores the reply; applying it to the bound
    /// collections is left to EndRefresh.
    /// </summary>
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);

        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                var dataLoad = new LohnRequest();
                dataLoad.WorkflowAufgabe = AktAufgabe;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowPersonalfragebogenAusgefuelltDokumente, dataLoad);
                break;
            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                var dataSave = new LohnRequest();
                dataSave.WorkflowAufgabe = AktAufgabe;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenAusgefuelltDokumente, dataSave);
                break;
        }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                // The task is refreshed first so later reads of AktAufgabe see the server state.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
                var liste = _result?.DashboardDokument ?? new List<DataDashboardDokument>();
                var vorherigeDokumentId = SelectedDokument?.Dokument?.Id;
                
                TableDokumente.Clear();
                if (_result?.BridalorDokumenttypen != null)
                {
                    // Categories are reloaded before the rows are built because each row looks up
                    // its category name in AllDokumenttyp; only entries with a positive key are
                    // kept.
                    AllDokumenttyp.Replace(_result.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
                }
                
                foreach (var dokumentDashboard in liste)
                {
                    TableDokumente.Add(new DokumentStatus()
                    {
                        DisplayName = TableArt?.FirstOrDefault(a => a.Wert == dokumentDashboard.Art)?.BezeichnungGlobal,
                        IsKategorieGesetzt = dokumentDashboard.FkLohnPersonalakteStichwortPostartLfdNr != 150,
                        Kategorie = AllDokumenttyp.FirstOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == dokumentDashboard.FkLohnPersonalakteStichwortPostartLfdNr)?.BezeichnungGlobal,
                        Dokument = dokumentDashboard,
                    });
                }

                // Keeps the clerk's current selection across reloads by selecting the new row of
                // the same document; otherwise the first document is selected, which in turn fills
                // the editor and viewer through SelectDocument.
                SelectedDokument = TableDokumente.FirstOrDefault(a => a.Dokument?.Id == vorherigeDokumentId) ?? TableDokumente.FirstOrDefault();

                // Both commands depend on the newly built rows and selection, so their enabled
                // state is re-evaluated here.
                CommandSaveDokument!.InvalidateCanExecute();
                CommandAufgabeBestaetigen!.InvalidateCanExecute();
                break;
            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                // After the task is saved, the task list is reloaded through another background
                // action.
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
                break;
        }
    }

    /// <summary>
    /// A null selection, e.g. while the table is cleared during a reload, leaves the editor and
    /// viewer showing the previous document.
    /// </summary>
    private void SelectDocument(DokumentStatus? dokumentStatus)
    {
        if (dokumentStatus == null)
        {
            return;
        }

        // Clears the filter text first so the category lists start unfiltered for the new
        // document.
        Kategorie = "";
        // The editor works on a copy, so edits reach the row's document only through SaveDocument.
        AktPosteingang.CopyFrom(dokumentStatus.Dokument);
        
        if (_result?.BridalorDokumenttypen != null)
        {
            AllDokumenttyp.Replace(_result.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
        }
        if (_result?.ListeZeitraum != null)
        {
            TableZeitraum.Replace(_result.ListeZeitraum);
        }

        // Builds the displayed period from year and month: year below 1 means no period
        // (MinValue), and month 0 with a valid year falls back to January of that year.
        if (AktPosteingang.Jahr < 1)
        {
            ZeitraumDokument = DateTime.MinValue;
        }
        else if (AktPosteingang.Monat < 1)
        {
            ZeitraumDokument = new DateTime(AktPosteingang.Jahr, 1, 1);
        }
        else
        {
            ZeitraumDokument = new DateTime(AktPosteingang.Jahr, AktPosteingang.Monat, 1);
        }

        AktZeitraum = new DataComboboxZeitraum();
        // Picks the period whose start equals the document's ZeitraumMonatserfassung; if several
        // match, the last one wins.
        foreach (var dataComboboxZeitraum in TableZeitraum)
        {
            if (dataComboboxZeitraum.DatumVon == AktPosteingang.ZeitraumMonatserfassung)
            {
                this.AktZeitraum = dataComboboxZeitraum;
            }
        }
        // When no listed period matched, an entry covering the whole month of
        // ZeitraumMonatserfassung is built and put first so the combobox can still show the stored
        // value. TableZeitraum is refilled from _result on each selection whenever the result has
        // a list.
        if (AktZeitraum.DatumVon == DateTime.MinValue)
        {
            AktZeitraum = new DataComboboxZeitraum();
            AktZeitraum.DatumVon = AktPosteingang.ZeitraumMonatserfassung.BeginOfMonth();
            AktZeitraum.DatumBis = AktPosteingang.ZeitraumMonatserfassung.EndOfMonth();
            AktZeitraum.Bezeichnung = AktPosteingang.ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency);
            TableZeitraum.Insert(0, AktZeitraum); 
        }
        
        // Setting Kategorie to the matching name also narrows FilteredDokumenttyp to entries
        // containing that name.
        foreach (var bg in AllDokumenttyp)
        {
            if (bg.FkLohnPersonalakteStichwortPostartLfdNr == dokumentStatus.Dokument.FkLohnPersonalakteStichwortPostartLfdNr)
            {
                Kategorie = bg.BezeichnungGlobal;
                SelectedKategorie = bg;
            }
        }
        RefreshDokumenttypen();

        // Set last so the viewer loads the document only after the editor state is ready; a new
        // object is assigned each time rather than changing the Id.
        CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase() { Id = dokumentStatus.Dokument.Id };
    }

    #endregion

    /// <summary>
    /// An empty filter shows every category; otherwise matching is a case-insensitive substring
    /// search in the current culture. Entries with a null name never match a non-empty filter.
    /// </summary>
    private void RefreshDokumenttypen()
    {
        if (string.IsNullOrEmpty(Kategorie))
        {
            FilteredDokumenttyp.Replace(AllDokumenttyp);
        }
        else
        {
            FilteredDokumenttyp.Replace(AllDokumenttyp.Where(a => a.BezeichnungGlobal?.IndexOf(Kategorie, StringComparison.CurrentCultureIgnoreCase) > -1));
        }
    }

    public string? Kategorie
    {
        get
        {
            return _kategorie;
        }
        set
        {
            // KategorieVisibility depends on _kategorie, so its name is passed along with the
            // change; the list is refiltered on every assignment.
            this.SetPropertyEx(ref _kategorie, value, nameof(KategorieVisibility));
            RefreshDokumenttypen();
        }
    }

    public Visibility KategorieVisibility
    {
        get
        {
            // Visible only when there is filter text to clear and the page is editable.
            if (!string.IsNullOrWhiteSpace(_kategorie) && !_isReadOnly)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
    }

    public DataLohnBridalorDokumenttyp? SelectedKategorie
    {
        get
        {
            return this._selectedKategorie;
        }
        set
        {
            this.SetProperty(ref _selectedKategorie, value);
            // CanExecuteSaveDokument reads this value, so the save button is re-evaluated on every
            // change.
            CommandSaveDokument?.InvalidateCanExecute();
        }
    }

    public DateTime ZeitraumDokument
    {
        get
        {
            return _zeitraumDokument;
        }
        set
        {
            SetProperty(ref _zeitraumDokument, value);
        }
    }

    public Dictionary<DataMitarbeiterportalDokumentPosteingang.eArt, List<DataDashboardDokument>> DictionaryMitarbeiterportalDokumentPosteingang { get; set; }

    public RadObservableCollection<DokumentStatus> TableDokumente { get; set; }

    /// <summary>
    /// Table row wrapping one server document; IsKategorieGesetzt is what the finish-task command
    /// checks for every row.
    /// </summary>
    public class DokumentStatus : BindableBase
    {
        public string? DisplayName { get; set; }
        private string? _kategorie;
        private bool _isKategorieGesetzt;
        public DataDashboardDokument Dokument { get; internal set; }

        public string? Kategorie
        {
            get
            {
                return _kategorie;
            }
            set
            {
                SetProperty(ref _kategorie, value);
            }
        }

        public bool IsKategorieGesetzt
        {
            get
            {
                return _isKategorieGesetzt;
            }
            set
            {
                SetProperty(ref _isKategorieGesetzt, value);
            }
        }
    }

    /// <summary>
    /// Clears the filter text so the full category list shows again; the selected category itself
    /// is left unchanged.
    /// </summary>
    private void ExecuteClickKategorieDelete(object? obj)
    {
        Kategorie = "";
        RefreshDokumenttypen();
    }
    
    public DelegateCommand CommandClickKategorieDelete
    {
        get
        {
            if (_commandClickKategorieDelete == null)
            {
                _commandClickKategorieDelete = new DelegateCommand(ExecuteClickKategorieDelete);
            }
            return _commandClickKategorieDelete;
        }
    }

    /// <summary>
    /// Created lazily on first access and reused for every selected document.
    /// </summary>
    public MySingleFileViewerLohn CurrentViewer
    {
        get
        {
            if (_currentViewer == null)
            {
                _currentViewer = new MySingleFileViewerLohn();
                _currentViewer.IsPrintVisible = true;
            }
            return _currentViewer;
        }
    }

    public DataComboboxZeitraum AktZeitraum
    {
        get
        {
            return this.aktZeitraum;
        }
        set
        {
            this.SetProperty(ref aktZeitraum, value, nameof(AktZeitraum));
        }
    }

    public bool IsReadWrite
    {
        get
        {
            return !_isReadOnly;
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return _isReadOnly;
        }
        set
        {
            // IsReadWrite is derived from the same field, so its name is passed for notification
            // too.
            this.SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
        }
    }
    
    private bool CanExecuteSaveDokument(object? obj)
    {
        // A category can be saved only if one is selected and its key is positive and not 150; for
        // example key 0 or 150 keeps the button disabled.
        return SelectedKategorie is { FkLohnPersonalakteStichwortPostartLfdNr: > 0 } && SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr != 150;
    }

    private void ExecuteSaveDokument(object? obj)
    {
        SaveDocument(SelectedDokument!.Dokument);
        // Marks the row as done and shows the chosen name; the confirm command is re-checked
        // because this may have been the last row without a category.
        SelectedDokument.IsKategorieGesetzt = true;
        SelectedDokument.Kategorie = SelectedKategorie!.BezeichnungGlobal;
        CommandAufgabeBestaetigen!.InvalidateCanExecute();
    }

    public RadObservableCollection<DataCombobox<DataMitarbeiterportalDokumentPosteingang.eArt>> TableArt { get; set; }

    public RadObservableCollection<DataLohnBridalorDokumenttyp> FilteredDokumenttyp { get; set; }

    public RadObservableCollection<DataLohnBridalorDokumenttyp> AllDokumenttyp { get; set; }

    public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
    
    public DataDashboardDokument AktPosteingang { get; set; }

    public DokumentStatus? SelectedDokument
    {
        get
        {
            return this._selectedDokument;
        }
        set
        {
            this.SetProperty(ref _selectedDokument, value, nameof(SelectedDokument));
            SelectDocument(value);
        }
    }

    public UXWorkflowMitarbeiterStammdatenAusgefuelltDokumente ParentPage { get; internal set; }

    public DelegateCommand CommandAufgabeBestaetigen => _commandAufgabeBestaetigen ??= new DelegateCommand(ExecuteAufgabeBestaetigen, CanExecuteAufgabeBestaetigen);

    private bool CanExecuteAufgabeBestaetigen(object? obj)
    {
        // Every row must carry a category; with no rows at all, All returns true and the task can
        // be finished.
        return TableDokumente.All(a => a.IsKategorieGesetzt);
    }

    /// <summary>
    /// Sends every document one by one and synchronously on the calling thread, then saves the
    /// task; a failing document call shows an error and stops before the task is saved.
    /// </summary>
    private void ExecuteAufgabeBestaetigen(object? obj)
    {
        foreach (var dokumentStatus in TableDokumente)
        {
            var dataLoad = new LohnRequest();
            dataLoad.WorkflowAufgabe = AktAufgabe;
            // Each request carries the task together with one document, including the values
            // written by SaveDocument.
            dataLoad.LohnPersonalakteDatei = dokumentStatus?.Dokument;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenDokument, dataLoad);
            if (result == null || result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                TelerikExtensions.MyRadWindow.Alert("GlobalMessage-FehlerDatenSpeichern");
                // Documents already sent before the failing one are not reverted by this method.
                return;
            }
        }
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }

    public DelegateCommand CommandSaveDokument => _commandSaveDokument ??= new DelegateCommand(ExecuteSaveDokument, CanExecuteSaveDokument);

    public bool IsCanConfirmAufgabe
    {
        get
        {
            return _isCanConfirm;
        }
        set
        {
            this.SetProperty(ref _isCanConfirm, value, nameof(IsCanConfirmAufgabe));
        }
    }
}
