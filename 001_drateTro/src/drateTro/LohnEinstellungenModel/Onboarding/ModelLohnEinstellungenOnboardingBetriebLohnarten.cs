/*
 * Loads the onboarding mapping table of wage types together with the LuG wage types. It lets the
 * user map a row to a DATEV wage type, and it starts the year takeover or a recalculation on the
 * server. Each action runs in two steps: BeginRefresh makes the server call and stores the answer
 * in _result, then EndRefresh reads _result to refill the bound tables or react, and at its end
 * clears _request. Jahresuebernahme and NeuBerechnen only fill _request with the chosen year and
 * ask the parent page to refresh with Verarbeiten1 or Berechnen, which BeginRefresh then sends.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Onboarding;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Onboarding
{
	/// <summary>
	/// Das Model für die Onboarding-Funktionen
	/// </summary>
	public class ModelLohnEinstellungenOnboardingBetriebLohnarten: privoRo.Global.BindableBase
    {
        #region Member
        //Das Result
        LohnResult _result;

        //Der Request
        LohnRequest _request;

        //Zugriffsrechte
        MyZugriffsrechte _zugriffsrechte;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Default-Ctor
        /// </summary>
        public ModelLohnEinstellungenOnboardingBetriebLohnarten()
        {
            _request = null;
            _zugriffsrechte = new MyZugriffsrechte();

            TableLohnarten = new RadObservableCollection<DataBridalorOnboardingUeberleitungLohnart>();
            TableLugLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableJahre= new RadObservableCollection<BridalorInt>();
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Makes the server call for an action. RefreshChildPage loads the mapping table with a
        /// fresh empty request and initialises the access rights from that answer. Verarbeiten1 and
        /// Berechnen send the prepared _request. Any other action leaves _result null.
        /// </summary>
        public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if(action== drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllOnboardingUeberleitungTabelle, request);
                _zugriffsrechte.Init(_result);
            }
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Verarbeiten1)
            {
                _result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateOnboardingUeberleitungTabelleJahresuebernahme, _request);
            }
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Berechnen)
            {
                _result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateOnboardingUeberleitungTabelleRecalc, _request);
            }

        }

        /// <summary>
        /// Applies the answer stored by BeginRefresh. On RefreshChildPage the three tables are
        /// emptied and refilled, and a list missing from the answer leaves its table empty.
        /// </summary>
        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
 
            if(action== drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                System.Collections.Generic.List<int> jahre = new System.Collections.Generic.List<int>();

                TableLohnarten.Clear();
                TableLugLohnarten.Clear();
                TableJahre.Clear();
                if (_result?.BridalorOnboardingUeberleitungLohnart != null)
                    TableLohnarten.AddRange(_result.BridalorOnboardingUeberleitungLohnart);
                if (_result?.LohnLugLohnart != null)
                    TableLugLohnarten.AddRange(_result.LohnLugLohnart);
                // Collects each distinct year of the rows. They are sorted ascending below, so
                // rows with years 2024, 2023, 2024 give the year list 2023, 2024.
                foreach(DataBridalorOnboardingUeberleitungLohnart ul in TableLohnarten)
                {
                    if (!jahre.Contains(ul.Jahr))
                        jahre.Add(ul.Jahr);
                }
                foreach(int jahr in System.Linq.Enumerable.OrderBy(jahre,a =>a))
                {
                    TableJahre.Add(new BridalorInt { Wert = jahr });
                }
                
                // With null the grid filter compares Jahr with 0, so after a reload only rows with
                // year 0 pass until a year is selected.
                this.SelectJahr(null);
            }

            if(action== drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Berechnen)
            {
                // The confirmation appears only when an answer arrived and it reports no error.
                if (_result != null && _result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                    MyRadWindow.AlertAsync("GlobalHeader-NeuBerechnet", false, null);
            }
            if(action== drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Verarbeiten1)
            {
                // After the year takeover the whole page is reloaded with RefreshChildPage, so the
                // year list and rows are rebuilt from the server.
                Parent.ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
            }


            _request = null;
        }

        /// <summary>
        /// Wählt eine Lohnart aus
        /// </summary>
        /// <param name="lohnart"></param>
        public void LohnartWaehlen(DataBridalorOnboardingUeberleitungLohnart lohnart)
        {
            if (lohnart == null)
                return;
            // The dialog gets the LuG wage types and the row's current DATEV number. Closing it
            // without a choice leaves Auswahl null and the row unchanged.
            DlgLohnartAuswaehlenNeu dlg = new DlgLohnartAuswaehlenNeu(TableLugLohnarten, lohnart.DatevLohnart);
            dlg.Owner = System.Windows.Application.Current.MainWindow;
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
                return;
            // The row is changed in place and sent to the server at once.
            lohnart.DatevLohnart = dlg.Auswahl.Nummer;
            lohnart.DatevLohnartBezeichnung = dlg.Auswahl.BezeichnungDeutsch;
            SaveLohnart(lohnart);

        }

        /// <summary>
        /// Selektiert ein Jahr
        /// </summary>
        /// <param name="jahr"></param>
        public void SelectJahr(BridalorInt jahr)
        {
            // Clearing first keeps at most one year filter active at a time.
            Parent.GridLohnarten.FilterDescriptors.Clear();
            FilterDescriptor fd = new FilterDescriptor();
            fd.Member = "Jahr";
            fd.Operator = Telerik.Windows.Data.FilterOperator.IsEqualTo;
            fd.Value = jahr == null ? 0 : jahr.Wert;
            Parent.GridLohnarten.FilterDescriptors.Add(fd);


            // Button states are rechecked once the filter has changed.
            Parent.CheckButtons();
        }

        /// <summary>
        /// Führt die Jahresübernahme aus
        /// </summary>
        public void Jahresuebernahme(BridalorInt jahr )
        {
            // Without a selected year nothing is sent and no refresh starts.
            if (jahr == null)
                return;
            _request = new LohnRequest();
            _request.QueryParamKey1 = jahr.Wert;
            Parent.ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Verarbeiten1);

        }

        /// <summary>
        /// Neuberechnung der Gehälter
        /// </summary>
        /// <param name="jahr"></param>
        public void NeuBerechnen(BridalorInt jahr)
        {
            if (jahr == null)
                return;
            _request = new LohnRequest();
            _request.QueryParamKey1 = jahr.Wert;
            Parent.ParentPage.RefreshData(drateTro.GlobalPages.MyPageBackgroundWorker.eAction.Berechnen);

        }


        /// <summary>
        /// Speichert die Lohnart
        /// </summary>
        /// <param name="lohnart"></param>
        private void SaveLohnart(DataBridalorOnboardingUeberleitungLohnart lohnart)
        {
            if (lohnart == null )
                return;

            //hier den Server fragen
            LohnRequest request = new LohnRequest();
            request.BridalorOnboardingUeberleitungLohnart = lohnart;
            // The server's answer is not evaluated here.
            WebApiLohn.Execute(LohnRequest.eCommand.UpdateOnboardingUeberleitungTabelle, request);

        }

        /// <summary>
        /// Saves the grid's selected row when leaving the page. With no selection, or a selection
        /// of another type, the cast gives null and nothing is sent.
        /// </summary>
        public void OnPageExit()
        {
            // jetzt die ausgewählte Lohnart speichern
            SaveLohnart(Parent.GridLohnarten.SelectedItem as DataBridalorOnboardingUeberleitungLohnart);
        }

        #endregion

        #region Properties
        public RadObservableCollection<DataBridalorOnboardingUeberleitungLohnart> TableLohnarten { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLugLohnarten { get; set; }
        public RadObservableCollection<BridalorInt> TableJahre { get; set; }


        public PageLohnEinstellungenOnboardingBetriebLohnarten Parent { get; set; }
        #endregion
    }
}
