/*
 * Holds the bindable state for the import settings page: the settings record, the list of account
 * mappings, the mapping currently shown, and one visibility flag per import source. Einstellungen
 * has to be assigned from outside before Init, Reload or Speichern runs, because none of them
 * creates it. Init loads the mappings for the current Mandant. It then derives the flags from
 * which import sections exist and fills the current mapping. Speichern writes a copy of the
 * settings back.
 */
using drateTro.Global;
using drateTro.Session;
using privoRo.Fibu;
using privoRo.Global;

namespace drateTro.FibuImportModel {
    /// <summary>
    /// MVC-Modell für die Einstellungen auf der Seite PageFibuImportEinstellungen.
    /// </summary>
    public class ModelFibuImportEinstellungen : BindableBase {
        private bool _isAlridorVisible;
        private bool _isTormevanVisible;
        private bool _isEllevanVisible;
        private drateTro.Global.ModelStammdaten<privoRo.Fibu.DataFibuKontenueberleitung> _fibuKontenueberleitung;
        private privoRo.Fibu.DataFibuImportEinstellungen _einstellungen;
        private privoRo.Fibu.DataFibuKontenueberleitung _aktKontenueberleitung;

        /// <summary>
        /// AktKontenueberleitung gets its one instance here, and Init fills it through CopyFrom, so
        /// anything bound to that object keeps the same reference.
        /// </summary>
        public ModelFibuImportEinstellungen() {
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>();
            AktKontenueberleitung = new DataFibuKontenueberleitung();
        }

        public void Init() {

            //..Kontenüberleitungen laden
 
            MySession.VerifyDatevLoaded();
            // This runs before the lookups below, which read from this same FibuKontenueberleitung
            // model.
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);

            // Each flag is true exactly when its import section exists. If neither Tormevan nor
            // Ellevan is configured, AktKontenueberleitung keeps whatever it held before.
            IsAlridorVisible = Einstellungen.ImportAlridor != null;
            IsTormevanVisible = Einstellungen.ImportTormevan != null;
            IsEllevanVisible = Einstellungen.ImportEllevan != null;

            if (IsTormevanVisible) {
                AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.FindByPKey(Einstellungen.ImportTormevan.DatevFibuKontenueberleitungLfdNr));
            }
            // When both Tormevan and Ellevan are configured, the Ellevan mapping is copied last
            // and takes precedence.
            if (IsEllevanVisible) {
                AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.FindByPKey(Einstellungen.ImportEllevan.DatevFibuKontenueberleitungLfdNr));
            }
        }

        public void Reload() {

            //..Einstellungen laden

            var model = new ModelStammdaten<DataFibuImportEinstellungen>();
            // A fresh ModelStammdaten is enough here, and RefreshRow is handed the existing
            // Einstellungen object, not a new one.
            model.RefreshRow(Einstellungen);
        }

        public void Speichern() {

            //..Einstellungen speichern

            var einstellungen = new DataFibuImportEinstellungen();
            // Update receives a copy, so the bound Einstellungen object itself is never passed to
            // it.
            einstellungen.CopyFrom(Einstellungen);

            var model = new ModelStammdaten<DataFibuImportEinstellungen>();
            model.Update(einstellungen, true);
        }



        //..Properties
        //..----------

        public bool IsAlridorVisible {
            get { return _isAlridorVisible; }
            set { SetProperty(ref _isAlridorVisible, value); }
        }

        public bool IsTormevanVisible {
            get { return _isTormevanVisible; }
            set { SetProperty(ref _isTormevanVisible, value); }
        }

        public bool IsEllevanVisible {
            get { return _isEllevanVisible; }
            set { SetProperty(ref _isEllevanVisible, value); }
        }

        public drateTro.Global.ModelStammdaten<privoRo.Fibu.DataFibuKontenueberleitung> FibuKontenueberleitung {
            get { return _fibuKontenueberleitung; }
            set { SetProperty(ref _fibuKontenueberleitung, value); }
        }

        public privoRo.Fibu.DataFibuImportEinstellungen Einstellungen {
            get { return _einstellungen; }
            set { SetProperty(ref _einstellungen, value); }
        }

        public privoRo.Fibu.DataFibuKontenueberleitung AktKontenueberleitung {
            get { return _aktKontenueberleitung; }
            set { SetProperty(ref _aktKontenueberleitung, value); }
        }
    }
}
