/*
 * A page drives salary planning. It owns one ModelLohnGehaltsplanung, which also serves as the
 * page's background model, and shares that instance with every dialog it opens. Handlers only
 * gather input, such as selections or file names, into the model and then call RefreshData with an
 * eAction, so the actual loading, calculating, exporting and importing runs through the background
 * worker. Each export or import handler first checks IsGehaltsplanungVorhanden and returns
 * silently when no plan is present.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using combit.Reporting;
using privoRo.Lohn.Gehaltsplanung;
using drateTro.LohnPlanungModel;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using Microsoft.Win32;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPlanungPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnGehaltsplanung.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-Gehaltsplanung")]
    public partial class PageLohnGehaltsplanung : MyBackgroundWorkerPage, IMyPage
    {
        private ModelLohnGehaltsplanung _model;

        public PageLohnGehaltsplanung()
        {
            // The model gets its parent and is registered as the background model before
            // InitializeComponent, so the XAML bindings find it ready.
            _model = new ModelLohnGehaltsplanung();
            _model.Parent = this;
            _backgroundModel = _model;
            TitleBezeichnungKey = "Menu-Gehaltsplanung";
            InitializeComponent();
            this.DataContext = _model;
            GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;
            GridMitarbeiter.RowActivated += GridMitarbeiter_RowActivated;
            this.Loaded += PageLohnGehaltsplanung_Loaded;
        }

        private void PageLohnGehaltsplanung_Loaded(object sender, RoutedEventArgs e)
        {
            ToolbarItems.Reset();
            // The first load refreshes the whole mandant; later actions refresh only the details.
            RefreshData(eAction.RefreshMandant);
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            new DlgGehaltsplanungAuswaehlen(_model).ShowDialog();
            // The details are always reloaded after the selection dialog, because it may have
            // changed or saved the active plan.
            RefreshData(eAction.RefreshDetails);
        }

        private void GridMitarbeiter_RowActivated(object sender, RowEventArgs e)
        {
            DataBridalorGehaltsplanungMitarbeiterUebersicht mitarbeiter = (e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataBridalorGehaltsplanungMitarbeiterUebersicht;
            if (mitarbeiter == null)
            {
                return;
            }
            // BeginMitarbeiterExcel loads the employee's form into the model for the dialog; false
            // means there is no form for this employee.
            if(!_model.BeginMitarbeiterExcel(mitarbeiter))
            {
                MyRadWindow.Alert("GlobalMessage-GehaltsplanungKeinFormular");
                return;
            }
            DlgGehaltsplanungMitarbeiter wnd = new(_model);
            wnd.ShowDialog();
            if (wnd.IsGespeichert)
            {
                // A cancelled form dialog causes no reload.
                RefreshData(eAction.RefreshDetails);
            }
        }

        private void OnBerechnenClick(object sender, RoutedEventArgs e)
        {
            // Calculating is dispatched only when the model reports it as possible.
            if(!_model.IsBerechnenMoeglich)
            {
                return;
            }
            RefreshData(eAction.Berechnen);
        }

        private void OnExportGehaltsplanungClick(object sender, RoutedEventArgs e)
        {
            if (!_model.IsGehaltsplanungVorhanden)
            {
                return;
            }
            // With OverwritePrompt off, choosing an existing file gives no warning before the
            // export writes to it.
            var dlg = new SaveFileDialog();
            dlg.Filter = "Excel Files|*.xlsx";
            dlg.FileName = "Gehaltsplanung.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }
            // The chosen path is handed to the background action through the model's Dateiname, so
            // it must be set before RefreshData.
            _model.Dateiname = dlg.FileName;
            RefreshData(eAction.ExportGehaltsplanung);
        }

        private void OnExportRohdatenClick(object sender, RoutedEventArgs e)
        {
            if (!_model.IsGehaltsplanungVorhanden)
            {
                return;
            }
            var dlg = new SaveFileDialog();
            dlg.Filter = "Excel Files|*.xlsx";
            // Same pattern as the plan export, but with a different default name and the Export
            // action.
            dlg.FileName = "Gehaltsplanung Rohdaten.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }
            _model.Dateiname = dlg.FileName;
            RefreshData(eAction.Export);
        }

        private void OnExportZusatzdatenClick(object sender, RoutedEventArgs e)
        {
            if (!_model.IsGehaltsplanungVorhanden)
            {
                return;
            }
            var dlg = new SaveFileDialog();
            dlg.Filter = "Excel Files|*.xlsx";
            // Same pattern again, ending in the ExportZusatzdaten action.
            dlg.FileName = "Gehaltsplanung Zusatzdaten.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }
            _model.Dateiname = dlg.FileName;
            RefreshData(eAction.ExportZusatzdaten);
        }

        private void OnImportZusatzdatenClick(object sender, RoutedEventArgs e)
        {
            if (!_model.IsGehaltsplanungVorhanden)
            {
                return;
            }
            var dlg = new OpenFileDialog();
            dlg.Filter = "Excel Files|*.xlsx";
            dlg.FilterIndex = 0;
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!dlg.ShowDialog().GetValueOrDefault())
            {
                return;
            }
            // Importing replaces the existing additional data, so the user must confirm after
            // choosing the file.
            if(!MyRadWindow.Confirm("GlobalHeader-GehaltsplanungZusatzdatenUeberschreiben"))
            {
                return;
            }
            // A false result aborts before any background work is started.
            if(!_model.BeginImportZusatzdaten(dlg.FileName))
            {
                return;
            }
            RefreshData(eAction.ImportZusatzdaten);
        }

        public void OnPageExit()
        {
            
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Button state is also kept on the model, so the page forwards the check there after
            // the base check.
            _model.CheckButtons();
        }

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
    }
}
