/*
 * Serves as the base window for editing one trip component: it collects required fields that are
 * missing and decides whether saving may proceed. The list of missing fields is emptied only by
 * ClearPflichtfelder, so each check round runs ClearPflichtfelder, then one PruefePflichtfeld call
 * per field, then PruefePflichtfelder. Each overload adds the field's translation key when its
 * value counts as empty. The trip's IsPflichtfelderAsWarnung flag decides whether missing fields
 * only ask for confirmation or block the save. The remaining properties are bindable flags raised
 * through SetProperty.
 */
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;


namespace drateTro.LohnReisekostenPages
{
    public class RadWindowReisebestandteil : MyRadWindowBase
    {
        protected ModelReise _model;
        /// <summary>
        /// Holds the translation keys of missing fields, in the order they were checked, and may
        /// contain duplicates.
        /// </summary>
        private List<string> _fehlerPflichtfelder { get; set; }
        public DataReisekostenClientReiseBase AktReise { get; set; }
        public DataReisekostenStammWaehrung AktWaehrung { get; set; }

        public RadWindowReisebestandteil()
        {
            _fehlerPflichtfelder = new List<string>();
            // The VAT selection starts out visible.
            this.IsAuswahlUstVisible = true;
        }

        protected void ClearPflichtfelder()
        {
            _fehlerPflichtfelder.Clear();
        }

        protected void PruefePflichtfeld(string translation, string wert)
        {
            if (string.IsNullOrWhiteSpace(wert))
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        protected void PruefePflichtfeld(string translation, DateTime wert)
        {
            // DateTime.MinValue is taken to mean that no date was entered.
            if (wert == DateTime.MinValue)
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        protected void PruefePflichtfeld(string translation, decimal wert)
        {
            // Zero and near-zero values count as missing: 0.0005 is reported, while 0.001 and
            // -0.01 are not.
            if (Math.Abs(wert) < 0.001m)
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        protected void PruefePflichtfeld(string translation, int keyLfdNr, decimal wert)
        {
            // The key is required only once an amount is entered. An amount of 12.50 with keyLfdNr
            // 0 is reported, an amount of 0 with key 0 is not, and any key of 1 or more passes.
            if (Math.Abs(wert) > 0.001m && keyLfdNr < 1)
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        protected void PruefePflichtfeld(string translation, DataReisekostenStammReisekostenrichtlinie.eZahlungsart wert)
        {
            if (wert == DataReisekostenStammReisekostenrichtlinie.eZahlungsart.Unbekannt)
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        protected void PruefePflichtfeld(string translation, DataReisekostenReiseHotel.eMahlzeit wert)
        {
            if (wert == DataReisekostenReiseHotel.eMahlzeit.Unbekannt)
            {
                _fehlerPflichtfelder.Add(translation);
            }
        }

        /// <summary>
        /// Returns true when nothing is missing; otherwise the outcome depends on the trip's
        /// warning flag.
        /// </summary>
        protected virtual bool PruefePflichtfelder()
        {
            if (_fehlerPflichtfelder.Count < 1)
            {
                return true;
            }

            // AktReise is read only when fields are missing, and in that case it must be set.
            if (AktReise.IsPflichtfelderAsWarnung)
            {
                var text = Global.MyGlobal.GetTranslation("GlobalHeader-SpeichernTrotzFehlenderPflichtfelder") + "\r\n\r\n";
                foreach (var feld in _fehlerPflichtfelder)
                {
                    // The field labels are listed one per line, with any trailing colons removed
                    // from each label.
                    text += Global.MyGlobal.GetTranslation(feld).TrimEnd(':') + "\r\n";
                }
                // In warning mode, the user's answer decides whether the save goes ahead.
                return MyRadWindow.Confirm(this, text, isWarning: true);
            }
            else
            {
                var text = Global.MyGlobal.GetTranslation("GlobalHeader-FolgendePflichtfelderFuellen") + "\r\n\r\n";
                foreach (var feld in _fehlerPflichtfelder)
                    text += Global.MyGlobal.GetTranslation(feld).TrimEnd(':') + "\r\n";

                // The alert is started without being awaited, and the method returns false
                // whatever happens, so the save is blocked.
                MyRadWindow.AlertAsync(text, isWarning: true);
                return false;
            }
        }

        private bool isSummeEuro;
        public bool IsSummeEuro { get { return isSummeEuro; } set { SetProperty(ref isSummeEuro, value); } }

        private bool isVorschuss;
        public bool IsVorschuss { get { return isVorschuss; } set { SetProperty(ref isVorschuss, value); } }

        private bool isKreditorVisible;
        public bool IsKreditorVisible { get { return isKreditorVisible; } set { SetProperty(ref isKreditorVisible, value); } }

        private bool isEditEnabled;
        public bool IsEditEnabled { get { return isEditEnabled; } set { SetProperty(ref isEditEnabled, value); } }

        private bool isAuswahlUstVisible;
        public bool IsAuswahlUstVisible { get { return isAuswahlUstVisible; } set { SetProperty(ref isAuswahlUstVisible, value); } }

        public override void CheckButtons()
        {
        }
    }
}
