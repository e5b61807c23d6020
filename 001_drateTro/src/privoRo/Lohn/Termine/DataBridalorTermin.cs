/*
 * Holds one BridalorTermin record as a bindable object: its own running number, four integer
 * foreign keys, three DateTime values, a remark and a done flag. Clear resets all ten values and
 * is called by the constructor. The CopyFrom overloads copy from another instance or from the
 * first list entry, and they clear on null or on an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Termine
{
    public class DataBridalorTermin : privoRo.Global.BindableBase
    {
        private int _bridalorTerminLfdNr;
        private int _fkBridalorTermintypLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkZustaendigDashboard1FunktionsmatrixTeamLfdNr;
        private DateTime _datum;
        private DateTime _ereignisDatumVon;
        private DateTime _ereignisDatumBis;
        /// <summary>
        /// Has no initializer, so it stays null until the constructor's call to Clear sets it to
        /// String.Empty.
        /// </summary>
        private string _bemerkung;
        private bool _isErledigt;
        public DataBridalorTermin()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorTerminLfdNr = 0;
            FkBridalorTermintypLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkZustaendigDashboard1FunktionsmatrixTeamLfdNr = 0;
            // new DateTime() is the default DateTime, equal to DateTime.MinValue. A cleared record
            // therefore carries that value in all three date properties, since DateTime cannot be
            // null.
            Datum = new DateTime();
            EreignisDatumVon = new DateTime();
            EreignisDatumBis = new DateTime();
            Bemerkung = String.Empty;
            IsErledigt = false;
        }

        /// <summary>
        /// Every assignment goes through a setter, so each copied value passes through SetProperty.
        /// DateTime is a value type, so the dates are copied rather than shared.
        /// </summary>
        public void CopyFrom(DataBridalorTermin source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorTerminLfdNr = source.BridalorTerminLfdNr;
            FkBridalorTermintypLfdNr = source.FkBridalorTermintypLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkZustaendigDashboard1FunktionsmatrixTeamLfdNr = source.FkZustaendigDashboard1FunktionsmatrixTeamLfdNr;
            Datum = source.Datum;
            EreignisDatumVon = source.EreignisDatumVon;
            EreignisDatumBis = source.EreignisDatumBis;
            Bemerkung = source.Bemerkung;
            IsErledigt = source.IsErledigt;
        }

        /// <summary>
        /// Only liste[0] is copied and any further entries are ignored. A null or empty list clears
        /// the record instead of leaving it as it was.
        /// </summary>
        public void CopyFrom(List<DataBridalorTermin> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorTerminLfdNr
        {
            get { return _bridalorTerminLfdNr; }
            set { this.SetProperty(ref this._bridalorTerminLfdNr, value, "BridalorTerminLfdNr"); }
        }

        public int FkBridalorTermintypLfdNr
        {
            get { return _fkBridalorTermintypLfdNr; }
            set { this.SetProperty(ref this._fkBridalorTermintypLfdNr, value, "FkBridalorTermintypLfdNr"); }
        }
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref this._fkMandantLfdNr, value, "FkMandantLfdNr"); }
        }
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { this.SetProperty(ref this._fkInternetMandantLohnMitarbeiterLfdNr, value, "FkInternetMandantLohnMitarbeiterLfdNr"); }
        }
        public int FkZustaendigDashboard1FunktionsmatrixTeamLfdNr
        {
            get { return _fkZustaendigDashboard1FunktionsmatrixTeamLfdNr; }
            set { this.SetProperty(ref this._fkZustaendigDashboard1FunktionsmatrixTeamLfdNr, value, "FkZustaendigDashboard1FunktionsmatrixTeamLfdNr"); }
        }
        public bool IsErledigt
        {
            get { return _isErledigt; }
            set { this.SetProperty(ref this._isErledigt, value, "IsErledigt"); }
        }

        public DateTime Datum
        {
            get { return _datum; }
            // These three date setters call SetProperty without the this. prefix, which makes the
            // same call as the other setters.
            set { SetProperty(ref _datum, value, "Datum"); }
        }
        public DateTime EreignisDatumVon
        {
            get { return _ereignisDatumVon; }
            set { SetProperty(ref _ereignisDatumVon, value, "EreignisDatumVon"); }
        }
        public DateTime EreignisDatumBis
        {
            get { return _ereignisDatumBis; }
            set { SetProperty(ref _ereignisDatumBis, value, "EreignisDatumBis"); }
        }
        /// <summary>
        /// DefaultValue("") from System.ComponentModel is only metadata for tools that read it and
        /// does not set the field. That is why Clear assigns String.Empty explicitly.
        /// </summary>
        [DefaultValue("")]
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { this.SetProperty(ref this._bemerkung, value, "Bemerkung"); }
        }
    }
}
