/*
 * Keeps a two-list selection of employee filter rows for printing payroll-archive documents and
 * turns it into a print request. BeginRefresh fetches the rows through WebApiLohn and stores them
 * in _result. EndRefresh then empties the selected list and loads every fetched row into the
 * not-selected list, so the two calls share _result and must run in that order. AddZuordnung and
 * RemoveZuordnung move single rows between the lists and recompute IsPrintEnabled. CopyResult
 * writes the chosen employee numbers and the two option flags into a DataLohnarchivSavePrint.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo;
using privoRo.Lohn.Lohnarchiv;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivDokumenteSelectPrint : BindableBase, IMyModelBackgroundWorker
    {
        public ModelLohnarchivDokumenteSelectPrint()
        {
            TableSelected = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterFilterZeile>();
            TableNotSelected = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterFilterZeile>();

            IsMitAusgeschiedenenMitarbeitern = false;
            IsOhneMitarbeiterMitOnlineZugriff = false;
            IsOhneGedruckteDokumente = false;
            IsPrintEnabled = false;
        }

        #region Interface-Methoden

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so a result from an earlier refresh is never reused; for actions other
            // than RefreshMandant it stays null.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                var request = new privoRo.Lohn.LohnRequest();
                // The flag is read at call time, so toggling it only takes effect on the next
                // refresh.
                request.IsAusgetreteneMitarbeiterBeruecksichtigen = IsMitAusgeschiedenenMitarbeitern;

                _result = drateTro.WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectLohnarchivFreigeben, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // After a refresh every fetched row starts unselected. The null-conditional passes
                // null to Replace when no result was stored.
                TableSelected.Clear();
                TableNotSelected.Replace(_result?.LohnMitarbeiterFilterZeilen);
            }
        }

        #endregion

        #region Properties

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterFilterZeile> TableSelected { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnMitarbeiterFilterZeile> TableNotSelected { get; set; }
        public MyRadWindowBase ParentPage { get; set; }
        
        #endregion

        #region Zuordnungen 'Selektiert' und 'NichtSelektiert'

        /// <summary>
        /// Reiht die angegebene Zeile in die Spalte 'Selektiert' ein.
        /// </summary>
        /// <param name="data"></param>
        public void AddZuordnung(privoRo.Lohn.DataLohnMitarbeiterFilterZeile data)
        {
            // Each move updates both lists and then CheckButtons, so IsPrintEnabled follows the
            // selected count.
            TableSelected.Add(data);
            TableNotSelected.Remove(data);
            CheckButtons();
        }

        /// <summary>
        /// Entfernt die markierte Zeile.
        /// </summary>
        public void RemoveZuordnung(privoRo.Lohn.DataLohnMitarbeiterFilterZeile data)
        {
            TableSelected.Remove(data);
            TableNotSelected.Add(data);
            CheckButtons();
        }

        #endregion

        public void CopyResult(privoRo.Lohn.Lohnarchiv.DataLohnarchivSavePrint data)
        {
            // Starts false and is ORed per row, so one row of kind Alle is enough. For example,
            // rows Einzel then Alle give false, then true.
            data.IsAlleMitarbeiter = false;

            foreach (var filter in TableSelected)
            {
                // AddRange appends to whatever the list already holds, and nothing here empties it
                // first.
                data.ListeMitarbeiterLfdNr.AddRange(filter.InternetMandantMitarbeiterLfdNr);
                data.IsAlleMitarbeiter |= filter.ArtZuordnung == privoRo.Lohn.DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle;
            }

            data.IsOhneMitarbeiterMitOnlineZugriff = this.IsOhneMitarbeiterMitOnlineZugriff;
            data.IsOhneGedruckteDokumente = this.IsOhneGedruckteDokumente;
        }

        // Setzt die Eigenschaft "IsPrintEnabled".
        public virtual void CheckButtons()
        {
            // For example, zero selected rows give false and one or more give true.
            IsPrintEnabled = TableSelected.Count > 0;
        }

        #region private Fields

        /// <summary>
        /// Filled by BeginRefresh and consumed by EndRefresh.
        /// </summary>
        private privoRo.Lohn.LohnResult _result;

        private bool _isMitAusgeschiedenenMitarbeitern;
        private bool _isOhneMitarbeiterMitOnlineZugriff;
        private bool _isPrintEnabled;
        private bool _isOhneGedruckteDokumente;
        #endregion

        #region Property-Zugriffe

        /// <summary>
        /// Sent as IsAusgetreteneMitarbeiterBeruecksichtigen in BeginRefresh.
        /// </summary>
        public bool IsMitAusgeschiedenenMitarbeitern
        {
            get { return _isMitAusgeschiedenenMitarbeitern; }
            set { SetProperty(ref _isMitAusgeschiedenenMitarbeitern, value); }
        }
        #endregion

        #region Property-Zugriffe

        /// <summary>
        /// Copied into the print data by CopyResult, together with IsOhneGedruckteDokumente.
        /// </summary>
        public bool IsOhneMitarbeiterMitOnlineZugriff
        {
            get { return _isOhneMitarbeiterMitOnlineZugriff; }
            set { SetProperty(ref _isOhneMitarbeiterMitOnlineZugriff, value); }
        }
        public bool IsOhneGedruckteDokumente
        {
            get { return _isOhneGedruckteDokumente; }
            set { SetProperty(ref _isOhneGedruckteDokumente, value); }
        }
        public bool IsPrintEnabled
        {
            get { return _isPrintEnabled; }
            set { SetProperty(ref _isPrintEnabled, value); }
        }
        #endregion
    }
}
