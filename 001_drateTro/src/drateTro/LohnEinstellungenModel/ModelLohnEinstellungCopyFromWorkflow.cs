/*
 * Copies workflows from another Mandant into the current one, together with a mapping from the
 * function-matrix groups they use onto groups of the current Mandant. The constructor loads the
 * current Mandant's workflows and groups into _resultTarget once. Each refresh with a chosen
 * Mandant loads the source side into _resultSource in BeginRefresh, and EndRefresh then fills the
 * source table, both group lists and both dictionaries from the two results. UpdateMatrixGrid
 * builds one MatrixGruppenMapping row per distinct source group used by the given workflows.
 * CopyWorkflows sends each workflow together with all rows as number pairs.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Session;
using norbeVo.Workflows.Templates;
using System;
using System.Collections.Generic;
using System.Linq;
using DlgMandantAuswaehlen = drateTro.LohnEinstellungenPages.DlgMandantAuswaehlen;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungCopyFromWorkflow : BindableBase, IMyModelBackgroundWorker
    {
        private Telerik.Windows.Data.RadObservableCollection<MatrixGruppenMapping> _matrixGruppenMapping;
        private Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> _bridalorFunktionsMatrixGruppeSource;
        private Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> _bridalorFunktionsMatrixGruppeTarget;
        private Telerik.Windows.Data.RadObservableCollection<DataWorkflow> _tableWorkflow;
        private SessionDataMandant _ausgewaehlterMandant;
        private LohnResult _resultTarget;
        private LohnResult _resultSource;

        public SessionDataMandant AusgewaehlterMandant
        {
            get => _ausgewaehlterMandant;
            set => SetProperty(ref _ausgewaehlterMandant, value);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataWorkflow> TableWorkflow
        {
            get => _tableWorkflow;
            set => SetProperty(ref _tableWorkflow, value);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> BridalorFunktionsMatrixGruppeTarget
        {
            get => _bridalorFunktionsMatrixGruppeTarget;
            set => SetProperty(ref _bridalorFunktionsMatrixGruppeTarget, value);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> BridalorFunktionsMatrixGruppeSource
        {
            get => _bridalorFunktionsMatrixGruppeSource;
            set => SetProperty(ref _bridalorFunktionsMatrixGruppeSource, value);
        }

        public Telerik.Windows.Data.RadObservableCollection<MatrixGruppenMapping> MatrixGruppenMappings
        {
            get => _matrixGruppenMapping;
            set => SetProperty(ref _matrixGruppenMapping, value);
        }

        /// <summary>
        /// Maps a WorkflowLfdNr to the group numbers that workflow uses, as returned for the source
        /// Mandant. EndRefresh sets it to null when no source result was loaded.
        /// </summary>
        public Dictionary<int, List<int>> DictionaryWFMatrixGruppenSource { get; set; }
        /// <summary>
        /// The same map for the current Mandant, taken from the result loaded in the constructor.
        /// </summary>
        public Dictionary<int, List<int>> DictionaryWFMatrixGruppenTarget { get; set; }

        /// <summary>
        /// One row of the group mapping: a source group and the group of the current Mandant it is
        /// copied to.
        /// </summary>
        public class MatrixGruppenMapping : BindableBase
        {
            private DataLohnBridalorFunktionsmatrixGruppe _gruppeSource;
            private DataLohnBridalorFunktionsmatrixGruppe _gruppeTarget;

            public MatrixGruppenMapping()
            {
                // Both sides start as new objects, so CopyWorkflows can read
                // BridalorFunktionsmatrixGruppeLfdNr even from a row whose GruppeTarget was never
                // set. It then sends whatever number a new object carries.
                GruppeSource = new();
                GruppeTarget = new();
            }

            public DataLohnBridalorFunktionsmatrixGruppe GruppeSource
            {
                get => _gruppeSource;
                set => SetProperty(ref _gruppeSource, value);
            }
            public DataLohnBridalorFunktionsmatrixGruppe GruppeTarget 
            {
                get => _gruppeTarget; 
                set => SetProperty(ref _gruppeTarget , value);
            }
        }

        /// <summary>
        /// The request for the current session Mandant is made here, once, so _resultTarget is
        /// ready before the first EndRefresh. Later refreshes do not reload it.
        /// </summary>
        public ModelLohnEinstellungCopyFromWorkflow()
        {
            // Starts as a non-null object, so BeginRefresh only loads data once its MandantLfdNr
            // is above 0.
            AusgewaehlterMandant = new();
            TableWorkflow = [];
            BridalorFunktionsMatrixGruppeSource = [];
            BridalorFunktionsMatrixGruppeTarget = [];
            MatrixGruppenMappings = [];

            // stamm matrix function gruppe
            _resultTarget = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllWorkflowStammMatrixFunktionsgruppen, new()
            {
                MandantLfdNr = MySession.AktMandant.MandantLfdNr
            });
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _resultSource = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The null-conditional yields null when no Mandant is set, and null > 0 is false.
                // So a missing Mandant and numbers of 0 or below both skip the request.
                if (AusgewaehlterMandant?.MandantLfdNr > 0)
                {
                    _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllWorkflowStammMatrixFunktionsgruppen, new()
                    {
                        MandantLfdNr = AusgewaehlterMandant.MandantLfdNr
                    });
                }
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // With no source result, each Replace call gets null and the source dictionary
                // becomes null.
                TableWorkflow.Replace(_resultSource?.Workflow);
                BridalorFunktionsMatrixGruppeSource.Replace(_resultSource?.LohnBridalorFunktionsmatrixGruppe);
                DictionaryWFMatrixGruppenSource = _resultSource?.DictionaryWFMatrixGruppen;

                // The target lists are refilled on every refresh from the single result loaded in
                // the constructor.
                BridalorFunktionsMatrixGruppeTarget.Replace(_resultTarget?.LohnBridalorFunktionsmatrixGruppe);
                DictionaryWFMatrixGruppenTarget = _resultTarget?.DictionaryWFMatrixGruppen;
            }
        }

        internal void ChooseMandant()
        {
            // Unlike the aggregation copy, no extra Kanzlei entry with number 0 is offered here.
            var dlg = new DlgMandantAuswaehlen(MySession.ListeMandanten);
            dlg.ShowDialog();
            AusgewaehlterMandant = dlg.Auswahl;
        }

        internal void UpdateMatrixGrid(Telerik.Windows.Data.RadObservableCollection<DataWorkflow> dataWorkflows)
        {
            // The mapping is rebuilt from scratch on each call, so target groups chosen for
            // earlier rows are dropped.
            MatrixGruppenMappings.Clear();

            foreach (var wf in dataWorkflows)
            {
                // Is there something to copy
                if (DictionaryWFMatrixGruppenSource.ContainsKey(wf.WorkflowLfdNr))
                {
                    // Group numbers of 0 or below are skipped. Example: workflows 5 and 7 both
                    // list [3, 0, 4]. Group 0 is dropped, workflow 5 adds rows for 3 and 4, and
                    // workflow 7 adds none because both groups already have a row.
                    foreach (var sourceGruppeLfdNr in DictionaryWFMatrixGruppenSource[wf.WorkflowLfdNr].Where(a => a > 0).ToList())
                    {
                        if (!MatrixGruppenMappings.Any(a => a.GruppeSource.BridalorFunktionsmatrixGruppeLfdNr == sourceGruppeLfdNr))
                        {
                            // A row is added only for groups found in the loaded source group
                            // list. SingleOrDefault throws if that list holds the same number
                            // twice.
                            if (BridalorFunktionsMatrixGruppeSource.SingleOrDefault(a => a.BridalorFunktionsmatrixGruppeLfdNr == sourceGruppeLfdNr) is DataLohnBridalorFunktionsmatrixGruppe gruppeSource)
                            {
                                // gruppe ist noch nicht im mapping.
                                MatrixGruppenMappings.Add(new MatrixGruppenMapping
                                {
                                    GruppeSource = gruppeSource
                                });
                            }
                        }
                    }
                }
            }
        }

        internal void CopyWorkflows(Telerik.Windows.Data.RadObservableCollection<DataWorkflow> items)
        {
            foreach(var item in items)
            {
                // The mapping is rebuilt for each item but comes out the same: one (source group
                // number, target group number) pair per row.
                var mapping = MatrixGruppenMappings.Select(a => new Tuple<int, int>(a.GruppeSource.BridalorFunktionsmatrixGruppeLfdNr, a.GruppeTarget.BridalorFunktionsmatrixGruppeLfdNr)).ToList();
                // One insert request is sent per workflow, and only the last result is kept in
                // _resultSource.
                _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertWorkflowStammFromCopy, new()
                {
                    Workflow = item,
                    MappingTuple = mapping,
                });
            }
        }
    }
}
