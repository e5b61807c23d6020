/*
 * Drives one workflow task about a changed parent status, with Save and Discard buttons.
 * BeginRefresh sends the load or update request and stores the answer in Result. EndRefresh then
 * copies that answer into the bound objects and the inbox document list. Unlike the field-based
 * tasks, this one builds no per-field change rows, and saving empties the whole changed-field list
 * before the update is sent. Discarding sends a remove command after the user confirms, then
 * reloads the task list.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using static privoRo.Lohn.LohnRequestXamarin;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowMitarbeiterstammdatenEltereigenschaftGeaendert : ModelLohnAufgabenAenderungenBase
{
    private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
    private DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
    public ModelWorkflowMitarbeiterstammdatenEltereigenschaftGeaendert(DataWorkflowAufgabeClient aufgabe)
        : base(aufgabe)
    {
        // These objects must exist before the first load, because EndRefresh copies into them in
        // place instead of assigning new ones.
        DokumentePosteingang = new();
        MandantMitarbeiterStammDatev = new();
        MitarbeiterportalMitarbeiterstammdaten = new();
        AllDokumenttyp = [];
        FilteredDokumenttyp = [];

        // Replaces any inherited buttons with exactly Save, which runs through CommandSave, and
        // Discard, whose click handler is below and whose width is 150.
        DynamicButtons.Clear();
        var btnSave = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
        btnSave.Command = CommandSave;

        var btnReset = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"));
        btnReset.Click += this.ResetButton_Click;
        btnReset.Width = 150;

        DynamicButtons.Add(btnSave);
        DynamicButtons.Add(btnReset);
    }
    private void ResetButton_Click(object sender, RoutedEventArgs e)
    {
        // Sends the task and the attached document to the server's remove command only after the
        // user confirms. The return value is not checked before the task list is reloaded.
        if (MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
        {
            var request = new LohnRequest
            {
                WorkflowAufgabe = this.AktAufgabe,
                LohnPersonalakteDatei = this.Document
            };

            WebApiLohn.Execute(eCommand.RemoveMitarbeiterportalStammdatenElterneigenschaftAendernWorkflow, request);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
    public override void ExecuteCommandSave(object obj)
    {
        // The whole changed-field list is emptied, not filtered, so the update request sent next
        // carries no changed fields. The null check covers only the master-data object, not the
        // list.
        MitarbeiterportalMitarbeiterstammdaten?.ListFelderGeaendert.Clear();
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }
    public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
    {
        get => _mitarbeiterStammdaten;
        set => SetProperty(ref _mitarbeiterStammdaten, value);
    }
    public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
    {
        get => _mandantMitarbeiterStammDatev;
        set => SetProperty(ref _mandantMitarbeiterStammDatev, value);
    }
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);

        // The request holds references to the bound objects, so any edits made before the save are
        // what gets sent. A save also attaches the document.
        var request = new LohnRequest { WorkflowAufgabe = AktAufgabe, MandantMitarbeiterStammDatev = this.MandantMitarbeiterStammDatev, MitarbeiterportalMitarbeiterstammdaten = this.MitarbeiterportalMitarbeiterstammdaten };
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                Result = WebApiLohn.Execute(eCommand.SelectMitarbeiterportalStammdatenElterneigenschaftWorkflow, request);
                break;

            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                request.LohnPersonalakteDatei = this.Document;
                Result = WebApiLohn.Execute(eCommand.UpdateMitarbeiterportalStammdatenElterneigenschaftWorkflow, request);
                break;
        }
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            // Copies in place so that existing bindings to these objects stay valid.
            AktAufgabe.CopyFrom(Result?.WorkflowAufgabe);
            DokumentePosteingang.Replace(Result?.DashboardDokument);
            MandantMitarbeiterStammDatev.CopyFrom(Result?.MandantMitarbeiterStammDatev);
            MitarbeiterportalMitarbeiterstammdaten.CopyFrom(Result?.MitarbeiterportalMitarbeiterstammdaten);
            LoadDokumente();
            // Whether the upload area is visible depends on the parent-status upload value in the
            // task's maintenance data. A missing result passes null to the check.
            ShowUploadedDocuments = IsUploadedDocumentsVisible(Result?.WorkflowStammdatenpflegeMitarbeiter?.UploadElterneigenschaft);
            // Makes the Save button check again whether it can run, now that the loaded data has
            // changed.
            this.CommandSave.InvalidateCanExecute();
        }

        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            // After a save, the task list is reloaded instead of the task itself.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
    private DelegateCommand _commandClickKategorieDelete;
    /// <summary>
    /// Built once on first access and cached, so every binding shares one instance.
    /// </summary>
    public DelegateCommand CommandClickKategorieDelete =>
            _commandClickKategorieDelete ?? (_commandClickKategorieDelete = new DelegateCommand(ExecuteClickKategorieDelete));

    private void ExecuteClickKategorieDelete(object obj)
    {
        // Resets the category filter, then recalculates the filtered document types based on it.
        Kategorie = "";
        RefreshDokumenttypen();
    }
}
