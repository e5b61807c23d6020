/*
 * Edits the master data of a trip held in the shared ModelReise. It fills the customer, cost,
 * project and trip-type combo boxes from the model's tables. Start and destination are picked in a
 * modal dialog, and the trip is saved through the model when the page is left.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageReiseNeuStamm : Page, IPageReiseNeu
    {
        private ModelReise _model { get; set; }

        public PageReiseNeuStamm(ModelReise model)
        {
            this._model = model;
            InitializeComponent();
            // Bindings resolve against the shared model, so the other trip pages see edits made
            // here.
            this.DataContext = model;

            //Daten holen
            this.CbKunden.ItemsSource = _model.TableKunden;
            this.CbKost.ItemsSource = _model.TableKost;
            this.CbProjekt.ItemsSource = _model.TableProjekte;
            this.CbReiseart.ItemsSource = _model.TableReisearten;

            this.Loaded += PageReiseNeuStamm_Loaded;
        }

        private void PageReiseNeuStamm_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor on the trip-type box first.
            CbReiseart.Focus();
        }

        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            // The dialog receives the model and the currently stored start id; ShowDialog blocks
            // until the dialog closes.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, _model.AktReise.FkReisekostenStammReisezielStartortLfdNr);
            dlg.Owner = _model.ParentWindow;
            dlg.ShowDialog();

            // A null Auswahl leaves the start unchanged.
            if (dlg.Auswahl != null)
            {
                // The id and the short name are set together, so the stored key and the displayed
                // text stay in step.
                _model.AktReise.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                _model.AktReise.Startort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnZielortClick(object sender, RoutedEventArgs e)
        {
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(_model, _model.AktReise.FkReisekostenStammReisezielZielortLfdNr);
            dlg.Owner = _model.ParentWindow;
            dlg.ShowDialog();

            // As with the start, a null Auswahl leaves the destination unchanged.
            if (dlg.Auswahl != null)
            {
                _model.AktReise.FkReisekostenStammReisezielZielortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                 _model.AktReise.Zielort = dlg.Auswahl.Kurzname;
            }
        }

        public void OnPageExit()
        {
            // Leaving this step saves the trip through the model.
            this._model.ReiseSpeichern();
        }
    }
}
