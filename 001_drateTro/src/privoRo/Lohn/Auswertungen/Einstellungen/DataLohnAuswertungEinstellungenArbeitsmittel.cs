/*
 * Holds the settings of the Arbeitsmittel evaluation, on top of the shared evaluation settings: an
 * interval and two display switches. Clear resets the base and then sets a monthly interval, the
 * Arbeitsmittel template and both switches to false. The constructor relies on Clear for this
 * starting state. CopyFrom copies the base settings first and then these fields, and fixed strings
 * give the read and write permission keys.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenArbeitsmittel : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        #region ... Variablen ...
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;
        private bool _isNichtMehrVorhandeneArbeitsmittelAnzeigen;
        private bool _isNurZugeordneteArbeitsmittelAnzeigen;
        #endregion

        #region ... Konstruktoren ...
        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public DataLohnAuswertungEinstellungenArbeitsmittel()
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

            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            // Auswertung belongs to the base class; setting it after base.Clear() makes the
            // template Arbeitsmittel whatever value the base reset left.
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Arbeitsmittel;
            IsNichtMehrVorhandeneArbeitsmittelAnzeigen = false;
            IsNurZugeordneteArbeitsmittelAnzeigen = false;
        }

        /// <summary>
        /// Alle Elemente von einer anderen Klassen-Instanz in eigene Instanz kopieren.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnAuswertungEinstellungenArbeitsmittel source)
        {
            // Null resets to the defaults from Clear rather than copying. This overload is chosen
            // only when the argument's static type is this class.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base settings are copied first and the fields below afterwards; Auswertung is
            // then assigned again from the source, after the base copy.
            base.CopyFrom(source);

            Auswertungsintervall = source.Auswertungsintervall;
            Auswertung = source.Auswertung;
            IsNichtMehrVorhandeneArbeitsmittelAnzeigen = source.IsNichtMehrVorhandeneArbeitsmittelAnzeigen;
            IsNurZugeordneteArbeitsmittelAnzeigen = source.IsNurZugeordneteArbeitsmittelAnzeigen;
        }

        /// <summary>
        /// Öffentliche Methoden: Kopiert den ersten Entry in die Instanz-Variable    
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenArbeitsmittel> liste)
        {
            // A null or empty list resets to the defaults; otherwise only liste[0] is copied and
            // any further entries are ignored.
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
        /// Include writes the interval even when it equals the default. The DefaultValue here names
        /// the same ZeitraumMonatlich that Clear assigns, so a change of default has to touch both.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich)]
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        public bool IsNichtMehrVorhandeneArbeitsmittelAnzeigen
        {
            get => _isNichtMehrVorhandeneArbeitsmittelAnzeigen;
            set => SetProperty(ref _isNichtMehrVorhandeneArbeitsmittelAnzeigen, value);
        }

        public bool IsNurZugeordneteArbeitsmittelAnzeigen
        {
            get => _isNurZugeordneteArbeitsmittelAnzeigen;
            set => SetProperty(ref _isNurZugeordneteArbeitsmittelAnzeigen, value);
        }

        /// <summary>
        /// Permission keys are '#'-separated paths; the write key is the read key with a final
        /// Schreiben segment.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen
        {
            get { return "Lohn#Einstellungen#Auswertung#Arbeitsmittel"; }
        }

        public override string ZugriffsrechtEinstellungenSchreiben
        {
            get { return "Lohn#Einstellungen#Auswertung#Arbeitsmittel#Schreiben"; }
        }
        #endregion
        #endregion
    }
}
