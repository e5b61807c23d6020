/*
 * Records one movement of a work equipment item as a bindable record: foreign keys to the item,
 * the employee, the client group and a location, a date, an expected return date, the movement
 * kind, the resulting item status and a free-text remark. Clear defines the empty state of zeros,
 * DateTime.MinValue, Unbekannt and an empty remark, and the constructor and the null path of
 * CopyFrom both go through it. CopyFrom assigns every value through its property setter. The
 * derived Client class adds no members of its own.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Arbeitsmittel
{
    /// <summary>
    /// One movement of a work equipment item: handed out to, returned by or written off for an
    /// employee on a date, with the item's status after it.
    /// </summary>
    public class DataArbeitsmittelTransaktion : BindableBase
    {
        private int _arbeitsmittelTransaktionLfdNr;
        private int _fkArbeitsmittelStammArbeitsmittelLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkArbeitsmittelStammStandortLfdNr;
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset date is DateTime.MinValue after Clear
        /// rather than null, and a reader looking for a missing date has to compare against
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _datum;
        private DateTime _datumVoraussichtlicheRueckgabe;
        private eArtTransaktion _artTransaktion;
        /// <summary>
        /// The status uses the enum nested in DataArbeitsmittelStammArbeitsmittel, so a movement
        /// holds the item status in the same value set as the item itself.
        /// </summary>
        private DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel _statusTransaktion;
        /// <summary>
        /// Starting from an empty string means a new instance has an empty remark rather than null;
        /// CopyFrom still takes over whatever the source holds.
        /// </summary>
        private string _bemerkung = "";

        /// <summary>
        /// Unbekannt is fixed at 0, so a default value and Clear both give it; Ausgabe, Rueckgabe
        /// and Abgang follow as 1, 2 and 3.
        /// </summary>
        public enum eArtTransaktion
        {
            Unbekannt = 0,
            Ausgabe,
            Rueckgabe,
            Abgang,
        }

        public DataArbeitsmittelTransaktion()
        {
            Clear();
        }

        public void Clear()
        {
            ArbeitsmittelTransaktionLfdNr = 0;
            FkArbeitsmittelStammArbeitsmittelLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkArbeitsmittelStammStandortLfdNr = 0;
            Datum = DateTime.MinValue;
            DatumVoraussichtlicheRueckgabe = DateTime.MinValue;
            ArtTransaktion = eArtTransaktion.Unbekannt;
            StatusTransaktion = DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel.Unbekannt;
            // Uses the same empty string as the field initializer, so a cleared instance and a new
            // one look the same.
            Bemerkung = "";
        }

        /// <summary>
        /// A null source resets this movement.
        /// </summary>
        public void CopyFrom(DataArbeitsmittelTransaktion source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Every value is copied, including the running number, so the target becomes the same
            // movement rather than a new one. When a field is added, it has to be added here and
            // in Clear alike.
            ArbeitsmittelTransaktionLfdNr = source.ArbeitsmittelTransaktionLfdNr;
            FkArbeitsmittelStammArbeitsmittelLfdNr = source.FkArbeitsmittelStammArbeitsmittelLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkArbeitsmittelStammStandortLfdNr = source.FkArbeitsmittelStammStandortLfdNr;
            // DateTime is a value type, so each date is copied by value.
            Datum = source.Datum;
            DatumVoraussichtlicheRueckgabe = source.DatumVoraussichtlicheRueckgabe;
            ArtTransaktion = source.ArtTransaktion;
            StatusTransaktion = source.StatusTransaktion;
            Bemerkung = source.Bemerkung;
        }

        public int ArbeitsmittelTransaktionLfdNr
        {
            get => _arbeitsmittelTransaktionLfdNr;
            set => SetProperty(ref _arbeitsmittelTransaktionLfdNr, value);
        }

        public int FkArbeitsmittelStammArbeitsmittelLfdNr
        {
            get => _fkArbeitsmittelStammArbeitsmittelLfdNr;
            set => SetProperty(ref _fkArbeitsmittelStammArbeitsmittelLfdNr, value);
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkArbeitsmittelStammStandortLfdNr
        {
            get => _fkArbeitsmittelStammStandortLfdNr;
            set => SetProperty(ref _fkArbeitsmittelStammStandortLfdNr, value);
        }

        public DateTime Datum
        {
            get => _datum;
            set => SetProperty(ref _datum, value);
        }

        public DateTime DatumVoraussichtlicheRueckgabe
        {
            get => _datumVoraussichtlicheRueckgabe;
            set => SetProperty(ref _datumVoraussichtlicheRueckgabe, value);
        }

        public eArtTransaktion ArtTransaktion
        {
            get => _artTransaktion;
            set => SetProperty(ref _artTransaktion, value);
        }

        public DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel StatusTransaktion
        {
            get => _statusTransaktion;
            set => SetProperty(ref _statusTransaktion, value);
        }

        public string Bemerkung
        {
            get => _bemerkung;
            set => SetProperty(ref _bemerkung, value);
        }
    }

    /// <summary>
    /// A movement as the item's history lists it; removing one sends it back as the transaction.
    /// </summary>
    public class DataArbeitsmittelTransaktionClient : DataArbeitsmittelTransaktion
    {
    }
}
