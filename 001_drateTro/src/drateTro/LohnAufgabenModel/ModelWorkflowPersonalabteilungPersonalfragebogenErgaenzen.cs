/*
 * Loads, edits and saves one workflow task through the Lohn web API commands for the
 * Personalfragebogen step. BeginRefresh sends the request for the given action and keeps the reply
 * in _result. On load it also fetches a second reply for the template. EndRefresh copies those
 * replies into the bound objects and starts the next action. Save sends the three edit notes and
 * then reloads the task. The finish button sends SaveAufgabe with QueryParamBool1 set and then
 * refreshes the task list. The employee client data and its job list come from the first load
 * only.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Workflow;
using Splat;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static drateTro.Global.RadObservableCollectionExtension;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowPersonalabteilungPersonalfragebogenErgaenzen : ModelLohnAufgabenBase
{
    private DelegateCommand _commandLookupTaetigkeit;
    /// <summary>
    /// Three fixed note slots. EndRefresh fills them from the first three loaded notes, and Save
    /// sends them back in this order.
    /// </summary>
    private DataLohnMonatsdatenVorerfassungBearbeitungshinweis _bearbeitungshinweis1;
    private DataLohnMonatsdatenVorerfassungBearbeitungshinweis _bearbeitungshinweis2;
    private DataLohnMonatsdatenVorerfassungBearbeitungshinweis _bearbeitungshinweis3;
    /// <summary>
    /// Holds the reply of the last BeginRefresh call, and EndRefresh reads it for the same action.
    /// LoadAufgabe, Save and SaveAufgabe each overwrite it.
    /// </summary>
    private LohnResult _result;
    /// <summary>
    /// Set to null when the load reply has no MandantMitarbeiterStamm, so EndRefresh then passes
    /// null to MitarbeiterNeuanlageTemplate.CopyFrom.
    /// </summary>
    private LohnResult _resultNeuanlageTemplate;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> _lohnMonatsdatenVorerfassungBearbeitungshinweis;
    private DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate _mitarbeiterNeuanlageTemplate;
    private DataLohnMandantMitarbeiterStamm _mitarbeiterStammdaten;
    private DataLohnMandantMitarbeiterDatevStamm _mitarbeiterDatevStammdaten;
    /// <summary>
    /// Stays null until the first LoadAufgabe sets it. Later loads keep that first instance and the
    /// job list built from it.
    /// </summary>
    private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
    private privoRo.Lohn.Mitarbeiterportal.DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterportalMitarbeiterstammdaten;
    private RadObservableCollection<DataComboboxAuswahl<int>> _ausgeuebteTaetigkeiten;
    private RadButton _buttonSaveAndNext;
    private RadButton _buttonSave;
    private DelegateCommand _commandSave;

    public privoRo.Lohn.Mitarbeiterportal.DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
    {
        get => _mitarbeiterportalMitarbeiterstammdaten;
        set => SetProperty(ref _mitarbeiterportalMitarbeiterstammdaten, value);
    }

    public DataLohnMandantMitarbeiterStamm MandantMitarbeiterStamm
    {
        get => _mitarbeiterStammdaten;
        set => SetProperty(ref _mitarbeiterStammdaten, value);
    }

    public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
    {
        get => _mitarbeiterDatevStammdaten;
        set => SetProperty(ref _mitarbeiterDatevStammdaten, value);
    }

    public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
    {
        get => _mandantMitarbeiterStammClient;
        set => SetProperty(ref _mandantMitarbeiterStammClient, value);
    }

    public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate MitarbeiterNeuanlageTemplate
    {
        get => _mitarbeiterNeuanlageTemplate;
        set => SetProperty(ref _mitarbeiterNeuanlageTemplate, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> LohnMonatsdatenVorerfassungBearbeitungshinweis
    {
        get => _lohnMonatsdatenVorerfassungBearbeitungshinweis;
        set => SetProperty(ref _lohnMonatsdatenVorerfassungBearbeitungshinweis, value);
    }

    public DataLohnMonatsdatenVorerfassungBearbeitungshinweis Bearbeitungshinweis1
    {
        get => _bearbeitungshinweis1;
        set => SetProperty(ref _bearbeitungshinweis1, value);
    }

    public DataLohnMonatsdatenVorerfassungBearbeitungshinweis Bearbeitungshinweis2
    {
        get => _bearbeitungshinweis2;
        set => SetProperty(ref _bearbeitungshinweis2, value);
    }

    public DataLohnMonatsdatenVorerfassungBearbeitungshinweis Bearbeitungshinweis3
    {
        get => _bearbeitungshinweis3;
        set => SetProperty(ref _bearbeitungshinweis3, value);
    }

    public RadButton ButtonFinish
    {
        get => _buttonSaveAndNext;
        internal set => SetProperty(ref _buttonSaveAndNext, value);
    }

    public RadButton ButtonSave
    {
        get => _buttonSave;
        internal set => SetProperty(ref _buttonSave, value);
    }

    public RadObservableCollection<DataComboboxAuswahl<int>> AusgeuebteTaetigkeiten
    {
        get => _ausgeuebteTaetigkeiten;
        set => SetProperty(ref _ausgeuebteTaetigkeiten, value);
    }

    public DelegateCommand CommandSave => _commandSave ?? (_commandSave = new DelegateCommand(ExecuteSave));

    public DelegateCommand CommandLookupTaetigkeit => _commandLookupTaetigkeit ?? (_commandLookupTaetigkeit = new DelegateCommand(ExecuteLookupTaetigkeit));

    public ModelWorkflowPersonalabteilungPersonalfragebogenErgaenzen(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
    {
        // These objects are later filled in place with CopyFrom, so the same instances stay in the
        // properties across reloads.
        MandantMitarbeiterStamm = new DataLohnMandantMitarbeiterStamm();
        MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
        MitarbeiterNeuanlageTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
        MitarbeiterportalMitarbeiterstammdaten = new privoRo.Lohn.Mitarbeiterportal.DataMitarbeiterportalMitarbeiterstammdaten();

        LohnMonatsdatenVorerfassungBearbeitungshinweis = new RadObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis>();

        Bearbeitungshinweis1 = new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
        Bearbeitungshinweis2 = new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
        Bearbeitungshinweis3 = new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();

        // After this, DynamicButtons holds only Save and then Finish.
        DynamicButtons.Clear();

        ButtonSave = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
        ButtonSave.Command = CommandSave;
        ButtonSave.Width = 125;

        ButtonFinish = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-ButtonAbschliessen"), false);
        // Finish skips the command and runs SaveAufgabe directly; see BeginRefresh for what that
        // request carries.
        ButtonFinish.Click += ButtonFinish_Click;
        ButtonFinish.Width = 125;

        DynamicButtons.Add(ButtonSave);
        DynamicButtons.Add(ButtonFinish);
    }

    private void ButtonFinish_Click(object sender, RoutedEventArgs e)
    {
        RefreshData(eAction.SaveAufgabe);
    }

    public override void BeginRefresh(eAction action)
    {
        base.BeginRefresh(action);

        switch (action)
        {
            case eAction.LoadAufgabe:
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe
                };
                // The request variable declared here is reused by the other cases, because a
                // switch block forms one scope.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowPersonalfragebogenErgaenzen, request);

                // Without MandantMitarbeiterStamm there is no template number to look up, so the
                // second call is skipped.
                if (_result?.MandantMitarbeiterStamm == null)
                {
                    _resultNeuanlageTemplate = null;
                    break;
                }
                // The template is looked up by the number stored on the employee record, together
                // with the group number of the session's current Mandant.
                request = new LohnRequest
                {
                    LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate
                    {
                        LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = _result.MandantMitarbeiterStamm.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr,
                        FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr
                    }
                };
                _resultNeuanlageTemplate = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatserfassungMitarbeiterNeuanlageTemplate, request);
                break;

            case eAction.Save:
                // Save sends the Datev record and all three note slots, including any empty slot
                // that was created because fewer than three notes were loaded.
                request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev,
                    LohnMonatsdatenVorerfassungBearbeitungshinweise = new List<DataLohnMonatsdatenVorerfassungBearbeitungshinweis>(),
                };
                request.LohnMonatsdatenVorerfassungBearbeitungshinweise.Add(Bearbeitungshinweis1);
                request.LohnMonatsdatenVorerfassungBearbeitungshinweise.Add(Bearbeitungshinweis2);
                request.LohnMonatsdatenVorerfassungBearbeitungshinweise.Add(Bearbeitungshinweis3);

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenErgaenzen, request);
                break;

            case eAction.SaveAufgabe:
                // SaveAufgabe sends the same command with QueryParamBool1 set to true but with no
                // notes. Note edits made since the last Save are therefore not part of this
                // request.
                request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                    QueryParamBool1 = true,
                    MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev,
                };

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowPersonalfragebogenErgaenzen, request);
                break;
        }
    }

    public override void EndRefresh(eAction action)
    {
        base.EndRefresh(action);

        switch (action)
        {
            case eAction.LoadAufgabe:
                // If the call returned no result, _result is null and null is passed to each
                // CopyFrom below.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                // Only the first load sets the client data and AusgeuebteTaetigkeiten. The list is
                // a new collection built from ListeBeruf.
                if (MandantMitarbeiterStammClient == null)
                {
                    MandantMitarbeiterStammClient = _result?.MandantMitarbeiterStammClient;
                    AusgeuebteTaetigkeiten = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeBeruf);
                }

                MandantMitarbeiterStamm.CopyFrom(_result?.MandantMitarbeiterStamm);
                MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);

                MitarbeiterNeuanlageTemplate.CopyFrom(_resultNeuanlageTemplate?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);

                LohnMonatsdatenVorerfassungBearbeitungshinweis.Replace(_result?.LohnMonatsdatenVorerfassungBearbeitungshinweis);

                // Slots take list items by reference, so editing a slot also edits that entry of
                // the list. For example, with two loaded notes, slots 1 and 2 get them and slot 3
                // gets a new empty note.
                Bearbeitungshinweis1 = LohnMonatsdatenVorerfassungBearbeitungshinweis?.Count > 0 ? LohnMonatsdatenVorerfassungBearbeitungshinweis[0] : new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
                Bearbeitungshinweis2 = LohnMonatsdatenVorerfassungBearbeitungshinweis?.Count > 1 ? LohnMonatsdatenVorerfassungBearbeitungshinweis[1] : new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
                Bearbeitungshinweis3 = LohnMonatsdatenVorerfassungBearbeitungshinweis?.Count > 2 ? LohnMonatsdatenVorerfassungBearbeitungshinweis[2] : new DataLohnMonatsdatenVorerfassungBearbeitungshinweis();
                break;

            case eAction.SaveAufgabe:
                // After finishing, the task list is refreshed instead of reloading this task.
                RefreshData(eAction.RefreshAufgaben);
                break;

            case eAction.Save:
                // After Save the task is reloaded, so the note slots and copied records reflect
                // the server reply.
                RefreshData(eAction.LoadAufgabe);
                break;
        }

        // Runs after every action, not only after a load.
        CommandSave.InvalidateCanExecute();
    }

    private void ExecuteSave(object obj)
    {
        RefreshData(eAction.Save);
    }

    private void ExecuteLookupTaetigkeit(object obj)
    {
        // The dialog gets its own collection built from the job list of the client data.
        var dlgAuswaehlen = new DlgPersonalakteBerufAuswaehlen(new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeBeruf));

        dlgAuswaehlen.ShowDialog();

        // Only a chosen value above 1 is stored. Wert 5 sets AusgeuebteTaetigkeitLfdNr to 5, while
        // Wert 0, Wert 1 or a null Auswahl leaves it unchanged.
        if (dlgAuswaehlen.Auswahl?.Wert > 1)
        {
            MandantMitarbeiterStammDatev.AusgeuebteTaetigkeitLfdNr = dlgAuswaehlen.Auswahl.Wert;
        }
    }
}
