/*
 * Edit dialog for one Arbeitsmittel record, bound to the given model. The constructor wires model,
 * owner and combo sources, but details load only once the window raises Loaded. Saving closes the
 * window only when the model's Save returns a non-null result.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Arbeitsmittel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteArbeitsmittelEdit.xaml
    /// </summary>
    public partial class DlgPersonalakteArbeitsmittelEdit
    {
        public DlgPersonalakteArbeitsmittelEdit(ModelPersonalakteArbeitsmittelEdit model)
        {
            // Both the public _model and _backgroundModel get the same instance before
            // InitializeComponent runs, so bindings see the model from the start.
            _model = model;
            _backgroundModel = model;
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;
            _model.ParentPage = this;
            this.DataContext = _model;
            CbVersteuerungFahrzeug.ItemsSource = DataArbeitsmittelStammArbeitsmittel.TableVersteuerungFahrzeug;
            CbKategorien.ItemsSource = _model.TableKategorien;
            // Fetching details waits until Loaded, after both combo boxes already have their
            // ItemsSource.
            Loaded += DlgDlgLohnarchivArbeitsmittelEdit_Loaded;
        }

        public ModelPersonalakteArbeitsmittelEdit _model { get; set; }

        private void DlgDlgLohnarchivArbeitsmittelEdit_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // A null result from Save leaves the dialog open; any non-null result closes it.
            if (_model.Save() != null)
            {
                this.Close();
            }
        }
    }
}
