/*
 * Payroll-evaluation page base that refreshes an IMyLohnAuswertungenModel on a BackgroundWorker
 * and wires the toolbar gear button to a settings dialog. ToolbarItems must be assigned before the
 * page loads. Loaded makes the gear visible, subscribes its click and runs CheckButtons, and
 * OnPageExit undoes this. RefreshData and the gear click both start the worker, which calls
 * BeginRefresh on a worker thread. Completion then clears the busy indicator and calls EndRefresh
 * on the dispatcher. The two Select methods build a suggested file name from the current settings
 * and ask the user for a save path.
 */
using System.Windows;
using System;
using System.Windows.Controls;
using privoRo.Global;
using Telerik.Windows.Controls;
using drateTro.LohnAuswertungenPages;
using privoRo.Lohn;
using Kjs.AppLife.Update.Controller;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using drateTro.Session;
using privoRo.Session;
using drateTro.Global;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.GlobalPages
{
    public class MyLohnAuswertungenPage : Page, IMyPage
    {
        public MyLohnAuswertungenPage()
        {
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            this.Loaded += MyLohnAuswertungenPage_Loaded;
        }

        /// <summary>
        /// Dereferences ToolbarItems without a null check, so it must be set by the time the page
        /// loads.
        /// </summary>
        private void MyLohnAuswertungenPage_Loaded(object sender, RoutedEventArgs e)
        {
            ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            ToolbarItems.BtnGear.Click += BtnGear_Click;
            CheckButtons();
        }

        BackgroundWorker _worker;
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // BeginRefresh takes no argument here; the action reaches the model through
            // BackgroundAction, which RefreshData sets.
            _backgroundModel.BeginRefresh();
        }

        /// <summary>
        /// Busy indicator, EndRefresh and CheckButtons are queued on the dispatcher so UI state
        /// changes on the UI thread. Errors from BeginRefresh arrive in e.Error; they are shown to
        /// the user and EndRefresh is skipped.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (e.Error != null)
                    System.Windows.MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh();
                CheckButtons();
            }));
        }

        /// <summary>
        /// This page's own action set, separate from MyPageBackgroundWorker.eAction.
        /// </summary>
        public enum eAction
        {
            Unknown,

            EditEinstellungen,
            RefreshAuswertungen,
            RefreshDetails,

            Recalc,
            Import1,
            Export,
        };

        /// <summary>
        /// With Unknown, the model's BackgroundAction is left as it was, so the previous action
        /// runs again. Calls made while the worker is busy are dropped.
        /// </summary>
        public void RefreshData(eAction action = eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != eAction.Unknown)
                    _backgroundModel.BackgroundAction = action;

                ToolbarItems.MyBusyIndicator.IsBusy = true;
                _worker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Returns false with an empty name when there is no model or no settings, or when the
        /// dialog is cancelled. Otherwise dateiname holds the full chosen path.
        /// </summary>
        protected bool SelectDateinameExcel(out string dateiname)
        {
            dateiname = "";

            if (_backgroundModel == null || _backgroundModel.AktEinstellungen == null)
                return false;

            // Removes colons, backslashes, slashes and dots from the settings label. For example,
            // "A:B/C.D" becomes "ABCD" and is offered as "ABCD.xlsx".
            dateiname = _backgroundModel.AktEinstellungen.BezeichnungGlobal.Replace(":", "").Replace("\\", "").Replace("/", "").Replace(".", "");

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            sfd.FileName = dateiname + ".xlsx";
            sfd.FilterIndex = 0;
            sfd.CreatePrompt = false;
            // Because OverwritePrompt is false, the user can pick an existing file without a
            // confirmation prompt.
            sfd.OverwritePrompt = false;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "xlsx";
            // The dialog opens in the current user's Documents folder.
            sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

            if (sfd.ShowDialog() != true)
                return false;


            dateiname = sfd.FileName;
            return true;
        }


        /// <summary>
        /// Follows the same flow as SelectDateinameExcel, with a .csv filter and extension instead.
        /// </summary>
        protected bool SelectDateinameCsv(out string dateiname)
        {
            dateiname = "";

            if (_backgroundModel == null || _backgroundModel.AktEinstellungen == null)
                return false;

            dateiname = _backgroundModel.AktEinstellungen.BezeichnungGlobal.Replace(":", "").Replace("\\", "").Replace("/", "").Replace(".", "");

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "CSV-File (*.csv)|*.csv";
            sfd.FileName = dateiname + ".csv";
            sfd.FilterIndex = 0;
            sfd.CreatePrompt = false;
            sfd.OverwritePrompt = false;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "csv";
            sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

            if (sfd.ShowDialog() != true)
                return false;

            dateiname = sfd.FileName;
            return true;
        }


        /// <summary>
        /// Does nothing when there are no settings or a refresh is running. The dialog is given the
        /// current settings object, and a refresh starts after the dialog closes, whatever its
        /// result.
        /// </summary>
        protected void BtnGear_Click(object sender, RoutedEventArgs e)
        {
            if (_backgroundModel.AktEinstellungen == null || _worker.IsBusy)
                return;

            DlgLohnAuswertungenEinstellungen dlg = new DlgLohnAuswertungenEinstellungen(_backgroundModel.AktEinstellungen, _backgroundModel.LohnLuGMandant);
            dlg.ShowDialog();

            // Checked again because the worker may have been started while the modal dialog was
            // open.
            if (!_worker.IsBusy)
            {
                ToolbarItems.MyBusyIndicator.IsBusy = true;
                _worker.RunWorkerAsync();
            }
        }


        public virtual void OnPageExit()
        {
            ToolbarItems.BtnGear.Click -= BtnGear_Click;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The gear is enabled only when the current mandant's Module dictionary has the
        /// LohnAuswertungenAdmin key. With no mandant or no module list, it is disabled.
        /// </summary>
        public virtual void CheckButtons()
        {

            SessionDataMandant mandant = MySession.AktMandant;

            bool rightAdmin = false;
            if (mandant != null && mandant.Module != null)
                rightAdmin = mandant.Module.ContainsKey(MyGlobal.eModul.LohnAuswertungenAdmin);

            ToolbarItems.BtnGear.IsEnabled = rightAdmin;
        }

        /// <summary>
        /// Reading returns null when there is no model. Writing calls CopyFrom on the existing
        /// settings object instead of replacing the reference, and does nothing when there is no
        /// model.
        /// </summary>
        public privoRo.Lohn.DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get
            {
                if (_backgroundModel != null)
                    return _backgroundModel.AktEinstellungen;
                return null;
            }
            set
            {
                if (_backgroundModel != null)
                    _backgroundModel.AktEinstellungen.CopyFrom(value);
            }
        }

        /// <summary>
        /// Virtual so that subclasses can supply the concrete model.
        /// </summary>
        protected virtual IMyLohnAuswertungenModel _backgroundModel { get; set; }

        public MyToolbarItems ToolbarItems { get; set; }

    }
}
