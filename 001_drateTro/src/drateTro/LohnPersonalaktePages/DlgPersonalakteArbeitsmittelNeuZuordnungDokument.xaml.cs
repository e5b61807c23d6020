/*
 * Dialog for picking existing documents and assigning them to an Arbeitsmittel entry. The
 * constructor binds the keyword and document grids to the model's tables; details load on Loaded.
 * Document selection feeds the model item by item, and saving calls Zuordnen before closing.
 * Unlike the other dialogs, no Owner is set here.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteArbeitsmittelNeuZuordnungDokument.xaml
    /// </summary>
    public partial class DlgPersonalakteArbeitsmittelNeuZuordnungDokument
    {
        public DlgPersonalakteArbeitsmittelNeuZuordnungDokument(ModelPersonalakteArbeitsmittelNeuZuordnungDokument model)
        {
            _model = model;
            _backgroundModel = model;
            InitializeComponent();
            _model.ParentPage = this;
            this.DataContext = _model;
            this.MyResize(1600, 1000);
            GridStichwoerter.ItemsSource = _model.TableDokumenttyp;
            GridDokumente.ItemsSource = _model.TableDokument;
            Loaded += DlgPersonalakteArbeitsmittelNeuZuordnungDokument_Loaded;
        }

        private void DlgPersonalakteArbeitsmittelNeuZuordnungDokument_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public ModelPersonalakteArbeitsmittelNeuZuordnungDokument _model { get; set; }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling swaps AktDocument for a new empty object, so after closing it no longer
            // holds the selected document.
            _model.AktDocument = new privoRo.Lohn.DataDmsDocumentBase();
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // Closes right after Zuordnen without checking any result.
            _model.Zuordnen();
            this.Close();
        }
        private void GridDokumente_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // A change that only removes items, such as deselecting, clears the model's document.
            if (e.AddedItems.Count > 0)
            {
                foreach (var doc in e.AddedItems)
                {
                    // Each added item goes through SelectDocument in order, and the direct cast
                    // throws for items of any other type.
                    _model.SelectDocument((privoRo.Lohn.DataDmsDocumentLohn)doc);
                }
            }
            else
            {
                _model.ClearDocument();
            }
        }
    }
}
