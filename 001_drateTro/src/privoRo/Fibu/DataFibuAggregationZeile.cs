/*
 * Represents one aggregation row that assigns an account number to a row number within a category
 * and tags it with a function from eKontenfunktion. It uses the same shadow-snapshot scheme as the
 * category: CopyFrom and deserialization snapshot the five persisted fields via Copy, and
 * IsModified compares them. The two description properties are for display only, so they are
 * excluded from JSON, not copied and not compared.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Fibu
{
    /**
     * @class DataFibuAggregationZeile
     * @brief Datenklasse für die SQLTabelle "Tab_Fibu_Aggregation_Zeile"
     *
     * - Zeile: Zu welcher Zeile im Stellenbereich (z.B. zu welcher Zeile für Brutto-Saldo) gehört das Konto.
     */
    public class DataFibuAggregationZeile : BindableBase, IDataStammdaten<DataFibuAggregationZeile>
    {
        /// <summary>
        /// Thirteen functions, each with a German label in TableKontenfunktionen; KontoImmer is the
        /// value Clear assigns.
        /// </summary>
        public enum eKontenfunktion
        {
            KontoImmer,
            KontoImmerNegativ,
            KontoNurBeiSoll,
            KontoNurBeiHaben,
            QuerverweisUStSoll,
            QuerverweisUStHaben,
            QuerverweisJahresueberschuss,
            DebitorenSoll,
            DebitorenHaben,
            KreditorenSoll,
            KreditorenHaben,
            ZeilePositiv,
            ZeileNegativ
        }

        private int datevFibuAggregationZeileLfdNr;
        private int datevFibuAggregationKategorieLfdNr;
        private int konto;
        /// <summary>
        /// JsonIgnore keeps the display texts out of serialization, so a deserialized instance
        /// keeps the empty strings set by the constructor's Clear until something assigns them.
        /// </summary>
        [JsonIgnore]
        private string kontenbezeichnung;
        [JsonIgnore]
        private string kategoriebezeichnung;
        private int zeile;
        private eKontenfunktion kontenfunktion;

        //-----------------------------------------------------

        [JsonIgnore]
        private DataFibuAggregationZeile _shadowCopy; //Original mit Änderungen von Client
        //-----------------------------------------------------
        //Konstruktor
        //-----------------------------------------------------

        public DataFibuAggregationZeile()
        {
            Clear();
        }
        /// <summary>
        /// Clear also blanks the two display texts, which Copy never transfers.
        /// </summary>
        public void Clear()
        {
            DatevFibuAggregationZeileLfdNr = 0;
            DatevFibuAggregationKategorieLfdNr = 0;
            Konto = 0;
            Zeile = 0;
            Kontenfunktion = eKontenfunktion.KontoImmer;
            Kontenbezeichnung = "";
            Kategoriebezeichnung = "";
        }

        #region Implementierung IData-Interface

        [JsonIgnore]
        public int PrimaryKey
        {
            get => DatevFibuAggregationZeileLfdNr;
            set => DatevFibuAggregationZeileLfdNr = value;
        }
        [JsonIgnore]
        public int ForeignKey
        {
            get => DatevFibuAggregationKategorieLfdNr;
            set => DatevFibuAggregationKategorieLfdNr = value;
        }
        /// <summary>
        /// Takes the five persisted fields from source into both this instance and the snapshot, so
        /// IsModified is false afterwards; the display texts of this instance keep their previous
        /// values.
        /// </summary>
        public void CopyFrom(DataFibuAggregationZeile source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuAggregationZeile();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                {
                    return false;
                }
                // Only the five persisted fields count, so editing Kontenbezeichnung or
                // Kategoriebezeichnung never makes the row modified.
                return (
                        (DatevFibuAggregationZeileLfdNr != _shadowCopy.DatevFibuAggregationZeileLfdNr)
                    || (DatevFibuAggregationKategorieLfdNr != _shadowCopy.DatevFibuAggregationKategorieLfdNr)
                    || (Konto != _shadowCopy.Konto)
                    || (Zeile != _shadowCopy.Zeile)
                    || (Kontenfunktion != _shadowCopy.Kontenfunktion)
                    );
            }
        }
        /// <summary>
        /// Snapshots the state just read from JSON so that a loaded row starts unmodified.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuAggregationZeile();
            }
            Copy(_shadowCopy, this);
        }
        public void Copy(DataFibuAggregationZeile target, DataFibuAggregationZeile source)
        {
            target.DatevFibuAggregationZeileLfdNr = source.DatevFibuAggregationZeileLfdNr;
            target.DatevFibuAggregationKategorieLfdNr = source.DatevFibuAggregationKategorieLfdNr;
            target.Konto = source.Konto;
            target.Zeile = source.Zeile;
            target.Kontenfunktion = source.Kontenfunktion;
        }
        #endregion

        /// <summary>
        /// Unlike the category class, these setters raise only their own notification. IsModified
        /// is recomputed on each read, but no notification announces that it changed.
        /// </summary>
        public int DatevFibuAggregationZeileLfdNr
        {
            get => datevFibuAggregationZeileLfdNr;
            set { SetProperty(ref datevFibuAggregationZeileLfdNr, value); }
        }

        public int DatevFibuAggregationKategorieLfdNr
        {
            get => datevFibuAggregationKategorieLfdNr;
            set { SetProperty(ref datevFibuAggregationKategorieLfdNr, value); }
        }

        public int Konto
        {
            get => konto;
            set { SetProperty(ref konto, value); }
        }

        public string Kontenbezeichnung
        {
            get => kontenbezeichnung;
            set { SetProperty(ref kontenbezeichnung, value); }
        }
        public string Kategoriebezeichnung
        {
            get => kategoriebezeichnung;
            set { SetProperty(ref kategoriebezeichnung, value); }
        }

        public int Zeile
        {
            get => zeile;
            set { SetProperty(ref zeile, value); }
        }

        public eKontenfunktion Kontenfunktion
        {
            get => kontenfunktion;
            set { SetProperty(ref kontenfunktion, value); }
        }

        /// <summary>
        /// Builds a new list on each access, and the entries carry only German labels; for example,
        /// KontoImmerNegativ is labelled as always counted with the factor -1.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eKontenfunktion>> TableKontenfunktionen => new List<DataCombobox<eKontenfunktion>>()
        {
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KontoImmer, BezeichnungDeutsch="immer berücksichtigen"},
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KontoImmerNegativ, BezeichnungDeutsch="immer berücksichtigen (x -1)" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KontoNurBeiSoll, BezeichnungDeutsch="nur bei Soll Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KontoNurBeiHaben, BezeichnungDeutsch="nur bei Haben Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.QuerverweisUStSoll, BezeichnungDeutsch="USt-Saldo bei Forderung" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.QuerverweisUStHaben, BezeichnungDeutsch="USt-Saldo bei Verbindlichkeit" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.QuerverweisJahresueberschuss, BezeichnungDeutsch="Jahresüberschuss" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.DebitorenSoll, BezeichnungDeutsch="Debitoren Soll-Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.DebitorenHaben, BezeichnungDeutsch="Debitoren Haben-Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KreditorenSoll, BezeichnungDeutsch="Kreditoren Soll-Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.KreditorenHaben, BezeichnungDeutsch="Kreditoren Haben-Saldo" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.ZeilePositiv, BezeichnungDeutsch="Zeile positiv" },
            new DataCombobox<eKontenfunktion>() {Wert=eKontenfunktion.ZeileNegativ, BezeichnungDeutsch="Zeile negativ" }
        };
    }
}
