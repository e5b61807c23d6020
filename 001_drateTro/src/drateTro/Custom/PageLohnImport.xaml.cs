/*
 * Each time the page loads, it clears the entries of its interface object, picks a payroll import
 * model for the current client's running number and, if a model was picked, runs its ExportLohn.
 * Only client number 3490 gets a model (ModelLohnFennelorBau); for any other number the model is
 * null and no export runs. The model is given the page as its Parent before ExportLohn is called.
 */
using drateTro.Datev;
using drateTro.FibuImportModel.Fennelor;
using drateTro.GlobalPages;
using drateTro.Session;
using PostSharp.Patterns.Model;
using drateTro.Global;
using privoRo.Global;

namespace drateTro.Custom
{
    [NotifyPropertyChanged]
    [MyPage(MenuItem = "Menu-LohnImportieren", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.Werkzeug)]
    public partial class PageLohnImport : System.Windows.Controls.Page, IMyPage
    {
        private MyLohnZeitwirtschaftsschnittstelle _lohnZeitwirtschaftsschnittstelle;
        private string _dateiname;
        private MyToolbarItems _toolbarItems;
        private ILohnImport _model;

        public PageLohnImport()
        {
            InitializeComponent();
            this.DataContext = _model;
            // The constructor creates this object, which Clear relies on; the setter also accepts
            // null, and assigning null would make the next page entry throw in Clear.
            LohnZeitwirtschaftsschnittstelle = new MyLohnZeitwirtschaftsschnittstelle();
            Dateiname = "";
            this.Loaded += PageLohnImport_Loaded;
        }

        private void PageLohnImport_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            OnPageEntry();
        }

        #region IMyPage Members

        public void OnPageEntry()
        {
            if (!IsLoaded)
            {
                // Wir sind schon am Beenden sobald die Seite nicht bereits geladen ist.
                return;
            }

            MyTracking.TrackFeature("Lohn.Import.Bewegungsdaten");

            // Clearing comes first so entries from an earlier visit to the page do not remain.
            Clear();
            CreateModel(MySession.AktMandant.MandantLfdNr);

            if (_model != null)
            {
                _model.ExportLohn();
            }
        }

        private void CreateModel(int mandantLfdNr)
        {
            // Example: 3490 creates ModelLohnFennelorBau, while any other value such as 100 leaves
            // _model null, so OnPageEntry skips ExportLohn.
            switch (mandantLfdNr)
            {
                case 3490:
                    _model = new ModelLohnFennelorBau();
                    // Parent is set here, before OnPageEntry calls ExportLohn, so the model
                    // already has the page when the export runs.
                    _model.Parent = this;
                    break;

                default:
                    // Setting null drops any model from an earlier entry, so no stale model is
                    // exported for another client.
                    _model = null;
                    break;
            }
        }

        public void OnPageExit()
        {
            if (_model == null)
            {
                return;
            }
        }

        private void Clear()
        {
            LohnZeitwirtschaftsschnittstelle.Eintraege.Clear();
        }

        #endregion IMyPage Members

        #region Propertys

        internal MyLohnZeitwirtschaftsschnittstelle LohnZeitwirtschaftsschnittstelle
        {
            get
            {
                return this._lohnZeitwirtschaftsschnittstelle;
            }
            set
            {
                this._lohnZeitwirtschaftsschnittstelle = value;
            }
        }

        public string Dateiname
        {
            get
            {
                return this._dateiname;
            }
            set
            {
                this._dateiname = value;
            }
        }

        public Global.MyToolbarItems ToolbarItems
        {
            get
            {
                return this._toolbarItems;
            }
            set
            {
                this._toolbarItems = value;
            }
        }

        #endregion Propertys
    }
}
