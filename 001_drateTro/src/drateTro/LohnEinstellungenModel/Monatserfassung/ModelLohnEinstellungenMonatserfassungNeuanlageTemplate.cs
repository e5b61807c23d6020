/*
 * Edits the templates used when new employees are pre-entered. One RefreshChildPage load brings
 * the templates, the client's settings and every lookup list the editor's comboboxes need.
 * AktTemplate is the template being edited. AktKrankenkasse and AktAusgeuebteTaetigkeit mirror two
 * of its default fields as entries from the lookup tables. SelectTemplate reloads a template from
 * the server and resolves both mirrors again, and the picker dialogs set both the template field
 * and its mirror. Edits reach the server only through SaveTemplate, which OnPageExit calls.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.StammdatenLookup;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatserfassung {
  public class ModelLohnEinstellungenMonatserfassungNeuanlageTemplate : BindableBase {
    private MyZugriffsrechte _zugriffsrechte;
    /// <summary>
    /// Holds the response between BeginRefresh and EndRefresh.
    /// </summary>
    private LohnResult _result;

    public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate AktTemplate { get; set; }
    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> TableTemplates { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TablePersonengruppenschluessel { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableArbeitnehmertyp { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableVertragsform { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableArbeitnehmerueberlassung { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableStandardentlohnung { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableAusgeuebteTaetigkeit { get; set; }
    /// <summary>
    /// Display mirror of AktTemplate.DefaultAusgeuebteTaetigkeitLfdNr, kept in step by
    /// SelectTemplate and SelectTaetigkeitsschluessel and cleared by NewTemplate and
    /// LoescheTemplate.
    /// </summary>
    public DataComboboxAuswahl<int> AktAusgeuebteTaetigkeit { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableKrankenkassen { get; set; }
    /// <summary>
    /// Display mirror of AktTemplate.DefaultKrankenkasseBetriebsnummer, maintained the same way as
    /// AktAusgeuebteTaetigkeit.
    /// </summary>
    public DataComboboxAuswahl<int> AktKrankenkasse { get; set; }
    public DataExtrasEinstellungenLohnMandant AktEinstellungen { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<string>> TableKostenstellen { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<string>> TableAbteilungsnummer { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableMitarbeitergruppennummer { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<string>> TableGefahrtarifstellen { get; set; }
    public RadObservableCollection<DataCombobox<DataLohnMandantMitarbeiterStamm.eZahlungsform>> TableZahlungsform { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableHoechsterSchulabschluss { get; set; }
    public RadObservableCollection<DataComboboxAuswahl<int>> TableHoechsterAusbildungsabschluss { get; set; }
    public RadObservableCollection<DataLohnBetriebsstaette> TableBetriebsstaetten { get; set; }
    public RadObservableCollection<DataLohnBridalorZugriffRolle> TableRollen { get; set; }
    public RadObservableCollection<DataWorkflow> TableWorkflowOnboarding { get; set; }
    public RadObservableCollection<DataExtrasProfil> TableProfile { get; set; }
    public PageLohnEinstellungenMonatserfassungNeuanlageTemplate Parent { get; set; }

    public ModelLohnEinstellungenMonatserfassungNeuanlageTemplate() {
      _zugriffsrechte = new MyZugriffsrechte();
      _result = null;
      AktTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
      AktAusgeuebteTaetigkeit = new DataComboboxAuswahl<int>();
      AktKrankenkasse = new DataComboboxAuswahl<int>();
      AktEinstellungen = new DataExtrasEinstellungenLohnMandant();
      TableTemplates = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate>();
      TableWorkflowOnboarding = new RadObservableCollection<DataWorkflow>();
      TablePersonengruppenschluessel = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableArbeitnehmertyp = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableVertragsform = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableArbeitnehmerueberlassung = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableStandardentlohnung = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableRollen = new RadObservableCollection<DataLohnBridalorZugriffRolle>();
      TableKostenstellen = new RadObservableCollection<DataComboboxAuswahl<string>>();
      TableAusgeuebteTaetigkeit = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableAbteilungsnummer = new RadObservableCollection<DataComboboxAuswahl<string>>();
      TableMitarbeitergruppennummer = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableKrankenkassen = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableGefahrtarifstellen = new RadObservableCollection<DataComboboxAuswahl<string>>();
      TableHoechsterAusbildungsabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
      TableHoechsterSchulabschluss = new RadObservableCollection<DataComboboxAuswahl<int>>();
      // Filled once from the static list on DataLohnMandantMitarbeiterStamm; EndRefresh never
      // replaces it.
      TableZahlungsform = new RadObservableCollection<DataCombobox<DataLohnMandantMitarbeiterStamm.eZahlungsform>>(DataLohnMandantMitarbeiterStamm.TableZahlungsform);
      TableProfile = new RadObservableCollection<DataExtrasProfil>();
      TableBetriebsstaetten = new RadObservableCollection<DataLohnBetriebsstaette>();
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _result = null;

      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        LohnRequest request = new LohnRequest();
        // The request carries AktTemplate along with the select-all command.
        request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = AktTemplate;

        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatserfassungMitarbeiterNeuanlageTemplate, request);

        _zugriffsrechte.Init(_result);
      }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        TableTemplates.Replace(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
        TableWorkflowOnboarding.Replace(_result?.Workflow);
        // Most lookup lists come from MandantMitarbeiterStammClient; if it or _result is null,
        // each Replace below receives null.
        TablePersonengruppenschluessel.Replace(_result?.MandantMitarbeiterStammClient?.ListePersonengruppenschluessel);
        TableArbeitnehmertyp.Replace(_result?.MandantMitarbeiterStammClient?.ListeArbeitnehmertyp);
        TableVertragsform.Replace(_result?.MandantMitarbeiterStammClient?.ListeVertragsform);
        TableArbeitnehmerueberlassung.Replace(_result?.MandantMitarbeiterStammClient?.ListeArbeitnehmerueberlassung);
        TableStandardentlohnung.Replace(_result?.MandantMitarbeiterStammClient?.ListeStandardentlohnung);
        TableAusgeuebteTaetigkeit.Replace(_result?.MandantMitarbeiterStammClient?.ListeBeruf);
        TableRollen.Replace(_result?.LohnBridalorZugriffRolle);
        TableKostenstellen.Replace(_result?.MandantMitarbeiterStammClient?.ListeKostenstellen);
        TableAbteilungsnummer.Replace(_result?.MandantMitarbeiterStammClient?.ListeAbteilung);
        TableMitarbeitergruppennummer.Replace(_result?.MandantMitarbeiterStammClient?.ListeMitarbeitergruppe);
        TableKrankenkassen.Replace(_result?.MandantMitarbeiterStammClient?.ListeKrankenkasse);
        TableGefahrtarifstellen.Replace(_result?.MandantMitarbeiterStammClient?.ListeGefahrtarifstellen2);
        TableHoechsterSchulabschluss.Replace(_result?.MandantMitarbeiterStammClient?.ListeSchulabschluss);
        TableHoechsterAusbildungsabschluss.Replace(_result?.MandantMitarbeiterStammClient?.ListeAusbildungsabschluss);
        TableBetriebsstaetten.Replace(_result?.MandantMitarbeiterStammClient?.ListeBeschaeftigungsbetrieb);
        TableProfile.Replace(_result?.BridalorProfil);

        // AktTemplate is filled from the same result property that fills TableTemplates above.
        AktEinstellungen.CopyFrom(_result?.ExtrasEinstellungenLohnMandant);
        AktTemplate.CopyFrom(_result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);

        // SelectTemplate makes a second web call from here and needs the lookup tables filled
        // above to resolve the mirrors. If AktTemplate has a number below 1 it returns early, and
        // the mirrors and CheckButtons are left untouched.
        SelectTemplate(AktTemplate);
      }
    }

    public void SaveTemplate(DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template) {
      // Templates without a record number (below 1) are never sent for update.
      if (template == null || template.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr < 1) return;

      LohnRequest request = new LohnRequest();
      request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = template;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatserfassungMitarbeiterNeuanlageTemplate, request);
    }

    /// <summary>
    /// Reloads the template by its record number into AktTemplate, then finds the lookup entries
    /// whose Wert matches its default health insurer and activity. The matches are handed over as
    /// the sequence that Where produces.
    /// </summary>
    public void SelectTemplate(DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template) {
      if (template == null || template.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr < 1) return;

      LohnRequest request = new LohnRequest();
      request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = template;

      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatserfassungMitarbeiterNeuanlageTemplate, request);

      AktTemplate.CopyFrom(result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);

      // This depends on TableKrankenkassen being loaded; with an empty table the sequence is
      // empty.
      var krankenkasse = TableKrankenkassen.Where(k => k.Wert == AktTemplate.DefaultKrankenkasseBetriebsnummer);
      AktKrankenkasse.CopyFrom(krankenkasse);

      var taetigkeit = TableAusgeuebteTaetigkeit.Where(t => t.Wert == AktTemplate.DefaultAusgeuebteTaetigkeitLfdNr);
      AktAusgeuebteTaetigkeit.CopyFrom(taetigkeit);

      // CheckButtons is empty, so this call has no effect.
      CheckButtons();
    }

    /// <summary>
    /// Requires a confirmation, deletes the template on the server, and removes the passed instance
    /// from TableTemplates without reloading the list.
    /// </summary>
    public void LoescheTemplate(DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template) {
      if (template == null) return;
      if (!MyRadWindow.Confirm("GlobalHeader-VorlageFuerMitarbeiterNeuanlageLoeschen", false)) return;

      LohnRequest request = new LohnRequest();
      request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = template;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatserfassungMitarbeiterNeuanlageTemplate, request);
      TableTemplates.Remove(template);

      // Record numbers are compared, not references, because AktTemplate is a separate instance
      // from the list entries. The two mirrors are cleared together with it.
      if (AktTemplate.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr == template.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr) {
        AktTemplate.Clear();
        AktAusgeuebteTaetigkeit.Clear();
        AktKrankenkasse.Clear();
      }
    }

    /// <summary>
    /// Inserts a template for the session's client group and copies the server's answer into both
    /// AktTemplate and a fresh instance. The fresh instance is returned even when the insert
    /// produced no record number.
    /// </summary>
    public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate NewTemplate() {
      LohnRequest request = new LohnRequest();
      request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
      request.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatserfassungMitarbeiterNeuanlageTemplate, request);

      AktTemplate.CopyFrom(result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
      DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate template = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();
      template.CopyFrom(result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);

      // A result with no positive number is not listed, though AktTemplate has already received
      // it.
      if (AktTemplate.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr > 0) {
        // The list gets a separate copy of the inserted record, not the AktTemplate instance.
        TableTemplates.Add(template);
      }

      // The mirrors are cleared instead of resolved, so they don't keep the previous template's
      // choices.
      AktAusgeuebteTaetigkeit.Clear();
      AktKrankenkasse.Clear();

      return template;
    }

    /// <summary>
    /// Lets the user pick an activity from the loaded list. A null Auswahl leaves the template and
    /// the mirror unchanged.
    /// </summary>
    public void SelectTaetigkeitsschluessel() {
      var dialog = new DlgTaetigkeitAuswaehlen(TableAusgeuebteTaetigkeit);
      dialog.ShowDialog();

      if (dialog.Auswahl == null) return;

      // The template field is what SaveTemplate persists, and the mirror is what the page shows,
      // so both are set.
      AktTemplate.DefaultAusgeuebteTaetigkeitLfdNr = dialog.Auswahl.Wert;
      AktAusgeuebteTaetigkeit.CopyFrom(dialog.Auswahl);
    }

    /// <summary>
    /// Works like SelectTaetigkeitsschluessel, but sets the default health insurer's
    /// Betriebsnummer.
    /// </summary>
    public void SelectKrankenkasse() {
      var dialog = new DlgKrankenkasseAuswaehlen(TableKrankenkassen);
      dialog.ShowDialog();

      if (dialog.Auswahl == null) return;

      AktTemplate.DefaultKrankenkasseBetriebsnummer = dialog.Auswahl.Wert;
      AktKrankenkasse.CopyFrom(dialog.Auswahl);
    }

    /// <summary>
    /// Has no body, so calls from SelectTemplate change nothing.
    /// </summary>
    public void CheckButtons() {
    }

    /// <summary>
    /// A template with a number below 1 is skipped by SaveTemplate's guard.
    /// </summary>
    public void OnPageExit() {
      SaveTemplate(AktTemplate);
    }
  }
}
