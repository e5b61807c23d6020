using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.Global;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Base page that runs the ablage model's refresh on a BackgroundWorker; a derived page must
    /// set _ablageModel and ToolbarItems before RefreshData is called.
    /// </summary>
    public class MyAblagePage : Page
    {
        public enum eAction
        {
            Unknown,
            EditEinstellungen,
            RefreshBereiche,
            RefreshFolderBereich,
            RefreshDocumentFolder,
            RefreshPosteingang,
            RefreshDocument,
            UploadFile
        }
        

        protected BackgroundWorker _worker;
        protected virtual IMyAblageModel _ablageModel { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }


        public MyAblagePage()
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
            // Runs on a worker thread, so BeginRefresh must not touch UI elements.
            _ablageModel.BeginRefresh();
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is already raised on the UI thread here; BeginInvoke additionally
            // defers the finish until the dispatcher is free.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                }
                else
                {
                    _ablageModel.EndRefresh();
                }
                this.CheckButtons();
            }));
        }

        /// <summary>
        /// A call while a refresh is running is dropped, not queued, so its action is lost; Unknown
        /// keeps the model's previous BackgroundAction.
        /// </summary>
        public void RefreshData(eAction action = eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != eAction.Unknown)
                {
                    _ablageModel.BackgroundAction = action;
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
