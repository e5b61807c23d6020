/*
 * Drives a workflow task that loads, edits and saves an employee's master data and Datev master
 * data, plus up to twenty custom document fields. Work runs in Begin/End pairs per action.
 * BeginRefresh sends the select, update or remove request, and EndRefresh applies the reply or,
 * after save and delete, asks for a task-list refresh. A load copies the reply into the long-lived
 * master-data objects, fills the dropdown lists once and rebuilds ListControls from the
 * custom-field settings. Saving sends those same master-data objects back, so changes made in them
 * since the load are what gets stored.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.LohnPersonalaktePages.Dokumentvorlagen;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
    // ---------------------------------------------------------------------
    public class ModelWorkflowFragebogenArbeitsvertragArbeitgeber
		: ModelLohnAufgabenBase
	{
        // -------------------------------------------------------
        private DataLohnBridalorDokumenttyp _selectedKategorie;
        /// <summary>
        /// Backs IsReadOnly; IsReadWrite is computed as its negation and has no field of its own.
        /// </summary>
        private bool _isReadOnly;
        public DataDmsDocumentLohn _selectedDocument;
        /// <summary>
        /// Backing field for ZeitraumDokument, whose setter goes through SetProperty.
        /// </summary>
        private DateTime _zeitraumDokument;

        /// <summary>
        /// Created lazily by the CommandSave getter and null until that getter is first used.
        /// </summary>
        private DelegateCommand _commandSave;
        /// <summary>
        /// Access-rights helper, initialized from every load reply in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

		/// <summary>
		/// Backing fields for the two master-data objects. The constructor creates them and loads
		/// copy into them, so their references stay the same across reloads unless a caller uses
		/// the setters.
		/// </summary>
		private DataLohnMandantMitarbeiterStamm _mitarbeiterStammdaten;
		private DataLohnMandantMitarbeiterDatevStamm _mitarbeiterDatevStammdaten;

        // Workflow
        private LohnResult _result;

        // Dropdowns
        private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
		/// <summary>
		/// Dropdown sources, built once from the first reply that carries a client object.
		/// </summary>
		private RadObservableCollection<DataComboboxAuswahl<int>> _ausgeuebteTaetigkeiten;
		private RadObservableCollection<DataComboboxAuswahl<int>> _tableWohnort;

        // Dokumentvorlagen
        private RadObservableCollection<DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld> _listControls;

        // -------------------------------------------------------------------------
        // Constructor

        public ModelWorkflowFragebogenArbeitsvertragArbeitgeber(DataWorkflowAufgabeClient aufgabe)
            : base(aufgabe)
        {
            // Cleared and refilled with the custom document fields on each load. Only fields that
            // have a label and a known unit end up in it.
            ListControls = new RadObservableCollection<DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld>();

			// Empty instances are created up front, so EndRefresh can CopyFrom into them and
			// SaveAufgabe always has objects to send.
			MandantMitarbeiterStamm = new DataLohnMandantMitarbeiterStamm();
            MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
            // TableWohnort starts as an empty list, while AusgeuebteTaetigkeiten stays null until
            // the first load fills both.
            TableWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>();

            _zugriffsrechte = new MyZugriffsrechte();

            // Reading CommandSave here creates the command, so the confirm button below receives
            // this same instance.
            CheckButtons();

            // Drops any buttons the base added, leaving exactly the confirm and cancel buttons
            // added below, in that order.
            DynamicButtons.Clear();

            var confirmButton = CreateDefaultConfirmButton();
            var cancelButton = CreateDefaultCancelButton();

            confirmButton.Content = MyGlobal.GetTranslation("GlobalHeader-Speichern");
            // Pressing confirm runs ExecuteCommandSave, which requests the SaveAufgabe action.
            confirmButton.Command = CommandSave;
            // Only the label of the cancel button changes; its command stays whatever
            // CreateDefaultCancelButton gave it.
            cancelButton.Content = MyGlobal.GetTranslation("GlobalHeader-Loeschen");

            DynamicButtons.Add(confirmButton);
            DynamicButtons.Add(cancelButton);
        }

        // -------------------------------------------------------------------------

        public override void OnCancel()
        {
            // Adds nothing to the base behaviour.
            base.OnCancel();
        }

        // -------------------------------------------------------------------------
        // Load, Save, Delete

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
            // The base runs first for every action, before this model sends its own request.
            base.BeginRefresh(action);

            // Each action sends one request built from AktAufgabe. Only the load keeps its reply,
            // since only EndRefresh for LoadAufgabe reads _result.
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequestXamarin.eCommand command = LohnRequestXamarin.eCommand.SelectFragebogenArbeitsvertragArbeitgeberWorkflow;

                var request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;
                _result = WebApiLohn.Execute(command, request);

                // The stored reply also feeds the access-rights helper, on every load and not only
                // the first.
                _zugriffsrechte.Init(_result);
            }
            else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                LohnRequestXamarin.eCommand command = LohnRequestXamarin.eCommand.UpdateFragebogenArbeitsvertragArbeitgeberWorkflow;

                var request = new LohnRequest();

                request.WorkflowAufgabe = AktAufgabe;
                // These are the same objects the last load copied into, so whatever was changed in
                // them since is what gets sent.
                request.MandantMitarbeiterStamm = MandantMitarbeiterStamm;
                request.MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev;

                // The reply is ignored; EndRefresh for SaveAufgabe only requests a task-list
                // refresh.
                WebApiLohn.Execute(command, request);

            }
            else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
            {
                // Deletion uses its own remove command, and as with save its reply is not kept.
                LohnRequestXamarin.eCommand command =
                    LohnRequestXamarin.eCommand.RemoveFragebogenArbeitsvertragArbeitgeberWorkflow;

                var request = new LohnRequest();
                // Removal sends only the task itself, with no master data.
                request.WorkflowAufgabe = AktAufgabe;
                WebApiLohn.Execute(command, request);
            }
        }

        // -------------------------------------------------------------------------

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			// Base handling runs before this model's own steps for every action.
			base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // The task is refreshed from the reply before anything else; with no reply, ?.
                // passes null to CopyFrom.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                // Dropdowns are built only while no client object is held, so later reloads keep
                // the existing lists. If a reply lacks the client object, the property stays null
                // and the next load tries again.
                if (MandantMitarbeiterStammClient == null)
                {
                    MandantMitarbeiterStammClient = _result?.MandantMitarbeiterStammClient;
                    // ListeBeruf and ListeStaatsnameWohnort are copied into new collections that
                    // replace the property values instead of filling the old lists.
                    AusgeuebteTaetigkeiten = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeBeruf);
                    TableWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient.ListeStaatsnameWohnort);
                }

				// Copies into the instances made in the constructor rather than replacing them, so
				// bindings and later saves keep pointing at the same objects.
				MandantMitarbeiterStamm.CopyFrom(_result?.MandantMitarbeiterStamm);
                MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);

                // Individuelle Felder
                EinstellungenFelderDokumentvorlagen = _result.BridalorIndividuelleFelderDokumentvorlagen;
                // Emptied before the rebuild, so a reload replaces the previous fields instead of
                // appending to them.
                ListControls.Clear();
                // Without settings in the reply, ListControls stays empty after a load.
                if (EinstellungenFelderDokumentvorlagen != null && MandantMitarbeiterStamm != null)
                {
                    // Twenty slots are processed in a fixed order: five string, five decimal and
                    // ten bool. Each call adds at most one field, and the returned field is not
                    // used here. For example, with labels set only for String01 and Bool03,
                    // ListControls ends up holding exactly those two, in that order.
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable), EinstellungenFelderDokumentvorlagen);
                    CreateIndividuellesFeld(nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable), EinstellungenFelderDokumentvorlagen);
                }
			}
			else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
			{
                // After a save, the model does not reload itself; it requests RefreshAufgaben, and
                // the delete branch below does the same.
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
			}
            else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
            {
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }

            // Runs after every action, including ones none of the branches above handle, so the
            // save command's state is re-queried each time.
            CheckButtons();
		}

        // -------------------------------------------------------------------------

        private DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld CreateIndividuellesFeld(string property, DataBridalorIndividuelleFelderDokumentvorlagen einstellungen)
        {
            // Maps one slot name to its label from the settings, to its unit, and to the
            // employee's stored value, then adds the field to ListControls only if it passes the
            // check at the end.
            DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld feld = new DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld();

            // A name that matches no case leaves feld with whatever defaults IndividuellesFeld
            // starts with.
            switch (property)
            {
                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString01Variable);
                    // String slots are always shown as Text; their unit does not come from the
                    // settings.
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    feld.Bezeichnung = einstellungen.DokumentWertString01Bezeichnung;
                    // The label and the value come from two different objects: the label from the
                    // settings, the value from whatever the last CopyFrom put into
                    // MandantMitarbeiterStamm.
                    feld.PropValueString = MandantMitarbeiterStamm.DokumentWertString01;
                    // Reihenfolge runs 1 to 20 in the same order as the calls in EndRefresh:
                    // strings 1-5, decimals 6-10, bools 11-20.
                    feld.Reihenfolge = 1;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString02Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    feld.Bezeichnung = einstellungen.DokumentWertString02Bezeichnung;
                    feld.PropValueString = MandantMitarbeiterStamm.DokumentWertString02;
                    feld.Reihenfolge = 2;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString03Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    feld.Bezeichnung = einstellungen.DokumentWertString03Bezeichnung;
                    feld.PropValueString = MandantMitarbeiterStamm.DokumentWertString03;
                    feld.Reihenfolge = 3;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString04Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    feld.Bezeichnung = einstellungen.DokumentWertString04Bezeichnung;
                    feld.PropValueString = MandantMitarbeiterStamm.DokumentWertString04;
                    feld.Reihenfolge = 4;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertString05Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.Text;
                    feld.Bezeichnung = einstellungen.DokumentWertString05Bezeichnung;
                    feld.PropValueString = MandantMitarbeiterStamm.DokumentWertString05;
                    feld.Reihenfolge = 5;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal01Variable);
                    // Decimal slots are the only ones whose unit comes from the settings, so only
                    // they can be dropped for having unit Keine.
                    feld.Einheit = einstellungen.DokumentWertDecimal01Einheit;
                    feld.Bezeichnung = einstellungen.DokumentWertDecimal01Bezeichnung;
                    // Only PropValueDecimal is set for decimal slots; the string and bool value
                    // properties keep their defaults.
                    feld.PropValueDecimal = MandantMitarbeiterStamm.DokumentWertDecimal01;
                    feld.Reihenfolge = 6;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal02Variable);
                    feld.Einheit = einstellungen.DokumentWertDecimal02Einheit;
                    feld.Bezeichnung = einstellungen.DokumentWertDecimal02Bezeichnung;
                    feld.PropValueDecimal = MandantMitarbeiterStamm.DokumentWertDecimal02;
                    feld.Reihenfolge = 7;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal03Variable);
                    feld.Einheit = einstellungen.DokumentWertDecimal03Einheit;
                    feld.Bezeichnung = einstellungen.DokumentWertDecimal03Bezeichnung;
                    feld.PropValueDecimal = MandantMitarbeiterStamm.DokumentWertDecimal03;
                    feld.Reihenfolge = 8;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal04Variable);
                    feld.Einheit = einstellungen.DokumentWertDecimal04Einheit;
                    feld.Bezeichnung = einstellungen.DokumentWertDecimal04Bezeichnung;
                    feld.PropValueDecimal = MandantMitarbeiterStamm.DokumentWertDecimal04;
                    feld.Reihenfolge = 9;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertDecimal05Variable);
                    feld.Einheit = einstellungen.DokumentWertDecimal05Einheit;
                    feld.Bezeichnung = einstellungen.DokumentWertDecimal05Bezeichnung;
                    feld.PropValueDecimal = MandantMitarbeiterStamm.DokumentWertDecimal05;
                    feld.Reihenfolge = 10;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool01Variable);
                    // Bool slots always use JaNein, so only their label decides whether they
                    // appear.
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool01Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool01;
                    feld.Reihenfolge = 11;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool02Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool02Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool02;
                    feld.Reihenfolge = 12;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool03Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool03Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool03;
                    feld.Reihenfolge = 13; 
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool04Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool04Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool04;
                    feld.Reihenfolge = 14;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool05Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool05Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool05;
                    feld.Reihenfolge = 15;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool06Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool06Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool06;
                    feld.Reihenfolge = 16;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool07Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool07Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool07;
                    feld.Reihenfolge = 17;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool08Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool08Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool08;
                    feld.Reihenfolge = 18;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool09Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool09Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool09;
                    feld.Reihenfolge = 19;
                    break;

                case nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable):
                    feld.FeldName = nameof(DataBridalorIndividuelleFelderDokumentvorlagen.DokumentWertBool10Variable);
                    feld.Einheit = MyGlobalEnums.eSpalteFormatierung.JaNein;
                    feld.Bezeichnung = einstellungen.DokumentWertBool10Bezeichnung;
                    feld.PropValueBool = MandantMitarbeiterStamm.DokumentWertBool10;
                    feld.Reihenfolge = 20;
                    break;
            }

            // A field is listed only when it has a non-empty label and a unit other than Keine.
            // For example, a decimal slot with a label but unit Keine is left out, while a string
            // slot with any label always passes the unit test.
            if( !string.IsNullOrEmpty(feld.Bezeichnung) && feld.Einheit != MyGlobalEnums.eSpalteFormatierung.Keine )
            {
                // Fields are added in call order, which in EndRefresh matches ascending
                // Reihenfolge.
                this.ListControls.Add(feld);
            }

            // The field is returned even when it was not added.
            return feld;
        }

        // -------------------------------------------------------------------------

        public void CheckButtons()
        {
            // Asks the save command to re-query whether it can execute; this is called from the
            // constructor and at the end of EndRefresh.
            CommandSave.InvalidateCanExecute();
        }

		// -------------------------------------------------------------------------

		private bool CanExecuteCommandSave(object obj)
		{
            // True only for a selected category whose FkLohnPersonalakteStichwortPostartLfdNr is
            // above zero. A null category gives false without reading the number, and 0 or a
            // negative value gives false too.
            return (SelectedKategorie != null) && (SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr > 0);
		}

		// -------------------------------------------------------------------------

		private void ExecuteCommandSave(object obj)
		{
            // Requests the SaveAufgabe action, whose branches in BeginRefresh and EndRefresh send
            // the update and then request a task-list refresh.
            RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
		}

        // -------------------------------------------------------------------------
        // Properties
        public bool IsReadWrite => !_isReadOnly;
		// ----------
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            // IsReadWrite has no setter of its own, so its name is handed to SetPropertyEx
            // together with the change of IsReadOnly.
            set { SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite)); }
        }

        // -------------------------------------------------------------------------

        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public DateTime ZeitraumDokument
        {
            get { return _zeitraumDokument; }
            set { SetProperty(ref _zeitraumDokument, value); }
        }

        // -------------------------------------------------------------------------

        public DelegateCommand CommandSave
		{
			get
			{
				if (_commandSave == null)
				{
					// Created once on first access and reused, so every caller gets the same
					// command instance.
					_commandSave = new DelegateCommand(ExecuteCommandSave);
				}

				return _commandSave;
			}
		}

        // -------------------------------------------------------------------------
        // Filter

        public DataLohnBridalorDokumenttyp SelectedKategorie
        {
			get { return _selectedKategorie; }
			// Re-queries the save command after every assignment, even when the value did not
			// change, since the category is what CanExecuteCommandSave checks.
			set { SetProperty(ref _selectedKategorie, value); CommandSave.InvalidateCanExecute(); }
        }

        // -------------------------------------------------------------------------

        public DataLohnMandantMitarbeiterStamm MandantMitarbeiterStamm
        {
            get { return _mitarbeiterStammdaten; }
            set
            {
                // Replacing the object through this setter also changes which object later loads
                // copy into and which object saves send.
                SetProperty(ref _mitarbeiterStammdaten, value);
            }
        }

        // -------------------------------------------------------------------------

        public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
        {
            get { return _mitarbeiterDatevStammdaten; }
            set
            {
                // As with MandantMitarbeiterStamm, replacing this object changes what loads fill
                // and what saves send.
                SetProperty(ref _mitarbeiterDatevStammdaten, value);
            }
        }

        // -------------------------------------------------------------------------

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
        {
            get { return _mandantMitarbeiterStammClient; }
            set
            {
                // Set by the first load that finds it null; once it is set, the dropdowns are not
                // rebuilt.
                SetProperty(ref _mandantMitarbeiterStammClient, value);
            }
        }

        // -------------------------------------------------------------------------

        public RadObservableCollection<DataComboboxAuswahl<int>> AusgeuebteTaetigkeiten
        {
            get { return _ausgeuebteTaetigkeiten; }
            set
            {
                // Filled from ListeBeruf on the first load and null before that.
                SetProperty(ref _ausgeuebteTaetigkeiten, value);
            }
        }

        // -------------------------------------------------------------------------

        public RadObservableCollection<DataComboboxAuswahl<int>> TableWohnort
        {
            get { return _tableWohnort; }
            set
            {
                // Starts as an empty list from the constructor and is replaced by the first load.
                SetProperty(ref _tableWohnort, value);
            }
        }

        // -------------------------------------------------------------------------

        public UXWorkflowFragebogenArbeitsvertragArbeitgeber ParentPage { get; set; }
        /// <summary>
        /// These are plain auto-properties: assigning them raises no change notification, unlike
        /// the SetProperty-backed properties above.
        /// </summary>
        public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
		public RadObservableCollection<DataLohnBridalorDokumenttyp> FilteredDokumenttyp { get; set; }
		public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }

        // -------------------------------------------------------------------------

        public DataBridalorIndividuelleFelderDokumentvorlagen EinstellungenFelderDokumentvorlagen { get; private set; }

        /// <summary>
        /// Loads clear and refill the existing collection rather than assigning a new one, so this
        /// setter's notification fires only when a caller replaces the collection.
        /// </summary>
        public RadObservableCollection<DlgBridalorIndividuelleFelderDokumentvorlagen.IndividuellesFeld> ListControls
        {
            get { return _listControls; }
            set { SetProperty(ref _listControls, value); }
        }

		// ------------------------------------------ private members -----------------------

		// ------------------------------------------ internal members ----------------------
	}
}
