/*
 * Base record for a function-matrix team: its running key, Mandant key, number and short name, on
 * top of the inherited Bezeichnung data. Clear is virtual so a derived class can extend it, and
 * both the constructor and Clear delegate to the private ClearThis. CopyFrom copies the inherited
 * part through base.CopyFrom before the team fields.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixTeam : BindableBaseBezeichnung
    {
        private int _bridalorFunktionsmatrixTeamLfdNr;
        public int BridalorFunktionsmatrixTeamLfdNr
        {
            get { return _bridalorFunktionsmatrixTeamLfdNr; }
            set
            {
                SetProperty(ref _bridalorFunktionsmatrixTeamLfdNr, value);
            }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        private int _nummer;
        public int Nummer
        {
            get { return _nummer; }
            set
            {
                SetProperty(ref _nummer, value);
            }
        }

        private string _kurzname = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Kurzname
        {
            get { return _kurzname; }
            set
            {
                SetProperty(ref _kurzname, value);
            }
        }

        public DataLohnBridalorFunktionsmatrixTeam()
        {
            // Calls the non-virtual ClearThis instead of Clear, so a derived override of Clear
            // does not run before the derived constructor has set up its own fields.
            ClearThis();
        }

        public virtual void Clear()
        {
            ClearThis();
        }
        private void ClearThis()
        {
            ClearBezeichnung();
            BridalorFunktionsmatrixTeamLfdNr = 0;
            FkMandantLfdNr = 0;
            Nummer = 0;
            Kurzname = "";
        }

        /// <summary>
        /// Clear is virtual here, so for a derived instance a null source also runs the derived
        /// override and resets that class's extra state.
        /// </summary>
        public void CopyFrom(DataLohnBridalorFunktionsmatrixTeam source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            BridalorFunktionsmatrixTeamLfdNr = source.BridalorFunktionsmatrixTeamLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Nummer = source.Nummer;
            Kurzname = source.Kurzname;
        }

        /// <summary>
        /// Copies liste[0] only; a null or empty list clears this instance.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixTeam> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
    }
}
