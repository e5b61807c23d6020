/*
 * Serves as the base user control that refreshes a model in the background and raises
 * property-change notifications. RefreshData starts a BackgroundWorker that calls the model's
 * BeginRefresh on a worker thread. When that finishes, EndRefresh runs through the control's
 * dispatcher, or the error message is shown. Derived controls must set _backgroundModel before
 * calling RefreshData. IsReadWrite and IsReadOnly are two views of one field, and each setter
 * notifies both names.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using drateTro.GlobalPages;

namespace drateTro.UserControls
{
    public class MyUserControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The control starts as read-write with no model and an Unknown action. The worker
        /// handlers are attached once, here.
        /// </summary>
        public MyUserControl()
            : base()
        {
            _backgroundModel = null;
            _isReadWrite = true;
            _action = MyPageBackgroundWorker.eAction.Unknown;
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        #region public methods

        /// <summary>
        /// Hintergrundprozess run
        /// </summary>
        public void RefreshData(MyPageBackgroundWorker.eAction action = MyPageBackgroundWorker.eAction.Unknown)
        {
            // While a refresh is running, a new request is dropped entirely and its action is not
            // remembered. It is not queued.
            if (!_worker.IsBusy)
            {
                _action = action;
                _worker.RunWorkerAsync();
            }
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Hintergrundprozess: doing "work"
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread. Any exception, including the one raised when no model
            // was set, surfaces as e.Error in the completed handler.
            _backgroundModel.BeginRefresh(_action);
        }

        /// <summary>
        /// Hintergrundprozess: completed
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion work is queued on the control's dispatcher, so EndRefresh and the message
            // box run on the UI thread.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // On error, EndRefresh is skipped. The model receives BeginRefresh without a
                // matching EndRefresh.
                if (e.Error != null)
                    System.Windows.MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh(_action);
            }));
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when the values are equal. object.Equals treats two
        /// nulls as equal.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            if (object.Equals(storage, value)) return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// After the caller's own name, it also raises up to three dependent property names. Null
        /// or whitespace names are skipped.
        /// </summary>
        protected bool SetPropertyEx<T>(ref T storage, T value, string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null, [System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            if (object.Equals(storage, value)) return false;

            storage = value;
            OnPropertyChanged(propertyName);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged1))
                OnPropertyChanged(onPropertyChanged1);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged2))
                OnPropertyChanged(onPropertyChanged2);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged3))
                OnPropertyChanged(onPropertyChanged3);
            return true;
        }

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Example: setting IsReadOnly to true stores false in _isReadWrite. It then notifies
        /// IsReadOnly as the caller and IsReadWrite as the dependent name.
        /// </summary>
        public bool IsReadWrite
        {
            get
            {
                return _isReadWrite;
            }
            set
            {
                SetPropertyEx(ref _isReadWrite, value, "IsReadOnly"); 
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return !_isReadWrite;
            }
            set
            {
                 SetPropertyEx(ref _isReadWrite, !value, "IsReadWrite");
            }
        }

        #region fields

        private bool _isReadWrite;
        private MyPageBackgroundWorker.eAction _action;
        /// <summary>
        /// Protected so derived controls can reach the worker directly, for example to check
        /// IsBusy.
        /// </summary>
        protected BackgroundWorker _worker;
        protected IMyModelBackgroundWorker _backgroundModel;
        #endregion
    }
}
