/*
 * Code-behind for a WPF page bound to a ModelLohnAuswertungReisekostenPivot; it imports the
 * Telerik pivot namespace and has no grid or date handlers of its own. All setup happens in
 * OnParamSet. A DataLohnAuswertungEinstellungenClient parameter produces a new model from its
 * BridalorAuswertungenEinstellungenLfdNr, which is linked to the page, registered as the
 * background model, bound as DataContext and then refreshed. Other parameters are stored without
 * touching the current model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.UserControls;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Pivot;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungReisekostenPivot : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungReisekostenPivot()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
            this.Loaded += PageLohnAuswertungReisekostenPivot_Loaded;
        }

        private void PageLohnAuswertungReisekostenPivot_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void MyBridalorAuswertungFilterLookup_OnConfirm(object sender, RoutedEventArgs e)
        {

        }


        public ModelLohnAuswertungReisekostenPivot Model { get; set; }


        public Object Param { get; set; }

        public void OnParamSet(Object param)
        {
            this.Param = param;

            DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen = (param as DataLohnAuswertungEinstellungenClient);
            if (paramAuswertungEinstellungen != null)
            {
                this.Model = new ModelLohnAuswertungReisekostenPivot(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model; //zum Festlegen welches Model im BackgroundWorker aktualisiert werden soll
                // Setting DataContext lets the XAML bindings resolve against the new model,
                // replacing any earlier one.
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }
    }
}
