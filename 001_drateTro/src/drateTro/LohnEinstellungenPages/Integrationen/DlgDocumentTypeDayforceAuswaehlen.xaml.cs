/*
 * Lets the user pick, add, remove and edit Dayforce document types kept by the Dayforce
 * integration model, and returns the pick in Auswahl. The grid shows a local list made of a blank
 * entry followed by the model's types, and additions and removals update both the model and that
 * list. Each row the grid selection leaves is saved through the model, and both the select and
 * cancel buttons save the current row before closing, so edits persist even when the dialog is
 * cancelled.
 */
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen.Dayforce;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgDocumentTypeDayforceAuswaehlen.xaml
    /// </summary>
    public partial class DlgDocumentTypeDayforceAuswaehlen : GlobalPages.MyRadWindowBase
    {
        private ModelLohnEinstellungenIntegrationDayforce _model;
        private RadObservableCollection<DataBridalorSyncDayforceDocumentType> _tableAuswahl;
        public DataBridalorSyncDayforceDocumentType Auswahl { get; set; }

        public DlgDocumentTypeDayforceAuswaehlen(ModelLohnEinstellungenIntegrationDayforce model)
        {
            _model = model;
            InitializeComponent();
            Auswahl = null;
            Owner = Application.Current.MainWindow;
            _tableAuswahl = new RadObservableCollection<DataBridalorSyncDayforceDocumentType>();
            // The blank entry is added without the model. Rows whose LfdNr is below 1 cannot be
            // edited, because BeginningEdit cancels them, and the remove handler skips them.
            _tableAuswahl.Add(new DataBridalorSyncDayforceDocumentType());
            _tableAuswahl.AddRange(model.TableDocumentTypesDayforce);
            GridAuswahl.ItemsSource = _tableAuswahl;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            GridAuswahl.BeginningEdit += GridAuswahl_BeginningEdit;
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Committing first writes a pending cell edit into its row object, so the save below
            // sees the user's last input.
            GridAuswahl.CommitEdit();
            foreach (DataBridalorSyncDayforceDocumentType removed in e.RemovedItems)
            {
                _model.SaveSyncDocumentType(removed);
            }
            foreach (DataBridalorSyncDayforceDocumentType addedd in e.AddedItems)
            {
                if ((addedd != null) && (addedd.BridalorSyncDayforceDocumentTypeLfdNr > 0))
                    _model.SelectSyncDocumentType(addedd);
            }
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void GridAuswahl_BeginningEdit(object sender, GridViewBeginningEditRoutedEventArgs e)
        {
            DataBridalorSyncDayforceDocumentType aktType = e?.Cell?.DataContext as DataBridalorSyncDayforceDocumentType;
            if ((aktType != null) && (aktType.BridalorSyncDayforceDocumentTypeLfdNr < 1))
            {
                e.Cancel = true;
            }
        }

        private void OnClickNewDocumentType(object sender, RoutedEventArgs e)
        {
            DataBridalorSyncDayforceDocumentType aktUB = _model.NewSyncDocumentType();
            if (aktUB == null)
                return;
            // A null from NewSyncDocumentType leaves the list unchanged. Otherwise the new type is
            // appended and selected, which fires the selection handler and so saves the row that
            // was selected before.
            _tableAuswahl.Add(aktUB);
            GridAuswahl.SelectedItem = aktUB;
        }
        private void OnClickRemoveDocumentType(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataBridalorSyncDayforceDocumentType aktType in e.AddedItems)
            {
                // The local row is dropped only when the model reports that its removal succeeded.
                if ((aktType != null) && (aktType.BridalorSyncDayforceDocumentTypeLfdNr >= 1) && _model.RemoveSyncDocumentType(aktType))
                    _tableAuswahl.Remove(aktType);
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveSyncDocumentType(GridAuswahl.SelectedItem as DataBridalorSyncDayforceDocumentType);
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveSyncDocumentType(GridAuswahl.SelectedItem as DataBridalorSyncDayforceDocumentType);
            Auswahl = GridAuswahl.SelectedItem as DataBridalorSyncDayforceDocumentType;
            Close();
        }
    }
}
