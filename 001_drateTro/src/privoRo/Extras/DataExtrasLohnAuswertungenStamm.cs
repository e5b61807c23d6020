/*
 * Describes one evaluation master record: a running number, a client key, an evaluation template,
 * a kind from eArt and the list of license rights it requires. Name handling comes from
 * BindableBaseBezeichnung. Clear and CopyFrom keep the same rights list object and only replace
 * its contents. TableArt supplies the eArt choices for a combo box.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Extras
{
    public class DataExtrasLohnAuswertungenStamm : Global.BindableBaseBezeichnung
    {
        private int _bridalorAuswertungenStammLfdNr;
        private int _fkMandantLfdNr;
        private MyGlobalEnums.eAuswertungTemplate _auswertung;
        private eArt _art;

        public enum eArt
        {
            Unbekannt = 0,
            Lohnarchiv = 1,
            Personalakte = 2
        }

        public DataExtrasLohnAuswertungenStamm()
        {
            // The list must exist before Clear runs, because Clear empties it by calling its own
            // Clear method.
            ErforderlicheRechteLizenz = [];
            Clear();
        }

        /// <summary>
        /// Because this method is virtual and is called from the constructor, an override runs
        /// before the derived class's constructor body has executed.
        /// </summary>
        public virtual void Clear()
        {
            ClearBezeichnung();
            BridalorAuswertungenStammLfdNr = 0;
            FkMandantLfdNr = 0;
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Unbekannt;
            Art = eArt.Unbekannt;
            ErforderlicheRechteLizenz.Clear();
        }

        public void CopyFrom(DataExtrasLohnAuswertungenStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The inherited part is copied first through BindableBaseBezeichnung; the fields of
            // this class follow.
            base.CopyFrom(source);

            BridalorAuswertungenStammLfdNr = source.BridalorAuswertungenStammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Auswertung = source.Auswertung;
            Art = source.Art;
            // Clearing before AddRange replaces the contents instead of appending to them: copying
            // [3, 5] onto an instance holding [7] leaves [3, 5].
            ErforderlicheRechteLizenz.Clear();
            ErforderlicheRechteLizenz.AddRange(source.ErforderlicheRechteLizenz);
        }

        public void CopyFrom(List<DataExtrasLohnAuswertungenStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorAuswertungenStammLfdNr
        {
            get { return _bridalorAuswertungenStammLfdNr; }
            set { SetProperty(ref _bridalorAuswertungenStammLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public MyGlobalEnums.eAuswertungTemplate Auswertung
        {
            get { return _auswertung; }
            set { SetProperty(ref _auswertung, value); }
        }

        public eArt Art
        {
            get { return _art; }
            set { SetProperty(ref _art, value); }
        }

        public List<int> ErforderlicheRechteLizenz { get; set; }

        /// <summary>
        /// Builds a new list on every access, with one entry per eArt value in declaration order.
        /// Each entry carries a key for its display text, not the text itself.
        /// </summary>
        public static List<DataCombobox<eArt>> TableArt
        {
            get
            {
                return
                [
                    new DataCombobox<eArt>
                    {
                        Wert = eArt.Unbekannt,
                        BezeichnungKey = "Combobox-Unbekannt"
                    },
                    new DataCombobox<eArt>
                    {
                        Wert = eArt.Lohnarchiv,
                        BezeichnungKey = "Combobox-Lohnarchiv"
                    },
                    new DataCombobox<eArt>
                    {
                        Wert = eArt.Personalakte,
                        BezeichnungKey = "Combobox-Personalakte"
                    }
                ];
            }
        }
    }
}
