/*
 * Represents one company row in a selectable list: a name, two int numbers and an IsSelected flag,
 * each set through SetProperty. The constructor clears to an empty name, zeros and not selected.
 * CopyFrom copies one instance or the first list entry, and resets on null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnFirmenlisteEnterprise : Global.BindableBase
    {
        public DataLohnFirmenlisteEnterprise()
        {
            Clear();
        }

        public void Clear()
        {
            BezeichnungBetrieb = "";
            Mandantennummer = 0;
            FkMandantLfdNr = 0;

            IsSelected = false;
        }

        public void CopyFrom(DataLohnFirmenlisteEnterprise source)
        {
            if (source == null)
            {// leeren
                Clear();
                return;
            }

            // hier die Instanzvariablen kopieren
            BezeichnungBetrieb = source.BezeichnungBetrieb;
            Mandantennummer = source.Mandantennummer;
            FkMandantLfdNr = source.FkMandantLfdNr;

            // The selection state is copied too, so a copy of a selected row is itself selected.
            IsSelected = source.IsSelected;
        }

        /// <summary>
        /// Only liste[0] counts; any later entries are ignored.
        /// </summary>
        public void CopyFrom(List<DataLohnFirmenlisteEnterprise> liste)
        {
            if (liste == null || liste.Count < 1)
            {
              Clear();
              return;
            }

            CopyFrom(liste[0]);
        }

        private int _fkMandantLfdNr;
        private int _mandantennummer;
        private bool _isSelected;
        private string _bezeichnungBetrieb;

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int Mandantennummer
        {
            get { return _mandantennummer; }
            set { SetProperty(ref _mandantennummer, value); }
        }

        /// <summary>
        /// Include writes BezeichnungBetrieb to JSON even when it holds the empty default.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string BezeichnungBetrieb
        {
            get { return _bezeichnungBetrieb; }
            set { SetProperty(ref _bezeichnungBetrieb, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
    }
}
