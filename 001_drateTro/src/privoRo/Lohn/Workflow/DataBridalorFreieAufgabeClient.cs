/*
 * Extends the free task with six display strings: who asked each of up to three questions and who
 * gave each of up to three answers. The Clear override resets the base values first and then
 * empties these strings. Because the base constructor calls the virtual Clear, this override
 * already runs during base construction and runs again in this constructor. The CopyFrom overloads
 * here copy the base values through base.CopyFrom and then the six strings.
 */
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Workflow
{
    public class DataBridalorFreieAufgabeClient : DataBridalorFreieAufgabe
    {
        #region Fields 

        private string _frage1Durch;
        private string _frage2Durch;
        private string _frage3Durch;
        private string _antwort1Durch;
        private string _antwort2Durch;
        private string _antwort3Durch;
        #endregion
        #region Constructor

        public DataBridalorFreieAufgabeClient()
        {
            Clear();
        }

        #endregion

        /// <summary>
        /// base.Clear runs first, so the shared values and nested objects are reset before the
        /// strings are emptied.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            Frage1Durch = "";
            Frage2Durch = "";
            Frage3Durch = "";

            Antwort1Durch = "";
            Antwort2Durch = "";
            Antwort3Durch = "";
        }

        /// <summary>
        /// Chosen only when the argument is typed as DataBridalorFreieAufgabeClient. A call with a
        /// base-typed variable picks the base overload, which leaves the six strings untouched.
        /// </summary>
        public void CopyFrom(DataBridalorFreieAufgabeClient? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            Frage1Durch = source.Frage1Durch;
            Frage2Durch = source.Frage2Durch;
            Frage3Durch = source.Frage3Durch;

            Antwort1Durch = source.Antwort1Durch;
            Antwort2Durch = source.Antwort2Durch;
            Antwort3Durch = source.Antwort3Durch;
        }

        /// <summary>
        /// Takes only the first list element. A null or empty list resets the object through the
        /// override.
        /// </summary>
        public void CopyFrom(List<DataBridalorFreieAufgabeClient>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #region Properties 

        public string Frage1Durch { get => _frage1Durch; set => SetProperty(ref _frage1Durch, value); }
        public string Frage2Durch { get => _frage2Durch; set => SetProperty(ref _frage2Durch, value); }
        public string Antwort1Durch { get => _antwort1Durch; set => SetProperty(ref _antwort1Durch, value); }
        public string Antwort2Durch { get => _antwort2Durch; set => SetProperty(ref _antwort2Durch, value); }
        public string Antwort3Durch { get => _antwort3Durch; set => SetProperty(ref _antwort3Durch, value); }
        public string Frage3Durch { get => _frage3Durch; set => SetProperty(ref _frage3Durch, value); }

        #endregion
    }
}
