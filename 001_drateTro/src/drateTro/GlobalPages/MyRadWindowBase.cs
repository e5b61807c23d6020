/*
 * Telerik window base with its own BackgroundWorker refresh cycle. RefreshData saves an action,
 * turns on the optional busy indicator and starts the worker, which calls BeginRefresh on the
 * model. Completion returns to the UI dispatcher to clear the indicator, show an error or call
 * EndRefresh, and then call CheckButtons. Subclasses must set _backgroundModel before the first
 * refresh. The property helpers raise PropertyChanged only on real changes, and IsReadWrite and
 * IsReadOnly share one flag.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using privoRo.Global;
using Telerik.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.GlobalPages
{
    public class MyRadWindowBase : RadWindow, INotifyPropertyChanged
    {
        public MyRadWindowBase()
        {            
            // Animations are turned off for this window.
            Telerik.Windows.Controls.Animation.AnimationManager.SetIsAnimationEnabled(this, false);

            // Skipped in the designer. At run time, the main window becomes the owner when one
            // exists; otherwise Owner stays unset.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (Application.Current?.MainWindow != null)
                    this.Owner = Application.Current.MainWindow;
            }
            _backgroundModel = null;
            _myBusyIndicator = null;
            _isReadWrite = true;
            _action = eAction.Unknown;

            // The handlers are attached once here, and every RefreshData call reuses this worker.
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }


        protected IMyModelBackgroundWorker _backgroundModel;

        /// <summary>
        /// Optional; while it is null, refreshes run without a visible busy state.
        /// </summary>
        protected RadBusyIndicator _myBusyIndicator  {  get; set;  }


        /// <summary>
        /// Holds the current run's action so that EndRefresh gets the same value as BeginRefresh.
        /// </summary>
        private MyPageBackgroundWorker.eAction _action;
        protected BackgroundWorker _worker;
        
        /// <summary>
        /// Ignored while a refresh is still running, and the caller gets no sign that its action
        /// was dropped.
        /// </summary>
        public void RefreshData(MyPageBackgroundWorker.eAction action = MyPageBackgroundWorker.eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                _action = action;

                if (_myBusyIndicator != null)
                    _myBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Runs on the worker thread; an exception here is reported through e.Error instead of
        /// being thrown on the UI thread.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _backgroundModel.BeginRefresh(_action);
        }

        /// <summary>
        /// BeginInvoke moves the UI updates onto the dispatcher thread, and CheckButtons runs after
        /// both success and failure.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (_myBusyIndicator != null)
                    _myBusyIndicator.IsBusy = false;

                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh(_action);
                CheckButtons();
            }));
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Because propertyName comes last, callers that pass extra names must also pass their own
        /// name explicitly, as IsReadWrite and IsReadOnly do.
        /// </summary>
        protected bool SetPropertyEx<T>(ref T storage, T value, string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            if (!String.IsNullOrWhiteSpace(onPropertyChanged1)) OnPropertyChanged(onPropertyChanged1);
            if (!String.IsNullOrWhiteSpace(onPropertyChanged2)) OnPropertyChanged(onPropertyChanged2);
            if (!String.IsNullOrWhiteSpace(onPropertyChanged3)) OnPropertyChanged(onPropertyChanged3);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged Members

        #region Hilfe

        public virtual void CheckButtons()
        {

        }

        #endregion


        #region Mandatory

        /// <summary>
        /// Starts as true, and IsReadOnly is computed as its negation.
        /// </summary>
        private bool _isReadWrite;
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            set { SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly), null, null, nameof(IsReadWrite)); }
        }
        public bool IsReadOnly
        {
            get { return !_isReadWrite; }
            // Example: setting IsReadOnly to true stores false and raises IsReadOnly, then
            // IsReadWrite; setting it to its current value raises nothing.
            set { SetPropertyEx(ref _isReadWrite, !value, nameof(IsReadWrite), null, null, nameof(IsReadOnly)); }
        }

        #endregion
    }
}
