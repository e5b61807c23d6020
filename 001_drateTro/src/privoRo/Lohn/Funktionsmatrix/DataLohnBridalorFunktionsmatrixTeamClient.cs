/*
 * Extends the team record for the client with an old number, an error flag that drives
 * RowBackground, and a list of team employees. Clear and CopyFrom first let the base class handle
 * the team fields, then handle these additions.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixTeamClient : DataLohnBridalorFunktionsmatrixTeam, IGridViewRowColor
    {
        private int _nummerAlt;
        public int NummerAlt
        {
            get { return _nummerAlt; }
            set
            {
                SetProperty(ref _nummerAlt, value);
            }
        }
        private bool _isTeamFehlerhaft;
        public bool IsTeamFehlerhaft
        {
            get { return _isTeamFehlerhaft; }
            set
            {
                // Names RowBackground as a dependent property, because its getter reads
                // IsTeamFehlerhaft.
                SetPropertyEx(ref _isTeamFehlerhaft, value, "RowBackground", null, null, null, null);
            }
        }
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                if (this.IsTeamFehlerhaft)
                    return MyGlobalEnums.eColor.SchriftRot;
                else
                    return MyGlobalEnums.eColor.Schwarz;
            }
        }

        public List<DataLohnBridalorFunktionsmatrixTeamMitarbeiter> TableMitarbeiter { get; set; }

        public DataLohnBridalorFunktionsmatrixTeamClient()
        {
            // The list is created before Clear runs, so Clear empties an existing list instead of
            // finding it null.
            TableMitarbeiter = new List<DataLohnBridalorFunktionsmatrixTeamMitarbeiter>();
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            NummerAlt = 0;
            IsTeamFehlerhaft = false;
            // The null check covers a TableMitarbeiter that has been set to null through its
            // public setter.
            TableMitarbeiter?.Clear();
        }
        public void CopyFrom(DataLohnBridalorFunktionsmatrixTeamClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            this.NummerAlt = source.NummerAlt;
            this.IsTeamFehlerhaft = source.IsTeamFehlerhaft;
            // Replaces the contents of this list with the source's entries. The two instances keep
            // separate List objects, so later adds or removes on one list do not reach the other.
            TableMitarbeiter.Clear();
            this.TableMitarbeiter.AddRange(source.TableMitarbeiter);
        }

        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixTeamClient> liste)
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
