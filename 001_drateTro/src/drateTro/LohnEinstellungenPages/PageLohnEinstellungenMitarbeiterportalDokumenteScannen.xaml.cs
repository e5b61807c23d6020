/*
 * Settings page that splits DataFehlzeitenStammMitarbeiterportal entries between two grids bound
 * to the model's TableFehlzeitenSelected and TableFehlzeitenNotSelected. The two selection
 * handlers pass each newly added entry to SelectFehlzeit or UnSelectFehlzeit, and
 * ModelLohnEinstellungenMitarbeiterportalDokumenteScannen decides how the tables change. Refresh
 * and page-exit calls are forwarded to the same model.
 */
using System.Windows.Controls;
using System.Resources;
using System.Windows;
using System.Security.Principal;
using Telerik.Windows.Controls.Data.PropertyGrid;
using drateTro.TelerikExtensions;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Dms;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Documents.Fixed.FormatProviders.Rtf.Working;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;

namespace drateTro.LohnEinstellungenPages
{
	public partial class PageLohnEinstellungenMitarbeiterportalDokumenteScannen : MyPageEinstellungen
	{

        /// <summary>
        /// The constructor sets this as DataContext and gives it this page as Parent, so bindings
        /// and handlers share one instance.
        /// </summary>
        private ModelLohnEinstellungenMitarbeiterportalDokumenteScannen _model = new ModelLohnEinstellungenMitarbeiterportalDokumenteScannen();

        public PageLohnEinstellungenMitarbeiterportalDokumenteScannen()
        {
            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

          
            // Both grids show model-owned tables, and this page never edits them itself.
            GridFehlzeitSelected.ItemsSource = _model.TableFehlzeitenSelected;
            GridFehlzeitNotSelected.ItemsSource = _model.TableFehlzeitenNotSelected;

            this.Loaded += PageLohnEinstellungenMitarbeiterportalDokumenteScannen_Loaded;
        }

        private void PageLohnEinstellungenMitarbeiterportalDokumenteScannen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Mitarbeiterportal.DokumenteScannen");
        }


        /// <summary>
        /// Every added item is cast to DataFehlzeitenStammMitarbeiterportal, so another type throws
        /// InvalidCastException. The same rule holds for OnUnSelectFehlzeitClick.
        /// </summary>
        private void OnSelectFehlzeitClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataFehlzeitenStammMitarbeiterportal fehlzeit in e.AddedItems)
            {
                _model.SelectFehlzeit(fehlzeit);
        }
        }

        private void OnUnSelectFehlzeitClick(object sender, SelectionChangedEventArgs e)
    {
            foreach (DataFehlzeitenStammMitarbeiterportal fehlzeit in e.AddedItems)
        {
                _model.UnSelectFehlzeit(fehlzeit);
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
