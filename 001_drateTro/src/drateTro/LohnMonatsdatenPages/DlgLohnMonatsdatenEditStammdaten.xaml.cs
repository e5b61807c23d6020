/*
 * Modal dialog for editing employee master data. On load it starts a background refresh of the
 * employee. The OK button saves through the model, and the caller reads IsSpeichern after the
 * dialog closes. The dialog object and its model point at each other: the model serves as data
 * context and background model, and its ParentPage points back to the dialog.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnMonatsdatenModel;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Global;
using Telerik.Windows.Controls;

namespace drateTro.LohnMonatsdatenPages
{
    /// <summary>
    /// Dialog
    /// </summary>
    public partial class DlgLohnMonatsdatenEditStammdaten
    {
        /// <summary>
        /// Daten wurden gespeichert
        /// </summary>
        public bool IsSpeichern;

        private ModelLohnMonatsdatenEditStammdaten _model;

        public DlgLohnMonatsdatenEditStammdaten(int internetMandantMitarbeiterLfdNr, int lohnMonatsdatenVorerfassungMainLfdNr)
        {
            _model = new ModelLohnMonatsdatenEditStammdaten();
            _model.InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;
            _model.LohnMonatsdatenVorerfassungMainLfdNr = lohnMonatsdatenVorerfassungMainLfdNr;

            // The same model instance is the binding source and the background model, so data it
            // receives in the background shows up in the bound controls.
            _backgroundModel = _model;

            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = _model;
            IsSpeichern = false;

            // This back reference lets the model reach the dialog that hosts it.
            _model.ParentPage = this;

            this.MyResize(1210, 1000);
            Loaded += DlgLohnMonatsdatenEditStammdaten_Loaded;
        }

        /// <summary>
        /// Anzeigen beendet
        /// </summary>
        private void DlgLohnMonatsdatenEditStammdaten_Loaded(object sender, RoutedEventArgs e)
        {
            //*** Tracking
            MyTracking.TrackFeature("Lohn.Mitarbeiterstammdaten.Ändern");

            //*** Immer Laden im Hintergrund starten
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Daten speichern
        /// </summary>
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // OnSave runs before the flag is set. If it throws, IsSpeichern stays false and the
            // dialog stays open.
            _model.OnSave();
            IsSpeichern = true;
            Close();
        }

        /// <summary>
        /// Schließen
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Closing here leaves IsSpeichern false, so the caller can tell a cancel from a save.
            Close();
        }
    }
}
