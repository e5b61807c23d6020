/*
 * Holds the settings of the Statistikliste evaluation, which adds no fields to the shared
 * evaluation settings. Clear resets the base and then selects the Statistikliste template, and the
 * constructor uses Clear for the starting state. CopyFrom only runs the base copy.
 */
using privoRo.Global;

using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenStatistikliste : DataLohnAuswertungEinstellungenBase
    {
        #region ... Variablen ...
        #endregion

        #region ... Konstruktoren ...
        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public DataLohnAuswertungEinstellungenStatistikliste()
        {
            Clear();
        }
        #endregion

        #region ... Events ...
        #endregion

        #region ... Öffentliche Methoden ...
        /// <summary>
        /// Alle Elemente löschen.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            // Set after base.Clear(), so the template is Statistikliste whatever value the base
            // reset left.
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Statistikliste;
        }

        /// <summary>
        /// Alle Elemente von einer anderen Klassen-Instanz in eigene Instanz kopieren.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnAuswertungEinstellungenStatistikliste source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Only the base copy runs here; unlike the Arbeitsmittel settings, this class does not
            // assign Auswertung itself after the copy.
            base.CopyFrom(source);
        }

        /// <summary>
        /// Öffentliche Methoden: Kopiert den ersten Entry in die Instanz-Variable    
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenStatistikliste> liste)
        {
            // A null or empty list resets to the Statistikliste defaults; otherwise only liste[0]
            // is copied.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region ... Properties ...
        #region ... Direkte GET/SET's ...  

        /// <summary>
        /// The same key scheme as the other evaluations: the write key is this read key with a
        /// final Schreiben segment.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen
        {
            get { return "Lohn#Einstellungen#Auswertung#Statistikliste"; }
        }

        public override string ZugriffsrechtEinstellungenSchreiben
        {
            get { return "Lohn#Einstellungen#Auswertung#Statistikliste#Schreiben"; }
        }
        #endregion
        #endregion
    }
}
