/*
 * Holds one employee's assignment to a team in a function matrix, with the employee's short name,
 * number, business name, role and active and selected flags. The constructor and Clear reset all
 * fields, and CopyFrom copies every field, including the UI selection flag. The list overload of
 * CopyFrom can optionally keep the current values when the list is empty. TablePosition supplies
 * the role values with label keys for a selection list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Funktionsmatrix
{
    /// <summary>
    /// Derives from BindableBase, so every property setter goes through SetProperty for change
    /// notification.
    /// </summary>
    public class DataLohnBridalorFunktionsmatrixTeamMitarbeiter : BindableBase
    {
        #region Eigenschaften

        private int _bridalorFunktionsmatrixTeamMitarbeiterLfdNr;
        private int _fkBridalorFunktionsmatrixTeamLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private string _mitarbeiterKurzname = "";
        private int _mitarbeiternummer;
        private string _bezeichnungBetrieb = "";
        /// <summary>
        /// Starts as Hauptverantwortlicher, the enum's zero value, which is also the value Clear
        /// sets.
        /// </summary>
        private ePosition _position;
        private bool _isAktiv;
        /// <summary>
        /// Stored and copied like the data fields, so CopyFrom also carries over a row's selection
        /// state.
        /// </summary>
        private bool _isSelected;

        #endregion

        #region Konstruktor und Methoden

        /// <summary>
        /// Clear runs here, so a new instance starts in the state that Clear produces later.
        /// </summary>
        public DataLohnBridalorFunktionsmatrixTeamMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Resets every field, including IsSelected, so a cleared row is also deselected.
        /// </summary>
        public void Clear()
        {
            BridalorFunktionsmatrixTeamMitarbeiterLfdNr = 0;
            FkBridalorFunktionsmatrixTeamLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            MitarbeiterKurzname = "";
            Mitarbeiternummer = 0;
            BezeichnungBetrieb = "";
            Position = ePosition.Hauptverantwortlicher;
            IsAktiv = false;
            IsSelected = false;
        }

        /// <summary>
        /// A null source clears all fields; otherwise every field is copied, including IsAktiv and
        /// IsSelected.
        /// </summary>
        public void CopyFrom(DataLohnBridalorFunktionsmatrixTeamMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorFunktionsmatrixTeamMitarbeiterLfdNr = source.BridalorFunktionsmatrixTeamMitarbeiterLfdNr;
            FkBridalorFunktionsmatrixTeamLfdNr = source.FkBridalorFunktionsmatrixTeamLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            MitarbeiterKurzname = source.MitarbeiterKurzname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            BezeichnungBetrieb = source.BezeichnungBetrieb;
            Position = source.Position;
            IsAktiv = source.IsAktiv;
            IsSelected = source.IsSelected;
        }

        /// <summary>
        /// isClearOnEmpty decides what a null or empty list does: with true, the default, the
        /// object is cleared; with false, it keeps its current values. For example, calling
        /// CopyFrom(new List&lt;...&gt;(), false) on a filled row changes nothing.
        /// </summary>
        public void CopyFrom(List<DataLohnBridalorFunktionsmatrixTeamMitarbeiter> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                }
            }
            else
            {
                // Only the first entry is used; any further rows in the list are ignored.
                CopyFrom(liste[0]);
            }
        }

        #endregion

        #region Öffentliche Properties

        public int BridalorFunktionsmatrixTeamMitarbeiterLfdNr
        {
            get { return _bridalorFunktionsmatrixTeamMitarbeiterLfdNr; }
            set { SetProperty(ref _bridalorFunktionsmatrixTeamMitarbeiterLfdNr, value); }
        }

        public int FkBridalorFunktionsmatrixTeamLfdNr
        {
            get { return _fkBridalorFunktionsmatrixTeamLfdNr; }
            set { SetProperty(ref _fkBridalorFunktionsmatrixTeamLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// The Include setting makes Newtonsoft write the short name even when it is empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string MitarbeiterKurzname
        {
            get { return _mitarbeiterKurzname; }
            set { SetProperty(ref _mitarbeiterKurzname, value); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BezeichnungBetrieb
        {
            get { return _bezeichnungBetrieb; }
            set { SetProperty(ref _bezeichnungBetrieb, value); }
        }

        /// <summary>
        /// No Json attributes here, so how the enum is serialized depends on the serializer's
        /// settings.
        /// </summary>
        public ePosition Position
        {
            get { return _position; }
            set { SetProperty(ref _position, value); }
        }

        public bool IsAktiv
        {
            get { return _isAktiv; }
            set { SetProperty(ref _isAktiv, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        #endregion

        #region ÖffentlicheMethoden

        /// <summary>
        /// A new list is built on every access, in the same order as the enum.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<ePosition>> TablePosition
        {
            get
            {
                return new List<DataCombobox<ePosition>>()
                {
                    new DataCombobox<ePosition>() { Wert = ePosition.Hauptverantwortlicher, BezeichnungKey = "Combobox-Hauptverantwortlicher" },
                    new DataCombobox<ePosition>() { Wert = ePosition.Vertretung, BezeichnungKey = "Combobox-Vertretung" },
                    new DataCombobox<ePosition>() { Wert = ePosition.Information, BezeichnungKey = "Combobox-Information" },
                };
            }
        }

        #endregion

        #region Auflistungen

        /// <summary>
        /// The values run 0 to 2 in the order shown; TablePosition lists them in the same order.
        /// </summary>
        public enum ePosition
        {
            Hauptverantwortlicher,
            Vertretung,
            Information
        }

        #endregion
    }
}
