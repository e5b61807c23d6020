/*
 * A user settings page that creates its own model, binds it as DataContext with itself as Parent,
 * and passes refresh and exit calls to it. A selection change in the month calendar setting does
 * nothing here except notify the model.
 */
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages.Benutzereinstellungen {
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenBenutzereinstellungen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenBenutzereinstellungen : MyPageEinstellungen {

        LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungen _model;

        public PageLohnEinstellungenBenutzereinstellungen() {
            _model = new LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungen();
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) { _model.BeginRefresh(action); }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action) { _model.EndRefresh(action); }
        public override void OnPageExit() { _model.OnPageExit(); }

        /// <summary>
        /// Only notifies the model; the selected value is not read here.
        /// </summary>
        private void OnBenutzerEinstellungMonatskalenderChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            _model.NotifyBenutzerEinstellungMonatskalenderChanged();
        }

    }
}
