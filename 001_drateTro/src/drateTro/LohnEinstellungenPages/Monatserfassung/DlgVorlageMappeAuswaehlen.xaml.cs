/*
 * Lets the user manage and pick monthly entry folder templates of the given template model. The
 * chosen template is copied into the model's AktTemplate, and cancel clears AktTemplate instead.
 * The selection handler, wired in the constructor, saves each template the grid leaves, and
 * closing saves the selected one, so edits survive a cancel. The remove handler raises _isDeleting
 * around the deletions so that the selection changes they cause do not save deleted templates.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.UserControls;
using privoRo.Lohn.Monatsdaten;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    /// <summary>
    /// Interaktionslogik für DlgVorlageMappeAuswaehlen.xaml
    /// </summary>
    public partial class DlgVorlageMappeAuswaehlen : MyRadWindowBase
    {
        private ModelLohnEinstellungenMonatserfassungMappeTemplate _model { get; set; }
        /// <summary>
        /// True only while LoescheTemplate runs for the rows being removed.
        /// </summary>
        private bool _isDeleting = false;

        public DlgVorlageMappeAuswaehlen(ModelLohnEinstellungenMonatserfassungMappeTemplate model)
        {
            _model = model;

            InitializeComponent();
            DataContext = _model;

            GridTemplates.ItemsSource = _model.TableTemplates;
            GridTemplates.RowActivated += GridAuswahl_RowActivated;
            GridTemplates.SelectionChanged += GridTemplates_SelectionChanged;
            Loaded += DlgVorlageMappeAuswaehlen_Loaded;
        }

        private void DlgVorlageMappeAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Once the window is shown, the parent page is asked to refresh with the child-page
            // action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewTemplate(object sender, RoutedEventArgs e)
        {
            GridTemplates.SelectedItem = _model.NewTemplate();
            CheckButtons();
        }
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            _model.SaveTemplate((e.Row?.Item as DataLohnMonatsdatenVorerfassungMappeTemplate));
            // Activating a row works like the select button for that row: it saves the row, copies
            // it into AktTemplate and closes the dialog.
            _model.AktTemplate.CopyFrom(e.Row?.Item as DataLohnMonatsdatenVorerfassungMappeTemplate);
            Close();
        }
        private void OnClickRemoveTemplate(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _isDeleting = true;
            try
            {
                foreach (var rows in e.AddedItems)
                {
                    _model.LoescheTemplate((DataLohnMonatsdatenVorerfassungMappeTemplate)rows);
                }
            }
            finally
            {
                // The flag is reset even if a deletion throws, because otherwise later selection
                // changes would stop saving.
                _isDeleting = false;
            }
            CheckButtons();
        }
        private void GridTemplates_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (!_isDeleting)
            {
                foreach (var rows in e.RemovedItems)
                {
                    _model.SaveTemplate(((DataLohnMonatsdatenVorerfassungMappeTemplate)rows));
                }
            }
            CheckButtons();
        }
        public override void CheckButtons()
        {
            base.CheckButtons();
            // The model's own button state is refreshed together with the dialog's, which happens
            // on each selection change, each new template and each removal.
            _model.CheckButtons();
            BtnAuswaehlen.IsEnabled = GridTemplates.SelectedItem != null;
        }
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveTemplate((GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMappeTemplate));
            _model.AktTemplate.CopyFrom(GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMappeTemplate);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveTemplate(GridTemplates.SelectedItem as DataLohnMonatsdatenVorerfassungMappeTemplate);
            _model.AktTemplate.Clear();
            Close();
        }
    }
}
