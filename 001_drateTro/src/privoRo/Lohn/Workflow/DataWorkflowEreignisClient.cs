/*
 * Adds an employee number and name to the shared workflow event type. Clear and CopyFrom first
 * reset or copy the inherited event fields through the base class and then these two values. The
 * constructor calls Clear, so a new instance starts in the same state as a cleared one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using privoRo.WorkflowsShared;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowEreignisClient : DataWorkflowEreignis
    {

        private int _mitarbeiternummer;
        private string _mitarbeitername = "";

        public DataWorkflowEreignisClient()
        {
            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            Mitarbeitername = "";
            Mitarbeiternummer = 0;

        }





        /// <summary>
        /// A null source clears the target instead of leaving old values in place.
        /// </summary>
        public void CopyFrom(DataWorkflowEreignisClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;
        }

        /// <summary>
        /// Only liste[0] is copied and later entries are ignored; null or an empty list clears the
        /// instance.
        /// </summary>
        public void CopyFrom(List<DataWorkflowEreignisClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);


           

        }



        public string Mitarbeitername
        {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set => SetProperty(ref _mitarbeiternummer, value);
        }



    }
}
