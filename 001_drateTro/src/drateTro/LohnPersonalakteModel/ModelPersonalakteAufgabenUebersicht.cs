/*
 * Loads and shows the tasks of the current employee for the year chosen on the parent page. A
 * reactive command builds a request from the ticked status and category filter entries and sends
 * it to the web API. Each result it returns replaces the task table and re-initialises the access
 * rights, and those rights decide whether free-task creation is visible. OnLoad and
 * OnFilterUpdated both just run that command again. ParentPage must be set before the first run,
 * because the request reads its main model's year.
 */
using drateTro.Global;
using drateTro.LohnAufgabenModel;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Linq;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
  public class ModelPersonalakteAufgabenUebersicht : ReactiveObject
  {
    public PageLohnPersonalakteAufgabenUebersicht ParentPage;

    private RadObservableCollection<SubAction> _subActions;
    public bool IsErledigteAnzeigen
    {
      get => _isErledigteAnzeigen;
      set => this.RaiseAndSetIfChanged(ref _isErledigteAnzeigen, value);
    }

    public RadObservableCollection<SubAction> SubActions
    {
      get => _subActions;
      set => this.RaiseAndSetIfChanged(ref _subActions, value);
    }

    public ModelPersonalakteAufgabenUebersicht()
    {
      MyZugriffsrechte = new MyZugriffsrechte();
      TableAufgaben = new RadObservableCollection<DataWorkflowAufgabeClient>();
      IsErledigteAnzeigen = false;
      SubActions = new RadObservableCollection<SubAction>();


      // CreateFromObservable calls SelectAllAufgabenuebersicht on each execution, so every run
      // builds a fresh request instead of reusing an earlier one.
      CommandSelectAllAufgabenuebersicht = ReactiveCommand.CreateFromObservable(SelectAllAufgabenuebersicht);
      CommandCreateAufgabe = ReactiveCommand.Create(() =>
      {
        new DlgPersonalakteAufgabeErstellen(MyGlobal.GetTranslation("GlobalHeader-AufgabeAnMitarbeiter"), DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument).ShowDialog();
      });
      CommandDeleteAufgabe = ReactiveCommand.Create(() =>
      {
      });

      // Key holds the enum value as an int, and the request converts it back through its string
      // form. Every status starts ticked, so the first load filters on nothing.
      TableAufgabenstatus = new RadObservableCollection<ModelAufgabenFilterElement>(DataWorkflowAufgabeFilterPreset.TableAufgabenstatus.Select(a => new ModelAufgabenFilterElement
      {
        Bezeichnung = a.BezeichnungGlobal,
        IsSelected = true,
        Key = (int)a.Wert
      }));

      TableKategorienAufgaben = new RadObservableCollection<ModelAufgabenFilterElement>(DataWorkflowAufgabe.TableAufgabeKategorie.Select(a => new ModelAufgabenFilterElement
      {
        Bezeichnung = a.BezeichnungGlobal,
        IsSelected = true,
        Key = (int)a.Wert
      }));

      // This subscription is the single consumer of the command's results, so loads started by
      // OnLoad and by filter changes all end up here.
      CommandSelectAllAufgabenuebersicht
        .SubscribeOn(RxSchedulers.MainThreadScheduler)
        .Subscribe(lohnResult =>
        {
          // A null result reaches Replace as null through the null-conditional operator.
          TableAufgaben.Replace(lohnResult?.WorkflowAufgabe);
          // Access rights come from the same result as the tasks, so they always match the most
          // recent load.
          MyZugriffsrechte.Init(lohnResult);

          // This rights key controls whether free-task creation is offered.
          IsFreieAufgabenVisible = MyZugriffsrechte.IsAccess("Lohn#Personalakte#Aufgabenuebersicht#FreieAufgabeErstellen");

        });

      // This sub-action opens the same dialog, with the same heading and task kind, as
      // CommandCreateAufgabe.
      SubActions.Add(new SubAction
      {
        Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-DokumentAnfrageMitarbeiter"),
        Command = ReactiveCommand.Create(() =>
        {
          new DlgPersonalakteAufgabeErstellen(MyGlobal.GetTranslation("GlobalHeader-AufgabeAnMitarbeiter"), DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument).ShowDialog();
        }),
      });
    }

    public void OnLoad()
    {
      // Execute only returns an observable; the empty Subscribe is what actually starts the
      // request.
      CommandSelectAllAufgabenuebersicht.Execute().Subscribe();
    }
    private IObservable<LohnResult> SelectAllAufgabenuebersicht()
    {
      return Signal.Start(() =>
      {
        // The request is built inside the lambda, so it reads the filter ticks and the year at run
        // time rather than at construction. For example, key 2 becomes "2", and Enum.Parse maps it
        // to the member whose value is 2. For year N the date range runs from 1 January to 31
        // December of N.
        var r = new LohnRequest
        {
          InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
          WorkflowAufgabeFilter = new DataWorkflowAufgabeFilter
          {
            Aufgabenstatus = TableAufgabenstatus.Where(a => a.IsSelected).Select(a => (DataWorkflowAufgabeFilterPreset.eAufgabenstatus)Enum.Parse(typeof(DataWorkflowAufgabeFilterPreset.eAufgabenstatus), a.Key.ToString())).ToList(),
            AufgabenKategorien = TableKategorienAufgaben.Where(a => a.IsSelected).Select(a => (DataWorkflowAufgabe.eAufgabeKategorie)Enum.Parse(typeof(DataWorkflowAufgabe.eAufgabeKategorie), a.Key.ToString())).ToList()
          },
          DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1),
          DatumBis = new DateTime(ParentPage.MainModel.Jahr, 12, 31)
        };
        return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllModelPersonalakteAufgabenuebersicht, r);
      });
    }

    internal void OnFilterUpdated(MyBridalorGridFilterLookup filter)
    {
      // The reload reads the filter state from TableAufgabenstatus and TableKategorienAufgaben.
      CommandSelectAllAufgabenuebersicht.Execute().Subscribe();
    }

    public MyZugriffsrechte MyZugriffsrechte { get; set; }
    public RadObservableCollection<DataWorkflowAufgabeClient> TableAufgaben { get; set; }
    public RadObservableCollection<ModelAufgabenFilterElement> TableAufgabenstatus { get; }
    public RadObservableCollection<ModelAufgabenFilterElement> TableKategorienAufgaben { get; }
    /// <summary>
    /// Emits the server's LohnResult; its subscriber fills TableAufgaben and MyZugriffsrechte.
    /// </summary>
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandSelectAllAufgabenuebersicht { get; private set; }
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandDeleteAufgabe { get; private set; }
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandCreateAufgabe { get; private set; }

    private bool _isErledigteAnzeigen;
    private bool _isFreieAufgabenVisible;
    /// <summary>
    /// Bound to the visibility of free-task creation and raises change notification. It is set only
    /// after access rights have been loaded.
    /// </summary>
    public bool IsFreieAufgabenVisible
    {
      get => _isFreieAufgabenVisible;
      set => this.RaiseAndSetIfChanged(ref _isFreieAufgabenVisible, value);
    }
  }
}
