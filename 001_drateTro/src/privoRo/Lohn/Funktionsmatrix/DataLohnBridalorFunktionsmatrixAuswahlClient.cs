/*
 * Holds one row of a team selection for display: a team key, two text labels and an error flag
 * that sets the row color. Setting IsTeamFehlerhaft also raises a change notice for RowBackground,
 * so a bound grid can redraw the row. Clear resets every field and the constructor calls it; both
 * CopyFrom overloads either copy values in or fall back to Clear.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixAuswahlClient : BindableBase, IGridViewRowColor
    {
        private int _fkBridalorFunktionsmatrixTeamLfdNr;
        public int FkBridalorFunktionsmatrixTeamLfdNr
        {
            get { return _fkBridalorFunktionsmatrixTeamLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixTeamLfdNr, value);
            }
        }
        private bool _isTeamFehlerhaft;
        public bool IsTeamFehlerhaft
        {
            get { return _isTeamFehlerhaft; }
            set
            {
                // The result of SetProperty decides whether the extra RowBackground notice is
                // sent, so RowBackground is announced only when the setter reports a change.
                // RowBackground has no backing field or setter of its own, so this is the only
                // place its new color is signalled.
                if (SetProperty(ref _isTeamFehlerhaft, value))
                    OnPropertyChanged("RowBackground");
            }
        }

        private string _bezeichnungSpalte = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BezeichnungSpalte
        {
            get { return _bezeichnungSpalte; }
            set
            {
                SetProperty(ref _bezeichnungSpalte, value);
            }
        }
        private string _bezeichnungZelle = "";
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BezeichnungZelle
        {
            get { return _bezeichnungZelle; }
            set
            {
                SetProperty(ref _bezeichnungZelle, value);
            }
        }

        /// <summary>
        /// Computed from IsTeamFehlerhaft alone: true gives SchriftRot and false gives Schwarz, so
        /// a freshly constructed or cleared row shows Schwarz.
        /// </summary>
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

        public DataLohnBridalorFunktionsmatrixAuswahlClient()
        {
            Clear();
        }

        public void Clear()
        {
            FkBridalorFunktionsmatrixTeamLfdNr = 0;
            IsTeamFehlerhaft = false;
            BezeichnungSpalte = "";
            BezeichnungZelle = "";
        }
        public void CopyFrom(DataLohnBridalorFunktionsmatrixAuswahlClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            FkBridalorFunktionsmatrixTeamLfdNr = source.FkBridalorFunktionsmatrixTeamLfdNr;
            BezeichnungSpalte = source.BezeichnungSpalte;
            BezeichnungZelle = source.BezeichnungZelle;
            IsTeamFehlerhaft = source.IsTeamFehlerhaft;
        }

        /// <summary>
        /// A null or empty list resets this instance through Clear; otherwise only the first
        /// element is copied and later entries are ignored. For example, a list of three rows
        /// leaves this instance with the values at index 0.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixAuswahlClient> liste)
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
