/*
 * Edits the global bookkeeping settings. A working copy with an empty Fibu section is filled from
 * the session on InitMandant. On OnPageExit that copy becomes the session's settings object and is
 * saved.
 */
using drateTro.Session;
using privoRo.Global;
using Telerik.Windows.Controls;
using static privoRo.Global.DataGlobalEinstellungen;

namespace drateTro.FibuModel {
    public class ModelFibuGlobaleEinstellungen : BindableBase {
        #region "Private member"

        private DataGlobalEinstellungen _aktEinstellungen;
        #endregion

        public ModelFibuGlobaleEinstellungen() {
            AktEinstellungen = new DataGlobalEinstellungen();
            AktEinstellungen.Fibu = new DataEinstellungenFibu();
        }

        public void InitMandant() {
            var ws = MySession.AktFibuEinstellungenGlobal;
            if(ws != null) {
                // CopyFrom keeps the bound object; without session settings the defaults from the
                // constructor stay.
                AktEinstellungen.CopyFrom(ws);
            }
        }

        public void OnPageExit() {
            // The edited object itself becomes the session settings, so the upload worker later
            // reads ScannerBildoptimierung from it.
            MySession.AktFibuEinstellungenGlobal = AktEinstellungen;
            MySession.SaveGlobalEinstellungen(AktEinstellungen);
        }

        #region "Properties"

        public DataGlobalEinstellungen AktEinstellungen {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }
        #endregion
    }
}
