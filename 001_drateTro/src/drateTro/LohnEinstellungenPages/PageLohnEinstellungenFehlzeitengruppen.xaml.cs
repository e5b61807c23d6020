/*
 * Code-behind of the Fehlzeiten group settings page, built on one
 * ModelLohnEinstellungenFehlzeitengruppen that feeds three grids: categories, selected rows and
 * not-selected rows. Selection changes in those grids become model calls such as select, update
 * and remove. Several actions then ask ParentPage to reload with a specific
 * MyPageBackgroundWorker.eAction. The model's AktKategorie and AktFehlzeiten hold the current
 * category and Fehlzeiten; they are passed to UpdateKategorie and UpdateFehlzeit before being
 * cleared or replaced.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertungsstammdaten;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenFehlzeitengruppen.xaml
    /// </summary>
   public partial class PageLohnEinstellungenFehlzeitengruppen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenFehlzeitengruppen _model;

        public PageLohnEinstellungenFehlzeitengruppen()
        {
            _model = new ModelLohnEinstellungenFehlzeitengruppen();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            GridKategorien.ItemsSource = _model.TableFehlzeitenKategorie;
            GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;
            GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            // Tracking is hooked to Loaded rather than the constructor. WPF can raise Loaded again
            // when the page re-enters the visual tree, and each such time is tracked.
            this.Loaded += PageLohnEinstellungenFehlzeiten_Loaded;
        }

        private void PageLohnEinstellungenFehlzeiten_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Fehlzeiten");
        }

        /// <summary>
        /// The current Fehlzeiten and category go to the model first, then the category is cleared,
        /// so the modal editor opens without a current category. A null Auswahl leaves
        /// AktFehlzeiten unchanged. The RefreshAuswertungen reload runs in either case.
        /// </summary>
        private void OnBtnFehlzeitenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.UpdateFehlzeit(_model.AktFehlzeiten);
            _model.UpdateKategorie(_model.AktKategorie);
            _model.AktKategorie.Clear();

            var editor = new DlgLohnFehlzeitenEditieren(_model) { Owner = System.Windows.Application.Current.MainWindow };
            editor.ShowDialog();
            if (editor.Auswahl != null)
            {
                _model.AktFehlzeiten.CopyFrom(editor.Auswahl);
            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        /// <summary>
        /// Only asks the parent to reload its child page; no model state is touched here.
        /// </summary>
        private void OnClickKanzleiaggregationen(object sender, System.Windows.RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Only triggers a RefreshDetails reload through the parent.
        /// </summary>
        private void OnClickFehlzeitenAusblenden(object sender, System.Windows.RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Order matters here. Every deselected category is passed to UpdateKategorie while
        /// AktKategorie is still filled. Then AktKategorie is cleared, and only after that are
        /// newly selected categories given to SelectKategorie. One RefreshDetails reload follows,
        /// even when both lists are empty.
        /// </summary>
        private void GridKategorien_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnFehlzeitenKategorie item in e.RemovedItems)
            {
                _model.UpdateKategorie(item);
            }
            _model.AktKategorie.Clear();

            foreach (privoRo.Lohn.DataLohnFehlzeitenKategorie item in e.AddedItems)
            {
                _model.SelectKategorie(item);
            }
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnClickNewKategorie(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewKategorie();
        }

        /// <summary>
        /// Runs on a selection change: each item added to the selection is passed to
        /// RemoveKategorie.
        /// </summary>
        private void OnClickRemoveKategorie(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnFehlzeitenKategorie item in e.AddedItems)
            {
                _model.RemoveKategorie(item);
            }
        }

        /// <summary>
        /// Each newly selected Fehlzeiten row is passed to SelectZeile.
        /// </summary>
        private void OnSelectFehlzeit_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnFehlzeitenZeile item in e.AddedItems)
            {
                _model.SelectZeile(item);
            }
        }

        /// <summary>
        /// Newly selected rows (AddedItems) are what get passed to UnSelectZeile here.
        /// </summary>
        private void OnUnSelectFehlzeit_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnFehlzeitenZeile item in e.AddedItems)
            {
                _model.UnSelectZeile(item);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
