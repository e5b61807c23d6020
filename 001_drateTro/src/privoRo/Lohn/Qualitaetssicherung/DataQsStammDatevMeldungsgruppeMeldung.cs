/*
 * A bindable record that ties an own LfdNr to three Fk numbers, an IsBeideHinweistexteAusgeben
 * flag and a Hinweistext. Every property writes through SetProperty. The constructor calls Clear,
 * which sets all four numbers to zero, the flag to false and the text to "". CopyFrom takes all
 * six values from another instance, and its list overload uses only the first element. Hinweistext
 * carries Newtonsoft.Json attributes so that it appears in serialized output even when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammDatevMeldungsgruppeMeldung : BindableBase
    {
        #region Variablendeklaration

        private Int32 _qsStammDatevMeldungsgruppeMeldungLfdNr;
        private Int32 _fkQsStammDatevMeldungsgruppeLfdNr;
        private Int32 _fkBridalorMandantGruppeLfdNr;
        private Int32 _fkQsStammDatevSyncMeldungLfdNr;
        private bool _isBeideHinweistexteAusgeben;
        /// <summary>
        /// Initialized to "" so the text is non-null from construction on.
        /// </summary>
        private string _hinweistext = "";

        #endregion

        #region Konstruktoren/Destruktor

        public DataQsStammDatevMeldungsgruppeMeldung()
        {
            Clear();
        }

        #endregion

        #region Methoden

        public void Clear()
        {
            QsStammDatevMeldungsgruppeMeldungLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkQsStammDatevMeldungsgruppeLfdNr = 0;
            FkQsStammDatevSyncMeldungLfdNr = 0;
            IsBeideHinweistexteAusgeben = false;
            Hinweistext = "";
        }

        /// <summary>
        /// A null source resets to the Clear state instead of throwing. Otherwise each of the six
        /// values is replaced, so the result matches the source exactly.
        /// </summary>
        public void CopyFrom(DataQsStammDatevMeldungsgruppeMeldung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            QsStammDatevMeldungsgruppeMeldungLfdNr = source.QsStammDatevMeldungsgruppeMeldungLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkQsStammDatevMeldungsgruppeLfdNr = source.FkQsStammDatevMeldungsgruppeLfdNr;
            FkQsStammDatevSyncMeldungLfdNr = source.FkQsStammDatevSyncMeldungLfdNr;
            IsBeideHinweistexteAusgeben = source.IsBeideHinweistexteAusgeben;
            Hinweistext = source.Hinweistext;
        }

        /// <summary>
        /// With a null or empty list and isClearOnEmpty false, the instance keeps its current
        /// values. With isClearOnEmpty true it is cleared. A non-empty list copies only its first
        /// element.
        /// </summary>
        public void CopyFrom(List<DataQsStammDatevMeldungsgruppeMeldung> liste, bool isClearOnEmpty = true)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                if (isClearOnEmpty == true)
                {
                    Clear();
                    return;
                }//if (isClearOnEmpty == true)
            }
            else
            {
                CopyFrom(liste[0]);
            }//if ((liste == null)||(liste.Count < 1))
        }

        #endregion

        #region Properties

        public Int32 QsStammDatevMeldungsgruppeMeldungLfdNr
        {
            get { return _qsStammDatevMeldungsgruppeMeldungLfdNr; }
            set { SetProperty(ref _qsStammDatevMeldungsgruppeMeldungLfdNr, value); }
        }

        public Int32 FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public Int32 FkQsStammDatevMeldungsgruppeLfdNr
        {
            get { return _fkQsStammDatevMeldungsgruppeLfdNr; }
            set { SetProperty(ref _fkQsStammDatevMeldungsgruppeLfdNr, value); }
        }

        public Int32 FkQsStammDatevSyncMeldungLfdNr
        {
            get { return _fkQsStammDatevSyncMeldungLfdNr; }
            set { SetProperty(ref _fkQsStammDatevSyncMeldungLfdNr, value); }
        }

        public bool IsBeideHinweistexteAusgeben
        {
            get { return _isBeideHinweistexteAusgeben; }
            set { SetProperty(ref _isBeideHinweistexteAusgeben, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include on the property overrides any serializer-wide setting that
        /// would skip default values. An empty Hinweistext, which equals the declared default "",
        /// is therefore still written to JSON.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Hinweistext
        {
            get { return _hinweistext; }
            set { SetProperty(ref _hinweistext, value); }
        }

        #endregion Properties
    }//public class DataQsStammDatevMeldungsgruppeMeldung : BindableBase
}//namespace privoRo.Lohn.Qualitaetssicherung
