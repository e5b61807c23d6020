/*
 * Code-behind for a shadowed detail window owned by the main window. It uses its
 * ModelMonatserfassungContainerDetail both as DataContext and as the base class's background
 * model, and links model and window both ways through ParentPage. Loading is deferred to Loaded,
 * where RefreshData runs with RefreshChildPage. A combobox hands itself to the model when it
 * loads, and IsBusy reports the state of the indicator the constructor creates.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using privoRo.Lohn.Monatserfassung;
using Telerik.Windows.Documents.Model;
using drateTro.Global;
using privoRo;
using drateTro.LohnMonatserfassungModel;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMonatserfassungPagesNeu
{
    /// <summary>
    /// Interaction logic for DlgLohnMonatserfassungContainerDetail.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungContainerDetail : MyRadWindowBase, System.Windows.Markup.IComponentConnector
    {
        #region properties

        private ModelMonatserfassungContainerDetail _model { get; set; }

        #endregion properties

        #region ctor

        public DlgLohnMonatserfassungContainerDetail(ModelMonatserfassungContainerDetail model)
        {
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            _model = model;

            _backgroundModel = _model;
            // The model reaches back to this window through ParentPage, for example for IsBusy.
            model.ParentPage = this;

            WindowBaseShadowEx.SetIsShadow(this, true);

            // Created in code rather than taken from XAML, and IsBusy reads this instance.
            this._myBusyIndicator = new RadBusyIndicator();

            // The DataContext follows ParentPage and the busy indicator: the previous/next buttons'
            // CanExecute reads this window's IsBusy through the model once they are bound.
            this.DataContext = _model;

            this.Loaded += DlgLohnMonatserfassungContainerDetail_Loaded;
        }

        private void DlgLohnMonatserfassungContainerDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh waits for Loaded, so the window and its bindings exist before data
            // arrives.
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        #endregion ctor

        #region events

        private void RadListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        #endregion events

        private void RadComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var combobox = sender as RadComboBox;
            if (combobox != null)
            {
                // The model gets the control itself rather than a bound value and configures it.
                _model?.SetZeitraumCombobox(combobox);
            }
        }

        /// <summary>
        /// This is null only while no indicator is set; the constructor always sets one, so after
        /// construction it is true or false.
        /// </summary>
        public bool? IsBusy => _myBusyIndicator?.IsBusy;
    }
}
