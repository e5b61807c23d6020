/*
 * Holds one row that ties a client and a posting-voucher configuration together under an
 * Unternehmensnummer, with change notification for data binding. The constructor and Clear set
 * every field to 0, and the CopyFrom overloads fill the object from another instance or from the
 * first entry of a list. Any null or empty source resets the object instead of leaving old values
 * behind.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Finanzbuchhaltung
{
    /// <summary>
    /// Links a client (FkMandantLfdNr) to a posting-voucher configuration
    /// (FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr) under an Unternehmensnummer. The LfdNr and
    /// Fk fields use 0 for unset.
    /// </summary>
    public class DataBridalorFinanzbuchhaltung : BindableBase
    {
        #region Eigenschaften

        /// <summary>
        /// Backing fields; each is written only through its property, so every change goes through
        /// SetProperty.
        /// </summary>
        private int _bridalorFinanzbuchhaltungLfdNr;
        private int _unternehmensnummer;
        private int _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr;
        private int _fkMandantLfdNr;

        #endregion

        #region Konstruktor und Methoden

        /// <summary>
        /// Clear runs here, so a new instance starts in the same all-zero state that Clear produces
        /// later.
        /// </summary>
        public DataBridalorFinanzbuchhaltung() { Clear(); }

        public void Clear()
        {
            BridalorFinanzbuchhaltungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr = 0;
            Unternehmensnummer = 0;
        }

        /// <summary>
        /// Copies field by field into this instance, so existing bindings to it stay valid.
        /// </summary>
        public void CopyFrom(DataBridalorFinanzbuchhaltung source)
        {
            // A null source resets to zeros rather than throwing, so callers can pass a failed
            // lookup result directly.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorFinanzbuchhaltungLfdNr = source.BridalorFinanzbuchhaltungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr = source.FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr;
            Unternehmensnummer = source.Unternehmensnummer;
        }

        /// <summary>
        /// Only liste[0] is read and any further entries are ignored; for example, a list of three
        /// rows copies only the first row's four values.
        /// </summary>
        public void CopyFrom(List<DataBridalorFinanzbuchhaltung> liste)
        {
            // A null or empty list clears the object, the same as a null single source.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        #endregion

        #region Öffentliche Properties

        /// <summary>
        /// Like the other properties, the setter goes through SetProperty from BindableBase rather
        /// than assigning the field directly.
        /// </summary>
        public int BridalorFinanzbuchhaltungLfdNr
        {
            get { return _bridalorFinanzbuchhaltungLfdNr; }
            set { SetProperty(ref _bridalorFinanzbuchhaltungLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr
        {
            get { return _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr; }
            set { SetProperty(ref _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr, value); }
        }

        public int Unternehmensnummer
        {
            get { return _unternehmensnummer; }
            set { SetProperty(ref _unternehmensnummer, value); }
        }

        #endregion
    }
}
