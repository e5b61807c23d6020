/*
 * Code-behind for a page that maintains Reisekostenpauschalen per place in a grid. When the
 * selection changes, the row being left is saved and the newly selected row is loaded. The period
 * button saves the master data and the current row, then edits the current pauschale in a dialog
 * and copies the result back. After that it asks the parent to refresh the evaluations. Excel
 * export uses a toolbar button that is shown on load and detached on exit.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohneinstellungenReisekostenReisekostenpauschalen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenReisekostenpauschalen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenReisekostenpauschalen _model;

        public PageLohnEinstellungenReisekostenReisekostenpauschalen() : base()
		{
			_model = new ModelLohnEinstellungenReisekostenReisekostenpauschalen();
			InitializeComponent();
			_model.Parent = this;
			DataContext = _model;
			GridPauschalen.ItemsSource = _model.TablePauschaleOrt;
            this.Loaded += PageLohnEinstellungenReisekostenReisekostenpauschalen_Loaded;
        }

        private void PageLohnEinstellungenReisekostenReisekostenpauschalen_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the export button is used here, and the toolbar is not reset first.
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog tDlg = new SaveFileDialog();
			tDlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
			tDlg.FileName = MyGlobal.GetTranslation("GlobalHeader-Reisekostenpauschalen")+".xlsx";
			tDlg.FilterIndex = 0;
			tDlg.CreatePrompt = false;
			tDlg.OverwritePrompt = false;
			tDlg.CheckPathExists = true;
			tDlg.DefaultExt = "xlsx";
			tDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (tDlg.ShowDialog().GetValueOrDefault()) {
				// The model writes the file directly on this thread, outside the parent's
				// background refresh.
				_model.ExportExcel(tDlg.FileName);
			}
        }

        private void OnPauschaleStammClick(object sender, RoutedEventArgs e)
        {
            // Master data and the selected row are stored before the dialog opens. When no row is
            // selected, the as-cast passes null to SpeichernWert.
            _model.SpeichernStamm();
            _model.SpeichernWert(GridPauschalen.SelectedItem as DataReisekostenStammPauschaleOrt);
            // The dialog gets the model's current pauschale and access rights.
            DlgReisekostenpauschalenZeitraum tDlg = new DlgReisekostenpauschalenZeitraum(_model.AktPauschale, _model.Zugriffsrechte);
            tDlg.ShowDialog();
            // A null result leaves the model's pauschale untouched. Otherwise the values are
            // copied into the same instance, so the model keeps its reference.
            if (tDlg.AktPauschale != null)
            {
                _model.AktPauschale.CopyFrom(tDlg.AktPauschale);
            }

            // The evaluations are refreshed whether or not the dialog returned a pauschale.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        private void GridPauschalen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The as-cast yields null for any item that is not a DataReisekostenStammPauschaleOrt,
            // and that null is passed on.
            foreach (var tItem in e.RemovedItems)
            {
                _model.SpeichernWert(tItem as DataReisekostenStammPauschaleOrt);
            }
            foreach (var tItem in e.AddedItems)
            {
                _model.LiesWert(tItem as DataReisekostenStammPauschaleOrt);
            }
        }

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
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;

            _model.OnPageExit();
        }

    }
}
