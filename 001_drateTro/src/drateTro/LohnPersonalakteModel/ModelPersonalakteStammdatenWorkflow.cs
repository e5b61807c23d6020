/*
 * Shows and saves, for the current employee, which workflow applies in each workflow category,
 * with a read-write switch driven by access rights. On a RefreshChildPage action, BeginRefresh
 * loads the employee's workflow settings and initializes the access rights from that result.
 * EndRefresh then sets the write flag, copies the settings into AktEinstellungen and fills
 * TableWorkflow plus one filtered table per category. Each category table starts with a
 * placeholder entry that stands for the company settings. Changes are sent back only when the page
 * is left, and the same settings can be exported to an Excel file the user picks.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using norbeVo.Workflows.Templates;
using norbeVo.Workflows;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using static drateTro.WebApi.WebApiLohn;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenWorkflow : ModelPersonalakteBase
    {
        /// <summary>
        /// Filled from the loaded result in BeginRefresh and queried in EndRefresh, so it reflects
        /// the rights of the last refresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Shared between BeginRefresh, which sets it, and EndRefresh, which reads it; null except
        /// after a RefreshChildPage load.
        /// </summary>
        private LohnResult _result;
        private bool _isReadWrite;


        public ModelPersonalakteStammdatenWorkflow()
        {
            _result = null;
            _zugriffsrechte = new MyZugriffsrechte();
            // Created once here and later only overwritten through CopyFrom, so the same instance
            // stays in place across refreshes.
            AktEinstellungen = new DataWorkflowStammMandantMitarbeiter();
            TableWorkflow = new RadObservableCollection<DataWorkflow>();
            TableWorkflowA1Bescheinigung = new RadObservableCollection<DataWorkflow>();
            TableWorkflowBefristungArbeitserlaubnis = new RadObservableCollection<DataWorkflow>();
            TableWorkflowBefristungArbeitsverhaeltnis = new RadObservableCollection<DataWorkflow>();
            TableWorkflowCompliance = new RadObservableCollection<DataWorkflow>();
            TableWorkflowGeburtstag = new RadObservableCollection<DataWorkflow>();
            TableWorkflowJubilaeum = new RadObservableCollection<DataWorkflow>();
            TableWorkflowMonatsfreigabe = new RadObservableCollection<DataWorkflow>();
            TableWorkflowOffboarding = new RadObservableCollection<DataWorkflow>();
            TableWorkflowPosteingang = new RadObservableCollection<DataWorkflow>();
            TableWorkflowProbezeit = new RadObservableCollection<DataWorkflow>();
            TableWorkflowReisekostenabrechnung = new RadObservableCollection<DataWorkflow>();
            TableWorkflowStammdatenpflegeMitarbeiter = new RadObservableCollection<DataWorkflow>();
            TableWorkflowElternzeitBeginn = new RadObservableCollection<DataWorkflow>();
            TableWorkflowElternzeitEnde = new RadObservableCollection<DataWorkflow>();
			TableWorkflowAbfrageversicherungsnummer = new RadObservableCollection<DataWorkflow>();
            TableWorkflowDokumentElektronischeUnterschrift = new RadObservableCollection<DataWorkflow>();
            TableWorkflowSofortmeldung = new RadObservableCollection<DataWorkflow>();
            TableWorkflowTicketsystem = new RadObservableCollection<DataWorkflow>();
            TableWorkflowZeiterfassungGFOS = new RadObservableCollection<DataWorkflow>();
            // Writing is allowed until the first refresh replaces this with the result of the
            // access check.
            IsReadWrite = true;

        }

        /// <summary>
        /// The name handed to SetPropertyEx is IsReadOnly, the negation of this field, rather than
        /// IsReadWrite.
        /// </summary>
        public bool IsReadWrite { get => _isReadWrite; set => this.SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly)); }
        public bool IsReadOnly { get => !_isReadWrite; }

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
        public RadObservableCollection<DataWorkflow> TableWorkflowReisekostenabrechnung { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowStammdatenpflegeMitarbeiter { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowAbfrageversicherungsnummer { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowDokumentElektronischeUnterschrift { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowSofortmeldung { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowTicketsystem { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowZeiterfassungGFOS { get; set; }
		public DataWorkflowStammMandantMitarbeiter AktEinstellungen { get; set; }
        public PageLohnPersonalakteStammdatenWorkflow ParentPage { get; set; }


        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared for every action, so an action other than RefreshChildPage leaves no loaded
            // result behind.
            _result = null;
            if(action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStammMandantMitarbeiter, request);

                // The access rights must be initialized from this result before EndRefresh asks
                // them for the write permission.
                _zugriffsrechte.Init(_result);
			}
        }
        
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
			{
                // Without the write right the page turns read-only, and SaveAll then sends
                // nothing.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Personalakte#WorkflowZuweisen#Schreiben");
                AktEinstellungen.CopyFrom(_result?.WorkflowStammMandantMitarbeiter);
                // TableWorkflow must be filled before the category tables, because ReplaceWorkflow
                // filters its current contents.
                TableWorkflow.Replace(_result?.Workflow);
                ReplaceWorkflow(TableWorkflowA1Bescheinigung, eWorkflowCategory.A1Bescheinigung);
                ReplaceWorkflow(TableWorkflowBefristungArbeitserlaubnis, eWorkflowCategory.BefristungArbeitserlaubnis);
                ReplaceWorkflow(TableWorkflowBefristungArbeitsverhaeltnis, eWorkflowCategory.BefristungArbeitsverhaeltnis);
                ReplaceWorkflow(TableWorkflowCompliance, eWorkflowCategory.Compliance);
                ReplaceWorkflow(TableWorkflowGeburtstag, eWorkflowCategory.Geburtstag);
                ReplaceWorkflow(TableWorkflowJubilaeum, eWorkflowCategory.Jubilaeum);
                ReplaceWorkflow(TableWorkflowMonatsfreigabe, eWorkflowCategory.Monatsfreigabe);
                ReplaceWorkflow(TableWorkflowOffboarding, eWorkflowCategory.Offboarding);
                ReplaceWorkflow(TableWorkflowPosteingang, eWorkflowCategory.Posteingang);
                ReplaceWorkflow(TableWorkflowProbezeit, eWorkflowCategory.Probezeit);
                ReplaceWorkflow(TableWorkflowReisekostenabrechnung, eWorkflowCategory.Reisekostenabrechnung);
                ReplaceWorkflow(TableWorkflowStammdatenpflegeMitarbeiter, eWorkflowCategory.StammdatenpflegeMitarbeiter);
                ReplaceWorkflow(TableWorkflowElternzeitBeginn, eWorkflowCategory.ElternzeitBeginn);
                ReplaceWorkflow(TableWorkflowElternzeitEnde, eWorkflowCategory.ElternzeitEnde);
                ReplaceWorkflow(TableWorkflowAbfrageversicherungsnummer, eWorkflowCategory.AbfrageVersicherungsnummer);
                ReplaceWorkflow(TableWorkflowDokumentElektronischeUnterschrift, eWorkflowCategory.DokumentUnterschrift);
                ReplaceWorkflow(TableWorkflowSofortmeldung, eWorkflowCategory.Sofortmeldung);
                ReplaceWorkflow(TableWorkflowTicketsystem, eWorkflowCategory.Ticketsystem);
				ReplaceWorkflow(TableWorkflowZeiterfassungGFOS, eWorkflowCategory.ZeiterfassungGFOS);
			}
		}

		/// <summary>
		/// Rebuilds one category table from TableWorkflow and puts a placeholder with WorkflowLfdNr
		/// -1 at index 0, labelled in German and English as using the company settings. For
		/// example, if TableWorkflow holds four workflows of which two have category Probezeit,
		/// TableWorkflowProbezeit ends with three entries: the placeholder, then those two in their
		/// original order. A category with no workflows still gets the placeholder alone.
		/// </summary>
		private void ReplaceWorkflow(RadObservableCollection<DataWorkflow> workflow, eWorkflowCategory category)
        {
            workflow.Clear();
            workflow.AddRange(TableWorkflow.Where(a => a.Category == category));
            workflow.Insert(0, new DataWorkflow() { WorkflowLfdNr = -1, BezeichnungDeutsch = "wie Unternehmenseinstellungen", BezeichnungEnglisch = "use company settings" });

        }

        /// <summary>
        /// save all data
        /// </summary>
        private void SaveAll()
        {
            // Skips the save when AktEinstellungen has a record number below 1 or the page is
            // read-only.
            if (AktEinstellungen.WorkflowStammMandantMitarbeiterLfdNr < 1 || IsReadWrite == false)
                return;
            LohnRequest request = new LohnRequest();
            request.WorkflowStammMandantMitarbeiter = AktEinstellungen;
            // The response is not checked, so a failed save is not reported here.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowStammMandantMitarbeiter, request);
        }

        /// <summary>
        /// save data into an Excel file
        /// </summary>
        public override void OnExportExcel()
        {
            try
            {
                // The dialog starts in the user's documents folder with a fixed file name;
                // OverwritePrompt is off, so choosing an existing file replaces it without asking.
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog() { Filter = "Excel-Worksheet (*.xlsx)|*.xlsx", FileName = "Verknüpfung Mitarbeiter.xlsx", FilterIndex = 0, CreatePrompt = false, OverwritePrompt = false, CheckPathExists = true, DefaultExt = "xlsx", InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
                if (dlg.ShowDialog().GetValueOrDefault() == true)
                {
                    LohnRequest request = new LohnRequest();
                    request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                    // The export is built by the server for the current employee, and its bytes
                    // are written unchanged to the chosen path.
                    LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportWorkflowStammMandantMitarbeiter, request);
                    File.WriteAllBytes(dlg.FileName, result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the request or the write, for example from a null result,
                // ends here and is shown with a translated error message.
                DlgException.Fehler(drateTro.Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
            // Leaving the page is the point at which the edited settings are saved; SaveAll runs
            // before the base exit handling.
            SaveAll();
            base.OnPageExit();
        }
    }
}
