/*
 * Drives one workflow task in which changed bank details (account holder, IBAN, BIC) are reviewed
 * and then saved or discarded. Each server round trip is split in two: BeginRefresh sends the
 * request and stores the answer in Result, and EndRefresh then reads Result for the same action.
 * After a load, EndRefresh copies the answer into the bound objects and builds one change row per
 * bank field. Saving first trims the changed-field list, then sends the update, then asks for the
 * task list to reload. Discarding sends a remove command after the user confirms.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Mitarbeiterportal;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Lohn.LohnRequestXamarin;
using privoRo.Lohn.Workflow;
using drateTro.GlobalPages;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowMitarbeiterstammdatenBankverbindungGeaendert : ModelLohnAufgabenAenderungenBase
{
    /// <summary>
    /// Bound object that BeginRefresh sends with every request; after a load, EndRefresh overwrites
    /// its contents via CopyFrom rather than replacing the instance.
    /// </summary>
    private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
    private DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
    public ModelWorkflowMitarbeiterstammdatenBankverbindungGeaendert(DataWorkflowAufgabeClient aufgabe)
        : base(aufgabe)
    {
        // Every collection and bound object is created here because EndRefresh calls Clear,
        // CopyFrom and Replace on them without null checks.
        AenderungsZeilen = new();
        MitarbeiterportalMitarbeiterstammdaten = new();
        MandantMitarbeiterStammDatev = new();
        DokumentePosteingang = [];
        Document = new();
        AllDokumenttyp = [];
        FilteredDokumenttyp = [];

        // The header shows exactly two buttons: Save, which runs through CommandSave, and Discard,
        // which uses a click handler.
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
        // Nothing is sent unless the user confirms. The remove call's return value is ignored, and
        // the task list is reloaded whether or not the call worked.
        if (MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
        {
            var request = new LohnRequest
            {
                WorkflowAufgabe = this.AktAufgabe,
                LohnPersonalakteDatei = this.Document
            };

            WebApiLohn.Execute(eCommand.RemoveMitarbeiterportalStammdatenBankverbindungAendernWorkflow, request);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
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

        // Both actions send the current task plus the two bound objects. For a save, the attached
        // document is added as well. Any other action sends nothing and leaves Result as it was.
        var request = new LohnRequest { WorkflowAufgabe = AktAufgabe, MandantMitarbeiterStammDatev = this.MandantMitarbeiterStammDatev, MitarbeiterportalMitarbeiterstammdaten = this.MitarbeiterportalMitarbeiterstammdaten };
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                Result = WebApiLohn.Execute(eCommand.SelectMitarbeiterportalStammdatenBankverbindungWorkflow, request);
                break;

            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                request.LohnPersonalakteDatei = this.Document;
                Result = WebApiLohn.Execute(eCommand.UpdateMitarbeiterportalStammdatenBankverbindungWorkflow, request);
                break;
        }
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            // The rows are cleared first so that reloading the same task does not list each change
            // twice.
            AenderungsZeilen.Clear();
            AktAufgabe.CopyFrom(Result?.WorkflowAufgabe);
            MitarbeiterportalMitarbeiterstammdaten.CopyFrom(Result?.MitarbeiterportalMitarbeiterstammdaten);
            MandantMitarbeiterStammDatev.CopyFrom(Result?.MandantMitarbeiterStammDatev);
            DokumentePosteingang.Replace(Result?.DashboardDokument);
            // A null list counts as empty. Only the three bank field keys create rows; any other
            // changed field is skipped. Each row's label is the translation of its key, e.g.
            // "GlobalHeader-Iban" is shown as whatever GetTranslation returns for that key.
            foreach (DataPersonalakteFeld feld in MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? [])
            {
                switch (feld.Feldname)
                {
                    case "GlobalHeader-Kontoinhaber":
                    case "GlobalHeader-Iban":
                    case "GlobalHeader-Bic":
                        AenderungsZeilen.Add(new()
                        {
                            FeldName = feld.Feldname,
                            DisplayFeldName = MyGlobal.GetTranslation(feld.Feldname),
                            AlterWert = feld.WertAlt,
                            AngefragterWert = feld.WertAngefordert,
                            NeuerWert = feld.WertNeu
                        });
                        break;
                }
            }
            LoadDokumente();
            // Whether the uploaded-documents area is shown depends on the bank-details upload
            // value in the task's maintenance data. A missing result or section is passed on to
            // the check as null.
            ShowUploadedDocuments = IsUploadedDocumentsVisible(Result?.WorkflowStammdatenpflegeMitarbeiter?.UploadBankverbindung);
            // Tells the Save command to check again whether it can run, now that the loaded data
            // has changed.
            this.CommandSave.InvalidateCanExecute();
        }

        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
    private DelegateCommand _commandClickKategorieDelete;
    /// <summary>
    /// Created on first access and then reused, so bindings always get the same command instance.
    /// </summary>
    public DelegateCommand CommandClickKategorieDelete =>
            _commandClickKategorieDelete ?? (_commandClickKategorieDelete = new DelegateCommand(ExecuteClickKategorieDelete));

    private void ExecuteClickKategorieDelete(object obj)
    {
        // Resets the category filter and rebuilds the filtered document type list to match.
        Kategorie = "";
        RefreshDokumenttypen();
    }
    public override void ExecuteCommandSave(object obj)
    {
        // Runs before the save is triggered because BeginRefresh sends this same object; the
        // request carries the field list exactly as this call leaves it.
        RemoveFelderOhneAenderung(this.MitarbeiterportalMitarbeiterstammdaten);
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }
}
