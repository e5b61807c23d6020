/*
 * Backs a full-text search page for Fibu evaluations and splits each refresh into BeginRefresh,
 * which does the slow work, and EndRefresh, which moves the results into the bound collection and
 * the page's viewer. BackgroundAction decides the work: RefreshAuswertungen runs the search and
 * replaces the result list, RefreshDocument loads the selected document into the cache and shows
 * it. Changed settings and a changed mandant both lead to a new search.
 */
using drateTro.DmsModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.FibuAuswertungenPages;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using O2S.Components.PDF4NET.Graphics.Fonts;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuVolltextsuche : IMyFibuAuswertungenModel
    {
        /// <summary>
        /// Buffer filled in BeginRefresh and copied into TableDetails in EndRefresh, so the bound
        /// collection is only touched in EndRefresh.
        /// </summary>
        private List<DataDmsDocumentKurzform> _tableDetails;

        public ModelFibuVolltextsuche()
        {
            AktRechnung            = null;
            AktEinstellungen       = new DataFibuAuswertungEinstellungen();
            _tableDetails          = new List<DataDmsDocumentKurzform>();
            TableDetails           = new RadObservableCollection<DataDmsDocumentKurzform>();
            // Empty rather than null so the Trim call in BeginRefresh does not throw.
            Volltext               = "";
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                _tableDetails.Clear();

                FibuRequest request = new FibuRequest();
                request.Volltext    = Volltext.Trim();
                FibuResult result   = WebApiFibu.Execute(FibuRequest.eCommand.SelectVolltextsuche, request);
                // A missing result or document list leaves the buffer empty, so EndRefresh shows
                // an empty table.
                if (result != null && result.DmsDocumenteKurzform != null)
                {
                    _tableDetails.AddRange(result.DmsDocumenteKurzform);
                }
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Without a selected document there is nothing to load.
                if (AktRechnung == null)
                    return;

                MyDocumentContentCache.GetDocument(AktRechnung, false);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                TableDetails.Clear();

                // The selection and the viewer are cleared because the previous results are
                // replaced.
                AktRechnung                    = null;
                Parent.MyViewer.SelectedItem = AktRechnung;

                TableDetails.AddRange(_tableDetails);
            }
            if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                // Shows the document chosen before the refresh, which BeginRefresh has just loaded
                // into the cache.
                Parent.MyViewer.SelectedItem = AktRechnung;
            }
        }

        public DataDmsDocumentKurzform               AktRechnung              { get; set; }
        public RadObservableCollection<DataDmsDocumentKurzform> TableDetails            { get; set; }

        public string                                Volltext               { get; set; }

        public drateTro.GlobalPages.MyPageBackgroundWorker.eAction BackgroundAction
        {
            get;
            set;
        }

        public drateTro.GlobalPages.MyPageBackgroundWorker.eAction EinstellungenChangedAction
        {
            get
            {
                return MyPageBackgroundWorker.eAction.RefreshAuswertungen;
            }
        }

        public drateTro.GlobalPages.MyPageBackgroundWorker.eAction MandantChangedAction
        {
            get
            {
                return MyPageBackgroundWorker.eAction.RefreshAuswertungen;
            }
        }

        public DataFibuAuswertungEinstellungen       AktEinstellungen       { get; set; }

        /// <summary>
        /// Must be set before EndRefresh, which writes to Parent.MyViewer.
        /// </summary>
        public PageFibuVolltextsuche                 Parent { get; set; }
    }
}
