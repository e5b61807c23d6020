/*
 * Window that hosts the time-recording model, binds its grid to the model's booking collection and
 * forwards button clicks to it. The constructor passes the period to the model and sets itself as
 * Parent; Init runs on Loaded and again on refresh, reloading rows and the export state. Export
 * first asks for a target file in a save dialog, then hands the path to the model.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Microsoft.Win32;
using System;
using System.Windows;

namespace drateTro.LohnMonatserfassungBetaPages
{
    public partial class DlgLohnMonatserfassungBetaPelmeMex : MyRadWindowBase
    {
        #region Attributes

        private ModelLohnMonatserfassungBetaPelmeMex _model;

        #endregion


        #region Constructors

        public DlgLohnMonatserfassungBetaPelmeMex(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
        {
            _model = new ModelLohnMonatserfassungBetaPelmeMex();
            InitializeComponent();

            this.SetIsShadow();
            this.MyResizeToPercent(Application.Current.MainWindow, 80);

            _model.AktZeitraum = aktZeitraum;
            // Must be set before Init, which enables or disables PbExport through Parent.
            _model.Parent = this;
            // Bound once to the model's collection; the model only replaces its contents, so the
            // grid follows every reload.
            GridBuchungen.ItemsSource = _model.TableBuchungen;

            // Init waits for Loaded so that the window and PbExport exist when the model touches
            // them.
            Loaded += DlgLohnMonatserfassungBetaTimeCardUebernehmen_Loaded;
        }

        #endregion

        #region Events

        private void DlgLohnMonatserfassungBetaTimeCardUebernehmen_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Init();
        }

        private void OnRefresh(object sender, RoutedEventArgs e)
        {
            _model.Init();
        }

        private void OnImportClick(object sender, RoutedEventArgs e)
        {
            _model.Import();
        }

        private void OnUebernahmeClick(object sender, RoutedEventArgs e)
        {
            _model.Uebernahme();
        }

        private void OnExportClick(object sender, RoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            sfd.FileName = MyGlobal.GetTranslation("GlobalHeader-Zeiterfassung") + ".xlsx";
            sfd.FilterIndex = 0;
            sfd.CreatePrompt = false;
            // With no overwrite prompt, choosing an existing file replaces it silently.
            sfd.OverwritePrompt = false;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "xlsx";
            // The dialog opens in the user's documents folder.
            sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (sfd.ShowDialog() == true)
            {
                _model.Export(sfd.FileName);
            }
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
