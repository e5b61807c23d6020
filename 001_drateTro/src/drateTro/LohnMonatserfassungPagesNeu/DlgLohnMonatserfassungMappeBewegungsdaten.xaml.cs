/*
 * Code-behind for a window over a ModelMonatserfassungBewegungsdatenStandardBase that wires a
 * period picker, an alert bar and two employee grids to the model. The constructor sets the picker
 * up to show month and year and forwards each picked DateTime to SetZeitraum, while loading runs
 * on Loaded with RefreshChildPage. Each control passes itself to a model Init method when it
 * loads. Once the single-employee grid is initialized, a RefreshZeitraum refresh is requested
 * through ParentPage, which is this window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.Global;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatserfassung;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMonatserfassungPagesNeu
{
    /// <summary>
    /// Interaction logic for DlgLohnMonatserfassungMappeBewegungsdaten.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungMappeBewegungsdaten : MyRadWindowBase, System.Windows.Markup.IComponentConnector
    {
        #region properties

        private ModelMonatserfassungBewegungsdatenStandardBase _model { get; set; }

        #endregion properties

        #region ctor

        public DlgLohnMonatserfassungMappeBewegungsdaten(ModelMonatserfassungBewegungsdatenStandardBase model)
        {
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            _model = model;
            this.DataContext = _model;

            _backgroundModel = _model;
            // This link is what GridMitarbeiterEinzeln_Loaded later uses to request the
            // RefreshZeitraum refresh.
            model.ParentPage = this;

            WindowBaseShadowEx.SetIsShadow(this, true);

            EdtZeitraum.Culture = MyGlobal.CloneCultureInfo;
            // The picker then shows a date as the full month name and a four-digit year.
            EdtZeitraum.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            EdtZeitraum.SelectionChanged += EdtZeitraum_SelectionChanged;

            // Uses the XAML indicator as the base class's busy control.
            _myBusyIndicator = MyBusyIndicator;

            this.Loaded += DlgLohnMonatserfassungMappeBewegungsdaten_Loaded;
        }

        private void EdtZeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection has no added items and leaves the period unchanged.
            if (e.AddedItems.Count > 0)
            {
                object item = e.AddedItems[0];
                // Only a DateTime reaches SetZeitraum, and items of any other type are skipped.
                if (item is DateTime)
                {
                    DateTime dateTime = (DateTime)item;
                    _model.SetZeitraum(dateTime);
                }
            }
        }

        private void DlgLohnMonatserfassungMappeBewegungsdaten_Loaded(object sender, RoutedEventArgs e)
        {
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        
        
        #endregion ctor

        #region events

        private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
        {
            LBAlertBar alert = sender as LBAlertBar;
            if (alert != null)
            {
                _model.InitAlertBar(alert);
            }
        }

        private void GridMitarbeiter_Loaded(object sender, RoutedEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid != null)
            {
                // The model receives the grid control itself to set it up.
                _model?.InitGridTabelle(grid);
            }
        }

        private void GridMitarbeiterEinzeln_Loaded(object sender, RoutedEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid != null)
            {
                _model?.InitGridEinzeln(grid);
                // The refresh runs after InitGridEinzeln, so the period data arrives once the
                // single-employee grid is prepared.
                _model?.ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
        }
        #endregion events
    }
}
