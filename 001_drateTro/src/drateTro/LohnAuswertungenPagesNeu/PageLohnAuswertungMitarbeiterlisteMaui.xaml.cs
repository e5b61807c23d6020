/*
 * Code-behind for a WPF page bound to a ModelLohnAuswertungMitarbeiterlisteMaui. OnParamSet
 * creates that model only when the parameter is a DataLohnAuswertungEinstellungenClient, using its
 * BridalorAuswertungenEinstellungenLfdNr. It wires the model to the page and to the base class's
 * background model, binds it and requests a refresh. Any selection change in either of the two
 * date pickers calls SetZeitraumBenutzerdefiniert on the model. The loaded grid has its group
 * panel hidden before the model receives a reference to it.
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
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungMitarbeiterlisteMaui : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungMitarbeiterlisteMaui()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }


        public ModelLohnAuswertungMitarbeiterlisteMaui Model { get; set; }


        public Object Param { get; set; }


        public void OnParamSet(Object param)
        {
            this.Param = param;

            DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen = (param as DataLohnAuswertungEinstellungenClient);
            if (paramAuswertungEinstellungen != null)
            {
                this.Model = new ModelLohnAuswertungMitarbeiterlisteMaui(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model; //zum Festlegen welches Model im BackgroundWorker aktualisiert werden soll
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }

        private void dateTimeBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Unlike the pickers on the other pages here, every selection change counts, including
            // one set by code or binding while the drop-down is closed.
            this.Model?.SetZeitraumBenutzerdefiniert();
        }

        private void dateTimeVon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.Model?.SetZeitraumBenutzerdefiniert();
        }

        private void AuswertungGrid_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is MyLBRadGridView gridView)
            {
                gridView.ShowGroupPanel = false;
                this.Model.SetGridReference(gridView);
            }
        }
    }
}
