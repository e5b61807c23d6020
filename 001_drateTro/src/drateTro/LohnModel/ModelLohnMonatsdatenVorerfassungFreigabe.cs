/*
 * Feeds the release overview page with the current client's release entries and sends a
 * caller-chosen command for a single entry. BeginRefresh loads into a private list, and EndRefresh
 * copies it into the bound TableFreigaben and lets the parent page check its buttons. Both act
 * only when BackgroundAction is RefreshAuswertungen, so that property has to be set before a
 * refresh. FestschreibenHelper sends its command and then asks the parent page for a new
 * RefreshAuswertungen refresh.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnModel
{
    /// <summary>
    ///     Model-Klasse über die Freigabeseite
    /// </summary>
    public class ModelLohnMonatsdatenVorerfassungFreigabe : BindableBase, IMyBackgroundModel
    {
        #region Member

        /// <summary>
        /// Bound collection shown by the page; only EndRefresh changes it.
        /// </summary>
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungFreigabe> TableFreigaben;
        /// <summary>
        /// Staging list filled by BeginRefresh, so the bound collection is only touched in
        /// EndRefresh.
        /// </summary>
        private readonly List<DataLohnMonatsdatenVorerfassungFreigabe> _tableFreigaben;

        private bool _isNurOffeneAnzeigen;
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        private PageLohnMonatsdatenVorerfassungFreigabe _parent;

        #endregion

        #region Konstruktor/Destruktor

        /// <summary>
        ///     Konstruktor
        /// </summary>
        public ModelLohnMonatsdatenVorerfassungFreigabe()
        {
            _tableFreigaben = new List<DataLohnMonatsdatenVorerfassungFreigabe>();
            TableFreigaben = new RadObservableCollection<DataLohnMonatsdatenVorerfassungFreigabe>();

            IsNurOffeneAnzeigen = false;
        }

        #endregion

        #region öffentliche Methoden

        /// <summary>
        ///     Basisdaten müssen aktualisiert werden
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                _tableFreigaben.Clear();

                var request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                // When all entries are wanted, the query covers the previous and current calendar
                // month. DatumVon is the first day of the current month moved back one month.
                // DatumBis is that start plus two months minus one day, which is the last day of
                // the current month. With the filter on, no range is set and the request keeps its
                // default dates.
                if (IsNurOffeneAnzeigen == false)
                {
                    DateTime na = DateTime.Now;
                    request.DatumVon = new DateTime(na.Year, na.Month, 1).AddMonths(-1);
                    request.DatumBis = request.DatumVon.AddMonths(2).AddDays(-1);
                }
                
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenFreigabeUebersicht, request);

                if (result?.LohnMonatsdatenVorerfassungFreigabe != null)
                    _tableFreigaben.AddRange(result.LohnMonatsdatenVorerfassungFreigabe);
            }
        }

        /// <summary>
        ///     Aktualisierung wurde beendet
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                TableFreigaben.Clear();
                TableFreigaben.AddRange(_tableFreigaben);
                
                // Parent is used here without a null check, so it has to be set before a refresh
                // ends.
                Parent.CheckButtons();
            }
        }

        /// <summary>
        ///     Festschreiben Helper
        /// </summary>
        public void FestschreibenHelper(DataLohnMonatsdatenVorerfassungFreigabe data, LohnRequestXamarin.eCommand command)
        {
            // Sends the command for data's client, period running number and Abrechnungsart. The
            // result is not inspected, and a reload is requested afterwards for any non-null data.
            if (data == null)
                return;

            var request = new LohnRequest();
            request.MandantLfdNr = data.FkMandantLfdNr;
            request.LohnMonatsdatenVorerfassungMainLfdNr = data.LohnMonatsdatenVorerfassungMainLfdNr;
            request.Abrechnungsart = data.Abrechnungsart;

            WebApiLohn.Execute(command, request);
            
            Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshAuswertungen);
        }

        #endregion

        #region BindableObjekte

        /// <summary>
        ///     nur offene Freigaben anzeigen
        /// </summary>
        public bool IsNurOffeneAnzeigen
        {
            get => _isNurOffeneAnzeigen;
            // SetProperty notifies bindings of the change. The filter itself only takes effect
            // when the next BeginRefresh builds its request.
            set => SetProperty(ref _isNurOffeneAnzeigen, value);
        }
       
        /// <summary>
        ///     Backgroundaktion
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            // Decides whether BeginRefresh and EndRefresh do anything; only RefreshAuswertungen
            // triggers a load.
            set => SetProperty(ref _backgroundAction, value);
        }

        /// <summary>
        ///     Refernz auf die Übergeordnete Seite
        /// </summary>
        public PageLohnMonatsdatenVorerfassungFreigabe Parent
        {
            get => _parent;
            set => SetProperty(ref _parent, value);
        }

        #endregion
    }
}
