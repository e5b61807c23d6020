/*
 * Dialog for ending a period of incapacity for work, bound to a
 * ModelMitarbeiterportalArbeitsunfaehigBeenden that also serves as the window's background model.
 * After loading, the base window runs a RefreshDetails refresh, a change of the end date
 * re-evaluates the buttons, and Save hands the entry to the model's InsertUpdate before closing.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterportalArbeitsunfaehigkeitBeenden.xaml
    /// </summary>
    public partial class DlgMitarbeiterportalArbeitsunfaehigkeitBeenden : MyRadWindowBase
    {
        #region viewmodel-properties

        public ModelMitarbeiterportalArbeitsunfaehigBeenden _model { get; set; }

        #endregion viewmodel-properties

        #region constructor

        public DlgMitarbeiterportalArbeitsunfaehigkeitBeenden(ModelMitarbeiterportalArbeitsunfaehigBeenden model)
        {
            _model = model;
            // The same instance becomes the base window's background model and is assigned before
            // the Loaded handler calls RefreshData.
            _backgroundModel = model;

            _model.ParentPage = this;

            InitializeComponent();

            Owner = (ContentControl)Application.Current.MainWindow;

            this.DataContext = _model;

            Loaded += DlgMitarbeiterportalArbeitsunfaehigkeitBeenden_Loaded;
        }

        private void DlgMitarbeiterportalArbeitsunfaehigkeitBeenden_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion constructor

        #region events

        private void EdtDatumBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Here the window's own CheckButtons is called, not the model's as in the neighbouring
            // dialogs.
            CheckButtons();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            _model.InsertUpdate();
            Close();
        }

        #endregion events
    }
}
