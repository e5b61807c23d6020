/*
 * Defines a DataWorkflow template of category DokumentUnterschrift with one responsible
 * function-matrix group and two push-message flags. Clear and CopyFrom handle these three fields
 * after the base part. CopyWorkflow produces a copy for another Mandant in which only the group
 * reference is translated.
 */
using System;
using System.Collections.Generic;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.WorkflowsShared.Templates
{
   /// <summary>
   /// Definition einer Dokument-Distributionsloop mit elektronischer Unterschrift
   /// </summary>
   public class DataWorkflowDokumentElektronischeUnterschrift : DataWorkflow, IWorkflowCopyable
   { 
      /// <summary>
      /// Category is set first, and Clear then runs ClearWorkflow on the base part before resetting
      /// the group reference and both flags.
      /// </summary>
      public DataWorkflowDokumentElektronischeUnterschrift()
      {
         Category = eWorkflowCategory.DokumentUnterschrift;
         Clear();
      }

      public void Clear()
      {
         ClearWorkflow();
         FkZustaendigFunktionMatrixGruppeLfdNr = 0;
         IsPushNachrichtAnMitarbeiter = false;
         IsPushNachrichtAnVorgesetzten = false;
      }

      /// <summary>
      /// A null source clears; otherwise the base part and all three own fields are copied.
      /// </summary>
      public void CopyFrom(DataWorkflowDokumentElektronischeUnterschrift source)
      {
         if (source == null)
         {
            Clear();
            return;
         }
         
         base.CopyFrom(source);
         FkZustaendigFunktionMatrixGruppeLfdNr = source.FkZustaendigFunktionMatrixGruppeLfdNr;
         IsPushNachrichtAnMitarbeiter = source.IsPushNachrichtAnMitarbeiter;
         IsPushNachrichtAnVorgesetzten = source.IsPushNachrichtAnVorgesetzten;
      }

      /// <summary>
      /// Only FkZustaendigFunktionMatrixGruppeLfdNr goes through GetMappedGruppenLfdNr, using this
      /// template's value. Both push flags reach the copy unchanged through CopyFrom(this).
      /// </summary>
      public DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<System.Tuple<int, int>> mappingTuples, bool skipMapping = false)
      {
         return CreateCopyForMandant(this, targetMandantLfdNr, w=>w.CopyFrom(this),
            mappingTuples, skipMapping, nw =>
            {
               nw.FkZustaendigFunktionMatrixGruppeLfdNr = GetMappedGruppenLfdNr(mappingTuples, this.FkZustaendigFunktionMatrixGruppeLfdNr);
            });
      }

      /// <summary>
      /// 0 after Clear; this is the one field remapped per Mandant in CopyWorkflow.
      /// </summary>
      public int FkZustaendigFunktionMatrixGruppeLfdNr
      {
         get { return _fkZustaendigFunktionMatrixGruppeLfdNr; }
         set { SetProperty(ref _fkZustaendigFunktionMatrixGruppeLfdNr, value); }
      }

      public bool IsPushNachrichtAnMitarbeiter
      {
         get { return _isPushNachrichtAnMitarbeiter; }
         set { SetProperty(ref _isPushNachrichtAnMitarbeiter, value); }
      }

      public bool IsPushNachrichtAnVorgesetzten
      {
         get { return _isPushNachrichtAnVorgesetzten; }
         set { SetProperty(ref _isPushNachrichtAnVorgesetzten, value); }
      }
      
      #region Felder
      

      private int _fkZustaendigFunktionMatrixGruppeLfdNr;

      private bool _isPushNachrichtAnMitarbeiter;

      private bool _isPushNachrichtAnVorgesetzten;
      #endregion
   }
}
