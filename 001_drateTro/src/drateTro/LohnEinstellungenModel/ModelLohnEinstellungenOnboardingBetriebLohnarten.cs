/*
 * Maps onboarding wage types to DatevLohnart numbers, year by year. A child-page refresh loads the
 * mapping table and the selectable wage types, builds the sorted set of distinct years, and
 * filters the grid. Jahresuebernahme and NeuBerechnen do not call the server themselves. They
 * store the year in _request and ask the parent page to refresh with Verarbeiten1 or Berechnen, so
 * BeginRefresh sends that _request and EndRefresh clears it afterwards. Choosing a wage type for a
 * row goes through a dialog and is saved at once.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Onboarding;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenOnboardingBetriebLohnarten : BindableBase
    {
        public RadObservableCollection<DataBridalorOnboardingUeberleitungLohnart> TableLohnarten { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLugLohnarten { get; set; }
        /// <summary>
        /// Distinct years found in TableLohnarten, in ascending order.
        /// </summary>
        public RadObservableCollection<BridalorInt> TableJahre { get; set; }

        public PageLohnEinstellungenOnboardingBetriebLohnarten Parent { get; set; }

        private LohnResult _result;
        /// <summary>
        /// Request prepared by Jahresuebernahme or NeuBerechnen for the next Verarbeiten1 or
        /// Berechnen refresh. EndRefresh sets it back to null after every action.
        /// </summary>
        private LohnRequest _request;
        private Global.MyZugriffsrechte _zugriffsrechte;

        public ModelLohnEinstellungenOnboardingBetriebLohnarten()
        {
            _request = null;
            _zugriffsrechte = new Global.MyZugriffsrechte();
            TableLohnarten = new RadObservableCollection<DataBridalorOnboardingUeberleitungLohnart>();
            TableLugLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableJahre = new RadObservableCollection<BridalorInt>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    var request = new LohnRequest();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllOnboardingUeberleitungTabelle, request);
                    _zugriffsrechte.Init(_result);
                }
                break;
                case MyPageBackgroundWorker.eAction.Verarbeiten1:
                {
                    // Sends the stored _request with its year. The RefreshChildPage case builds
                    // its own empty request instead.
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateOnboardingUeberleitungTabelleJahresuebernahme, _request);
                }
                break;
                case MyPageBackgroundWorker.eAction.Berechnen:
                {
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateOnboardingUeberleitungTabelleRecalc, _request);
                }
                break;
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    var jahre = new List<int>();

                    TableLohnarten.Clear();
                    TableLugLohnarten.Clear();
                    TableJahre.Clear();
                    if (_result?.BridalorOnboardingUeberleitungLohnart != null)
                        TableLohnarten.AddRange(_result.BridalorOnboardingUeberleitungLohnart);
                    if (_result?.LohnLugLohnart != null)
                        TableLugLohnarten.AddRange(_result.LohnLugLohnart);
                    // Collects each year once. For example, rows with Jahr 3, 1 and 3 give the
                    // years 1 and 3 after sorting.
                    foreach (var lohnart in TableLohnarten)
                    {
                        if (!jahre.Contains(lohnart.Jahr))
                            jahre.Add(lohnart.Jahr);
                    }
                    IOrderedEnumerable<int> bridalorInts = jahre.OrderBy(a => a);
                    foreach (var i in bridalorInts)
                    {
                        TableJahre.Add(new BridalorInt() {Wert = i});
                    }

                    // Passing null filters on Jahr equal to 0, so after a reload the grid shows
                    // only rows with Jahr 0 until a year is chosen.
                    SelectJahr(null);
                }
                break;
                case MyPageBackgroundWorker.eAction.Berechnen:
                {
                    // The confirmation appears only when the server reports no error; nothing is
                    // shown otherwise.
                    if ((_result != null) && (_result.Fehlermeldung == DataLohnFehlermeldung.eFehlermeldung.KeineFehler))
                        MyRadWindow.Alert("GlobalHeader-NeuBerechnet");
                }
                break;
                case MyPageBackgroundWorker.eAction.Verarbeiten1:
                {
                    // After a year takeover the page reloads, which runs the RefreshChildPage
                    // cases of BeginRefresh and EndRefresh.
                    Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
                }
                break;
            }

            // Reset after every action, including ones the switch does not handle, so a stored
            // year is used at most once.
            _request = null;
        }

        public void LohnartWaehlen(DataBridalorOnboardingUeberleitungLohnart lohnart)
        {
            if (lohnart == null)
                return;
            // The dialog receives the loaded wage type list and the row's current DatevLohnart.
            var dlgLohnartAuswaehlen = new DlgLohnartAuswaehlenNeu(TableLugLohnarten, lohnart.DatevLohnart)
            {
                Owner = System.Windows.Application.Current.MainWindow
            };
            dlgLohnartAuswaehlen.ShowDialog();

            // A null Auswahl means nothing was chosen, and the row stays unchanged and unsaved.
            if (dlgLohnartAuswaehlen.Auswahl == null)
                return;

            lohnart.DatevLohnart = dlgLohnartAuswaehlen.Auswahl.Nummer;
            lohnart.DatevLohnartBezeichnung = dlgLohnartAuswaehlen.Auswahl.BezeichnungDeutsch;

            // Saved straight away instead of waiting for the page exit.
            SaveLohnart(lohnart);
        }

        public void SelectJahr(BridalorInt jahr)
        {
            // Clears the previous filter first, so only one year filter is ever active.
            Parent.GridLohnarten.FilterDescriptors.Clear();
            var fd = new FilterDescriptor
            {
                Member = "Jahr",
                Operator = FilterOperator.IsEqualTo,
                Value = jahr == null ? 0 : jahr.Wert
            };
            Parent.GridLohnarten.FilterDescriptors.Add(fd);
            Parent.CheckButtons();
        }

        public void Jahresuebernahme(BridalorInt jahr)
        {
            if (jahr == null)
                return;

            _request = new LohnRequest();
            // QueryParamKey1 carries the chosen year to the server.
            _request.QueryParamKey1 = jahr.Wert;
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Verarbeiten1);
        }

        public void NeuBerechnen(BridalorInt jahr)
        {
            if (jahr == null)
                return;

            _request = new LohnRequest();
            _request.QueryParamKey1 = jahr.Wert;
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Berechnen);
        }

        private void SaveLohnart(DataBridalorOnboardingUeberleitungLohnart lohnart)
        {
            if (lohnart == null)
                return;

            var request = new LohnRequest();
            request.BridalorOnboardingUeberleitungLohnart = lohnart;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateOnboardingUeberleitungTabelle, request);
        }

        public void OnPageExit()
        {
            // On leaving the page, the selected row is saved as well.
            SaveLohnart(Parent.GridLohnarten.SelectedItem as DataBridalorOnboardingUeberleitungLohnart);
        }
    }
}
