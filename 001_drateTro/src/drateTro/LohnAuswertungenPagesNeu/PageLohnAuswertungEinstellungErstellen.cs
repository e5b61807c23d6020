/*
 * Dialog for creating an evaluation setting from the templates the caller passes in. It is owned
 * by the application's main window. The model is built and set as the background model before
 * InitializeComponent runs. Its data is only loaded once the window's Loaded event fires.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenNeu;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;

namespace drateTro.LohnAuswertungenPagesNeu
{
    public partial class PageLohnAuswertungEinstellungErstellen : MyRadWindowBase
    {
        public PageLohnAuswertungEinstellungErstellen(List<privoRo.Global.DataCombobox<MyGlobalEnums.eAuswertungTemplate>> listTemplatesWriteAccess)
        {
            Model = new ModelLohnAuswertungEinstellungErstellen(listTemplatesWriteAccess);
            Model.ParentPage = this;
            _backgroundModel = Model;

            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);
            Owner = System.Windows.Application.Current.MainWindow;
            DataContext = Model;
            Loaded += PageLohnAuswertungEinstellungErstellen_Loaded;
        }

        private void PageLohnAuswertungEinstellungErstellen_Loaded(object sender, RoutedEventArgs e)
        {
            // The refresh is deferred to Loaded, so it starts only after the window's visual tree
            // exists.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel just closes the window; nothing is written back to the model here.
            Close();
        }

        public ModelLohnAuswertungEinstellungErstellen Model { get; set; }
    }
}
