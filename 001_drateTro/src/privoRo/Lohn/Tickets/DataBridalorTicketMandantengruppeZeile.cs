/*
 * A bindable record of four integer keys, BridalorTicketMandantengruppeZeileLfdNr and three Fk
 * values, each kept in a backing field and set through SetProperty. The constructor runs Clear,
 * which sets all four to 0. CopyFrom copies all four from another instance, and the list overload
 * copies from the first element only.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketMandantengruppeZeile : BindableBase
    {

        private int _bridalorTicketMandantengruppeZeileLfdNr;
        private int _fkBridalorTicketMandantengruppeLfdNr;
        private int _fkMandantLfdNr;
        private int _fkBridalorTicketLfdNr;

        public DataBridalorTicketMandantengruppeZeile()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorTicketMandantengruppeZeileLfdNr = 0;
            FkBridalorTicketMandantengruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
        }

        /// <summary>
        /// A null source gives the same result as Clear, with all four keys at 0, rather than an
        /// exception. Otherwise every key is overwritten, so nothing from the previous state
        /// survives.
        /// </summary>
        public void CopyFrom(DataBridalorTicketMandantengruppeZeile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketMandantengruppeZeileLfdNr = source.BridalorTicketMandantengruppeZeileLfdNr;
            FkBridalorTicketMandantengruppeLfdNr = source.FkBridalorTicketMandantengruppeLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
        }

        /// <summary>
        /// Only liste[0] is copied: with a list of two rows, the second is ignored. A null or empty
        /// list, or a null first element, leaves all keys at 0.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketMandantengruppeZeile> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorTicketMandantengruppeZeileLfdNr
        {
            get { return _bridalorTicketMandantengruppeZeileLfdNr; }
            set { SetProperty(ref _bridalorTicketMandantengruppeZeileLfdNr, value); }
        }

        public int FkBridalorTicketMandantengruppeLfdNr
        {
            get { return _fkBridalorTicketMandantengruppeLfdNr; }
            set { SetProperty(ref _fkBridalorTicketMandantengruppeLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { SetProperty(ref _fkBridalorTicketLfdNr, value); }
        }
    }
}
