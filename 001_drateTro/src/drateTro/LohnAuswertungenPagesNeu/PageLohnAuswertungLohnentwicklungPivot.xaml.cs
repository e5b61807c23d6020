/*
 * Hosts the pivot form of the wage development report: OnParamSet builds a model from the settings
 * passed in, makes it the page's background model and data context, and then starts the first
 * load.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnAuswertungenPagesNeu
{
    /// <summary>
    /// Runs the wage development report as a pivot; the pivot grid and field list show the model's
    /// data source provider.
    /// </summary>
    public partial class PageLohnAuswertungLohnentwicklungPivot : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungLohnentwicklungPivot()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }

        public ModelLohnAuswertungLohnentwicklungPivot Model { get; set; }

        public Object Param { get; set; }

        public void OnParamSet(Object param)
        {
            this.Param = param;

            // Any other parameter is only stored in Param; Model then stays null and no refresh
            // starts.
            if (param is DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen)
            {
                this.Model = new ModelLohnAuswertungLohnentwicklungPivot(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model;
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }
    }
}
