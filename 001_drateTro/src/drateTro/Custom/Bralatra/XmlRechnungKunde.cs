/*
 * Holds one customer invoice: its header values, its customer record and a list of line positions.
 * All of them are bindable objects whose setters raise change notifications through SetProperty.
 * Several read-only properties are computed from the nested customer, supplier and position
 * objects instead of being stored. The setters and two forwarding handlers therefore raise extra
 * notifications for those computed names whenever an underlying value or nested object changes.
 * The Kunde and Lieferant setters move the handler subscription from the old nested object to the
 * new one, and the constructors go through those setters so the subscriptions exist from the
 * start.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace drateTro.Custom.Bralatra {
    public class XmlRechnungKunde : BindableBase {
        string _factNr, _gutschriftFuerRechnung, _ordNr;
        DateTime _fctdat;
        XmlKunde _kunde;
        decimal _factTotaal, _prozentAbzugZahlung, _zahlbetrag;
        List<XmlRechnungKundePosition> _positionen;
        
        /// <summary>
        /// Assigns every member through its property, not its field, so the Kunde setter attaches
        /// KundeOnPropertyChanged to the initial customer. OrdNr starts empty and Positionen starts
        /// as an empty list, so IsGutschrift and NettoUmsatz can be read on a fresh instance.
        /// </summary>
        public XmlRechnungKunde() {
            FactNr = "";
            GutschriftFuerRechnung = "";
            Fctdat = DateTime.MinValue;
            OrdNr = "";
            Kunde = new XmlKunde();
            FactTotaal = 0;
            ProzentAbzugZahlung = 0;
            Zahlbetrag = 0;
            Positionen = new List<XmlRechnungKundePosition>();
        }

        public string FactNr {
            get { return _factNr; }
            set { SetProperty(ref _factNr, value); }
        }

        public string GutschriftFuerRechnung {
            get { return _gutschriftFuerRechnung; }
            set { SetProperty(ref _gutschriftFuerRechnung, value); }
        }

        public DateTime Fctdat {
            get { return _fctdat; }
            set { SetProperty(ref _fctdat, value); }
        }

        public string OrdNr {
            get { return _ordNr; }
            set {
                // IsGutschrift is computed from OrdNr, so its listeners are told only when
                // SetProperty reports that OrdNr actually changed.
                if(SetProperty(ref _ordNr, value))
                    OnPropertyChanged("IsGutschrift");
            }
        }
        
        public XmlKunde Kunde {
            get { return _kunde; }
            set {
                // The old customer is captured before SetProperty overwrites the field so its
                // handler can be detached; otherwise a replaced customer would keep raising
                // notifications on this invoice.
                var previous = _kunde;
                if(SetProperty(ref _kunde, value)) {
                    if(previous != null)
                        previous.PropertyChanged -= KundeOnPropertyChanged;
                    if(_kunde != null)
                        _kunde.PropertyChanged += KundeOnPropertyChanged;
                    // All five computed customer properties read through Kunde, so each is
                    // refreshed after the customer object is swapped.
                    OnPropertyChanged("FinDebnr");
                    OnPropertyChanged("DebNr");
                    OnPropertyChanged("DebNaam");
                    OnPropertyChanged("Kundengruppe");
                    OnPropertyChanged("Filiale");
                }
            }
        }
        /// <summary>
        /// Maps the nested customer's property names to this invoice's computed names. GroepNr
        /// feeds Kundengruppe, and DebNr feeds both DebNr and Filiale because Filiale is derived
        /// from it. Any other name is ignored.
        /// </summary>
        void KundeOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            switch(e.PropertyName) {
                case "FinDebnr":
                    OnPropertyChanged("FinDebnr");
                    break;
                case "GroepNr":
                    OnPropertyChanged("Kundengruppe");
                    break;
                case "DebNr":
                    OnPropertyChanged("DebNr");
                    OnPropertyChanged("Filiale");
                    break;
                case "DebNaam":
                    OnPropertyChanged("DebNaam");
                    break;
            }
        }
        public string DebNr {
            get { return Kunde.DebNr; }
        }
        
        public string DebNaam {
            get { return Kunde.DebNaam; }
        }

        /// <summary>
        /// Parses the customer's FinDebnr text. When parsing fails, TryParse leaves temp at 0, so a
        /// non-numeric or empty value yields 0.
        /// </summary>
        public int FinDebnr {
            get {
                var temp = 0;
                int.TryParse(Kunde.FinDebnr, out temp);
                return temp;
            }
        }

        /// <summary>
        /// Collapses the group codes into three values: "1" and "4" give Inland, "2" and "5" give
        /// EU, and "3" and "6" give Drittland. Any other text, including an empty one, gives
        /// unbekannt. Matching is an exact string comparison, so " 1" also gives unbekannt.
        /// </summary>
        public string Kundengruppe {
            get {
                switch(Kunde.GroepNr) {
                    case "1":
                        return "Inland";
                    case "2":
                        return "EU";
                    case "3":
                        return "Drittland";
                    case "4":
                        return "Inland";
                    case "5":
                        return "EU";
                    case "6":
                        return "Drittland";
                    default:
                        return "unbekannt";
                }
                
            }
        }

        /// <summary>
        /// Removes every "OD" from the customer number, then pads on the left with zeros to at
        /// least three characters. "OD7" becomes "7" and then "007", while "OD1234" stays "1234"
        /// because PadLeft never truncates.
        /// </summary>
        public string Filiale {
            get { return Kunde.DebNr.Replace("OD", "").PadLeft(3, '0'); }
        }

        public decimal FactTotaal {
            get { return _factTotaal; }
            set { SetProperty(ref _factTotaal, value); }
        }

        /// <summary>
        /// Recomputes the sum of the positions' NettoUmsatz on every read, giving 0 for an empty
        /// list. Only assigning a new Positionen list raises a change for it; adding items or
        /// changing a position's amount does not.
        /// </summary>
        public decimal NettoUmsatz {
            get {
                decimal temp = 0;
                foreach(var position in Positionen)
                    temp += position.NettoUmsatz;
                return temp;
            }
        }
        public decimal ProzentAbzugZahlung {
            get { return _prozentAbzugZahlung; }
            set { SetProperty(ref _prozentAbzugZahlung, value); }
        }

        public decimal Zahlbetrag {
            get { return _zahlbetrag; }
            set { SetProperty(ref _zahlbetrag, value); }
        }
        
        /// <summary>
        /// The comparison is case-insensitive through ToUpper, so an order number containing
        /// "gutschrift" in any casing makes this true.
        /// </summary>
        public bool IsGutschrift {
            get { return OrdNr.ToUpper().Contains("GUTSCHRIFT"); }
        }

        public List<XmlRechnungKundePosition> Positionen {
            get { return _positionen; }
            set {
                if(SetProperty(ref _positionen, value))
                    OnPropertyChanged("NettoUmsatz");
            }
        }

        /// <summary>
        /// One invoice line. Like the invoice, it exposes computed values (unit purchase price,
        /// amounts split by BtwCod, supplier number and name) and forwards notifications from its
        /// nested supplier.
        /// </summary>
        public class XmlRechnungKundePosition : BindableBase {
            string _artNr, _artTxt, _verkaeufer, _veilCod, _kwekCod, _auktion, _devisie, _fustCod;
            decimal _nettoUmsatz, _part1Prijs, _gemInKprs, _partieNr, _totKolli, _inhKolli, _levTotaal, _verkBedrag, _fustAantal;
            DateTime _regDat;
            bool _isAalsmeer, _isGemeinkosten;
            int _btwCod, _printBtwCod;
            XmlPartijnrZusatzdaten _partijnrZusatzdaten;
            XmlAfboekidZusatzdaten _afboekidZusatzdaten;
            XmlLieferant _lieferant;
            /// <summary>
            /// Lieferant is assigned through its setter so LieferantOnPropertyChanged is attached
            /// to the initial supplier.
            /// </summary>
            public XmlRechnungKundePosition() {
                ArtNr = "";
                ArtTxt = "";
                PartieNr = 0;
                RegDat = DateTime.MinValue;
                Verkaeufer = "";
                VeilCod = "";
                KwekCod = "";
                Auktion = "";
                Devisie = "";
                IsAalsmeer = false;
                TotKolli = 0;
                InhKolli = 0;
                LevTotaal = 0;
                VerkBedrag = 0;
                FustCod = "";
                FustAantal = 0;
                NettoUmsatz = 0;
                Part1Prijs = 0;
                GemInKprs = 0;
                BtwCod = 0;
                PrintBtwCod = 0;
                IsGemeinkosten = false;
                PartijnrZusatzdaten = new XmlPartijnrZusatzdaten();
                AfboekidZusatzdaten = new XmlAfboekidZusatzdaten();
                Lieferant = new XmlLieferant();
            }

            public string ArtNr {
                get { return _artNr; }
                set {
                    // LieferantennummerFibu tests ArtNr, so a changed article number refreshes it.
                    if(SetProperty(ref _artNr, value))
                        OnPropertyChanged("LieferantennummerFibu");
                }
            }

            public string ArtTxt {
                get { return _artTxt; }
                set { SetProperty(ref _artTxt, value); }
            }

            public decimal PartieNr {
                get { return _partieNr; }
                set { SetProperty(ref _partieNr, value); }
            }

            public DateTime RegDat {
                get { return _regDat; }
                set { SetProperty(ref _regDat, value); }
            }

            public string Verkaeufer {
                get { return _verkaeufer; }
                set { SetProperty(ref _verkaeufer, value); }
            }

            public string VeilCod {
                get { return _veilCod; }
                set { SetProperty(ref _veilCod, value); }
            }

            public string KwekCod {
                get { return _kwekCod; }
                set { SetProperty(ref _kwekCod, value); }
            }

            public string Auktion {
                get { return _auktion; }
                set { SetProperty(ref _auktion, value); }
            }

            public string Devisie {
                get { return _devisie; }
                set { SetProperty(ref _devisie, value); }
            }
            public bool IsAalsmeer {
                get { return _isAalsmeer; }
                set { SetProperty(ref _isAalsmeer, value); }
            }

            public decimal TotKolli {
                get { return _totKolli; }
                set { SetProperty(ref _totKolli, value); }
            }

            public decimal InhKolli {
                get { return _inhKolli; }
                set { SetProperty(ref _inhKolli, value); }
            }

            public decimal LevTotaal {
                get { return _levTotaal; }
                set { SetProperty(ref _levTotaal, value); }
            }

            public decimal VerkBedrag {
                get { return _verkBedrag; }
                set { SetProperty(ref _verkBedrag, value); }
            }

            public string FustCod {
                get { return _fustCod; }
                set { SetProperty(ref _fustCod, value); }
            }

            public decimal FustAantal {
                get { return _fustAantal; }
                set { SetProperty(ref _fustAantal, value); }
            }

            public decimal NettoUmsatz {
                get { return _nettoUmsatz; }
                set { SetProperty(ref _nettoUmsatz, value); }
            }

            public decimal Part1Prijs {
                get { return _part1Prijs; }
                set {
                    // EinkaufspreisStueck depends on both price fields, so either setter announces
                    // it.
                    if(SetProperty(ref _part1Prijs, value))
                        OnPropertyChanged("EinkaufspreisStueck");
                }
            }

            public decimal GemInKprs {
                get { return _gemInKprs; }
                set {
                    if(SetProperty(ref _gemInKprs, value))
                        OnPropertyChanged("EinkaufspreisStueck");
                }
            }

            /// <summary>
            /// Prefers Part1Prijs and falls back to GemInKprs only when Part1Prijs is exactly zero.
            /// Part1Prijs 0 with GemInKprs 1.25 gives 1.25, while Part1Prijs -2 gives -2.
            /// </summary>
            public decimal EinkaufspreisStueck {
                get {
                    if(Math.Abs(Part1Prijs) != 0) return Part1Prijs;
                    return GemInKprs;
                }
            }

            public int BtwCod {
                get { return _btwCod; }
                set { SetProperty(ref _btwCod, value); }
            }

            public int PrintBtwCod {
                get { return _printBtwCod; }
                set { SetProperty(ref _printBtwCod, value); }
            }

            public bool IsGemeinkosten {
                get { return _isGemeinkosten; }
                set { SetProperty(ref _isGemeinkosten, value); }
            }

            /// <summary>
            /// Returns the net amount only for BtwCod 2 and zero otherwise. Neither the BtwCod nor
            /// the NettoUmsatz setter raises a change for this value or for UmsatzUStNormal.
            /// </summary>
            public decimal UmsatzUStErmaessigt {
                get {
                    if(BtwCod == 2) return NettoUmsatz;
                    return 0;
                }
            }

            /// <summary>
            /// Counterpart for BtwCod 3. A line contributes to at most one of the two, and lines
            /// with any other code contribute to neither.
            /// </summary>
            public decimal UmsatzUStNormal {
                get {
                    if(BtwCod == 3) return NettoUmsatz;
                    return 0;
                }
            }

            public XmlPartijnrZusatzdaten PartijnrZusatzdaten {
                get { return _partijnrZusatzdaten; }
                set { SetProperty(ref _partijnrZusatzdaten, value); }
            }

            public XmlAfboekidZusatzdaten AfboekidZusatzdaten {
                get { return _afboekidZusatzdaten; }
                set { SetProperty(ref _afboekidZusatzdaten, value); }
            }

            public int LieferantennummerFibu {
                get {
                    // An article number containing FUST or DD, matched case-sensitively anywhere
                    // in the text, returns 0 before the supplier code is looked at.
                    if(ArtNr.Contains("FUST") || ArtNr.Contains("DD")) //Diverse oder Fust
                        return 0;

                    var temp = 0;
                    // A numeric supplier code is offset by 700000, so LevCode "123" gives 700123;
                    // a non-numeric or empty code gives 0.
                    if(Int32.TryParse(Lieferant.LevCode, out temp))
                        return 700000 + temp;
                    return 0;
                }
            }

            public XmlLieferant Lieferant {
                get { return _lieferant; }
                set {
                    // Captured before SetProperty replaces the field so the old supplier's handler
                    // can be detached.
                    var previous = _lieferant;
                    if(SetProperty(ref _lieferant, value)) {
                        if(previous != null)
                            previous.PropertyChanged -= LieferantOnPropertyChanged;
                        if(_lieferant != null)
                            _lieferant.PropertyChanged += LieferantOnPropertyChanged;
                        // LieferantennummerFibu, Lieferantenname and LevCod all read through
                        // Lieferant, so a new supplier refreshes all three.
                        OnPropertyChanged("LieferantennummerFibu");
                        OnPropertyChanged("Lieferantenname");
                        OnPropertyChanged("LevCod");
                    }
                }
            }
            /// <summary>
            /// Only a LevCode change is forwarded, and it refreshes all three supplier-derived
            /// names. A change to the supplier's LevNaam alone raises nothing here.
            /// </summary>
            void LieferantOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
                if(e.PropertyName == "LevCode") {
                    OnPropertyChanged("LieferantennummerFibu");
                    OnPropertyChanged("Lieferantenname");
                    OnPropertyChanged("LevCod");
                }
            }
            public string LevCod {
                get {
                    return Lieferant.LevCode;
                }
            }
            
            public string Lieferantenname {
                get {
                    return Lieferant.LevNaam;
                }
            }

        }
    }
}
