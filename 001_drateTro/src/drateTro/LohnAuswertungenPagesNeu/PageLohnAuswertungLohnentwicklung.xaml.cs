using System;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPagesNeu
{
    /// <summary>
    /// Runs the wage development report (standard form) in a data grid; Model is null until
    /// OnParamSet receives the report settings.
    /// </summary>
    public partial class PageLohnAuswertungLohnentwicklung : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungLohnentwicklung()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }

        public ModelLohnAuswertungLohnentwicklung Model { get; set; }

        public Object Param { get; set; }

        public void OnParamSet(Object param)
        {
            this.Param = param;

            if (param is DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen)
            {
                this.Model = new ModelLohnAuswertungLohnentwicklung(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                // Set before RefreshData so the background refresh updates this model.
                _backgroundModel = this.Model;
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }

        private void Zeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a date picked with the dropdown open counts as a manual change.
            if (e.Source is RadDateTimePicker dp && dp.IsDropDownOpen)
            {
                this.Model?.OnDatumManuellGeaendert();
            }
        }
    }
}
