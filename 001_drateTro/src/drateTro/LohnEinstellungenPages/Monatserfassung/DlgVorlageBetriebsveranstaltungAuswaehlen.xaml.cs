/*
 * Lets the user manage and pick company event templates held by the given template model. The
 * choice is reported by copying it into the model's AktTemplate, and cancel clears AktTemplate
 * instead. Each template the grid selection leaves is saved, and so is the selected one when the
 * dialog closes, so edits are kept either way. _isDeleting links the remove handler to the
 * selection handler so that deleted templates are not saved again.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using privoRo.Lohn.Betriebsveranstaltung;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Monatserfassung
{
    /// <summary>
    /// Interaktionslogik für DlgVorlageBetriebsveranstaltungAuswaehlen.xaml
    /// </summary>
    public partial class DlgVorlageBetriebsveranstaltungAuswaehlen : MyRadWindowBase
    {
        private ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate _model { get; set; }
        /// <summary>
        /// Set while templates are being deleted, so that selection changes caused by the deletion
        /// skip saving the rows they drop.
        /// </summary>
        private bool _isDeleting = false;

        public DlgVorlageBetriebsveranstaltungAuswaehlen(ModelLohnEinstellungenMonatserfassungBetriebsveranstaltungTemplate model)
        {
            _model = model;

            InitializeComponent();
            DataContext = _model;

            GridTemplates.ItemsSource = _model.TableTemplates;
            GridTemplates.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgVorlageBetriebsveranstaltungAuswaehlen_Loaded;
        }

        private void DlgVorlageBetriebsveranstaltungAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Once the window is shown, the parent page is asked to refresh its data with the
            // child-page action.
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewTemplate(object sender, RoutedEventArgs e)
        {
            // Selecting the new template makes it the row the user edits next.
            GridTemplates.SelectedItem = _model.NewTemplate();
            CheckButtons();
        }
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            _model.SaveTemplate((e.Row?.Item as DataBridalorBetriebsveranstaltungStammTemplate));
            _model.AktTemplate.CopyFrom(e.Row?.Item as DataBridalorBetriebsveranstaltungStammTemplate);
            Close();
        }
        private void OnClickRemoveTemplate(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _isDeleting = true;
            try
            {
                foreach (var rows in e.AddedItems)
                {
                    _model.LoescheTemplate((DataBridalorBetriebsveranstaltungStammTemplate)rows);
                }
            }
            finally
            {
                // Reset in finally so that a failing deletion does not leave saving switched off
                // for later selection changes.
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
                    _model.SaveTemplate(((DataBridalorBetriebsveranstaltungStammTemplate)rows));
                }
            }
            CheckButtons();
        }
        public override void CheckButtons()
        {
            base.CheckButtons();
            // The button needs a selected row because selecting copies that row into AktTemplate.
            BtnAuswaehlen.IsEnabled = GridTemplates.SelectedItem != null;
        }
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveTemplate((GridTemplates.SelectedItem as DataBridalorBetriebsveranstaltungStammTemplate));
            _model.AktTemplate.CopyFrom(GridTemplates.SelectedItem as DataBridalorBetriebsveranstaltungStammTemplate);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveTemplate(GridTemplates.SelectedItem as DataBridalorBetriebsveranstaltungStammTemplate);
            _model.AktTemplate.Clear();
            Close();
        }
    }

}
