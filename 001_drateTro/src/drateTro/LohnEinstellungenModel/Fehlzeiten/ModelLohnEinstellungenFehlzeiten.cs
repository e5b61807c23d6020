/*
 * Loads and edits a mandant's absence settings. One RefreshChildPage pass sends
 * SelectFehlzeitenStammMandanteneinstellungen in BeginRefresh and initialises the access rights
 * from the response. EndRefresh then fills all bound tables, splits workflows by category and
 * derives the read/write and button flags. AktEinstellungen is a working copy of one validity
 * period, filled by CopyFrom rather than pointing at a table row, and creating, saving or removing
 * a period goes straight to the web API before the period table and flags are updated. The period
 * and main settings are written back by SaveAktEinstellungen when the page is left.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn.Integrationen.Gfos;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungenFehlzeiten : BindableBase
    {
        public ModelLohnEinstellungenFehlzeiten()
        {
            // The rights object is only filled from a server response in BeginRefresh, so before
            // the first refresh it is uninitialised.
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Every table exists before the first load so bindings have instances; EndRefresh
            // changes their contents and keeps the collections.
            AktEinstellungen = new DataFehlzeitenStammMandanteneinstellungen();
            AktEinstellungenMain = new DataFehlzeitenStammMandanteneinstellungenMain();
            TableAllgemeineEinstellungen = new RadObservableCollection<DataFehlzeitenStammAllgemeineEinstellungen>();
            TableAusfallschluesselgruppe = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe>();
            TableUrlaubseinstellungen = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen>();
            TableMandanteneinstellungenZeitraum = new RadObservableCollection<DataFehlzeitenStammMandanteneinstellungen>();
            TableWorkflowFehlzeit = new RadObservableCollection<DataWorkflow>();
            TableWorkflowKrankmeldung = new RadObservableCollection<DataWorkflow>();
            TableFarbePalette = new RadObservableCollection<DataBridalorFarbePalette>();
            TableGfosEinstellungen = new RadObservableCollection<DataBridalorIntegrationGfosEinstellungen>();

            // Starts read-only and without an active period until EndRefresh derives the real
            // values.
            IsReadWrite = false;
            IsZeitraumAktiv = false;
        }

        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so that any other action leaves no old response behind for EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // No mandant number is set on this request.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammMandanteneinstellungen, request);

                // Rights come from the same response, so they are renewed with every data load
                // before EndRefresh and CheckButtons read them.
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// With _result null, all tables are emptied and the settings are reset.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableAllgemeineEinstellungen.Replace(_result?.FehlzeitenStammAllgemeineEinstellungen);
                TableAusfallschluesselgruppe.Replace(_result?.FehlzeitenStammAusfallschluesselgruppe);
                TableUrlaubseinstellungen.Replace(_result?.FehlzeitenStammUrlaubseinstellungen);

                TableMandanteneinstellungenZeitraum.Replace(_result?.FehlzeitenStammMandanteneinstellungen);
                TableFarbePalette.Replace(_result?.BridalorFarbePalette);

                // The workflow tables are cleared and refilled by the loop below, not by Replace,
                // because each receives a filtered subset.
                TableWorkflowKrankmeldung.Clear();
                TableWorkflowFehlzeit.Clear();

                TableGfosEinstellungen.Replace(_result?.BridalorIntegrationGfosEinstellungen);

                // Write access depends on this single right string and gates every save and remove
                // method below.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Mandanteneinstellungen#Schreiben");

                AktEinstellungen.CopyFrom(_result?.FehlzeitenStammMandanteneinstellungen);
                AktEinstellungenMain.CopyFrom(_result?.FehlzeitenStammMandanteneinstellungenMain);


                if (_result?.Workflow != null)
                {
                    foreach( DataWorkflow data in _result.Workflow)
                    {
                        // A workflow with category None goes into both lists. For example,
                        // workflows with None, Fehlzeiten and Arbeitsunfaehigkeit give the
                        // Fehlzeit list None and Fehlzeiten, and the Krankmeldung list None and
                        // Arbeitsunfaehigkeit. Workflows with any other category appear in neither
                        // list.
                        if (data.Category == eWorkflowCategory.None || data.Category == eWorkflowCategory.Fehlzeiten)
                        {
                            TableWorkflowFehlzeit.Add(data);
                        }
                        if (data.Category == eWorkflowCategory.None || data.Category == eWorkflowCategory.Arbeitsunfaehigkeit)
                        {
                            TableWorkflowKrankmeldung.Add(data);
                        }
                    }
                }

                CheckButtons();
            }
        }

        public void SaveAktEinstellungen()
        {
            // Returns without saving while the main record has no server number, for example a
            // number of 0 before any load, or when the user lacks write access.
            if (AktEinstellungenMain.FehlzeitenStammMandantMainLfdNr<1 || IsReadWrite == false)
                return;

            LohnRequest request = new LohnRequest();
            // The current period and the main settings are sent together in one update.
            request.FehlzeitenStammMandanteneinstellungen = AktEinstellungen;
            request.FehlzeitenStammMandanteneinstellungenMain = AktEinstellungenMain;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammMandanteneinstellungen, request);
        }

        public void SelectZeitraum(DataFehlzeitenStammMandanteneinstellungen zeitraum)
        {
            if (zeitraum == null)
                return;

            // Values are copied into the working copy, so edits to AktEinstellungen do not reach
            // the table row that was passed in.
            AktEinstellungen.CopyFrom(zeitraum);

            CheckButtons();
        }

        /// <summary>
        /// Saves the period that is passed in, not AktEinstellungen, and leaves the period table
        /// untouched.
        /// </summary>
        public void SaveZeitraum(DataFehlzeitenStammMandanteneinstellungen zeitraum)
        {
            if (zeitraum == null || IsReadWrite == false)
                return;

             LohnRequest request = new LohnRequest();

            request.FehlzeitenStammMandanteneinstellungen = zeitraum;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammMandanteneinstellungenZeitraum, request);

            CheckButtons();
          }

        public DataFehlzeitenStammMandanteneinstellungen CreateZeitraum()
        {
            DataFehlzeitenStammMandanteneinstellungen zeitraum = new DataFehlzeitenStammMandanteneinstellungen();

            // The new period belongs to the session mandant, is valid from today's date without
            // the time, and is linked to the loaded main settings.
            zeitraum.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            zeitraum.GueltigVon = DateTime.Now.Date;
            zeitraum.FkFehlzeitenStammMandantMainLfdNr = AktEinstellungenMain.FehlzeitenStammMandantMainLfdNr;

             LohnRequest request = new LohnRequest();

            request.FehlzeitenStammMandanteneinstellungen = zeitraum;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammMandanteneinstellungenZeitraum, request);

            // The server's answer, such as the assigned number, is copied back into the same
            // object before it is added to the table.
            zeitraum.CopyFrom(result?.FehlzeitenStammMandanteneinstellungen);

            TableMandanteneinstellungenZeitraum.Add(zeitraum);

            // CheckButtons looks at AktEinstellungen, not at the new period, so IsZeitraumAktiv
            // changes only after the caller passes the period to SelectZeitraum.
            CheckButtons();

            return (zeitraum);
        }


        public void RemoveZeitraum(DataFehlzeitenStammMandanteneinstellungen zeitraum)
        {
            if (zeitraum == null || IsReadWrite == false)
                return;

             LohnRequest request = new LohnRequest();

            request.FehlzeitenStammMandanteneinstellungen = zeitraum;

            // Deleted on the server first and then from the local table; the working copy is
            // cleared whether or not it showed this period.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammMandanteneinstellungenZeitraum, request);

            TableMandanteneinstellungenZeitraum.Remove(zeitraum);

            AktEinstellungen.Clear();

            CheckButtons();
        }

        /// <summary>
        /// A period counts as active when the working copy has a positive number, so a number of 0
        /// gives false. The GFOS settings are hidden when the rights object is null or denies that
        /// right.
        /// </summary>
        public void CheckButtons()
        {
            IsZeitraumAktiv = AktEinstellungen.FehlzeitenStammMandantLfdNr > 0;
            IsGfosEinstellungenVisible = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Fehlzeiten#GfosEinstellungen") ?? false;
        }

        public void OnPageExit()
        {
            // Leaving the page saves the period and main settings, subject to the same guards as
            // SaveAktEinstellungen.
            SaveAktEinstellungen();
        }

        /// <summary>
        /// The working copy of the selected period, filled by CopyFrom in EndRefresh and
        /// SelectZeitraum.
        /// </summary>
        public DataFehlzeitenStammMandanteneinstellungen AktEinstellungen { get; set; }
        public DataFehlzeitenStammMandanteneinstellungenMain AktEinstellungenMain { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowFehlzeit { get; set; }
        public RadObservableCollection<DataWorkflow> TableWorkflowKrankmeldung { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableAusfallschluesselgruppe { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAllgemeineEinstellungen> TableAllgemeineEinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen> TableUrlaubseinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammMandanteneinstellungen> TableMandanteneinstellungenZeitraum { get; set; }
        public RadObservableCollection<DataBridalorFarbePalette> TableFarbePalette { get; set; }
        public RadObservableCollection<DataBridalorIntegrationGfosEinstellungen> TableGfosEinstellungen { get; set; }

        bool _isGfosEinstellungenVisible;

        private bool _isReadWrite;
        public bool IsReadWrite
        {
            get => _isReadWrite;
            set
            {
                // IsReadOnly als zumindest beim Refresh werden betroffene Ansichten aktualisiert!
                SetPropertyEx(ref _isReadWrite, value, "IsReadOnly");
            }
        }

        /// <summary>
        /// The inverse of IsReadWrite, with no field of its own.
        /// </summary>
        public bool IsReadOnly => !_isReadWrite;

        private bool _isZeitraumAktiv;
        public bool IsZeitraumAktiv
        {
            get => _isZeitraumAktiv;
            set
            {
                SetProperty(ref _isZeitraumAktiv, value);
            }
        }

        public PageLohnEinstellungenFehlzeiten Parent { get; set; }

        public bool IsGfosEinstellungenVisible
        {
            get => _isGfosEinstellungenVisible;
            set => SetProperty(ref _isGfosEinstellungenVisible, value);
        }
    }
}
