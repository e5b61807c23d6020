/*
 * Code-behind for a page that edits travel-cost guidelines (Reisekostenrichtlinien). The
 * constructor fills the option combo boxes from static tables on the data classes. It binds two
 * grids to the model's lists of cost types that are not yet assigned and already assigned to the
 * guideline. Picking an item in either grid moves it across through the model. Each option change
 * or move ends with CheckVisiblity, so the model recomputes which fields apply. The guideline
 * button saves the current guideline, opens the master dialog on the model and selects whatever
 * guideline the dialog returns.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohneinstellungenReisekostenReisekostenrichtlinien.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenReisekostenrichtlinien : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenReisekostenrichtlinien _model;

        public PageLohnEinstellungenReisekostenReisekostenrichtlinien() : base()
		{
			// The model is created before InitializeComponent, and the page is set as its Parent
			// before it becomes the DataContext.
			_model = new ModelLohnEinstellungenReisekostenReisekostenrichtlinien();
			InitializeComponent();
			_model.Parent = this;
			DataContext = _model;
			// The option lists are static members of the data classes, so every instance of this
			// page shows the same choices. The selected values come through the DataContext
			// binding.
			CbBuchungssperre.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableEingabesperre;
			CbAbrechnungVmaPauschalen.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableAnsatzPauschalen;
			// The Erfassungsart choices come from the pauschale data class, not from the guideline
			// class.
			CbGruppeVma.ItemsSource = DataReisekostenStammPauschale.TableErfassungsarten;
			CbDefaultKostenstelle.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDefaultKostenstelle;
			CbSpitzabrechnungVma.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableSpitzabrechnungVersteuerungVma;
			CbUebernachtungspauschale.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableUebernachtungspauschale;
			CbErstattungDienstreisen.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableErstattungKfzDienstreisen;
			CbErstattungWohnungTaetigkeit.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableErstattungWohnungErsteTaetigkeitsstaette;
			CbDreiMonatsregel.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDreiMonatsregel;
			CbDreiMonatsregelFahrtkosten.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDreiMonatsregelFahrtkosten;
			CbDreiMonatsregelMahlzeiten.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDreiMonatsregelMahlzeiten;
			CbDreiMonatsregelUebernachtungen.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDreiMonatsregelUebernachtungen;
			CbDreiMonatsregelVerpflegungspauschale.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TableDreiMonatsregelVerpflegungspauschale;
			CbPauschaleBerufskraftfahrer.ItemsSource = DataReisekostenStammReisekostenrichtlinie.TablePauschaleBerufskraftfahrer;
			// These two grids are the two sides of the cost-type assignment. The selection
			// handlers below move items between them.
			GridReisebestandteilNotSelected.ItemsSource = _model.TableReisebestandteilUnselected;
			GridReisebestandteilSelected.ItemsSource = _model.TableReisebestandteilSelected;
			Loaded += PageLohnEinstellungenReisekostenReisekostenrichtlinien_Loaded;
        }

        private void PageLohnEinstellungenReisekostenReisekostenrichtlinien_Loaded(object sender, RoutedEventArgs e)
        {
			// Tooltips are attached on each Loaded event, after the named controls exist.
			MyTooltipExtension.SetToolTip(LblStammdaten, this, 1);
			MyTooltipExtension.SetToolTip(GridReisebestandteilNotSelected, this, 1);
			MyTooltipExtension.SetToolTip(GridReisebestandteilSelected, this, 1);
        }

        private void OnRichtlinieClick(object sender, RoutedEventArgs e)
        {
            // The current guideline is saved through Update before its list is cleared and the
            // whole model is handed to the dialog, so pending edits are kept.
            _model.Update(_model.AktRichtlinie);
            _model.TableReisekostenrichtlinie.Clear();
            DlgReisekostenrichtlinieStamm tDlg = new DlgReisekostenrichtlinieStamm(_model);
            tDlg.ShowDialog();
            // Whatever guideline the dialog ends with becomes the selection, and the visible
            // fields are then recomputed for it.
            _model.SelectRichtlinie(tDlg.AktRichtlinie);
            _model.CheckVisiblity();
        }

        /// <summary>
        /// Each option combo uses the same reaction: the model decides again which dependent fields
        /// are shown.
        /// </summary>
        private void Erfassungsart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckVisiblity();
        }

        private void CbErstattungDienstreisen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckVisiblity();
        }

        private void CbErstattungWohnungTaetigkeit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckVisiblity();
        }

        private void CbErstattungBerufskraftfahrer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckVisiblity();
        }

        private void CbDreiMonatsregel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
			_model.CheckVisiblity();
        }

        private void OnSelectReisebestandteilClick(object sender, SelectionChangedEventArgs e)
        {
            // Picking a cost type in the unassigned grid adds it to the guideline.
            foreach (DataReisekostenStammReisekostenrichtlinieKostenart tKostenart in e.AddedItems)
            {
                _model.ReisekostenrichtlinieAddKostenart(tKostenart);
            }
            // Assigning a cost type can change which fields apply, so visibility is checked after
            // each move.
            _model.CheckVisiblity();
        }

        private void OnUnSelectReisebestandteilClick(object sender, SelectionChangedEventArgs e)
        {
            // Picking a cost type in the assigned grid removes it from the guideline. AddedItems
            // is used here because the picked row is the one to move.
            foreach (DataReisekostenStammReisekostenrichtlinieKostenart tKostenart in e.AddedItems)
            {
                _model.ReisekostenrichtlinieRemoveKostenart(tKostenart);
            }
            _model.CheckVisiblity();
        }

        /// <summary>
        /// The refresh calls and the page exit are forwarded to the model unchanged.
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
