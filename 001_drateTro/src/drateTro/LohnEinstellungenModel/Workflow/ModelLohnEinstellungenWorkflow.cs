/*
 * Holds the DataWorkflowStammMandant settings for the page together with the full workflow list
 * and one list per workflow category. A refresh is split in two: BeginRefresh fetches the data
 * from the web API into _result, and EndRefresh copies it into AktEinstellungen and TableWorkflow,
 * then rebuilds each category list by filtering TableWorkflow. The two calls share _result, so
 * EndRefresh applies only what the preceding BeginRefresh stored. OnPageExit sends
 * AktEinstellungen back to the server.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using System;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Workflow {
  public class ModelLohnEinstellungenWorkflow : BindableBase {
    /// <summary>
    /// Result of the last BeginRefresh, read by EndRefresh; it stays null when BeginRefresh ran
    /// with any action other than RefreshChildPage.
    /// </summary>
    LohnResult _result;
    bool _isReadWrite;

    /// <summary>
    /// Creates every collection once so the properties are non-null before the first refresh. Later
    /// refreshes refill these same instances rather than replacing them. The model starts in
    /// read-write mode.
    /// </summary>
    public ModelLohnEinstellungenWorkflow() {
      AktEinstellungen = new DataWorkflowStammMandant();

      TableWorkflow = new RadObservableCollection<DataWorkflow>();
      TableWorkflowA1Bescheinigung = new RadObservableCollection<DataWorkflow>();
      TableWorkflowBefristungArbeitserlaubnis = new RadObservableCollection<DataWorkflow>();
      TableWorkflowBefristungArbeitsverhaeltnis = new RadObservableCollection<DataWorkflow>();
      TableWorkflowCompliance = new RadObservableCollection<DataWorkflow>();
      TableWorkflowElternzeitBeginn = new RadObservableCollection<DataWorkflow>();
      TableWorkflowElternzeitEnde = new RadObservableCollection<DataWorkflow>();
      TableWorkflowFreieAufgaben = new RadObservableCollection<DataWorkflow>();
      TableWorkflowGeburtstag = new RadObservableCollection<DataWorkflow>();
      TableWorkflowJubilaeum = new RadObservableCollection<DataWorkflow>();
      TableWorkflowMonatsfreigabe = new RadObservableCollection<DataWorkflow>();
      TableWorkflowOffboarding = new RadObservableCollection<DataWorkflow>();
      TableWorkflowOffice365 = new RadObservableCollection<DataWorkflow>();
      TableWorkflowPosteingang = new RadObservableCollection<DataWorkflow>();
      TableWorkflowProbezeit = new RadObservableCollection<DataWorkflow>();
      TableWorkflowReisekostenabrechnung = new RadObservableCollection<DataWorkflow>();
      TableWorkflowStammdatenpflegeMitarbeiter = new RadObservableCollection<DataWorkflow>();
      TableWorkflowStammdatensynchronisation = new RadObservableCollection<DataWorkflow>();
      TableWorkflowZeiterfassungSync = new RadObservableCollection<DataWorkflow>();
      TableWorkflowAbfrageversicherungsnummer = new RadObservableCollection<DataWorkflow>();
      TableWorkflowDokumentElektronischeUnterschrift = new RadObservableCollection<DataWorkflow>();
      TableWorkflowSofortmeldung = new RadObservableCollection<DataWorkflow>();
      TableWorkflowTicketystem = new RadObservableCollection<DataWorkflow>();
      TableWorkflowZeiterfassungGFOS = new RadObservableCollection<DataWorkflow>();
      IsReadWrite = true;
     }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      // Cleared first so a refresh with another action leaves no stale result for EndRefresh to
      // apply.
      _result = null;
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        LohnRequest request = new LohnRequest();
        // No fields are set on the request; the command alone selects what is returned.
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStammMandant, request);
        }
      }

    /// <summary>
    /// Acts only for RefreshChildPage, matching BeginRefresh. The null-conditionals pass null on to
    /// CopyFrom and Replace when no result was stored.
    /// </summary>
    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {

        AktEinstellungen.CopyFrom(_result?.WorkflowStammMandant);

        // TableWorkflow must be refilled before the ReplaceWorkflow calls below, because each of
        // them filters this collection. Swapping the order would build the category lists from the
        // previous refresh.
        TableWorkflow.Replace(_result?.Workflow);

        ReplaceWorkflow(TableWorkflowA1Bescheinigung, eWorkflowCategory.A1Bescheinigung);
        ReplaceWorkflow(TableWorkflowBefristungArbeitserlaubnis, eWorkflowCategory.BefristungArbeitserlaubnis);
        ReplaceWorkflow(TableWorkflowBefristungArbeitsverhaeltnis, eWorkflowCategory.BefristungArbeitsverhaeltnis);
        ReplaceWorkflow(TableWorkflowCompliance, eWorkflowCategory.Compliance);
        ReplaceWorkflow(TableWorkflowElternzeitBeginn, eWorkflowCategory.ElternzeitBeginn);
        ReplaceWorkflow(TableWorkflowElternzeitEnde, eWorkflowCategory.ElternzeitEnde);
        ReplaceWorkflow(TableWorkflowFreieAufgaben, eWorkflowCategory.FreieAufgabe);
        ReplaceWorkflow(TableWorkflowGeburtstag, eWorkflowCategory.Geburtstag);
        ReplaceWorkflow(TableWorkflowJubilaeum, eWorkflowCategory.Jubilaeum);
        ReplaceWorkflow(TableWorkflowMonatsfreigabe, eWorkflowCategory.Monatsfreigabe);
        ReplaceWorkflow(TableWorkflowOffboarding, eWorkflowCategory.Offboarding);
        ReplaceWorkflow(TableWorkflowOffice365, eWorkflowCategory.Office365);
        ReplaceWorkflow(TableWorkflowPosteingang, eWorkflowCategory.Posteingang);
        ReplaceWorkflow(TableWorkflowProbezeit, eWorkflowCategory.Probezeit);
        ReplaceWorkflow(TableWorkflowReisekostenabrechnung, eWorkflowCategory.Reisekostenabrechnung);
        ReplaceWorkflow(TableWorkflowStammdatenpflegeMitarbeiter, eWorkflowCategory.StammdatenpflegeMitarbeiter);
        ReplaceWorkflow(TableWorkflowStammdatensynchronisation, eWorkflowCategory.StammdatenSync);
        ReplaceWorkflow(TableWorkflowZeiterfassungSync, eWorkflowCategory.ZeiterfassungSync);
        ReplaceWorkflow(TableWorkflowAbfrageversicherungsnummer, eWorkflowCategory.AbfrageVersicherungsnummer);
        ReplaceWorkflow(TableWorkflowDokumentElektronischeUnterschrift, eWorkflowCategory.DokumentUnterschrift);
        ReplaceWorkflow(TableWorkflowSofortmeldung, eWorkflowCategory.Sofortmeldung);
        ReplaceWorkflow(TableWorkflowTicketystem, eWorkflowCategory.Ticketsystem);
        ReplaceWorkflow(TableWorkflowZeiterfassungGFOS, eWorkflowCategory.ZeiterfassungGFOS);
        }
      }

    /// <summary>
    /// Rebuilds one category list in place. It clears the list, adds the TableWorkflow entries
    /// whose Category equals category in their existing order, then puts a new empty DataWorkflow
    /// at index 0. For example, if TableWorkflow holds five workflows and two of them are
    /// Probezeit, TableWorkflowProbezeit ends with three items: the empty one, then those two. A
    /// category with no match still gets one item, the empty entry.
    /// </summary>
    void ReplaceWorkflow(RadObservableCollection<DataWorkflow> workflow, eWorkflowCategory category) {
      workflow.Clear();
      workflow.AddRange(TableWorkflow.
        Where(a => { return a.Category == category; }));
      workflow.Insert(0, new DataWorkflow());
      }

    /// <summary>
    /// Sends AktEinstellungen to the server with the update command on every exit, whether or not
    /// it changed; the returned result is not read.
    /// </summary>
    public void OnPageExit() {
      LohnRequest request = new LohnRequest();
      request.WorkflowStammMandant = AktEinstellungen;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowStammMandant, request);
      }

    /// <summary>
    /// IsReadOnly is computed from _isReadWrite and has no setter, so this setter names it in the
    /// SetPropertyEx call along with IsReadWrite.
    /// </summary>
    public bool IsReadWrite {
      get { return _isReadWrite; }
      set { SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly), null, null, nameof(IsReadWrite)); }
      }

    public bool IsReadOnly => !_isReadWrite;

    /// <summary>
    /// Every workflow from the last refresh; the category lists below are filtered copies of it.
    /// </summary>
    public RadObservableCollection<DataWorkflow> TableWorkflow { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowA1Bescheinigung { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowBefristungArbeitserlaubnis { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowBefristungArbeitsverhaeltnis { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowCompliance { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowGeburtstag { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowJubilaeum { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowMonatsfreigabe { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowOffboarding { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowPosteingang { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowProbezeit { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowElternzeitBeginn { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowElternzeitEnde { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowOffice365 { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowZeiterfassungSync { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowZeiterfassungGFOS { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowReisekostenabrechnung { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowStammdatenpflegeMitarbeiter { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowFreieAufgaben { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowStammdatensynchronisation { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowAbfrageversicherungsnummer { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowDokumentElektronischeUnterschrift { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowSofortmeldung { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowTicketystem { get; set; }

    /// <summary>
    /// Kept as one instance: EndRefresh copies the server values into it and OnPageExit sends it
    /// back.
    /// </summary>
    public DataWorkflowStammMandant AktEinstellungen { get; set; }

    public PageLohnEinstellungenWorkflow Parent { get; set; }
    }
  }
