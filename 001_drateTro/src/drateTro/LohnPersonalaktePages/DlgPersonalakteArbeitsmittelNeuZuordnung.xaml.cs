/*
 * Dialog for assigning Arbeitsmittel, with the model as data context and parent page pointing back
 * to this window. On Loaded it records a usage event and refreshes through the parent page. A
 * checkbox switches the model between showing available Arbeitsmittel or not. The combo box grid
 * reads the model's filtered table. A delete column forwards the chosen document to the model for
 * deletion.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteArbeitsmittelNeuZuordnung.xaml
    /// </summary>
    public partial class DlgPersonalakteArbeitsmittelNeuZuordnung
    {
        public DlgPersonalakteArbeitsmittelNeuZuordnung(ModelPersonalakteArbeitsmittelNeuZuordnung model)
        {
            _model = model;
            _backgroundModel = model;
            InitializeComponent();
            this.DataContext = _model;
            this.Owner = Application.Current.MainWindow;
            _model.ParentPage = this;
            Loaded += DlgPersonalakteArbeitsmittelNeuZuordnung_Loaded;
        }

        private void DlgPersonalakteArbeitsmittelNeuZuordnung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Arbeitsmittel");

            // The refresh goes through ParentPage, which the constructor set to this window, using
            // RefreshChildPage; the null checks skip it if model or parent is missing.
            _model?.ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private ModelPersonalakteArbeitsmittelNeuZuordnung _model { get; set; }

        private void RadMultiColumnComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid's source is assigned when the combo box loads, not in the constructor.
            GridViewItemsSource.ItemsSource = _model.FilteredTableArbeitsmittel;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes the dropdown when focus leaves; the cast assumes the handler sits on a
        /// RadMultiColumnComboBox.
        /// </summary>
        private void RadMultiColumnComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as RadMultiColumnComboBox).CloseDropDown();
        }

        private void ChkVerfuegbareArbeitsmittel_Checked(object sender, RoutedEventArgs e)
        {
            // Only a CheckBox sender changes the flag; other senders are ignored.
            if (sender is CheckBox)
            {
                _model.IsVerfuegbareArbeitsmittelAnzeigen = true;
            }
        }

        private void ChkVerfuegbareArbeitsmittel_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is CheckBox)
            {
                _model.IsVerfuegbareArbeitsmittelAnzeigen = false;

            }
        }

        private void GridViewInsertDeleteColumnV2_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is used; the as cast hands null to ExecuteDeleteDocument
            // if it is not DataDmsDocumentLohn.
            if (e.AddedItems.Count > 0)
            {

                var doc = e.AddedItems[0] as privoRo.Lohn.DataDmsDocumentLohn;
                _model.ExecuteDeleteDocument(doc);
            }
        }
    }
}
