using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace privoRo.Fibu
{
    /// <summary>
    /// Bindable record for one ledger-account carry-over setting. Every persisted property appears
    /// in three places: Clear, Copy and IsModified. A new property must be added to all three, or
    /// it will be missed by reset, by the snapshot, or by change detection.
    /// </summary>
    public class DataFibuKontenueberleitung: BindableBase, IDataStammdaten<DataFibuKontenueberleitung>
    {

        
        /// <summary>
        /// The constructor runs Clear so that string properties start as "" rather than null.
        /// </summary>
        public DataFibuKontenueberleitung()
        {
            Clear();
        }

        /// <summary>
        /// Resets every persisted property to its default. Both account lengths become 5, both
        /// debtor and creditor modes become Keine, the other two modes become Unbekannt, and all
        /// numbers and texts become 0 or "". The snapshot is not touched. Calling Clear on a record
        /// that already has a baseline therefore makes IsModified true wherever the old values
        /// differed.
        /// </summary>
        public void Clear()
        {
            // This field backs PrimaryKey.
            this.DatevFibuKontenueberleitungfdNr = 0;   
            // This field backs ForeignKey.
            this.FkMandantLfdNr = 0;   
            this.Nummer = 0;   
            this.BezeichnungDeutsch = "";   
            this.BezeichnungEnglisch = "";   
            this.BezeichnungNiederlaendisch = "";   
            this.BezeichnungFranzoesisch = "";   
            this.BezeichnungItalienisch = "";   
            // Source and target lengths share the same default of 5, so a cleared record maps
            // accounts without changing their length until the user sets them.
            this.SachkontenlaengeSource = 5;   
            this.SachkontenlaengeTarget = 5;   
            this.ArtUeberleitungDebitoren = eArtUeberleitungDebitoren.Keine;   
            this.ArtUeberleitungKreditoren = eArtUeberleitungKreditoren.Keine;   
            // Zero-valued enum members are the defaults, so a record coming from JSON without
            // these fields also ends up at Unbekannt or Keine.
            this.ArtUeberleitung = eArtUeberleitung.Unbekannt;   
            this.ArtUeberleitungFehlendeKonten = eArtUeberleitungFehlendeKonten.Unbekannt;   
            this.SonderkontoFehlendeKonten = 0;   
            this.BerechnungDebitorenWert01 = 0;   
            this.BerechnungDebitorenWert02 = 0;   
            this.BerechnungDebitorenWert03 = 0;   
            this.BerechnungDebitorenWert04 = 0;   
            this.BerechnungDebitorenWert05 = 0;   
            this.BerechnungKreditorenWert01 = 0;   
            this.BerechnungKreditorenWert02 = 0;   
            this.BerechnungKreditorenWert03 = 0;   
            this.BerechnungKreditorenWert04 = 0;   
            this.BerechnungKreditorenWert05 = 0;   
            this.BezeichnungText01 = "";   
            this.BezeichnungText02 = "";   
            this.BezeichnungText03 = "";   
            this.BezeichnungWert01 = "";   
            this.BezeichnungWert02 = "";   
            this.BezeichnungWert03 = "";   
        }

        /// <summary>
        /// ist als Interface [IDataStammdaten] aureichend implementiert - generische Programmierung, wird daher im Json nicht übertragen.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey { get => DatevFibuKontenueberleitungfdNr; set => DatevFibuKontenueberleitungfdNr = value; }

        /// <summary>
        /// ist als Interface [IDataStammdaten] aureichend implementiert - generische Programmierung, wird daher im Json nicht übertragen.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }


        /// <summary>
        /// This is the baseline used for change tracking. It belongs to this instance and is kept
        /// out of the JSON. The snapshot's own snapshot stays null, so the snapshot itself never
        /// reports changes.
        /// </summary>
        [JsonIgnore]
        DataFibuKontenueberleitung _shadowCopy = null;

        /// <summary>
        /// macht die Kopie für den IsModified-Event
        /// </summary>
        /// <param name="source"></param> 
        public void CopyFrom(DataFibuKontenueberleitung source)
        {
            // The snapshot instance is created only once and then reused. Its own constructor runs
            // Clear, so it starts with the same defaults as a fresh record.
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuKontenueberleitung();
            }

            // The live record is overwritten first and the snapshot second. Each setter in the
            // first call raises IsModified while the snapshot still holds the old values, so
            // listeners can briefly see true. Once both calls finish, IsModified is false.
            Copy(this, source);
            // The snapshot is the baseline for IsModified. Edits made after this call count as
            // changes; the values copied here do not.
            Copy(_shadowCopy, source);

        } // public void CopyFrom(DataFibuKontenueberleitung source)

        /// <summary>
        /// compares all properties with its shadow-copy
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // A record that has never been through CopyFrom or deserialization has no
                // baseline, so it never reports changes. This includes a freshly constructed or
                // cleared record.
                if (_shadowCopy == null) { return false; } 

                // Strings are compared by value. Null and an empty string count as different, so
                // replacing a null label with "" marks the record as modified.
                return DatevFibuKontenueberleitungfdNr != _shadowCopy.DatevFibuKontenueberleitungfdNr || 
                       FkMandantLfdNr != _shadowCopy.FkMandantLfdNr || 
                       Nummer != _shadowCopy.Nummer || 
                       BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch || 
                       BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch || 
                       BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch || 
                       BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch || 
                       BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch || 
                       SachkontenlaengeSource != _shadowCopy.SachkontenlaengeSource || 
                       SachkontenlaengeTarget != _shadowCopy.SachkontenlaengeTarget || 
                       ArtUeberleitungDebitoren != _shadowCopy.ArtUeberleitungDebitoren || 
                       ArtUeberleitungKreditoren != _shadowCopy.ArtUeberleitungKreditoren || 
                       ArtUeberleitung != _shadowCopy.ArtUeberleitung || 
                       ArtUeberleitungFehlendeKonten != _shadowCopy.ArtUeberleitungFehlendeKonten || 
                       SonderkontoFehlendeKonten != _shadowCopy.SonderkontoFehlendeKonten || 
                       BerechnungDebitorenWert01 != _shadowCopy.BerechnungDebitorenWert01 || 
                       BerechnungDebitorenWert02 != _shadowCopy.BerechnungDebitorenWert02 || 
                       BerechnungDebitorenWert03 != _shadowCopy.BerechnungDebitorenWert03 || 
                       BerechnungDebitorenWert04 != _shadowCopy.BerechnungDebitorenWert04 || 
                       BerechnungDebitorenWert05 != _shadowCopy.BerechnungDebitorenWert05 || 
                       BerechnungKreditorenWert01 != _shadowCopy.BerechnungKreditorenWert01 || 
                       BerechnungKreditorenWert02 != _shadowCopy.BerechnungKreditorenWert02 || 
                       BerechnungKreditorenWert03 != _shadowCopy.BerechnungKreditorenWert03 || 
                       BerechnungKreditorenWert04 != _shadowCopy.BerechnungKreditorenWert04 || 
                       BerechnungKreditorenWert05 != _shadowCopy.BerechnungKreditorenWert05 || 
                       BezeichnungText01 != _shadowCopy.BezeichnungText01 || 
                       BezeichnungText02 != _shadowCopy.BezeichnungText02 || 
                       BezeichnungText03 != _shadowCopy.BezeichnungText03 || 
                       BezeichnungWert01 != _shadowCopy.BezeichnungWert01 || 
                       BezeichnungWert02 != _shadowCopy.BezeichnungWert02 || 
                       BezeichnungWert03 != _shadowCopy.BezeichnungWert03 ;
            }
        } // public bool IsModified

        /// <summary>
        /// called after JSON-deserialization, copies all properties to shadowcopy
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Newtonsoft.Json calls methods marked OnDeserialized after it has filled the
            // properties. Taking the snapshot here makes a freshly loaded record start as
            // unmodified.
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuKontenueberleitung();
            }
            // The direction is opposite to CopyFrom: the values just loaded into this record
            // become the baseline, and the record itself is left untouched.
            Copy(_shadowCopy, this);
        } // internal void OnDeserializedMethod(StreamingContext context)


        /// <summary>
        /// Assigns every persisted property from source to target through the public setters, so
        /// the target raises PropertyChanged for each value that differs. The keys PrimaryKey and
        /// ForeignKey are covered through the fields they wrap. The calculated BezeichnungGlobal is
        /// not copied.
        /// </summary>
        private void Copy(DataFibuKontenueberleitung target, DataFibuKontenueberleitung source)
        {
            target.DatevFibuKontenueberleitungfdNr = source.DatevFibuKontenueberleitungfdNr;   
            target.FkMandantLfdNr = source.FkMandantLfdNr;   
            target.Nummer = source.Nummer;   
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;   
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;   
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;   
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;   
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;   
            target.BezeichnungText01 = source.BezeichnungText01;   
            target.BezeichnungText02 = source.BezeichnungText02;   
            target.BezeichnungText03 = source.BezeichnungText03;   
            target.BezeichnungWert01 = source.BezeichnungWert01;   
            target.BezeichnungWert02 = source.BezeichnungWert02;   
            target.BezeichnungWert03 = source.BezeichnungWert03;   
            target.SachkontenlaengeSource = source.SachkontenlaengeSource;   
            target.SachkontenlaengeTarget = source.SachkontenlaengeTarget;   
            target.ArtUeberleitungDebitoren = source.ArtUeberleitungDebitoren;   
            target.ArtUeberleitungKreditoren = source.ArtUeberleitungKreditoren;   
            target.ArtUeberleitung = source.ArtUeberleitung;   
            target.ArtUeberleitungFehlendeKonten = source.ArtUeberleitungFehlendeKonten;   
            target.SonderkontoFehlendeKonten = source.SonderkontoFehlendeKonten;   
            target.BerechnungDebitorenWert01 = source.BerechnungDebitorenWert01;   
            target.BerechnungDebitorenWert02 = source.BerechnungDebitorenWert02;   
            target.BerechnungDebitorenWert03 = source.BerechnungDebitorenWert03;   
            target.BerechnungDebitorenWert04 = source.BerechnungDebitorenWert04;   
            target.BerechnungDebitorenWert05 = source.BerechnungDebitorenWert05;   
            target.BerechnungKreditorenWert01 = source.BerechnungKreditorenWert01;   
            target.BerechnungKreditorenWert02 = source.BerechnungKreditorenWert02;   
            target.BerechnungKreditorenWert03 = source.BerechnungKreditorenWert03;   
            target.BerechnungKreditorenWert04 = source.BerechnungKreditorenWert04;   
            target.BerechnungKreditorenWert05 = source.BerechnungKreditorenWert05;   

        } // private void Copy(DataFibuKontenueberleitung target, DataFibuKontenueberleitung source)

        /// <summary>
        /// liefert die Bezeichnung in Abhängigkeit der eingestellten Sprache
        /// </summary>
        [JsonIgnore]
        public String BezeichnungGlobal
        {
            get
            {
                // The label follows the global language setting at read time. Changing the
                // language does not raise PropertyChanged here, so bound views show the new label
                // only after they refresh.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return this.BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch:
                        return this.BezeichnungEnglisch;
                    // US English has no label of its own and shares the English one.
                    case MyGlobal.eSprache.englischUS:
                        return this.BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return this.BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return this.BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return this.BezeichnungNiederlaendisch;
                    // Any language without a case here falls back to the German label.
                    default:
                        return this.BezeichnungDeutsch;
                } // switch ( MyGlobal.Sprache )
            }

            // The setter deliberately ignores the value. It exists so this property can be bound
            // two-way. The labels are edited through the per-language properties, whose setters
            // raise BezeichnungGlobal.
            set
            {
                // do nothing
            }
        } // public String BezeichnungGlobal

        /// <summary>
        /// liefert die Tabelle für die Combobox (anstatt des Listendatentyps DataListArtUeberleitungDebitoren)
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtUeberleitungDebitoren>> TableArtUeberleitungDebitoren
        {
            get
            {
                // A new list is built on every read, so callers can change the result without
                // affecting other users. The order of the entries is the order shown in the
                // selection field. BezeichnungKey is a lookup key for the display text, not the
                // text itself.
                return new List<DataCombobox<eArtUeberleitungDebitoren>>
                {
                    new DataCombobox<eArtUeberleitungDebitoren>{ Wert = eArtUeberleitungDebitoren.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eArtUeberleitungDebitoren>{ Wert = eArtUeberleitungDebitoren.Kontenlaenge, BezeichnungKey = "Combobox-Kontenlaenge"},
                };
            }
        } // public static List<DataCombobox<eArtUeberleitungDebitoren>> TableArtUeberleitungDebitoren

        /// <summary>
        /// liefert die Tabelle für die Combobox (anstatt des Listendatentyps DataListArtUeberleitungKreditoren)
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtUeberleitungKreditoren>> TableArtUeberleitungKreditoren
        {
            get
            {
                // Same choices and keys as the debtor table. The two enums are separate types, so
                // they need separate tables.
                return new List<DataCombobox<eArtUeberleitungKreditoren>>
                {
                    new DataCombobox<eArtUeberleitungKreditoren>{ Wert = eArtUeberleitungKreditoren.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eArtUeberleitungKreditoren>{ Wert = eArtUeberleitungKreditoren.Kontenlaenge, BezeichnungKey = "Combobox-Kontenlaenge"},
                };
            }
        } // public static List<DataCombobox<eArtUeberleitungKreditoren>> TableArtUeberleitungKreditoren

        /// <summary>
        /// liefert die Tabelle für die Combobox (anstatt des Listendatentyps DataListArtUeberleitung)
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtUeberleitung>> TableArtUeberleitung
        {
            get
            {
                // Unbekannt is listed as a choice, so a record whose direction has not been set
                // can still be shown with a selected entry.
                return new List<DataCombobox<eArtUeberleitung>>
                {
                    new DataCombobox<eArtUeberleitung>{ Wert = eArtUeberleitung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eArtUeberleitung>{ Wert = eArtUeberleitung.KontenrahmenNachDatev, BezeichnungKey = "Combobox-KontenrahmenNachDatev"},
                    new DataCombobox<eArtUeberleitung>{ Wert = eArtUeberleitung.DatevNachKontenrahmen, BezeichnungKey = "Combobox-DatevNachKontenrahmen"},
                };
            }
        } // public static List<DataCombobox<eArtUeberleitung>> TableArtUeberleitung

        /// <summary>
        /// liefert die Tabelle für die Combobox (anstatt des Listendatentyps DataListArtUeberleitungFehlendeKonten)
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtUeberleitungFehlendeKonten>> TableArtUeberleitungFehlendeKonten
        {
            get
            {
                // This must list every member of eArtUeberleitungFehlendeKonten. A value without
                // an entry here has nothing to display in the selection field.
                return new List<DataCombobox<eArtUeberleitungFehlendeKonten>>
                {
                    new DataCombobox<eArtUeberleitungFehlendeKonten>{ Wert = eArtUeberleitungFehlendeKonten.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eArtUeberleitungFehlendeKonten>{ Wert = eArtUeberleitungFehlendeKonten.Unveraendert, BezeichnungKey = "Combobox-Unveraendert"},
                    new DataCombobox<eArtUeberleitungFehlendeKonten>{ Wert = eArtUeberleitungFehlendeKonten.Kontenlaenge, BezeichnungKey = "Combobox-Kontenlaenge"},
                    new DataCombobox<eArtUeberleitungFehlendeKonten>{ Wert = eArtUeberleitungFehlendeKonten.Sonderkonto, BezeichnungKey = "Combobox-Sonderkonto"},
                };
            }
        } // public static List<DataCombobox<eArtUeberleitungFehlendeKonten>> TableArtUeberleitungFehlendeKonten


        #region Properties


        /// <summary>
        /// This is the storage behind PrimaryKey. Generic code that works through IDataStammdaten
        /// reads and writes this field under the name PrimaryKey.
        /// </summary>
        private int datevFibuKontenueberleitungfdNr;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.datevfibukontenueberleitungfdnr
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int DatevFibuKontenueberleitungfdNr
        {
            get { return datevFibuKontenueberleitungfdNr; }
            // A change notification for IsModified is raised only when SetProperty reports a
            // changed value. Assigning the same value raises nothing.
            set { if (SetProperty(ref datevFibuKontenueberleitungfdNr, value)) OnPropertyChanged("IsModified");  }
        }


        /// <summary>
        /// This is the storage behind ForeignKey.
        /// </summary>
        private int fkMandantLfdNr;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.fkmandantlfdnr
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { if (SetProperty(ref fkMandantLfdNr, value)) OnPropertyChanged("IsModified");  }
        }


        private int nummer;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.nummer
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int Nummer
        {
            get { return nummer; }
            set { if (SetProperty(ref nummer, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungDeutsch;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungdeutsch
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            // Each language label also raises BezeichnungGlobal, because the displayed label may
            // come from this field. The setters for the other four languages follow the same
            // pattern.
            set { if (SetProperty(ref bezeichnungDeutsch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        private string bezeichnungEnglisch;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungenglisch
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungEnglisch
        {
            get { return bezeichnungEnglisch; }
            set { if (SetProperty(ref bezeichnungEnglisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        private string bezeichnungNiederlaendisch;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungniederlaendisch
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungNiederlaendisch
        {
            get { return bezeichnungNiederlaendisch; }
            set { if (SetProperty(ref bezeichnungNiederlaendisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        private string bezeichnungFranzoesisch;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungfranzoesisch
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungFranzoesisch
        {
            get { return bezeichnungFranzoesisch; }
            set { if (SetProperty(ref bezeichnungFranzoesisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        private string bezeichnungItalienisch;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungitalienisch
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungItalienisch
        {
            get { return bezeichnungItalienisch; }
            set { if (SetProperty(ref bezeichnungItalienisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        private int sachkontenlaengeSource;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.sachkontenlaengesource
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int SachkontenlaengeSource
        {
            get { return sachkontenlaengeSource; }
            // No range check is done here. Any int, including zero or a negative value, is stored
            // as given.
            set { if (SetProperty(ref sachkontenlaengeSource, value)) OnPropertyChanged("IsModified");  }
        }


        private int sachkontenlaengeTarget;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.sachkontenlaengetarget
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int SachkontenlaengeTarget
        {
            get { return sachkontenlaengeTarget; }
            set { if (SetProperty(ref sachkontenlaengeTarget, value)) OnPropertyChanged("IsModified");  }
        }

        /// <summary>
        /// Code-Werte der Property ArtUeberleitungDebitoren
        /// Mit ihnen wird im Programm gearbeitet. Die Zuordnung zu Anzeigetexten enthält die Liste.
        /// </summary>
        public enum eArtUeberleitungDebitoren
        { 
            /// <summary>
            /// With default Newtonsoft.Json settings, enums are written as their numbers.
            /// Renumbering a member therefore changes the meaning of stored records; add new
            /// members with new numbers.
            /// </summary>
            Keine = 0,
Kontenlaenge = 1,
        };

        private eArtUeberleitungDebitoren artUeberleitungDebitoren;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.artueberleitungdebitoren
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public eArtUeberleitungDebitoren ArtUeberleitungDebitoren
        {
            get { return artUeberleitungDebitoren; }
            set { if (SetProperty(ref artUeberleitungDebitoren, value)) OnPropertyChanged("IsModified");  }
        }

        /// <summary>
        /// Code-Werte der Property ArtUeberleitungKreditoren
        /// Mit ihnen wird im Programm gearbeitet. Die Zuordnung zu Anzeigetexten enthält die Liste.
        /// </summary>
        public enum eArtUeberleitungKreditoren
        { 
            Keine = 0,
Kontenlaenge = 1,
        };

        private eArtUeberleitungKreditoren artUeberleitungKreditoren;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.artueberleitungkreditoren
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public eArtUeberleitungKreditoren ArtUeberleitungKreditoren
        {
            get { return artUeberleitungKreditoren; }
            set { if (SetProperty(ref artUeberleitungKreditoren, value)) OnPropertyChanged("IsModified");  }
        }

        /// <summary>
        /// Code-Werte der Property ArtUeberleitung
        /// Mit ihnen wird im Programm gearbeitet. Die Zuordnung zu Anzeigetexten enthält die Liste.
        /// </summary>
        public enum eArtUeberleitung
        { 
            /// <summary>
            /// Zero is the not-yet-chosen state and is what Clear sets.
            /// </summary>
            Unbekannt = 0,
KontenrahmenNachDatev = 1,
DatevNachKontenrahmen = 2,
        };

        private eArtUeberleitung artUeberleitung;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.artueberleitung
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public eArtUeberleitung ArtUeberleitung
        {
            get { return artUeberleitung; }
            set { if (SetProperty(ref artUeberleitung, value)) OnPropertyChanged("IsModified");  }
        }

        /// <summary>
        /// Code-Werte der Property ArtUeberleitungFehlendeKonten
        /// Mit ihnen wird im Programm gearbeitet. Die Zuordnung zu Anzeigetexten enthält die Liste.
        /// </summary>
        public enum eArtUeberleitungFehlendeKonten
        { 
            /// <summary>
            /// Zero is the not-yet-chosen state and is what Clear sets. The other members are the
            /// choices offered in TableArtUeberleitungFehlendeKonten.
            /// </summary>
            Unbekannt = 0,
Unveraendert = 1,
Kontenlaenge = 2,
Sonderkonto = 3,
        };

        private eArtUeberleitungFehlendeKonten artUeberleitungFehlendeKonten;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.artueberleitungfehlendekonten
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public eArtUeberleitungFehlendeKonten ArtUeberleitungFehlendeKonten
        {
            get { return artUeberleitungFehlendeKonten; }
            set { if (SetProperty(ref artUeberleitungFehlendeKonten, value)) OnPropertyChanged("IsModified");  }
        }


        /// <summary>
        /// The shown code reads this value in no place that depends on
        /// ArtUeberleitungFehlendeKonten. It is reset, copied and compared like every other field.
        /// </summary>
        private int sonderkontoFehlendeKonten;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.sonderkontofehlendekonten
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int SonderkontoFehlendeKonten
        {
            get { return sonderkontoFehlendeKonten; }
            set { if (SetProperty(ref sonderkontoFehlendeKonten, value)) OnPropertyChanged("IsModified");  }
        }


        /// <summary>
        /// The five debtor and five creditor calculation values have the same shape and default to
        /// 0. They are not validated in this record.
        /// </summary>
        private int berechnungDebitorenWert01;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungdebitorenwert01
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungDebitorenWert01
        {
            get { return berechnungDebitorenWert01; }
            set { if (SetProperty(ref berechnungDebitorenWert01, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungDebitorenWert02;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungdebitorenwert02
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungDebitorenWert02
        {
            get { return berechnungDebitorenWert02; }
            set { if (SetProperty(ref berechnungDebitorenWert02, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungDebitorenWert03;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungdebitorenwert03
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungDebitorenWert03
        {
            get { return berechnungDebitorenWert03; }
            set { if (SetProperty(ref berechnungDebitorenWert03, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungDebitorenWert04;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungdebitorenwert04
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungDebitorenWert04
        {
            get { return berechnungDebitorenWert04; }
            set { if (SetProperty(ref berechnungDebitorenWert04, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungDebitorenWert05;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungdebitorenwert05
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungDebitorenWert05
        {
            get { return berechnungDebitorenWert05; }
            set { if (SetProperty(ref berechnungDebitorenWert05, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungKreditorenWert01;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungkreditorenwert01
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungKreditorenWert01
        {
            get { return berechnungKreditorenWert01; }
            set { if (SetProperty(ref berechnungKreditorenWert01, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungKreditorenWert02;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungkreditorenwert02
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungKreditorenWert02
        {
            get { return berechnungKreditorenWert02; }
            set { if (SetProperty(ref berechnungKreditorenWert02, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungKreditorenWert03;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungkreditorenwert03
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungKreditorenWert03
        {
            get { return berechnungKreditorenWert03; }
            set { if (SetProperty(ref berechnungKreditorenWert03, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungKreditorenWert04;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungkreditorenwert04
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungKreditorenWert04
        {
            get { return berechnungKreditorenWert04; }
            set { if (SetProperty(ref berechnungKreditorenWert04, value)) OnPropertyChanged("IsModified");  }
        }


        private int berechnungKreditorenWert05;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.berechnungkreditorenwert05
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public int BerechnungKreditorenWert05
        {
            get { return berechnungKreditorenWert05; }
            set { if (SetProperty(ref berechnungKreditorenWert05, value)) OnPropertyChanged("IsModified");  }
        }


        /// <summary>
        /// These three texts and the three values that follow are plain strings. They take part in
        /// IsModified and Copy but have no language variants and do not feed BezeichnungGlobal.
        /// </summary>
        private string bezeichnungText01;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungtext01
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungText01
        {
            get { return bezeichnungText01; }
            set { if (SetProperty(ref bezeichnungText01, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungText02;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungtext02
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungText02
        {
            get { return bezeichnungText02; }
            set { if (SetProperty(ref bezeichnungText02, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungText03;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungtext03
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungText03
        {
            get { return bezeichnungText03; }
            set { if (SetProperty(ref bezeichnungText03, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungWert01;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungwert01
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungWert01
        {
            get { return bezeichnungWert01; }
            set { if (SetProperty(ref bezeichnungWert01, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungWert02;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungwert02
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungWert02
        {
            get { return bezeichnungWert02; }
            set { if (SetProperty(ref bezeichnungWert02, value)) OnPropertyChanged("IsModified");  }
        }


        private string bezeichnungWert03;
        /// <summary>
        /// Diese Eigenschaft enthält den
        /// Listentype Listfibukontenueberleitung.bezeichnungwert03
        /// Achtung: im Dokusign muss manuell nach datevfibukontenueberleitungfdnr="9999" (pk) geändert werden!
        /// Hinweis: bitte BETRAG-Felder, die auf "0" gesetzt werden, können als NULL übergeben werden.
        /// </summary>
        public string BezeichnungWert03
        {
            get { return bezeichnungWert03; }
            set { if (SetProperty(ref bezeichnungWert03, value)) OnPropertyChanged("IsModified");  }
        }


        #endregion Properties
    } // public class DataFibuKontenueberleitung: BindableBase
} // namespace privoRo.Fibu
