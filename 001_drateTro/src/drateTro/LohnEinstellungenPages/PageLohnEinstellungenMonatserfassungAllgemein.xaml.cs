/*
 * Settings page for general monthly entry. Four assignments (Abruf 1 to 3 and Abschlag) each have
 * a grid of selected items and a grid of unselected items, bound to model tables. Each click
 * handler passes the event's `AddedItems` one at a time to the matching model `Select` or
 * `UnSelect` method. Refresh and page exit go to the model, and the Abrechnung button asks the
 * parent page to reload its details.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnEinstellungenModel.Monatserfassung;

using drateTro.GlobalPages;
using privoRo.Global;
using drateTro.Global;
using Telerik.Windows.Controls;
using privoRo.Lohn;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenMonatserfassungAllgemein.xaml
    /// </summary>
    public partial class PageLohnEinstellungenMonatserfassungAllgemein : MyPageEinstellungen
    {
        private ModelLohnEinstellungenMonatserfassungAllgemein _model;

        public PageLohnEinstellungenMonatserfassungAllgemein()
        {
            this._model = new ModelLohnEinstellungenMonatserfassungAllgemein();

            InitializeComponent();

            this._model.Parent=this;
            this.DataContext = this._model;

            // Grouping choices come from the global settings table, not from the model.
            this.CbGruppierungMitarbeiter.ItemsSource= DataGlobalEinstellungen.GruppierungenMitarbeiter;

            // The grids keep the collection objects present at construction, so they only see
            // later changes made to these same instances.
            this.GridAbruf1Selected.ItemsSource=this._model.TableAbruf1Selected;
            this.GridAbruf2Selected.ItemsSource=this._model.TableAbruf2Selected;
            this.GridAbruf3Selected.ItemsSource=this._model.TableAbruf3Selected;
            this.GridAbschlagSelected.ItemsSource=this._model.TableAbschlagSelected;

            this.GridAbruf1Unselected.ItemsSource=this._model.TableAbruf1UnSelected;
            this.GridAbruf2Unselected.ItemsSource=this._model.TableAbruf2UnSelected;
            this.GridAbruf3Unselected.ItemsSource=this._model.TableAbruf3UnSelected;
            this.GridAbschlagUnselected.ItemsSource=this._model.TableAbschlagUnSelected;

            this.Loaded += PageLohnEinstellungenMonatserfassungAllgemein_Loaded;
        }

        void PageLohnEinstellungenMonatserfassungAllgemein_Loaded(object sender, RoutedEventArgs e)
        {
            // Records feature use each time `Loaded` fires, which in WPF can happen again when the
            // page is shown again.
            MyTracking.TrackFeature("Lohn.Einstellungen.VorerfassungAllgemein");

        }

        /// <summary>
        /// Details are reloaded through the parent page's background refresh, not by the model
        /// directly.
        /// </summary>
        private void OnAbrechnungClick(object sender, RoutedEventArgs e)
        {
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void TabMitarbeiter_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            
        }


        /// <summary>
        /// Each item is cast in the `foreach`, so every added item must be a
        /// `DataLohnMonatsdatenVorerfassungAbrufZuordnung`; otherwise the loop throws.
        /// </summary>
        private void OnSelectAbruf1_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.SelectAbruf1(item);
            }

        }

        /// <summary>
        /// Mirrors the select handler: each added item goes to the model's unselect method for
        /// Abruf 1.
        /// </summary>
        private void OnUnSelectAbruf1_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.UnSelectAbruf1(item);
            }

        }

        private void OnSelectAbruf2_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.SelectAbruf2(item);
            }

        }

        private void OnUnSelectAbruf2_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.UnSelectAbruf2(item);
            }

        }

        private void OnSelectAbruf3_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.SelectAbruf3(item);
            }

        }

        private void OnUnSelectAbruf3_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.UnSelectAbruf3(item);
            }

        }

        /// <summary>
        /// Same pattern for the Abschlag assignment; the Abruf handlers above differ only in which
        /// model method they call.
        /// </summary>
        private void OnSelectAbschlag_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.SelectAbschlag(item);
            }

        }

        private void OnUnSelectAbschlag_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungAbrufZuordnung item in e.AddedItems)
            {
                this._model.UnSelectAbschlag(item);
            }

        }

        /// <summary>
        /// Forwards the worker's action unchanged; the model decides what each refresh step loads
        /// or updates.
        /// </summary>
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
