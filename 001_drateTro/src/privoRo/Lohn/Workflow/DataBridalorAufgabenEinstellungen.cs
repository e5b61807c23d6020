/*
 * Holds a set of task settings: a sequence number, a group key and a list of topics for free
 * tasks, with the numbers raising change notifications through SetProperty. The constructor
 * creates the list once and then resets everything through Clear. CopyFrom takes values from a
 * single source or from the first element of a list, and falls back to Clear on null or empty
 * input.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Workflow
{
    public class DataBridalorAufgabenEinstellungen : BindableBaseBezeichnung
    {
        public DataBridalorAufgabenEinstellungen()
        {
            // The list must exist before Clear runs, because Clear empties it.
            TableThemenFreieAufgaben = new List<DataAufgabeThema>();
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            this.BridalorAufgabenEinstellungenLfdNr = 0;
            this.FkBridalorMandantGruppeLfdNr = 0;
            this.TableThemenFreieAufgaben.Clear();
        }

        public void CopyFrom(DataBridalorAufgabenEinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            this.BridalorAufgabenEinstellungenLfdNr = source.BridalorAufgabenEinstellungenLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // The target keeps its own list instance. Clearing it first stops entries from piling
            // up across repeated copies.
            this.TableThemenFreieAufgaben.Clear();
            this.TableThemenFreieAufgaben.AddRange(source.TableThemenFreieAufgaben);
        }

        public void CopyFrom(System.Collections.Generic.List<DataBridalorAufgabenEinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first entry counts. With three entries, the values come from liste[0] and
            // the rest are ignored.
            this.CopyFrom(liste[0]);
        }

        private int _bridalorAufgabenEinstellungenLfdNr;
        public int BridalorAufgabenEinstellungenLfdNr
        {
            get { return _bridalorAufgabenEinstellungenLfdNr; }
            set { SetProperty(ref _bridalorAufgabenEinstellungenLfdNr, value); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// Clear and CopyFrom call methods on this list, so it must not be set to null.
        /// </summary>
        public List<DataAufgabeThema> TableThemenFreieAufgaben { get; set; }
    }
}
