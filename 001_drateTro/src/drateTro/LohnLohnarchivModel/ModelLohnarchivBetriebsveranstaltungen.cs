/*
 * Loads the Betriebsveranstaltung records and the available templates for the year selected on the
 * parent page, and lets the user add, edit and remove records through the Lohn web API. A refresh
 * runs in two steps: BeginRefresh fetches the data and access rights into fields, then EndRefresh
 * copies that result into the bound tables and updates the add button. Adding inserts a record on
 * the server, opens it in the edit dialog and then triggers a new refresh. Editing first reloads
 * the full record with its Beleg, Mitarbeiter and external person lists, then shows the dialog
 * modally and refreshes once it closes.
 */
using System;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.WorkflowsShared;
using ReactiveUI;
using ReactiveUI.Primitives;
using System.Linq;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivBetriebsveranstaltungen : ModelLohnarchivBase
    {
        /// <summary>
        /// Set by the owning page; its MainModel.Jahr supplies the year for the refresh and for new
        /// records, so it must be assigned before either runs.
        /// </summary>
        public LohnLohnarchivPages.PageLohnLohnarchivBetriebsveranstaltungen ParentPage;
        
        /// <summary>
        /// Carries the server response from BeginRefresh to EndRefresh; cleared at the start of
        /// each BeginRefresh so an older response is not reused.
        /// </summary>
        private LohnResult        _result;
        private MyZugriffsrechte  _zugriffsrechte;

        public ModelLohnarchivBetriebsveranstaltungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            TableBetriebsveranstaltung = new RadObservableCollection<DataBridalorBetriebsveranstaltung>();
            TableBetriebsveranstaltungTemplate = new RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate>();
            // Created up front because Edit copies each loaded template into this same instance
            // rather than replacing it.
            AktBetriebsveranstaltungTemplate = new DataBridalorBetriebsveranstaltungStammTemplate();

            // The command only forwards to OnAddVeranstaltung, which does its own enabled check.
            CommandAddVeranstaltung = ReactiveCommand.Create(() =>
            {
                OnAddVeranstaltung();
            });
        }

        public override void BeginRefresh()
        {
            _result = null;
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // Covers the whole calendar year, e.g. Jahr 2023 gives 2023-01-01 to 2023-12-31.
                var request = new LohnRequest()
                {
                    DatumVon = new DateTime(ParentPage.MainModel.Jahr, 1, 1),
                    DatumBis = new DateTime(ParentPage.MainModel.Jahr, 12, 31)
                };

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnarchivBetriebsveranstaltung, request);
                // Access rights are taken from the same response as the data.
                _zugriffsrechte.Init(_result);
            }
        }
        public override void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                TableBetriebsveranstaltung.Replace(_result?.BridalorBetriebsveranstaltung);
                TableBetriebsveranstaltungTemplate.Replace(_result?.BridalorBetriebsveranstaltungStammTemplate);
                // Re-evaluated after the templates are replaced, since the add button depends on
                // their count.
                CheckButtons();
            }
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            OnPropertyChanged(nameof(IsAddVeranstaltungEnabled));
        }

        /// <summary>
        /// Adding needs at least one template because a new record is linked to the first one in
        /// the table.
        /// </summary>
        public bool IsAddVeranstaltungEnabled => TableBetriebsveranstaltungTemplate != null && TableBetriebsveranstaltungTemplate.Count > 0;
        public void OnAddVeranstaltung()
        {
            if (!IsAddVeranstaltungEnabled)
                return;

            var veranstaltung = new DataBridalorBetriebsveranstaltung();
            var request = new LohnRequest();
            // The start date is today when the viewed year is the current year, otherwise January
            // 1 of the viewed year; e.g. viewing 2022 during 2024 gives 2022-01-01.
            request.BridalorBetriebsveranstaltung = new DataBridalorBetriebsveranstaltung()
            {
                DatumVon = ParentPage.MainModel.Jahr == DateTime.Now.Year ? DateTime.Now.Date : new DateTime(ParentPage.MainModel.Jahr, 1, 1),
                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                FkBridalorBetriebsveranstaltungStammTemplateLfdNr = TableBetriebsveranstaltungTemplate.FirstOrDefault()?.BridalorBetriebsveranstaltungStammTemplateLfdNr ?? 0
            };

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnarchivBetriebsveranstaltung, request);
            // The reply is copied into a new object; a LfdNr of 0 means no record came back, so
            // nothing is added or opened.
            veranstaltung.CopyFrom(result?.BridalorBetriebsveranstaltung);
            if (veranstaltung.BridalorBetriebsveranstaltungLfdNr == 0)
                return;

            // Added locally so the row appears at once, then opened as a new record; Edit
            // refreshes after its dialog closes, and the page is refreshed once more here.
            TableBetriebsveranstaltung.Add(veranstaltung);
            Edit(veranstaltung, true);
            ParentPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void Edit(DataBridalorBetriebsveranstaltung veranstaltung, bool isNeuanlage = false)
        {
            if (veranstaltung == null)
                return;

            var request = new LohnRequest();
            request.BridalorBetriebsveranstaltung = veranstaltung;

            // Fetches the full record together with its related lists; without a response no
            // dialog opens.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivBetriebsveranstaltung, request);
            if (result == null)
                return;

            var aktVeranstaltung = new DataBridalorBetriebsveranstaltung();
            AktBetriebsveranstaltungTemplate.CopyFrom(result.BridalorBetriebsveranstaltungStammTemplate);
            aktVeranstaltung.CopyFrom(result.BridalorBetriebsveranstaltung);
            var schonVerguetet = aktVeranstaltung.Freigegeben.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgeschlossen;
            var schonVersteuert = aktVeranstaltung.Versteuert.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgeschlossen;

            // AktTemplate prefers the instance from the shared table whose key matches the
            // record's template, so the dialog's selection is an item of its own list; if none
            // matches, the server's template copy is used.
            var modelVeranstaltung = new ModelLohnarchivBetriebsveranstaltungEdit()
            {
                AktBetriebsveranstaltung = aktVeranstaltung,
                TableBetriebsveranstaltungTemplate = TableBetriebsveranstaltungTemplate,
                AktTemplate = TableBetriebsveranstaltungTemplate.FirstOrDefault(t => t.BridalorBetriebsveranstaltungStammTemplateLfdNr == aktVeranstaltung.FkBridalorBetriebsveranstaltungStammTemplateLfdNr) ?? AktBetriebsveranstaltungTemplate
            };

            modelVeranstaltung.TableBeleg.Replace(result.BridalorBetriebsveranstaltungBeleg);
            modelVeranstaltung.TableMitarbeiter.Replace(result.BridalorBetriebsveranstaltungMitarbeiter);
            modelVeranstaltung.TablePersonExtern.Replace(result.BridalorBetriebsveranstaltungPersonExtern);
            modelVeranstaltung.TableBridalorPersonExtern.Replace(result.BridalorPersonExtern);
            modelVeranstaltung.TableMitarbeiterlisteEnterprise.Replace(result.MitarbeiterlisteEnterprise);
            modelVeranstaltung.TableBridalorDokumenttypen.Replace(result.BridalorDokumenttypen);
            modelVeranstaltung.Content = result.Content;
            modelVeranstaltung.InitZugriffsrechte(result);
            // Editing is blocked unless the server marked the record with the "delete16" image,
            // and also once the Freigegeben or Versteuert workflow is Abgeschlossen.
            modelVeranstaltung.IsReadOnly = aktVeranstaltung.ImageDelete != "delete16" ||
                                        schonVerguetet ||
                                        schonVersteuert;
            modelVeranstaltung.IsNeueVeranstaltung = isNeuanlage;
            var dlg = new LohnLohnarchivPages.DlgLohnarchivBetriebsveranstaltungEdit(modelVeranstaltung);
            // Modal; the list is reloaded only after the dialog closes, picking up whatever the
            // dialog saved.
            dlg.ShowDialog();

            ParentPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void Remove(DataBridalorBetriebsveranstaltung veranstaltung)
        {
            // Nothing happens without a record and a confirmed prompt.
            if (veranstaltung == null || !MyRadWindow.Confirm("GlobalHeader-BetriebsveranstaltungLoeschen"))
                return;

            var request = new LohnRequest();
            request.BridalorBetriebsveranstaltung = veranstaltung;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivBetriebsveranstaltung, request);
            // The local row is removed without checking the server's response.
            TableBetriebsveranstaltung.Remove(veranstaltung);
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandAddVeranstaltung { get; set; }
        public RadObservableCollection<DataBridalorBetriebsveranstaltung> TableBetriebsveranstaltung { get; set; }
        public RadObservableCollection<DataBridalorBetriebsveranstaltungStammTemplate> TableBetriebsveranstaltungTemplate { get; set; }
        public DataBridalorBetriebsveranstaltungStammTemplate AktBetriebsveranstaltungTemplate { get; set; }
    }
}
