/*
 * A DataWorkflow template with an extra KategorieName string. CreateFrom turns any DataWorkflow
 * into one of these with an empty KategorieName.
 */
using System;
using System.Collections.Generic;
using norbeVo.Workflows.Templates;

namespace privoRo.WorkflowsShared.Templates
{
    public class DataWorkflowClient:DataWorkflow
    {
        public DataWorkflowClient()
        {
            Clear();
        }
        public void Clear()
        {
            ClearWorkflow();
            KategorieName = "";
        
        }

        /// <summary>
        /// A null source runs only ClearWorkflow, so KategorieName keeps its current value, unlike
        /// with Clear.
        /// </summary>
        public void CopyFrom(DataWorkflowClient source)
        {
           if (source == null)
           {
              ClearWorkflow();
              return;
           }
           
           base.CopyFrom(source);
           KategorieName = source.KategorieName;
        }

       /// <summary>
       /// Copies liste[0] only; a null or empty list behaves like a null source.
       /// </summary>
       public void CopyFrom(List<DataWorkflowClient> liste)
       {
          if (liste == null || liste.Count < 1)
          {
             ClearWorkflow();
             return;
          }

          CopyFrom(liste[0]);
       }

       /// <summary>
       /// source is typed DataWorkflow, so template.CopyFrom resolves to the inherited overload. A
       /// null source returns a freshly cleared instance.
       /// </summary>
       public static DataWorkflowClient CreateFrom(DataWorkflow source)
        {
           var template = new DataWorkflowClient();

           if (source != null)
           {
              template.CopyFrom(source);
              template.KategorieName = "";
           }

           return template;
        }


        public string KategorieName {
            get { return _kategorieName; } 
            set { SetProperty(ref _kategorieName, value); }
        }
        
        #region Felder
        private string _kategorieName = "";
        #endregion
    }
    
    
}
