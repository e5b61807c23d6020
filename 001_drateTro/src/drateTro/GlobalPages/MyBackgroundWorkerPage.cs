using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.Global;
using privoRo.Global;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Same refresh pattern as MyAblagePage, driven by IMyBackgroundModel; _backgroundModel and
    /// ToolbarItems must be set before RefreshData.
    /// </summary>
    public class MyBackgroundWorkerPage : Page
    {
        public enum eAction
        {
            Unknown,
            EditEinstellungen,
            RefreshAuswertungen,
            RefreshDetails,
            RefreshDocument,
            SaveFolder,
            PrintFolder,
            PrintFolderUnprinted,
            Verarbeiten1, RefreshMandant, RefreshChildPage, RefreshZeitraum, PrintWithOptions, EditDetails, RefreshMitarbeiter, Berechnen, Import, Export, ReiseNew, ReiseEdit, DeleteDocument, ExportPdf, RefreshJournalbuchungen, DatenVergleichen, DatenEinlesen, SetPrintFlag, Save, Print, ExportZusatzdaten, ImportZusatzdaten, ExportGehaltsplanung
        }
        

        protected BackgroundWorker _worker;
        protected virtual IMyBackgroundModel _backgroundModel { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }


        public MyBackgroundWorkerPage()
        {
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;

            //The RunWorkerCompleted event is raised when the DoWork event handler returns, when it has either completed its work or has cancelled its operation by setting the Cancel property of the DoWorkEventArgs to true.
            //The RunWorkerCompleted event handler returns void because it is actually being invoked on the main UI thread; the method is merely marshaled from the background thread to the main UI thread.
            //Any handler of the RunWorkerCompleted event can access UI controls directly without any concern for thread safety since the completed event is still running on the user interface thread.
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker thread: BeginRefresh must not touch UI elements.
            _backgroundModel.BeginRefresh();
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The busy indicator is cleared before EndRefresh so CheckButtons sees the page no
                // longer busy.
                this.ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh();
                this.CheckButtons();
            }));
        }

        /// <summary>
        /// Ignored while the worker is busy, so the requested action is discarded rather than run
        /// afterwards; Unknown reuses the model's last action.
        /// </summary>
        public void RefreshData(eAction action = eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != eAction.Unknown)
                {
                    _backgroundModel.BackgroundAction = action;
                }
                this.ToolbarItems.MyBusyIndicator.IsBusy = true;
                _worker.RunWorkerAsync();
            }
        }
        public virtual void CheckButtons()
        {
        }


    }

}
