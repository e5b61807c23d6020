/*
 * Code-behind for a settings page that lists Lohnarten in a grid bound to its model and adds Excel
 * export and import to the parent page's shared toolbar. Each load resets that toolbar, shows the
 * two buttons and attaches this page's click handlers. Export stores the chosen path on the model
 * and asks the parent to run an Export refresh, which comes back through BeginRefresh and
 * EndRefresh to the model. Import calls the model directly. OnPageExit detaches and hides the
 * buttons so they do not act on the next page.
 */
using Microsoft.Win32;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohneinstellungenReisekostenLohnarten.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenLohnarten : MyPageEinstellungen
    {
        /// <summary>
        /// Holds the Lohnart table and does the selection, import and export work. The page only
        /// forwards events to it.
        /// </summary>
        private ModelLohnEinstellungenReisekostenLohnarten _model;

        public PageLohnEinstellungenReisekostenLohnarten() : base()
        {
			_model = new ModelLohnEinstellungenReisekostenLohnarten();
            InitializeComponent();
			// Gives the model a reference back to this page, before the page becomes the binding
			// source.
			_model.Parent = this;
			DataContext = _model;
			// Grid rows are the model's table entries, which the selection handler treats as
			// DataReisekostenStammLohnart.
			GridLohnarten.ItemsSource = _model.TableLohnarten;
			this.Loaded += PageLohnEinstellungenReisekostenLohnarten_Loaded;
        }

        private void PageLohnEinstellungenReisekostenLohnarten_Loaded(object sender, RoutedEventArgs e)
        {
			MyTracking.TrackFeature("Lohn.Einstellungen.Reisekosten.Lohnarten");
            // Clears whatever another page left in the shared toolbar, so only the two Excel
            // buttons are added.
            ParentPage.ToolbarItems.Reset();
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            // Loaded can fire more than once, so any earlier subscription is removed first and
            // each button keeps exactly one handler from this page.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
        }

        private void SelectLohnartClick(object sender, SelectionChangedEventArgs e)
        {
			// Only newly selected rows are passed on. Deselected rows are ignored.
			foreach (DataReisekostenStammLohnart item in e.AddedItems) {
				_model.LohnartWaehlen(item);
			}
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog tDlg = new SaveFileDialog();
			tDlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
			// The suggested file name is the translated header text plus the .xlsx extension.
			tDlg.FileName = MyGlobal.GetTranslation("GlobalHeader-ReisekostenLohnart")+".xlsx";
			tDlg.FilterIndex = 0;
			tDlg.CreatePrompt = false;
			tDlg.OverwritePrompt = false;
			tDlg.CheckPathExists = true;
			tDlg.DefaultExt = "xlsx";
			tDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// ShowDialog returns bool?, and GetValueOrDefault treats null the same as cancel.
			if (tDlg.ShowDialog().GetValueOrDefault()) {
				// The path must be on the model before RefreshData, because the Export action
				// reaches the model only through BeginRefresh and EndRefresh, which carry no file
				// name.
				_model.Dateiname = tDlg.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
			}
        }

        private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
        {
			OpenFileDialog tDlg = new OpenFileDialog();
			tDlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
			tDlg.FileName = MyGlobal.GetTranslation("GlobalHeader-ReisekostenLohnart") + ".xlsx";
			tDlg.CheckFileExists = true;
			tDlg.CheckPathExists = true;
            tDlg.Multiselect = false;
            tDlg.DefaultExt = "xlsx";
			tDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (tDlg.ShowDialog().GetValueOrDefault()) {
				// Import runs at once on the model and does not go through the parent's refresh
				// cycle.
				_model.Import(tDlg.FileName);
			}
        }

        /// <summary>
        /// Called by the parent's background worker for the requested action. The model does the
        /// actual work.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
			// The toolbar is shared, so the handlers are removed and the buttons collapsed before
			// another page takes over.
			ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
			ParentPage.ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
			ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
			ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            _model.OnPageExit();
        }

    }
}
