/*
 * Describes a DataWorkflow template of category BefristungArbeitserlaubnis. It holds a relative
 * day window, three function-matrix group references, an event message and a list of workflow
 * actions. The constructor creates the message object and the action list before Clear runs. Clear
 * and CopyFrom then reuse both objects in place rather than replacing them. CopyWorkflow builds a
 * copy for another Mandant and translates the three group references through mappingTuples.
 */
using System.Collections.Generic;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;

namespace privoRo.WorkflowsShared.Templates
{
   public class DataWorkflowBefristungArbeitserlaubnis : DataWorkflow, IWorkflowTemplateWithActions, IWorkflowCopyable
   {
      /// <summary>
      /// WorkflowActions and EreignisNachricht must exist before Clear runs, because Clear calls
      /// methods on both and would otherwise hit a null reference.
      /// </summary>
      public DataWorkflowBefristungArbeitserlaubnis()
      {
         Category = eWorkflowCategory.BefristungArbeitserlaubnis;
         WorkflowActions = new List<DataWorkflowAction>();
         EreignisNachricht = new BindableBaseBezeichnung();
         Clear();
      }

      /// <summary>
      /// ClearWorkflow resets the DataWorkflow part. The own fields return to 0 or false, and the
      /// message and the action list are emptied in place.
      /// </summary>
      public void Clear()
      {
         ClearWorkflow();
         IsAlsEreignisAnzeigen = false;
         ZeitpunktRelativTageVon = 0;
         ZeitpunktRelativTageBis = 0;
         FkEreignis1FunktionMatrixGruppeLfdNr = 0;
         FkEreignis2FunktionMatrixGruppeLfdNr = 0;
         FkEreignis3FunktionMatrixGruppeLfdNr = 0;
         EreignisNachricht.CopyFrom(null);
         WorkflowActions.Clear();
      }

      /// <summary>
      /// A null source clears. Otherwise the message is copied into this object's own
      /// EreignisNachricht. The action list keeps its own instance: it is emptied and then refilled
      /// from the source list by AddRange, without a per-item CopyFrom.
      /// </summary>
      public void CopyFrom(DataWorkflowBefristungArbeitserlaubnis source)
      {
         if (source == null)
         {
            Clear();
            return;
         }
         
         base.CopyFrom(source);
         IsAlsEreignisAnzeigen = source.IsAlsEreignisAnzeigen;
         ZeitpunktRelativTageVon = source.ZeitpunktRelativTageVon;
         ZeitpunktRelativTageBis = source.ZeitpunktRelativTageBis;
         FkEreignis1FunktionMatrixGruppeLfdNr = source.FkEreignis1FunktionMatrixGruppeLfdNr;
         FkEreignis2FunktionMatrixGruppeLfdNr = source.FkEreignis2FunktionMatrixGruppeLfdNr;
         FkEreignis3FunktionMatrixGruppeLfdNr = source.FkEreignis3FunktionMatrixGruppeLfdNr;
         EreignisNachricht.CopyFrom(source.EreignisNachricht);
         WorkflowActions.Clear();
         WorkflowActions.AddRange(source.WorkflowActions);
      }

      /// <summary>
      /// CreateCopyForMandant receives this template, the target Mandant number, an initializer
      /// that copies this template into the new one, the mapping data and skipMapping. A second
      /// callback sets the three group references to GetMappedGruppenLfdNr of this template's
      /// values, not of nw's.
      /// </summary>
      public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<System.Tuple<int, int>> mappingTuples, bool skipMapping = false)
      {
         return CreateCopyForMandant(this, targetMandantLfdNr, w => w.CopyFrom(this),
            mappingTuples, skipMapping, nw =>
            {
               nw.FkEreignis1FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, this.FkEreignis1FunktionMatrixGruppeLfdNr);
               nw.FkEreignis2FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, this.FkEreignis2FunktionMatrixGruppeLfdNr);
               nw.FkEreignis3FunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, this.FkEreignis3FunktionMatrixGruppeLfdNr);
            });
      }

      /// <summary>
      /// Both day values are plain ints set to 0 by Clear; nothing in this class checks that Von is
      /// at most Bis.
      /// </summary>
      public int ZeitpunktRelativTageVon
      {
         get { return _zeitpunktRelativTageVon; }
         set { SetProperty(ref _zeitpunktRelativTageVon, value); }
      }

      public int ZeitpunktRelativTageBis
      {
         get { return _zeitpunktRelativTageBis; }
         set { SetProperty(ref _zeitpunktRelativTageBis, value); }
      }

      /// <summary>
      /// The three group slots are separate. CopyWorkflow remaps each one independently, and 0 is
      /// the cleared value.
      /// </summary>
      public int FkEreignis1FunktionMatrixGruppeLfdNr
      {
         get { return _fkEreignis1FunktionMatrixGruppeLfdNr; }
         set { SetProperty(ref _fkEreignis1FunktionMatrixGruppeLfdNr, value); }
      }

      public int FkEreignis2FunktionMatrixGruppeLfdNr
      {
         get { return _fkEreignis2FunktionMatrixGruppeLfdNr; }
         set { SetProperty(ref _fkEreignis2FunktionMatrixGruppeLfdNr, value); }
      }

      public int FkEreignis3FunktionMatrixGruppeLfdNr
      {
         get { return _fkEreignis3FunktionMatrixGruppeLfdNr; }
         set { SetProperty(ref _fkEreignis3FunktionMatrixGruppeLfdNr, value); }
      }

      /// <summary>
      /// Ein automatisch generiertes Ereignis in der Art AutomatischEreignisInBerichtheft wird in einem
      /// Schichtmodell Berichtheft angezeigt
      /// </summary>
      public bool IsAlsEreignisAnzeigen
      {
         get { return _IsAlsEreignisAnzeigen; }
         set { SetProperty(ref _IsAlsEreignisAnzeigen, value); }
      }

      public BindableBaseBezeichnung EreignisNachricht { get; set; }

      private int _zeitpunktRelativTageVon;

      private int _zeitpunktRelativTageBis;

      public List<DataWorkflowAction> WorkflowActions { get; set; }

      #region Felder

      private int _fkEreignis1FunktionMatrixGruppeLfdNr;

      private int _fkEreignis2FunktionMatrixGruppeLfdNr;
      
      private int _fkEreignis3FunktionMatrixGruppeLfdNr;

      private bool _IsAlsEreignisAnzeigen;

      #endregion
   }
}
