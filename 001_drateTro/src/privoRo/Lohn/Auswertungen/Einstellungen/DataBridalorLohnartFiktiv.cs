/*
 * Describes a fictitious wage type with a number, a link to a client group and a special function
 * taken from eSonderfunktion, on top of the base-class data. Clear, which the constructor also
 * runs, sets the numbers to 0 and the special function to Keine. CopyFrom copies from another
 * instance or from the first list item, and clears on null or empty input. TableSonderfunktion
 * supplies the choices for the special function as pairs of a value and a text key.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataBridalorLohnartFiktiv : BindableBaseBezeichnung
    {

        private int _bridalorLohnartFiktivLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _nummer;
        private eSonderfunktion _sonderfunktion;


        /// <summary>
        /// The values are fixed at 0 and 1. Keine is 0, so it is both default(eSonderfunktion) and
        /// the value Clear sets.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine = 0,
            Jahresbonus = 1,
        }


        public DataBridalorLohnartFiktiv()
        {
            Clear();
        }


        public void Clear()
        {
            ClearBezeichnung();

            BridalorLohnartFiktivLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Nummer = 0;
            Sonderfunktion = eSonderfunktion.Keine;
        }


        /// <summary>
        /// Null clears instead of throwing. Otherwise the base data comes first through
        /// base.CopyFrom, followed by the four fields declared in this class.
        /// </summary>
        public void CopyFrom(DataBridalorLohnartFiktiv source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            BridalorLohnartFiktivLfdNr = source.BridalorLohnartFiktivLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Nummer = source.Nummer;
            Sonderfunktion = source.Sonderfunktion;
        }


        /// <summary>
        /// Only the first item is taken, and a null or empty list resets the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorLohnartFiktiv> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        public int BridalorLohnartFiktivLfdNr
        {
            get { return _bridalorLohnartFiktivLfdNr; }
            set { SetProperty(ref _bridalorLohnartFiktivLfdNr, value); }
        }


        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }


        public int Nummer
        {
            get { return _nummer; }
            set { SetProperty(ref _nummer, value); }
        }


        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { SetProperty(ref _sonderfunktion, value); }
        }


        /// <summary>
        /// Builds a new list on every read, so a caller can change the returned list without
        /// affecting later reads. Each enum value appears once, paired with its text key.
        /// </summary>
        public static List<DataCombobox<eSonderfunktion>> TableSonderfunktion
        {
            get
            {
                return new List<DataCombobox<eSonderfunktion>>()
                {
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eSonderfunktion>() { Wert = eSonderfunktion.Jahresbonus, BezeichnungKey = "Combobox-Jahresbonus" },
                };
            }
        }


    }
}
