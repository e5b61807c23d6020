/*
 * Code-behind for a WPF page bound to a ModelLohnAuswertungStatistikliste, with no event handlers
 * beyond construction. OnParamSet builds the model from the BridalorAuswertungenEinstellungenLfdNr
 * of a DataLohnAuswertungEinstellungenClient parameter. It connects the model to the page and to
 * the base class's background model, binds it and refreshes. A parameter of another type, or null,
 * is only stored.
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
    public partial class PageLohnAuswertungStatistikliste : MyPageBackgroundWorker, IMyPageParameter
    {
        public PageLohnAuswertungStatistikliste()
        {
            InitializeComponent();
            PageTitle = MyGlobal.GetTranslation("GlobalHeader-AuswertungAusfuehren");
        }


        /// <summary>
        /// Stays null until a settings object arrives through OnParamSet.
        /// </summary>
        public ModelLohnAuswertungStatistikliste Model { get; set; }


        public Object Param { get; set; }


        public void OnParamSet(Object param)
        {
            this.Param = param;

            DataLohnAuswertungEinstellungenClient paramAuswertungEinstellungen = (param as DataLohnAuswertungEinstellungenClient);
            if (paramAuswertungEinstellungen != null)
            {
                this.Model = new ModelLohnAuswertungStatistikliste(paramAuswertungEinstellungen.BridalorAuswertungenEinstellungenLfdNr);
                this.Model.ParentPage = this;
                _backgroundModel = this.Model; //zum Festlegen welches Model im BackgroundWorker aktualisiert werden soll
                this.DataContext = this.Model;
                RefreshData(eAction.RefreshChildPage);
            }
        }
    }
}
