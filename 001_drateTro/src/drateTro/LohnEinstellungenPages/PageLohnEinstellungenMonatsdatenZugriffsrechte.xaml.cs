/*
 * Settings page for Monatsdaten Zugriffsrechte that binds
 * ModelLohnEinstellungenMonatserfassungZugriffsrechte as DataContext and shows its
 * TableDatenfelder in GridDatenfelder. Switching tabs in TabZugriff hands the tab being left to
 * the model's Speichern. Refresh and page-exit calls are forwarded to the same model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using System.Resources;
using System.Windows;
using System.Security.Principal;
using Telerik.Windows.Controls.Data.PropertyGrid;
using drateTro.TelerikExtensions;
using drateTro.Global;
using Telerik.Windows.RadInputDataModels;
using privoRo.Global;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnEinstellungenMonatsdatenZugriffsrechte.xaml
	/// </summary>
	public partial class PageLohnEinstellungenMonatsdatenZugriffsrechte : MyPageEinstellungen
	{

        /// <summary>
        /// The constructor makes this page the model's Parent, and the model serves as DataContext
        /// for all bindings.
        /// </summary>
        private ModelLohnEinstellungenMonatserfassungZugriffsrechte _model =
            new ModelLohnEinstellungenMonatserfassungZugriffsrechte();

        public PageLohnEinstellungenMonatsdatenZugriffsrechte()
        {
            InitializeComponent();

           
            _model.Parent = this;
            this.DataContext = _model;
            GridDatenfelder.ItemsSource = _model.TableDatenfelder;

            this.Loaded += PageLohnEinstellungenMitarbeiterportalZugriffsrechte_Loaded;
        }

        private void PageLohnEinstellungenMitarbeiterportalZugriffsrechte_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.VorerfassungZugriffsrechte");
        }

        private void TabZugriff_SelectionChanged(object sender, Telerik.Windows.Controls.RadSelectionChangedEventArgs e)
        {
            // Only the tab losing selection is passed, so a tab's settings go to Speichern when
            // the user switches away from it, and the newly selected tab is not passed. Each
            // removed item must be a RadTabItem, or the cast throws.
            foreach (RadTabItem radTabItem in e.RemovedItems)
            {
                _model.Speichern(radTabItem);
            }
        }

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
