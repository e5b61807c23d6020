/*
 * Dialog for recording a period of incapacity for work without a document, bound to a
 * ModelMitarbeiterportalArbeitsunfaehigOhneDokument that is also the background model and receives
 * this window as ParentPage. The absence-key combo box is filled from the model, a change of
 * either date or of the key re-runs the model's CheckButtons, and the substitute button passes
 * employee selection to the model. After loading, details are refreshed in the background. Save
 * sets DialogResult to true and calls InsertUpdate; Cancel sets it to false.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument.xaml
    /// </summary>
    public partial class DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument : MyRadWindowBase
    {
        #region viewmodel-properties

        /// <summary>
        /// Unlike the view-model properties of the other dialogs this one is private, so outside
        /// code reaches the model only through DataContext.
        /// </summary>
        private ModelMitarbeiterportalArbeitsunfaehigOhneDokument _model { get; set; }

        #endregion viewmodel-properties

        #region constructor

        public DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(ModelMitarbeiterportalArbeitsunfaehigOhneDokument model)
        {
            _model = model;
            _backgroundModel = model;

            _model.ParentPage = this;
            
            InitializeComponent();

            Owner = (ContentControl)Application.Current.MainWindow;

            // The constructor parameter and _model are the same instance, so binding to either
            // gives the same data.
            this.DataContext = model;
            CbAusfallschluessel.ItemsSource = model.TableAusfallschluessel;

            Loaded += DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument_Loaded;
        }

        private void DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion constructor

        #region events

        private void EdtDatumVon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckButtons();
        }

        private void EdtDatumBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckButtons();
        }

        private void CbAusfallschluessel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckButtons();
        }

        private void OnVertretungClick(object sender, RoutedEventArgs e)
        {
            _model.MitarbeiterAuswaehlen();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;

            _model.InsertUpdate();

            Close();
        }

        #endregion events
    }
}
