/*
 * Model for a dialog that releases (FreigebenAndClose) or locks again (SperrenAndClose) archived
 * payroll documents for chosen employee filter rows in a date range. RefreshMandant loads every
 * row into TableNotSelected, honouring IsMitAusgeschiedenenMitarbeitern. AddZuordnung and
 * RemoveZuordnung move rows between the two lists. The two action methods build a request in
 * _request and start the Berechnen action. Its BeginRefresh sends that request, and its EndRefresh
 * reports success and closes ParentPage, which must be set before either action runs.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivDokumenteFreigeben : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Built by FreigebenAndClose or SperrenAndClose and read in both Berechnen branches, where
        /// its Command selects the message.
        /// </summary>
        private LohnRequest _request;
        private LohnResult _result;

        private Boolean _isMitAusgeschiedenenMitarbeitern;
        private bool _isKeineBenachrichtigungSenden;
        private Boolean _isProcessEnabled;
        private DateTime _datumVon;
        private DateTime _datumBis;

        public ModelLohnarchivDokumenteFreigeben()
        {
            TableSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableNotSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            IsMitAusgeschiedenenMitarbeitern = false;
            IsKeineBenachrichtigungSenden = false;
            IsProcessEnabled = false;
            // Both dates start at MyDateTimeExtensions.BeginOfMonth of the current time, so From
            // and To are equal at first.
            DatumVon = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);
            DatumBis = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so that an action other than the two below leaves no answer from an earlier
            // call.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                var request = new LohnRequest();
                request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivFreigeben, request);
            }

            if (action == MyPageBackgroundWorker.eAction.Berechnen)
            {
                _result = WebApiLohn.Execute(_request.Command, _request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // A reload discards the current choice: every loaded row goes to the not-selected
                // list.
                TableSelected.Clear();
                TableNotSelected.Replace(_result?.LohnMitarbeiterFilterZeilen);
            }

            if (action == MyPageBackgroundWorker.eAction.Berechnen)
            {
                // A message appears only when the server reports KeinFehler; the dialog closes in
                // every case.
                if ((_request.Command == LohnRequestXamarin.eCommand.UpdateLohnarchivFreigeben) && _result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalHeader-DokumenteWurdenFreigegeben");
                }
                else if ((_request.Command == LohnRequestXamarin.eCommand.UpdateLohnarchivFreigebenUndo) && _result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.AlertAsync("GlobalHeader-DokumenteWurdenGesperrt");
                }

                ParentPage.Close();
            }
        }

        /// <summary>
        /// Moves one row into the selection and recomputes IsProcessEnabled.
        /// </summary>
        public void AddZuordnung(DataLohnMitarbeiterFilterZeile data)
        {
            TableSelected.Add(data);
            TableNotSelected.Remove(data);
            CheckButtons();
        }

        public void RemoveZuordnung(DataLohnMitarbeiterFilterZeile data)
        {
            TableSelected.Remove(data);
            TableNotSelected.Add(data);
            CheckButtons();
        }

        /// <summary>
        /// Collects the numbers of all selected rows without duplicates; for example, rows holding
        /// 1, 2 and 2, 3 give 1, 2, 3. IsAlleMitarbeiter is true if any selected row has
        /// ArtZuordnung Alle. The request also carries the date range, the notification flag and
        /// the former-employee flag.
        /// </summary>
        public void FreigebenAndClose()
        {
            var allLfdNrs = new List<Int32>();
            var isAlle = false;

            foreach (var item in TableSelected)
            {
                allLfdNrs.AddRange(item.InternetMandantMitarbeiterLfdNr);
                isAlle |= (item.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle);
            }

            _request = new LohnRequest();

            _request.InternetMandantMitarbeiterListeLfdNr = allLfdNrs.Distinct().ToList();
            _request.DatumVon = DatumVon;
            _request.DatumBis = DatumBis;
            _request.IsKeineBenachrichtigung = IsKeineBenachrichtigungSenden;
            _request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
            _request.IsAlleMitarbeiter = isAlle;
            _request.Command = LohnRequestXamarin.eCommand.UpdateLohnarchivFreigeben;

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Berechnen);
        }

        /// <summary>
        /// Builds the same collection as FreigebenAndClose but with the undo command; this request
        /// does not set the notification flag.
        /// </summary>
        public void SperrenAndClose()
        {
            var allLfdNrs = new List<Int32>();
            var isAlle = false;

            foreach (var item in TableSelected)
            {
                allLfdNrs.AddRange(item.InternetMandantMitarbeiterLfdNr);
                isAlle |= (item.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle);
            }

            _request = new LohnRequest();

            _request.InternetMandantMitarbeiterListeLfdNr = allLfdNrs.Distinct().ToList();
            _request.DatumVon = DatumVon;
            _request.DatumBis = DatumBis;
            _request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;
            _request.IsAlleMitarbeiter = isAlle;
            _request.Command = LohnRequestXamarin.eCommand.UpdateLohnarchivFreigebenUndo;

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Berechnen);
        }

        /// <summary>
        /// Processing is enabled only while at least one row is selected.
        /// </summary>
        public virtual void CheckButtons()
        {
            IsProcessEnabled = TableSelected.Count > 0;
        }



        #region Properties

        public DateTime DatumVon
        {
            get => _datumVon;
            set => SetProperty(ref _datumVon, value);

        }

        public DateTime DatumBis
        {
            get => _datumBis;
            set => SetProperty(ref _datumBis, value);

        }

        public Boolean IsMitAusgeschiedenenMitarbeitern
        {
            get => _isMitAusgeschiedenenMitarbeitern;
            set => SetProperty(ref _isMitAusgeschiedenenMitarbeitern, value);
        }

        public Boolean IsKeineBenachrichtigungSenden
        {
            get => _isKeineBenachrichtigungSenden;
            set => SetProperty(ref _isKeineBenachrichtigungSenden, value);
        }

        public Boolean IsProcessEnabled
        {
            get => _isProcessEnabled;
            set => SetProperty(ref _isProcessEnabled, value);
        }

        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableSelected { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableNotSelected { get; set; }

        public MyRadWindowBase ParentPage { get; set; }

        #endregion

    }
}
