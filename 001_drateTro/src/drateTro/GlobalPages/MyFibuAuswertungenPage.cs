/*
 * Serves as a base page for Fibu evaluation pages. It runs the model's BeginRefresh on a
 * BackgroundWorker and its EndRefresh back on the dispatcher, guarded by a Monitor on
 * _mySemaphore. RefreshData and BtnGear_Click acquire that lock, and the completion callback
 * releases it. On Loaded the page shows and wires the toolbar gear button, and CheckButtons ties
 * the button's enabled state to a module of MySession.AktMandant. OnPageExit undoes that wiring.
 */
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.Session;
using privoRo.Fibu;
using privoRo.Global;
using privoRo.Session;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.GlobalPages
{
    public class MyFibuAuswertungenPage : Page, INotifyPropertyChanged, IMyPage
    {
        private readonly BackgroundWorker _worker;
        protected virtual IMyFibuAuswertungenModel _backgroundModel { get; set; }
        private MyToolbarItems _toolbarItems;
        /// <summary>
        /// Lock object for Monitor.TryEnter/Exit. It is taken before a worker run starts and
        /// released only at the end of the completion callback.
        /// </summary>
        private readonly object _mySemaphore;


        #region public
        /// <summary>
        /// The setter copies the given values into the model's existing settings object instead of
        /// replacing it, so other holders of that object see the new values.
        /// </summary>
        public DataFibuAuswertungEinstellungen AktEinstellungen { get { return this._backgroundModel.AktEinstellungen; } set { this._backgroundModel?.AktEinstellungen.CopyFrom(value); } }
        /// <summary>
        /// True only when the current mandant and its module table exist and the table contains
        /// SonderfunktionenDebug.
        /// </summary>
        public bool IsAccessDebug
        {
            get
            {
                var mandant = MySession.AktMandant;
                return mandant != null && mandant.Module != null && mandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.SonderfunktionenDebug);
            }
        }

        public MyToolbarItems ToolbarItems
        {
            get { return _toolbarItems; }
            set { this.SetProperty(ref this._toolbarItems, value); }
        }

        #endregion public





        public MyFibuAuswertungenPage()
        {
            _mySemaphore = new object();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;

            //The RunWorkerCompleted event is raised when the DoWork event handler returns, when it has either completed its work or has cancelled its operation by setting the Cancel property of the DoWorkEventArgs to true.
            //The RunWorkerCompleted event handler returns void because it is actually being invoked on the main UI thread; the method is merely marshaled from the background thread to the main UI thread.
            //Any handler of the RunWorkerCompleted event can access UI controls directly without any concern for thread safety since the completed event is still running on the user interface thread.
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;


            this.Loaded += MyFibuAuswertungenPage_Loaded;

        }

        /// <summary>
        /// Each Loaded adds one more Click subscription and OnPageExit removes one, so the two are
        /// expected to alternate.
        /// </summary>
        private void MyFibuAuswertungenPage_Loaded(object sender, RoutedEventArgs e)
        {

            this.ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnGear.Click += BtnGear_Click;


            this.CheckButtons();
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            _backgroundModel.BeginRefresh();
        }
        /// <summary>
        /// On error the exception message is shown and EndRefresh is skipped. CheckButtons runs in
        /// both cases, and the lock is released last.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ToolbarItems.MyBusyIndicator.IsBusy = false;
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else
                    _backgroundModel.EndRefresh();
                this.CheckButtons();
                Monitor.Exit(_mySemaphore);

            }));

        }





        /// <summary>
        /// Does nothing when TryEnter fails or the worker is busy. An Unknown action leaves the
        /// model's previous BackgroundAction in place, so the refresh reruns the last action.
        /// </summary>
        public void RefreshData(MyPageBackgroundWorker.eAction action = MyPageBackgroundWorker.eAction.Unknown)
        {

            if (Monitor.TryEnter(_mySemaphore))
            {
                if (!_worker.IsBusy)
                {
                    if (action != MyPageBackgroundWorker.eAction.Unknown)
                    {
                        _backgroundModel.BackgroundAction = action;
                    }
                    this.ToolbarItems.MyBusyIndicator.IsBusy = true;
                    _worker.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// Proposes a name from BezeichnungGlobal with ':', '\', '/' and '.' removed, so "GuV 1/2:
        /// a.b" becomes "GuV 12 ab"; when key is given, its translation is used instead. Returns
        /// true with the chosen full path. On cancel it returns false, and dateiname still holds
        /// the proposed name without extension. It is "" when the model or its settings are
        /// missing.
        /// </summary>
        public bool SelectDateinameExcel(out string dateiname, string key = null)
        {
            dateiname = "";
            if (_backgroundModel == null || _backgroundModel.AktEinstellungen == null)
            {
                return false;
            }
            if (key == null)
            {
                dateiname = _backgroundModel.AktEinstellungen.BezeichnungGlobal.Replace(":", "").Replace(@"\", "").Replace("/", "").Replace(".", "");
            }
            else
            {
                dateiname = drateTro.Global.MyGlobal.GetTranslation(key);
            }
            var dlg = new SaveFileDialog
            {
                Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = dateiname + ".xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            if (dlg.ShowDialog() == true)
            {
                dateiname = dlg.FileName;
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Ignored while settings are missing or the worker runs. The dialog gets the model's own
        /// settings object. After the dialog closes, whatever its result, a refresh with
        /// EinstellungenChangedAction starts under the same lock and busy checks as RefreshData.
        /// </summary>
        protected void BtnGear_Click(object sender, RoutedEventArgs e)
        {
            if (_backgroundModel.AktEinstellungen == null || _worker.IsBusy)
            {
                return;
            }
            var dlg = new DlgFibuAuswertungenEinstellungen(_backgroundModel.AktEinstellungen);
            dlg.ShowDialog();

            if (Monitor.TryEnter(_mySemaphore))
            {
                if (!_worker.IsBusy)
                {
                    _backgroundModel.BackgroundAction = _backgroundModel.EinstellungenChangedAction;
                    this.ToolbarItems.MyBusyIndicator.IsBusy = true;
                    _worker.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// Saves a detached copy of the current settings through ModelStammdaten.Update instead of
        /// passing the live object the model keeps using.
        /// </summary>
        protected void EinstellungenSpeichern()
        {
            var eins = new DataFibuAuswertungEinstellungen();
            eins.CopyFrom(this.AktEinstellungen);

            var modelEins = new ModelStammdaten<DataFibuAuswertungEinstellungen>(null);
            modelEins.Update(eins, true);
        }

        public virtual void OnPageExit()
        {
            this.ToolbarItems.BtnGear.Click -= BtnGear_Click;
            this.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The gear stays disabled when no mandant or module table is present. It is enabled only
        /// when the table contains FibuAuswertungenAdmin.
        /// </summary>
        public virtual void CheckButtons()
        {
            var mandant = MySession.AktMandant;
            var isAccess = false;
            if (mandant != null && mandant.Module != null)
            {
                isAccess = mandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin);
            }

            ToolbarItems.BtnGear.IsEnabled = isAccess;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns false and raises nothing when object.Equals finds the value unchanged. Otherwise
        /// it stores the value and raises PropertyChanged with the calling property's name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value)) return false;

            storage = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



    }
}
