/*
 * Holds one link record for a ticket processing note: four integer keys that tie it to a ticket, a
 * client group and a pre-entry processing note, and no other data. The constructor runs Clear, so
 * each instance starts with all keys at 0. Both CopyFrom overloads fall back to Clear on null or
 * empty input instead of throwing. Every setter goes through the inherited SetProperty and passes
 * the property name as a string literal.
 */
using privoRo.Global;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketBearbeitungshinweis : BindableBase
    {
        public DataBridalorTicketBearbeitungshinweis()
        {
            Clear();
        }

        #region Methoden
        /// <summary>
        /// Zero is the value each key takes when nothing is loaded. The fields are already 0 by
        /// default, so this call only changes something when an instance is reused.
        /// </summary>
        public void Clear()
        {
            BridalorTicketBearbeitungshinweisLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = 0;
        }
        public void CopyFrom(DataBridalorTicketBearbeitungshinweis source)
        {
            // A null source resets the target rather than leaving old keys behind, so
            // CopyFrom(null) has the same effect as Clear().
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketBearbeitungshinweisLfdNr = source.BridalorTicketBearbeitungshinweisLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr = source.FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;
        }
        public void CopyFrom(System.Collections.Generic.List<DataBridalorTicketBearbeitungshinweis> liste)
        {
            // Only the first element is used: a list of three records copies liste[0] and ignores
            // the other two, while null or an empty list clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Daten des Datasets
        private int _fkBridalorTicketLfdNr;
        private int _bridalorTicketBearbeitungshinweisLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr;

        /// <summary>
        /// LFD-Nummer Ticket-Bearbeitungshinweis (für UPDATE-Parameter)
        /// </summary>
        public int BridalorTicketBearbeitungshinweisLfdNr
        {
            get { return _bridalorTicketBearbeitungshinweisLfdNr; }
            // The name string is a literal, so renaming the property does not update it.
            set { SetProperty(ref _bridalorTicketBearbeitungshinweisLfdNr, value, "BridalorTicketBearbeitungshinweisLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket
        /// </summary>
        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { SetProperty(ref _fkBridalorTicketLfdNr, value, "FkBridalorTicketLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Mandant-Gruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_MONATSDATEN_VORERFASSUNG_MAIN-Bearbeitungshinweis
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr, value, "FkLohnMonatsdatenVorerfassungBearbeitungshinweisLfdNr"); }
        }
        #endregion
    }
}
