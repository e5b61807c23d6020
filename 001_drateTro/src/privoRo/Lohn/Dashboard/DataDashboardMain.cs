/*
 * Holds the main dashboard state as bindable properties: three flags and three date pairs, a
 * deputy string and date, four counters and a list of eBestandteilDashboard values. Clear and
 * CopyFrom cover the same fourteen scalar properties plus the list. The list object is created
 * once in the constructor and afterwards only emptied and refilled. The scalars go through
 * SetProperty from BindableBase, while the list is a plain auto-property.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dashboard
{
    public class DataDashboardMain : BindableBase
    {
        private bool _isGesund;
        private bool _isA1Enabled;
        private bool _isReisekostenEnabled;
        private bool _isAntragFehlzeitenEnabled;
        private DateTime _arbeitsunfaehigSeit;
        private DateTime _arbeitsunfaehigBis;
        private DateTime _vertretungBis;
        private DateTime _defaultGesundAm;
        private DateTime _defaultKrankBis;
        private int _anzahlReisenFestgeschrieben;
        private int _anzahlReisenFreigegeben;
        private int _anzahlReisenEingabenFehlerhaft;
        private int _anzahlReisenOffen;
        private string _vertretungFuer = "";

        /// <summary>
        /// Values follow implicitly from Unbekannt = 0: Abwesenheiten is 1, AnzahlPosteingang 2,
        /// AnzahlAufgaben 3, Arbeitsunfaehigkeit 4 and AntragFehlzeit 5. Inserting a member in the
        /// middle renumbers every later one, which matters wherever these values are stored or
        /// serialized as numbers.
        /// </summary>
        public enum eBestandteilDashboard
        {
            Unbekannt = 0,
            Abwesenheiten,
            AnzahlPosteingang,
            AnzahlAufgaben,
            Arbeitsunfaehigkeit,
            AntragFehlzeit
        }

        public DataDashboardMain()
        {
            // The list has to exist before Clear, which calls BestandteilDashboard.Clear(); this
            // class never replaces it afterwards.
            BestandteilDashboard = new System.Collections.Generic.List<eBestandteilDashboard>();
            Clear();
        }

        /// <summary>
        /// Resets flags to false, counters to zero, dates to DateTime.MinValue and VertretungFuer
        /// to an empty string. It then empties the list in place, so anyone holding the list sees
        /// it empty.
        /// </summary>
        public void Clear()
        {
            IsGesund = false;
            ArbeitsunfaehigSeit = DateTime.MinValue;
            ArbeitsunfaehigBis = DateTime.MinValue;
            AnzahlReisenEingabenFehlerhaft = 0;
            AnzahlReisenFestgeschrieben = 0;
            AnzahlReisenFreigegeben = 0;
            AnzahlReisenOffen = 0;
            IsReisekostenEnabled = false;
            IsA1Enabled = false;
            IsAntragFehlzeitenEnabled = false;
            VertretungFuer = "";
            VertretungBis = DateTime.MinValue;
            DefaultGesundAm = DateTime.MinValue;
            DefaultKrankBis = DateTime.MinValue;
            BestandteilDashboard.Clear();
        }

        public void CopyFrom(DataDashboardMain source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            IsGesund = source.IsGesund;
            ArbeitsunfaehigSeit = source.ArbeitsunfaehigSeit;
            ArbeitsunfaehigBis = source.ArbeitsunfaehigBis;
            AnzahlReisenEingabenFehlerhaft = source.AnzahlReisenEingabenFehlerhaft;
            AnzahlReisenFestgeschrieben = source.AnzahlReisenFestgeschrieben;
            AnzahlReisenFreigegeben = source.AnzahlReisenFreigegeben;
            AnzahlReisenOffen = source.AnzahlReisenOffen;
            IsReisekostenEnabled = source.IsReisekostenEnabled;
            IsA1Enabled = source.IsA1Enabled;
            IsAntragFehlzeitenEnabled = source.IsAntragFehlzeitenEnabled;
            VertretungBis = source.VertretungBis;
            DefaultGesundAm = source.DefaultGesundAm;
            DefaultKrankBis = source.DefaultKrankBis;
            VertretungFuer = source.VertretungFuer;

            // The list is emptied and refilled rather than assigned. This object therefore keeps
            // its own list, and later changes to the source list do not show here.
            BestandteilDashboard.Clear();
            BestandteilDashboard.AddRange(source.BestandteilDashboard);
        }

        /// <summary>
        /// Uses only the first element; a null or empty list resets the object.
        /// </summary>
        public void CopyFrom(List<DataDashboardMain> liste)
        {
            if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public bool IsGesund
        {
            get { return _isGesund; }
            set { SetProperty(ref _isGesund, value); }
        }

        public DateTime ArbeitsunfaehigSeit
        {
            get { return _arbeitsunfaehigSeit; }
            set { SetProperty(ref _arbeitsunfaehigSeit, value); }
        }

        public DateTime ArbeitsunfaehigBis
        {
            get { return _arbeitsunfaehigBis; }
            set { SetProperty(ref _arbeitsunfaehigBis, value); }
        }

        public DateTime VertretungBis
        {
            get { return _vertretungBis; }
            set { SetProperty(ref _vertretungBis, value); }
        }

        public DateTime DefaultGesundAm
        {
            get { return _defaultGesundAm; }
            set { SetProperty(ref _defaultGesundAm, value); }
        }
        public DateTime DefaultKrankBis
        {
            get { return _defaultKrankBis; }
            set { SetProperty(ref _defaultKrankBis, value); }
        }
        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it holds the
        /// empty string.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string VertretungFuer
        {
            get { return _vertretungFuer; }
            set { SetProperty(ref _vertretungFuer, value); }
        }

        public int AnzahlReisenFestgeschrieben
        {
            get { return _anzahlReisenFestgeschrieben; }
            set { SetProperty(ref _anzahlReisenFestgeschrieben, value); }
        }

        public int AnzahlReisenEingabenFehlerhaft
        {
            get { return _anzahlReisenEingabenFehlerhaft; }
            set { SetProperty(ref _anzahlReisenEingabenFehlerhaft, value); }
        }

        public int AnzahlReisenFreigegeben
        {
            get { return _anzahlReisenFreigegeben; }
            set { SetProperty(ref _anzahlReisenFreigegeben, value); }
        }
        public int AnzahlReisenOffen
        {
            get { return _anzahlReisenOffen; }
            set { SetProperty(ref _anzahlReisenOffen, value); }
        }
        public bool IsReisekostenEnabled
        {
            get { return _isReisekostenEnabled; }
            set { SetProperty(ref _isReisekostenEnabled, value); }
        }

        public bool IsA1Enabled
        {
            get { return _isA1Enabled; }
            set { SetProperty(ref _isA1Enabled, value); }
        }

        public bool IsAntragFehlzeitenEnabled
        {
            get { return _isAntragFehlzeitenEnabled; }
            set { SetProperty(ref _isAntragFehlzeitenEnabled, value); }
        }

        /// <summary>
        /// An auto-property that bypasses SetProperty. Assigning null here would make Clear and
        /// CopyFrom throw, since both call methods on the list.
        /// </summary>
        public List<eBestandteilDashboard> BestandteilDashboard { get; set; }
    }
}
