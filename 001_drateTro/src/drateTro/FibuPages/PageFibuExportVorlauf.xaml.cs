/*
 * Code-behind for the Vorlauf export page. The constructor binds the fiscal-year combo box and the
 * Vorlauf grid to the model's tables. Loaded shows the toolbar's Excel export button, hooks its
 * handler, calls InitMandant and selects the first year. Selecting that year raises
 * SelectionChanged, which reloads the grid for it. OnPageExit hides the button and removes the
 * handler again.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.FibuPages
{
    /// <summary>
    /// Interaction logic for PageFibuExportVorlauf.xaml
    /// </summary>
    [GlobalPages.MyPageAttribute(MenuItem = "Menu-FibuVorlaufExportieren",
                                 ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuExport)]
    public partial class PageFibuExportVorlauf : Page, GlobalPages.IMyPage
    {
        private FibuModel.ModelFibuExportVorlauf _model;

        public PageFibuExportVorlauf()
        {
            _model = new FibuModel.ModelFibuExportVorlauf();
            InitializeComponent();
            DataContext = _model;

            CbWirtschaftsjahr.ItemsSource = _model.TableWirtschaftsjahre;
            GridVorlaeufe.ItemsSource = _model.TableVorlaeufe;

            this.Loaded += PageFibuExportVorlauf_Loaded;
        }

        private void PageFibuExportVorlauf_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertungen.ExportVorlauf");

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Click += OnExportExcel_Click;

            _model.InitMandant();

            // With no years loaded nothing is selected and the grid stays unfilled.
            if (CbWirtschaftsjahr.Items.Count > 0)
            {
                CbWirtschaftsjahr.SelectedIndex = 0;
            }
        }

        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e)
        {
            // The dialog gets the full mapping table and the current mapping.
            var dlg = new DlgKontenueberleitungAuswaehlen(_model.FibuKontenueberleitung.Table, _model.AktKontenueberleitung);
            dlg.ShowDialog();

            // The model changes only when the dialog returns a choice. The choice is copied into
            // the existing AktKontenueberleitung object rather than replacing it, so anything
            // bound to that object keeps the same instance.
            if (dlg.Auswahl != null)
            {
                _model.AktKontenueberleitung.CopyFrom(dlg.Auswahl);
            }
        }

        private void CbWirtschaftsjahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected year in AddedItems is passed to the model to reload the Vorlauf
            // list.
            foreach (var item in e.AddedItems)
            {
                _model.RefreshVorlaeufe(item);
            }
        }

        private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
        }

        private void OnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = MyGlobal.GetTranslation("GlobalHeader-Auswertung") + " (*.xlsx)|*.xlsx";
            dialog.FilterIndex = 0;
            dialog.CreatePrompt = false;
            // With the overwrite prompt off, choosing an existing file gets no confirmation in
            // this dialog.
            dialog.OverwritePrompt = false;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = @"xlsx";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dialog.ShowDialog() == true)
            {
                // Export failures are shown in an error dialog and do not propagate out of the
                // click handler.
                try
                {
                    _model.ExportExcel(dialog.FileName);
                }
                catch (Exception exc)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exc);
                }
            }
        }

        public void OnPageExit()
        {
			ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
			// This removal matches the += in Loaded. Without it, a later Loaded would attach a
			// second handler and one click would export twice.
			ToolbarItems.BtnExportExcel.Click -= OnExportExcel_Click;
		}

        #region IMyPage
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }
        #endregion


    }
}
