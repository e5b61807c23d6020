/*
 * Code-behind for a WPF page bound to a ModelLohnAuswertungReisekosten. A
 * DataLohnAuswertungEinstellungenClient passed to OnParamSet yields a new model keyed by its
 * BridalorAuswertungenEinstellungenLfdNr. The model gets the page as parent and becomes the
 * background model and the DataContext, and a refresh follows. Any other parameter is only stored
 * in Param. Afterwards, dates picked through an open drop-down call OnDatumManuellGeaendert, and
 * the grid is handed to the model when it loads.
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
    public partial class PageLohnAuswertungReisekosten : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungReisekosten()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }


        public ModelLohnAuswertungReisekosten Model { get; set; }


        public Object Param { get; set; }


        public void OnParamSet(Object param)
        {
            this.Param = param;

            DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen = (param as DataLohnAuswertungEinstellungenClient);
            if (paramAuswertungEinstellungen != null)
            {
                this.Model = new ModelLohnAuswertungReisekosten(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model; //zum Festlegen welches Model im BackgroundWorker aktualisiert werden soll
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }

        private void Zeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadDateTimePicker dp = e.Source as RadDateTimePicker;
            // A picker whose drop-down is closed, or a source that is not a RadDateTimePicker,
            // produces no call to the model.
            if (dp != null && dp.IsDropDownOpen) //damit nicht beim XML-einlesen aufgerufen wird. beim XML-einlesen wird die Liste mit den Zeiträumen überschrieben
            {
                this.Model?.OnDatumManuellGeaendert();
            }
        }

        private void AuswertungGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Does nothing for other senders or before a model exists.
            if (sender is MyLBRadGridView gridView)
            {
                this.Model?.SetGridReference(gridView);
            }
        }
    }
}
