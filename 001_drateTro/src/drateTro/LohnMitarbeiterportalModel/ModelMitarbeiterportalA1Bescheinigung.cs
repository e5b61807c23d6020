/*
 * Loads the employee's A1 posting entries and their supplementary info from the payroll web API
 * and exposes them to the page as bindable data. Loading is split into two steps. BeginRefresh
 * makes the server call and touches no bound data. EndRefresh then fills the collection and sets
 * the read-only state, and both steps act only when BackgroundAction is RefreshMitarbeiter. The
 * response kept in _result is shared between these steps and handed to the edit dialog's model.
 * Create, edit and remove all finish by asking ParentPage to run the same refresh again.
 */
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Solratia;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalA1Bescheinigung : BindableBase, IMyBackgroundModel
    {
        bool isReadOnly;
        MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Last server response; set by BeginRefresh, read by EndRefresh and passed to edit models,
        /// so it stays null until a matching refresh has run.
        /// </summary>
        LohnResult _result;


        public ModelMitarbeiterportalA1Bescheinigung()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            TableDokumente = new RadObservableCollection<DataSolratiaA1ClientEntsendung>();
            AktSolratiaZusatzinfo = new DataSolratiaZusatzinfo();

            // Starting read-only makes edit and remove do nothing until a refresh finds no
            // missing-data hint.
            IsReadOnly = true;
        }


        public void BeginRefresh()
        {
            // Cleared first so a response from an earlier refresh is not kept when the action does
            // not match.
            _result = null;

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalA1Entsendung, new LohnRequest());
                // Access rights are taken from the same response as the entries.
                _zugriffsrechte.Init(_result);
            }
        }


        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                // Cleared before filling so entries from an earlier refresh do not stay in the
                // list.
                TableDokumente.Clear();
                AktSolratiaZusatzinfo.CopyFrom(_result?.SolratiaZusatzinfo);

                if (_result?.SolratiaA1ClientEntsendung != null)
                {
                    TableDokumente.AddRange(_result.SolratiaA1ClientEntsendung);
                }

                // Any non-blank hint locks the page and is shown as an alert; an empty or
                // whitespace-only hint leaves it editable.
                IsReadOnly = !string.IsNullOrWhiteSpace(AktSolratiaZusatzinfo.HinweistextA1FehlendeAngaben);
                if (IsReadOnly)
                {
                    MyRadWindow.AlertAsync(AktSolratiaZusatzinfo.HinweistextA1FehlendeAngaben, true, null);
                }
            }
        }


        public void CreateA1Entsendung()
        {
            ModelMitarbeiterportalA1BescheinigungEdit model = new ModelMitarbeiterportalA1BescheinigungEdit();
            model.Init(_result);

            new DlgA1BescheinigungEdit(model) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog();
            // The list is reloaded after the dialog closes, whatever the user did in it.
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        public void EditA1Entsendung(DataSolratiaA1ClientEntsendung a1Entsendung)
        {
            // Entries without a running number of at least 1, and any call while read-only, are
            // ignored.
            if ((a1Entsendung == null) || (a1Entsendung.SolratiaA1EntsendungLfdNr < 1) || IsReadOnly)
            {
                return;
            }

            ModelMitarbeiterportalA1BescheinigungEdit model = new ModelMitarbeiterportalA1BescheinigungEdit();
            model.Init(_result);
            model.Select(a1Entsendung);

            new DlgA1BescheinigungEdit(model) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog();
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        public void RemoveA1Entsendung(DataSolratiaA1ClientEntsendung a1Entsendung)
        {
            if ((a1Entsendung == null) || (a1Entsendung.SolratiaA1EntsendungLfdNr < 1) || IsReadOnly) { return; }
            if (!MyRadWindow.Confirm("GlobalHeader-AntragLoeschen", false, null)) { return; }

            LohnRequest request = new LohnRequest();
            request.SolratiaA1ClientEntsendung = a1Entsendung;

            // The server response is not checked; the refresh below reloads the list either way.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalA1Entsendung, request);
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }


        public void CheckButtons()
        {
        }


        public void OnPageExit()
        {
        }


        public bool IsReadOnly
        {
            get => isReadOnly;
            set => SetProperty(ref isReadOnly, value);
        }
        public RadObservableCollection<DataSolratiaA1ClientEntsendung> TableDokumente { get; set; }
        public DataSolratiaZusatzinfo AktSolratiaZusatzinfo { get; set; }



        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
        public PageLohnMitarbeiterportalA1Bescheinigung ParentPage { get; set; }
    }
}
