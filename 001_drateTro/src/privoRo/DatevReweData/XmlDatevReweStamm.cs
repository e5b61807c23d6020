/*
 * Holds master data as a tree of change-notifying objects. The root keeps three numbers and a
 * collection of Wirtschaftsjahr entries, and each entry keeps its period, booked-until date,
 * account settings and data flags plus a collection of Bereich entries. Every setter goes through
 * SetProperty from BindableBase, whose result decides whether derived notifications follow. The
 * root's two lookups and LetztesBuchungsdatum walk the Wirtschaftsjahre collection in order. The
 * lookups return a freshly built default entry rather than null when nothing matches.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;

namespace privoRo.DatevReweData
{
    public class XmlDatevReweStamm : BindableBase
    {
        //Stammdaten

        int mandantenId;

        public int MandantenId
        {
            get
            {
                return mandantenId;
            }
            set
            {
                SetProperty(ref mandantenId, value);
            }
        }

        int beraternummer;

        public int Beraternummer
        {
            get
            {
                return beraternummer;
            }
            set
            {
                SetProperty(ref beraternummer, value);
            }
        }

        int mandantennummer;

        public int Mandantennummer
        {
            get
            {
                return mandantennummer;
            }
            set
            {
                SetProperty(ref mandantennummer, value);
            }
        }

        /// <summary>
        /// Starts with all three numbers at 0 and an empty Wirtschaftsjahre collection, so the
        /// lookups below can iterate at once and fall back to their defaults.
        /// </summary>
        public XmlDatevReweStamm()
        {
            MandantenId = 0;
            Beraternummer = 0;
            Mandantennummer = 0;
            Wirtschaftsjahre = new ObservableCollection<XmlDatevReweStammWirtschaftsjahr>();
        }

        /// <summary>
        /// Has a public setter, but the lookups and LetztesBuchungsdatum iterate it without a null
        /// check, so a replacement must be a collection, not null. Order matters because
        /// SelectWirtschaftsjahr returns the first match.
        /// </summary>
        public ObservableCollection<XmlDatevReweStammWirtschaftsjahr> Wirtschaftsjahre { get; set; }

        /// <summary>
        /// One Wirtschaftsjahr entry: its period from WirtschaftsjahrVon to WirtschaftsjahrBis,
        /// GebuchtBis, account and tax settings, three data flags and its own Bereich collection.
        /// </summary>
        public class XmlDatevReweStammWirtschaftsjahr : BindableBase
        {
            //Stammdaten
            DateTime wirtschaftsjahrVon;

            public DateTime WirtschaftsjahrVon
            {
                get
                {
                    return wirtschaftsjahrVon;
                }
                set
                {
                    // BezeichnungGlobal is derived from both period dates and has no field of its
                    // own, so its change is raised here by hand. It is raised only when
                    // SetProperty reports that the stored value actually changed.
                    if (SetProperty(ref wirtschaftsjahrVon, value))
                    {
                        OnPropertyChanged(nameof(BezeichnungGlobal));
                    }
                }
            }

            DateTime wirtschaftsjahrBis;

            public DateTime WirtschaftsjahrBis
            {
                get
                {
                    return wirtschaftsjahrBis;
                }
                set
                {
                    // As for WirtschaftsjahrVon, the derived label is refreshed only when the end
                    // date really changes.
                    if (SetProperty(ref wirtschaftsjahrBis, value))
                    {
                        OnPropertyChanged(nameof(BezeichnungGlobal));
                    }
                }
            }

            DateTime gebuchtBis;

            /// <summary>
            /// The root's LetztesBuchungsdatum takes the maximum of this value over all entries.
            /// Changing it here raises no notification for that root property.
            /// </summary>
            public DateTime GebuchtBis
            {
                get
                {
                    return gebuchtBis;
                }
                set
                {
                    SetProperty(ref gebuchtBis, value);
                }
            }

            int wirtschaftsjahrJahr;

            public int WirtschaftsjahrJahr
            {
                get
                {
                    return wirtschaftsjahrJahr;
                }
                set
                {
                    SetProperty(ref wirtschaftsjahrJahr, value);
                }
            }

            int wirtschaftsjahrId;

            public int WirtschaftsjahrId
            {
                get
                {
                    return wirtschaftsjahrId;
                }
                set
                {
                    SetProperty(ref wirtschaftsjahrId, value);
                }
            }

            int sonderkontenrahmen;

            public int Sonderkontenrahmen
            {
                get
                {
                    return sonderkontenrahmen;
                }
                set
                {
                    SetProperty(ref sonderkontenrahmen, value);
                }
            }

            int mandantenIdSkr;

            public int MandantenIdSkr
            {
                get
                {
                    return mandantenIdSkr;
                }
                set
                {
                    SetProperty(ref mandantenIdSkr, value);
                }
            }

            int sachkontenlaenge;

            public int Sachkontenlaenge
            {
                get
                {
                    return sachkontenlaenge;
                }
                set
                {
                    SetProperty(ref sachkontenlaenge, value);
                }
            }

            int divisorKontenlaenge;

            public int DivisorKontenlaenge
            {
                get
                {
                    return divisorKontenlaenge;
                }
                set
                {
                    SetProperty(ref divisorKontenlaenge, value);
                }
            }

            string ustVaZeitraum;

            public string UstVaZeitraum
            {
                get
                {
                    return ustVaZeitraum;
                }
                set
                {
                    SetProperty(ref ustVaZeitraum, value);
                }
            }

            bool isUstFristverlaengerung;

            public bool IsUstFristverlaengerung
            {
                get
                {
                    return isUstFristverlaengerung;
                }
                set
                {
                    SetProperty(ref isUstFristverlaengerung, value);
                }
            }

            bool isDatenRewe;

            public bool IsDatenRewe
            {
                get
                {
                    return isDatenRewe;
                }
                set
                {
                    SetProperty(ref isDatenRewe, value);
                }
            }

            bool isDatenAnlag;

            public bool IsDatenAnlag
            {
                get
                {
                    return isDatenAnlag;
                }
                set
                {
                    SetProperty(ref isDatenAnlag, value);
                }
            }

            bool isDatenKost;

            public bool IsDatenKost
            {
                get
                {
                    return isDatenKost;
                }
                set
                {
                    SetProperty(ref isDatenKost, value);
                }
            }


            /// <summary>
            /// Computed on every read: both period dates are formatted with ToGermanDateString("d")
            /// and joined by " - ". With the constructor defaults, both sides show
            /// DateTime.MinValue.
            /// </summary>
            public string BezeichnungGlobal
            {
                get
                {
                    return WirtschaftsjahrVon.ToGermanDateString("d") + " - " + WirtschaftsjahrBis.ToGermanDateString("d");
                }

            }

            /// <summary>
            /// Every date starts at DateTime.MinValue, numbers at 0, strings empty and flags false.
            /// A default instance, such as the one the root's lookups return when nothing matches,
            /// is therefore recognisable by its MinValue period.
            /// </summary>
            public XmlDatevReweStammWirtschaftsjahr()
            {
                WirtschaftsjahrVon = DateTime.MinValue;
                WirtschaftsjahrBis = DateTime.MinValue;
                WirtschaftsjahrJahr = 0;
                WirtschaftsjahrId = 0;
                Sonderkontenrahmen = 0;                
                MandantenIdSkr = 0;
                Sachkontenlaenge = 0;
                // DivisorKontenlaenge is the only numeric setting here that defaults to 1 instead
                // of 0.
                DivisorKontenlaenge = 1;
                UstVaZeitraum = "";
                GebuchtBis = DateTime.MinValue;
                              
                IsUstFristverlaengerung = false;
                IsDatenRewe = false;
                IsDatenAnlag = false;
                IsDatenKost = false;
                
                // Created empty so Bereich items can be added without a null check.
                WirtschaftsjahrBereiche = new ObservableCollection<XmlDatevReweStammWirtschaftsjahrBereich>();               
            }
            public ObservableCollection<XmlDatevReweStammWirtschaftsjahrBereich> WirtschaftsjahrBereiche { get; set; }
        }

        /// <summary>
        /// One Bereich within a Wirtschaftsjahr entry, carrying a number, an id, a name and a
        /// Zuordnungstabelle string; all start at zero or empty.
        /// </summary>
        public class XmlDatevReweStammWirtschaftsjahrBereich : BindableBase
        {
            int bereichnummer;

            public int Bereichnummer
            {
                get
                {
                    return bereichnummer;
                }
                set
                {
                    SetProperty(ref bereichnummer, value);
                }
            }

            int bereichsId;

            public int BereichsId
            {
                get
                {
                    return bereichsId;
                }
                set
                {
                    SetProperty(ref bereichsId, value);
                }
            }

            string bereichsname;

            public string Bereichsname
            {
                get
                {
                    return bereichsname;
                }
                set
                {
                    SetProperty(ref bereichsname, value);
                }
            }

            string zuordnungstabelle;

            public string Zuordnungstabelle
            {
                get
                {
                    return zuordnungstabelle;
                }
                set
                {
                    SetProperty(ref zuordnungstabelle, value);
                }
            }

            public XmlDatevReweStammWirtschaftsjahrBereich()
            {
                Bereichnummer = 0;
                BereichsId = 0;
                Bereichsname = "";
                Zuordnungstabelle = "";
            }
        }

        /// <summary>
        /// Returns the first entry in collection order whose period contains periode. Both ends are
        /// inclusive and times are ignored, because only the .Date parts are compared; a periode at
        /// 15:00 on the last day of a period still matches it. Overlapping periods resolve to
        /// whichever entry comes first in Wirtschaftsjahre.
        /// </summary>
        public XmlDatevReweStammWirtschaftsjahr SelectWirtschaftsjahr(DateTime periode)
        {
            foreach (XmlDatevReweStammWirtschaftsjahr w in Wirtschaftsjahre)
            {
                if (w.WirtschaftsjahrVon.Date <= periode.Date) 
                    if (w.WirtschaftsjahrBis.Date >= periode.Date) 
                        return w;
            }

            // No match yields a new default entry, not null. It is not added to Wirtschaftsjahre,
            // so changes made to it stay outside the tree.
            return new XmlDatevReweStammWirtschaftsjahr();
        }

        /// <summary>
        /// Returns the entry with the latest WirtschaftsjahrVon that is not after periode, whether
        /// or not periode falls before that entry's end date. If no entry starts on or before
        /// periode, the default entry built on the first line is returned.
        /// </summary>
        public XmlDatevReweStammWirtschaftsjahr SelectWirtschaftsjahrVorjahr(DateTime periode)
        {
            XmlDatevReweStammWirtschaftsjahr returnvalue = new XmlDatevReweStammWirtschaftsjahr();
            foreach (XmlDatevReweStammWirtschaftsjahr w in Wirtschaftsjahre)
            {
                if (w.WirtschaftsjahrVon.Date <= periode.Date) 
                    if (w.WirtschaftsjahrVon > returnvalue.WirtschaftsjahrVon)
                        returnvalue = w;
            }

            return returnvalue;
        }

        /// <summary>
        /// Excluded from Newtonsoft.Json serialization because it is derived: the latest GebuchtBis
        /// across all entries. It returns DateTime.MinValue when the collection is empty or every
        /// entry still has the default date.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime LetztesBuchungsdatum
        {
            get 
            {
                DateTime maxbuchung = DateTime.MinValue;

                foreach (XmlDatevReweStammWirtschaftsjahr w in Wirtschaftsjahre)
                {
                    // The comparison is strict and starts from MinValue, so entries with equal
                    // dates keep the first found and unbooked entries never raise the result.
                    if (w.GebuchtBis > maxbuchung)
                        maxbuchung = w.GebuchtBis;
                }

                return maxbuchung;
            }
        }
    }
}
