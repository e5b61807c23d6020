/*
 * Loads the Postarten and short-form Lohn documents for one Jahr through the
 * SelectAllDocumentsPrueferzugriff command and hands them to the page in two steps chosen by
 * BackgroundAction. BeginRefresh does the fetching, either into the private lists or through the
 * content cache for the selected document. EndRefresh then moves results into the bound
 * RadObservableCollections, sets the viewer selection and calls the page's CheckButtons. The
 * private document list is shared state between actions: RefreshMandant fills it, and
 * RefreshAuswertungen later filters it by the chosen Postart, so a mandant refresh has to come
 * first.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using Telerik.Windows.Data;
using System.Linq;
using drateTro.DmsModel;
using System.Windows;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsBetriebspruefungMain : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Year sent with the request in BeginRefresh; it is a plain field, so changing it raises
        /// no change notification.
        /// </summary>
        public int Jahr;
        bool _isAlleVkzAnzeigen;
        DataDmsDocumentLohn _aktDmsDocumentLohn;

        MyBackgroundWorkerPage.eAction _backgroundAction;

        /// <summary>
        /// Buffers filled by BeginRefresh and read by EndRefresh, which is the only place the bound
        /// collections below are changed. The document buffer keeps the whole result, so
        /// RefreshAuswertungen can filter it again without a new request.
        /// </summary>
        readonly List<DataDmsDocumentLohn> _tableDokumenteKurzform;
        readonly List<DataDmsLohnPostart> _tablePostarten;

        DataDmsLohnPostart _aktPostart;

        PageLohnDmsBetriebspruefungMain _parentPage;

        public ModelLohnDmsBetriebspruefungMain()
        {
            _tablePostarten = new List<DataDmsLohnPostart>();
            _tableDokumenteKurzform = new List<DataDmsDocumentLohn>();

            // The bound collections are created once; EndRefresh clears and refills these same
            // instances instead of assigning new ones.
            TablePostarten = new RadObservableCollection<DataDmsLohnPostart>();
            TableDokumenteKurzform = new RadObservableCollection<DataDmsDocumentLohn>();
            AktPostart = null;
            AktDmsDocumentLohn = null;
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // Cleared before the request, so if the call returns nothing or incomplete data
                // the buffers stay empty and EndRefresh shows empty tables.
                _tablePostarten.Clear();
                _tableDokumenteKurzform.Clear();

                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.Jahr = Jahr;
                lohnRequest.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDocumentsPrueferzugriff, lohnRequest);

                // All three must be present; a partial result is dropped rather than loading only
                // one of the lists.
                if (lohnResult == null || lohnResult.Postarten == null || lohnResult.DmsDocumentLohn == null)
                    return;

                _tablePostarten.AddRange(lohnResult.Postarten);
                _tableDokumenteKurzform.AddRange(lohnResult.DmsDocumentLohn);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                // With no selected document nothing is fetched, and EndRefresh then gives the
                // viewer a null selection.
                if (AktDmsDocumentLohn == null)
                    return;
                // The return value is not used; the call only goes through the content cache for
                // the selected document before EndRefresh passes it to the viewer.
                MyDocumentContentCache.GetDocument(AktDmsDocumentLohn, false, 0);
            }
        }
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // After a mandant refresh only the Postarten are shown; the document table stays
                // empty until a Postart is picked and RefreshAuswertungen filters the buffer.
                TablePostarten.Clear();
                TableDokumenteKurzform.Clear();
                TablePostarten.AddRange(_tablePostarten);

                AktPostart = null;
                AktDmsDocumentLohn = null;
                // AktDmsDocumentLohn was just set to null, so this clears the viewer's selection.
                ParentPage.MyViewer.SelectedItem = AktDmsDocumentLohn;
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                TableDokumenteKurzform.Clear();
                // With no Postart selected the document table is left empty.
                if (AktPostart != null)
                {
                    // alle Lohndokumente mit der Postart 
                    // Sortierung: Personalnummer, Klasse, Jahr, Monat
                    var daten = from d in _tableDokumenteKurzform
                                where
                                    d.Postart == AktPostart.BezeichnungPostart

                                orderby
                                    d.MitarbeiterGesamt,
                                    d.Lohnauswertungstyp,
                                    d.Jahr,
                                    d.Monat,
                                    d.Versionsnummer
                                select d;

                    // A document is kept only when its Postart equals the selected
                    // BezeichnungPostart. For the same MitarbeiterGesamt, Lohnauswertungstyp and
                    // Jahr, Monat 3 comes before Monat 11, and two versions of one Monat follow in
                    // ascending Versionsnummer.
                    TableDokumenteKurzform.AddRange(daten);
                }
                // A new filter drops the document selection, since the old document may not be in
                // the new list.
                AktDmsDocumentLohn = null;
                ParentPage.MyViewer.SelectedItem = AktDmsDocumentLohn;
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                ParentPage.MyViewer.SelectedItem = AktDmsDocumentLohn;
            }

            // Runs after every action, including any that none of the branches above handle.
            ParentPage.CheckButtons();
        }

        #region Properties

        public bool IsAlleVkzAnzeigen { get => _isAlleVkzAnzeigen; set => SetProperty(ref _isAlleVkzAnzeigen, value); }

        public DataDmsDocumentLohn AktDmsDocumentLohn { get => _aktDmsDocumentLohn; set => SetProperty(ref _aktDmsDocumentLohn, value); }

        public MyBackgroundWorkerPage.eAction BackgroundAction { get => _backgroundAction; set => SetProperty(ref _backgroundAction, value); }


        public DataDmsLohnPostart AktPostart { get => _aktPostart; set => SetProperty(ref _aktPostart, value); }

        /// <summary>
        /// Must be set before EndRefresh runs, because EndRefresh dereferences it for the viewer
        /// and for CheckButtons.
        /// </summary>
        public PageLohnDmsBetriebspruefungMain ParentPage { get => _parentPage; set => SetProperty(ref _parentPage, value); }

        #endregion

        #region Tabellen

        /// <summary>
        /// These backing fields take a 1 suffix because the plain names are already used by the
        /// private buffers above.
        /// </summary>
        RadObservableCollection<DataDmsLohnPostart> _tablePostarten1;

        public RadObservableCollection<DataDmsLohnPostart> TablePostarten { get => _tablePostarten1; set => SetProperty(ref _tablePostarten1, value); }

        RadObservableCollection<DataDmsDocumentLohn> _tableDokumenteKurzform1;

        public RadObservableCollection<DataDmsDocumentLohn> TableDokumenteKurzform { get => _tableDokumenteKurzform1; set => SetProperty(ref _tableDokumenteKurzform1, value); }
        #endregion

    }
}
