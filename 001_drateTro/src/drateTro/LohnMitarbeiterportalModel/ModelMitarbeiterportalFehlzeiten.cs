/*
 * A view model for the employee portal's absence page, driven by a background worker through
 * IMyBackgroundModel. BeginRefresh fetches all absence requests of the year in Jahr into the
 * shared field _result. EndRefresh copies that result into the bound table, the extra info and the
 * dashboard. Both steps act only when BackgroundAction is RefreshMitarbeiter, so it must be set
 * before BeginRefresh and left unchanged until EndRefresh. The create, edit and remove actions
 * open dialogs or send commands, then ask ParentPage to run that refresh again.
 */
using System;
using System.Linq;
using drateTro.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Workflow;
using privoRo.Global;
using drateTro.GlobalPages;
using System.Windows.Controls;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Diagrams.Core.Drawing;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalFehlzeiten : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Initialised from every fetched result in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        public ModelMitarbeiterportalFehlzeiten()
        {
            TableAntragFehlzeit = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenAntragFehlzeit>();
            AktAntragZusatzinfo = new DataFehlzeitenAntragFehlzeitZusatzinfo();
            AktDashboard = new DataFehlzeitenDashboardMitarbeiter();
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            IsReadOnly = false;
            // The year defaults to the current one and sets the date range of the next fetch.
            Jahr = DateTime.Now.Year;
        }

        private int _jahr;
        public int Jahr
        {
            get { return _jahr; }
            set { SetProperty(ref _jahr, value); }
        }

        /// <summary>
        /// Carries the fetch from BeginRefresh to EndRefresh. It is reset at the start of each
        /// BeginRefresh, so a run with another action leaves it null.
        /// </summary>
        LohnResult _result = null;

        /// <summary>
        /// For year N the range runs from 1 January of N to one day before 1 January of N+1, so 31
        /// December of N. Leap years need no special case.
        /// </summary>
        public void BeginRefresh()
        {
            _result = null;
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                LohnRequest request = new LohnRequest();
                request.DatumVon = new DateTime(Jahr, 1, 1);
                request.DatumBis = request.DatumVon.AddYears(1).AddDays(-1);
                _result = WebApi.WebApiLohn.Execute(
                      LohnRequestXamarin.eCommand.SelectAllFehlzeitenAntragFehlzeit,
                request);
                _zugriffsrechte.Init(_result);
            }
        }
        /// <summary>
        /// With no result, null is passed on to Replace and CopyFrom. The three targets keep their
        /// object identity, so bindings stay attached.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                TableAntragFehlzeit.Replace(_result?.FehlzeitenAntragFehlzeit);
                AktAntragZusatzinfo.CopyFrom(_result?.FehlzeitenAntragFehlzeitZusatzinfo);
                AktDashboard.CopyFrom(_result?.FehlzeitenDashboardMitarbeiter);
            }
        }

        /// <summary>
        /// Each of the four menu items is enabled only if its type appears in FehlzeitenAuswaehlbar
        /// from the last refresh. A value of Auswahl above 0 is a choice and is cast back to the
        /// enum. Krankheit never opens the edit dialog here.
        /// </summary>
        public void CreateAntragFehzeit()
        {
            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlFehlzeit");
            dlg.AddMenuItem("GlobalHeader-Fortbildung", (int)DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Fortbildung, AktAntragZusatzinfo.FehlzeitenAuswaehlbar.Contains(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Fortbildung));
            dlg.AddMenuItem("GlobalHeader-Homeoffice", (int)DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Homeoffice, AktAntragZusatzinfo.FehlzeitenAuswaehlbar.Contains(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Homeoffice));
            dlg.AddMenuItem("GlobalHeader-Sonderurlaub", (int)DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Sonderurlaub, AktAntragZusatzinfo.FehlzeitenAuswaehlbar.Contains(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Sonderurlaub));
            dlg.AddMenuItem("GlobalHeader-Urlaub", (int)DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Urlaub, AktAntragZusatzinfo.FehlzeitenAuswaehlbar.Contains(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Urlaub));
            dlg.ShowDialog();
            if (dlg.Auswahl > 0)
            {
                DataFehlzeitenStammFehlzeitenart.eWorkflowArt art = (DataFehlzeitenStammFehlzeitenart.eWorkflowArt)dlg.Auswahl;

                if (art != DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Krankheit)
                {
                    DlgAntragFehlzeitEdit dlgEdit = new DlgAntragFehlzeitEdit(new ModelMitarbeiterportalAntragFehlzeitEdit(art));
                    dlgEdit.ShowDialog();
                }
            }
            // Refresh
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Nothing happens for a null row, for a row that has no server serial yet (below 1), or
        /// when the page is read-only.
        /// </summary>
        public void EditAntragFehlzeit(DataFehlzeitenAntragFehlzeit antragFehlzeit)
        {
            if (antragFehlzeit == null || antragFehlzeit.FehlzeitenAntragFehlzeitLfdNr < 1 || IsReadOnly)
            {
                return;
            }
            // The type Unbekannt is only a starting value; Select then loads the real request into
            // the model.
            ModelMitarbeiterportalAntragFehlzeitEdit model = new ModelMitarbeiterportalAntragFehlzeitEdit(DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Unbekannt);
            model.Select(antragFehlzeit);
            DlgAntragFehlzeitEdit dlgEdit = new DlgAntragFehlzeitEdit(model);
            dlgEdit.ShowDialog();
            // Refresh
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Only rows whose ImageDelete equals "delete16" can be removed, and the user must confirm
        /// first. The server result is discarded, and the table is rebuilt by the refresh.
        /// </summary>
        public void RemoveFehlzeit(DataFehlzeitenAntragFehlzeit antragFehlzeit)
        {
            if (antragFehlzeit== null || antragFehlzeit.ImageDelete!="delete16")
            { 
                return; 
            }
            if (MyRadWindow.Confirm("GlobalHeader-UrlaubsantragLoeschen") == false)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.FehlzeitenAntragFehlzeit = antragFehlzeit;
            WebApi.WebApiLohn.Execute(
                  LohnRequestXamarin.eCommand.RemoveFehlzeitenAntragFehlzeit,
                request);

            // Refresh
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        public void CheckButtons()
        {
        }
        public void OnPageExit()
        {
        }

        public RadObservableCollection<DataFehlzeitenAntragFehlzeit> TableAntragFehlzeit { get; set; }
        public DataFehlzeitenAntragFehlzeitZusatzinfo AktAntragZusatzinfo { get; set; }
        public DataFehlzeitenDashboardMitarbeiter AktDashboard { get; set; }

        #region IMyBackgroundModel
        /// <summary>
        /// Set by the caller before the worker starts, and read by both refresh phases.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
        #endregion

        #region Eigenschaften
        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }
        #endregion

        public PageLohnMitarbeiterportalFehlzeiten ParentPage { get; set; }

    }
}
