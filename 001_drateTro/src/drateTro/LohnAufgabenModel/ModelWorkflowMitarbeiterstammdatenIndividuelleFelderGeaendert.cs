/*
 * Drives one workflow task about changed custom fields, showing one change row per changed field,
 * plus Save and Discard buttons. BeginRefresh sends the load or update request and keeps the
 * answer in a private field. On a load, EndRefresh copies that answer into the bound objects and
 * turns every named changed field into a row. Saving passes the master data through
 * RemoveFelderOhneAenderung and then sends the update. Unlike the other change tasks, it attaches
 * no document and loads no inbox documents.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Lohn.LohnRequestXamarin;
using privoRo.Lohn.Mitarbeiterportal;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using privoRo.Lohn.Workflow;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert : ModelLohnAufgabenAenderungenBase
{
    /// <summary>
    /// Holds the server answer between BeginRefresh and EndRefresh of the same action, in place of
    /// the inherited Result.
    /// </summary>
    private LohnResult _result;
    private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
    private DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
    public ModelWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert(DataWorkflowAufgabeClient aufgabe)
        : base(aufgabe)
    {
        // The change rows and bound objects are created here because EndRefresh clears and copies
        // into them without null checks.
        AenderungsZeilen = new();
        MitarbeiterportalMitarbeiterstammdaten = new();
        MandantMitarbeiterStammDatev = new();

        // Exactly two header buttons: Save, which runs through CommandSave, and Discard, which
        // asks before removing the changes.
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
        if (MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
        {
            // Only the task is sent, with no document, since this task type handles none. The
            // remove call's result is ignored before the task list is reloaded.
            var request = new LohnRequest
            {
                WorkflowAufgabe = this.AktAufgabe
            };

            WebApiLohn.Execute(eCommand.RemoveMitarbeiterportalStammdatenIndividuelleFelderWorkflow, request);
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

        // Load and save send the same request, made of the task and the two bound objects. No
        // document is attached on save.
        var request = new LohnRequest { WorkflowAufgabe = AktAufgabe, MandantMitarbeiterStammDatev = this.MandantMitarbeiterStammDatev, MitarbeiterportalMitarbeiterstammdaten = this.MitarbeiterportalMitarbeiterstammdaten };
        switch (action)
        {
            case MyPageBackgroundWorker.eAction.LoadAufgabe:
                _result = WebApiLohn.Execute(eCommand.SelectMitarbeiterportalStammdatenIndividuelleFelderWorkflow, request);
                break;

            case MyPageBackgroundWorker.eAction.SaveAufgabe:
                _result = WebApiLohn.Execute(eCommand.UpdateMitarbeiterportalStammdatenIndividuelleFelderWorkflow, request);
                break;
        }
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            // Clearing first stops a reload from adding the same rows again.
            AenderungsZeilen.Clear();
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
            MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
            // Unlike the bank-details task, this loop accepts any field name. Only null entries
            // and entries with an empty name are skipped, and a null list counts as empty.
            foreach (DataPersonalakteFeld feld in MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? [])
            {
                if (feld != null && !string.IsNullOrEmpty(feld.Feldname))
                {
                    // A label stored on the field wins over the translated key. For example, a
                    // field with an empty label and the name "GlobalHeader-Iban" is shown as the
                    // translation of "GlobalHeader-Iban".
                    string displayName = string.IsNullOrEmpty(feld.FeldnameBeschriftung)
                        ? MyGlobal.GetTranslation(feld.Feldname)
                        : feld.FeldnameBeschriftung;
                    AenderungsZeilen.Add(new ModelAenderungsElement
                    {
                        FeldName = feld.Feldname,
                        DisplayFeldName = displayName,
                        AlterWert = feld.WertAlt,
                        AngefragterWert = feld.WertAngefordert,
                        NeuerWert = feld.WertNeu
                    });
                }
            }
        }

        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            // A finished save reloads the task list, not this task.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }
    public override void ExecuteCommandSave(object obj)
    {
        // Must run before RefreshData, because BeginRefresh sends this same object and so carries
        // whatever list this call leaves behind.
        this.RemoveFelderOhneAenderung(this.MitarbeiterportalMitarbeiterstammdaten);
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }
}
