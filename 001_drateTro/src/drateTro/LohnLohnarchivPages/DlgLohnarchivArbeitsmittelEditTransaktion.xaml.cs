/*
 * Code-behind for a dialog that edits a transaction held by
 * ModelLohnarchivArbeitsmittelTransaktionEdit. Two combo boxes take their items from the model's
 * status and transaction-type lists, and their SelectedValue binds to StatusArbeitsmittel and
 * ArtTransaktion. Whenever a combo has no selection while its list has items, the binding is set
 * again, and collection changes on either list run the same check. Save calls Model.Save and
 * closes; cancel only closes.
 */
namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivArbeitsmittelEditTransaktion
    {
        public DlgLohnarchivArbeitsmittelEditTransaktion(LohnLohnarchivModel.ModelLohnarchivArbeitsmittelTransaktionEdit model)
        {
            Model = model;
            _backgroundModel = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl?)System.Windows.Application.Current.MainWindow;
            Model.ParentPage = this;
            DataContext = Model;
            this.CbStatusArbeitsmittel.ItemsSource = model.TableStatusArbeitsmittel;
            this.CbArtTransaktion.ItemsSource = model.TransaktionsArten;
            this.CbArtTransaktion.SelectionChanged += CbArtTransaktion_SelectionChanged;
            this.CbStatusArbeitsmittel.SelectionChanged += CbStatusArbeitsmittel_SelectionChanged;
            Model.TransaktionsArten.CollectionChanged += TransaktionsArten_CollectionChanged;
            model.TableStatusArbeitsmittel.CollectionChanged += TableStatusArbeitsmittel_CollectionChanged;
            Loaded += DlgArbeitsmittelEditTransaktion_Loaded;
        }

        private void CbStatusArbeitsmittel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // SelectedIndex -1 with a non-empty list means the bound value matched no current
            // item. Setting the binding anew makes the combo look the value up again among the
            // present items. An empty list leaves the combo alone.
            if (this.CbStatusArbeitsmittel.SelectedIndex == -1 && Model.TableStatusArbeitsmittel.Count > 0) {
                this.CbStatusArbeitsmittel.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, "StatusArbeitsmittel");
            }
        }

        private void CbArtTransaktion_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (this.CbArtTransaktion.SelectedIndex == -1 && Model.TransaktionsArten.Count > 0) {
                this.CbArtTransaktion.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, "ArtTransaktion");
            }

            // This runs on every transaction-type change, including those raised from list
            // changes, so the buttons follow the current selection.
            Model.CheckButtons();
        }

        private void TableStatusArbeitsmittel_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Called with null sender and args; the selection handlers use neither.
            CbStatusArbeitsmittel_SelectionChanged(null, null);
        }

        private void TransaktionsArten_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            CbArtTransaktion_SelectionChanged(null, null);
        }

        public LohnLohnarchivModel.ModelLohnarchivArbeitsmittelTransaktionEdit Model { get; set; }

        private void OnMitarbeiterClick(object sender, System.Windows.RoutedEventArgs e) {
            Model.SelectMitarbeiter();
        }

        private void DlgArbeitsmittelEditTransaktion_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // The details refresh starts only once the dialog has loaded.
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e) {
            Close();
        }

        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e) {
            // The model is saved before closing, so a failing Save leaves the dialog open.
            Model.Save();
            Close();
        }

        private void EdtDatum_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            Model.CheckButtons();
        }
    }
}
