/*
 * Base user control that refreshes an IMyModelBackgroundWorker model on a BackgroundWorker and
 * tells bindings when its properties change. RefreshData stores the requested action, turns on the
 * optional busy indicator and starts the worker. The worker thread calls BeginRefresh with that
 * action. On completion, control passes to the UI dispatcher, which clears the indicator, shows an
 * error or calls EndRefresh, and then calls CheckButtons. Subclasses must assign _backgroundModel,
 * and may assign _myBusyIndicator, before calling RefreshData. IsReadWrite and IsReadOnly are two
 * views of one flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

using privoRo.Global;
using System.Runtime.CompilerServices;
using Telerik.Windows.Data;
using privoRo.Session;

namespace drateTro.GlobalPages
{
    public class MyBridalorUserControl : UserControl, INotifyPropertyChanged
    {
        public MyBridalorUserControl()
        {
            // Turns off Telerik animations for this control.
            Telerik.Windows.Controls.Animation.AnimationManager.SetIsAnimationEnabled(this, false);

            _backgroundModel = null;
            _myBusyIndicator = null;
            _isReadWrite = true;
            _action = MyPageBackgroundWorker.eAction.Unknown;

            // Each control has one worker, and its handlers are attached only here, so every
            // RefreshData call reuses them.
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }


        protected IMyModelBackgroundWorker _backgroundModel;
        /// <summary>
        /// PropertyChanged is raised only when the new model differs from the old one by
        /// Object.Equals.
        /// </summary>
        public IMyModelBackgroundWorker BackgroundModel
        {
            get { return _backgroundModel; }
            set { SetProperty(ref _backgroundModel, value); }
        }

        /// <summary>
        /// Stays null unless a subclass assigns it, and both refresh paths check for null before
        /// touching IsBusy.
        /// </summary>
        protected RadBusyIndicator _myBusyIndicator  {  get; set;  }


        /// <summary>
        /// RefreshData writes this before the worker starts, and both handlers read it, so
        /// BeginRefresh and EndRefresh of one run get the same action.
        /// </summary>
        private MyPageBackgroundWorker.eAction _action;
        protected BackgroundWorker _worker;
        
        /// <summary>
        /// A call made while the worker is busy is dropped, not queued, so the action passed to it
        /// is lost.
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
        /// Runs on a worker thread. Any exception from BeginRefresh is caught by BackgroundWorker
        /// and arrives as e.Error in the completed handler.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _backgroundModel.BeginRefresh(_action);
        }

        /// <summary>
        /// The UI updates are queued on the Dispatcher. On error, EndRefresh is skipped, but
        /// CheckButtons runs in both cases.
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

        /// <summary>
        /// Returns true and raises PropertyChanged for the calling property only when the value
        /// changed; equal values leave storage alone and raise nothing.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Works like SetProperty, but after a change it also raises up to three extra property
        /// names, skipping any that are null or whitespace.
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

        /// <summary>
        /// Called after every completed refresh; it is empty here so that subclasses can update
        /// their command states.
        /// </summary>
        public virtual void CheckButtons()
        {

        }

        #endregion


        #region Mandatory

        /// <summary>
        /// One backing flag serves both IsReadWrite and IsReadOnly, and it starts as true.
        /// </summary>
        private bool _isReadWrite;
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            // propertyName is passed explicitly because it comes after the three optional names.
            set { SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly), null, null, nameof(IsReadWrite)); }
        }
        public bool IsReadOnly
        {
            get { return !_isReadWrite; }
            // Example: setting IsReadOnly to true stores false, then raises IsReadOnly followed by
            // IsReadWrite.
            set { SetPropertyEx(ref _isReadWrite, !value, nameof(IsReadWrite), null, null, nameof(IsReadOnly)); }
        }

        #endregion

    }
}
