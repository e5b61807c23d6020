/*
 * Holds one workflow task in the form the client shows it, extending the shared task record with
 * display fields: title, short title, employee name, due-date text, circle abbreviation,
 * completed-by name, completion time and an urgency level. The constructor runs Clear, so a new
 * instance starts in the same state as a cleared one. Clear resets the inherited fields and then
 * the added ones. CopyFrom overwrites this instance from another one, or from the first entry of a
 * list, and falls back to Clear on null or empty input. CreateFrom builds a new instance from a
 * plain shared task.
 */
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowAufgabeClient : DataWorkflowAufgabe
    {
        #region "Lokale Variablen"

        private eDringlichkeit _dringlichkeit;
        private Boolean _isMitarbeiterAnzeigen;
        private DateTime _erledigtAm;
        private String _textFrist = "";
        private String _mitarbeiterName = "";
        private String _aufgabenTitel = "";
        private String _aufgabenTitelKurz = "";
        private String _textAbkuerzungKreis = "";
        private String _erledigtDurchMitarbeiterName = "";

        #endregion

        #region "Enums"

        /// <summary>
        /// Keine is the first member, so it is both the enum's default value and the value Clear
        /// sets.
        /// </summary>
        public enum eDringlichkeit
        {
            Keine, Grau, Rot, Ueberfaellig
        }

        #endregion

        #region "Contructor"

        public DataWorkflowAufgabeClient()
        {
            Clear();
        }

        #endregion

        #region "public Methoden"

        /// <summary>
        /// base.Clear runs first so the inherited task fields are reset too. All six added string
        /// properties are set to an empty string rather than null, so none of them is null after
        /// Clear.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            AufgabenTitel = "";
            AufgabenTitelKurz = "";
            MitarbeiterName = "";

            TextFrist = "";
            TextAbkuerzungKreis = "";
            ErledigtDurchMitarbeiterName = "";

            // DateTime.MinValue is the reset value for the completion time, so code that asks
            // whether a time was recorded has to compare against it.
            ErledigtAm = DateTime.MinValue;
            Dringlichkeit = eDringlichkeit.Keine;
        }

        /// <summary>
        /// A null source resets this instance instead of throwing. Otherwise base.CopyFrom copies
        /// the inherited fields before the added display fields are taken over.
        /// </summary>
        public void CopyFrom(DataWorkflowAufgabeClient source)
        {
            if(source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            AufgabenTitel = source.AufgabenTitel;
            AufgabenTitelKurz = source.AufgabenTitelKurz;
            MitarbeiterName = source.MitarbeiterName;
            TextFrist = source.TextFrist;
            TextAbkuerzungKreis = source.TextAbkuerzungKreis;
            ErledigtDurchMitarbeiterName = source.ErledigtDurchMitarbeiterName;
            ErledigtAm = source.ErledigtAm;
            Dringlichkeit = source.Dringlichkeit;
        }

        /// <summary>
        /// Only index 0 is used. For example, a list of three tasks copies just the first one, and
        /// a null or empty list resets this instance.
        /// </summary>
        public void CopyFrom(List<DataWorkflowAufgabeClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Returns null for a null source. Because source has the static type DataWorkflowAufgabe,
        /// d.CopyFrom(source) binds to the inherited CopyFrom, not to the overloads in this class.
        /// Only the shared fields are copied, and the client fields keep the values Clear gave them
        /// in the constructor, even when source is a DataWorkflowAufgabeClient at runtime.
        /// </summary>
        public static DataWorkflowAufgabeClient CreateFrom(DataWorkflowAufgabe source)
        {
            if (source == null)
            {
                return null;
            }

            DataWorkflowAufgabeClient d = new DataWorkflowAufgabeClient();
            d.CopyFrom(source);

            return d;
        }
        #endregion

        #region "Properties"

        public String AufgabenTitel
        {
            get { return _aufgabenTitel; }
            // Every setter here goes through SetProperty of the base class with the backing field
            // by reference, rather than writing the field directly.
            set { SetProperty(ref _aufgabenTitel, value); }
        }

        public String AufgabenTitelKurz
        {
            get { return _aufgabenTitelKurz; }
            set { SetProperty(ref _aufgabenTitelKurz, value); }
        }

        public String MitarbeiterName
        {
            get { return _mitarbeiterName; }
            set { SetProperty(ref _mitarbeiterName, value); }
        }

        public String ErledigtDurchMitarbeiterName
        {
            get { return _erledigtDurchMitarbeiterName; }
            set { SetProperty(ref _erledigtDurchMitarbeiterName, value); }
        }

        /// Datum und Uhrzeit der Erledigung.
        public DateTime ErledigtAm
        {
            get { return _erledigtAm; }
            set { SetProperty(ref _erledigtAm, value); }
        }

        public String TextFrist
        {
            get { return _textFrist; }
            set { SetProperty(ref _textFrist, value); }
        }

        public Boolean IsMitarbeiterAnzeigen
        {
            get { return _isMitarbeiterAnzeigen; }
            set { SetProperty(ref _isMitarbeiterAnzeigen, value); }
        }

        public String TextAbkuerzungKreis
        {
            get { return _textAbkuerzungKreis; }
            set { SetProperty(ref _textAbkuerzungKreis, value); }
        }

        public eDringlichkeit Dringlichkeit
        {
            get { return _dringlichkeit; }
            set { SetProperty(ref _dringlichkeit, value); }
        }

        #endregion
    }
}
