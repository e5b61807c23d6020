/*
 * Page base that runs a refresh of an IMyModelBackgroundWorker on a BackgroundWorker, passing one
 * eAction to BeginRefresh on the worker thread and to EndRefresh on the UI thread. RefreshData
 * stores the action, turns on the toolbar busy indicator and starts the worker. Completion is
 * queued on the dispatcher, which clears the indicator, shows any error or calls EndRefresh, and
 * then calls CheckButtons. Subclasses must assign _backgroundModel before refreshing. Its eAction
 * enum is also used by MyBridalorUserControl and MyRadWindowBase.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls;
using System.Windows.Threading;
using privoRo.Session;
using System.Runtime.CompilerServices;

namespace drateTro.GlobalPages
{
    public class MyPageBackgroundWorker : Page, IMyPage, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        public MyPageBackgroundWorker()
        {
            _backgroundModel = null;

            _action = eAction.Unknown;

            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }


        /// <summary>
        /// The value chosen in RefreshData is handed unchanged to the model's BeginRefresh and
        /// EndRefresh.
        /// </summary>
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
            Verarbeiten1,
            RefreshMandant,
            RefreshChildPage,
            RefreshZeitraum,
            PrintWithOptions,
            EditDetails,
            RefreshMitarbeiter,
            Berechnen,
            Import,
            Export,
            ReiseNew,
            ReiseEdit,
            DeleteDocument,
            ExportPdf,
            RefreshJournalbuchungen,
            Execute,
            ChangeLine,
            RemoveLine,
            SetToActive,
            SetToInactive,
            Save,
            LoadAufgabe,
            SaveAufgabe,
            DeleteAufgabe,
            RefreshAufgaben,
            DeleteDocumentReference
        }

        protected IMyModelBackgroundWorker _backgroundModel;

        /// <summary>
        /// Set before RunWorkerAsync and read by both handlers, so one run sees one action.
        /// </summary>
        private eAction _action;
		protected BackgroundWorker _worker;

        /// <summary>
        /// If the worker is still busy, the call is dropped rather than queued.
        /// </summary>
        public void RefreshData(eAction action = eAction.Unknown)
        {
            if (!_worker.IsBusy)
            {
                _action = action;

                if (ToolbarItems != null)
                    ToolbarItems.MyBusyIndicator.IsBusy = true;

                _worker.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Any exception thrown by BeginRefresh is captured by BackgroundWorker and reported in
        /// e.Error.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _backgroundModel.BeginRefresh(_action);
        }

        /// <summary>
        /// On error, the message is shown and EndRefresh is skipped; CheckButtons runs in both
        /// cases, on the UI thread.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (ToolbarItems != null)
                    ToolbarItems.MyBusyIndicator.IsBusy = false;

                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh(_action);
                CheckButtons();
            }));
        }


        #region Hilfe

        /// <summary>
        /// Returns false without raising PropertyChanged when Object.Equals finds the old and new
        /// values equal.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] String propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Hilfe


        #region Mandatory

        private Global.MyToolbarItems _toolbarItems = null;
        /// <summary>
        /// The getter creates a MyToolbarItems on first read, and again after null is assigned, so
        /// reads never return null.
        /// </summary>
        public MyToolbarItems ToolbarItems
        {
            get
            {
                if (_toolbarItems == null)
                    _toolbarItems = new MyToolbarItems();

                return _toolbarItems;
            }
            set
            {
                _toolbarItems = value;
            }
        }

        /// <summary>
        /// Called after every completed refresh; it is empty here for subclasses to override.
        /// </summary>
        public virtual void CheckButtons()
        {
        }

        /// <summary>
        /// Empty here; overrides can undo whatever their page set up.
        /// </summary>
        public virtual void OnPageExit()
        {

        }

        public string TitleBezeichnungKey
        {
            get;
            set;
        }

        public string PageTitle
        {
            get;
            set;
        }

        #endregion
    }
}
