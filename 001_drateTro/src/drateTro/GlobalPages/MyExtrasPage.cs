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
    /// Same refresh pattern for extras pages with IMyExtrasModel; _extrasModel and ToolbarItems
    /// must be assigned before the first refresh.
    /// </summary>
    public class MyExtrasPage : Page
    {
        public enum eAction
        {
            Unknown,
            RefreshMain,
            SaveAll

        }
        

        protected BackgroundWorker _worker;
        protected virtual IMyExtrasModel _extrasModel { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }


        public MyExtrasPage()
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
            _extrasModel.BeginRefresh();
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else
                    _extrasModel.EndRefresh();
                this.CheckButtons();
            }));
        }

        /// <summary>
        /// Calls made during a running refresh are dropped; Unknown keeps the previous
        /// BackgroundAction.
        /// </summary>
        public void RefreshData(eAction action = eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                if (action != eAction.Unknown)
                {
                    _extrasModel.BackgroundAction = action;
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
