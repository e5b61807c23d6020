/*
 * Window that builds its model from the given period, makes it both DataContext and Parent, and
 * starts Init once it has loaded. The create button forwards to the model, and cancel closes the
 * window.
 */
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;

namespace drateTro.LohnMonatserfassungBetaPages
{
    public partial class DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten : MyRadWindowBase
    {
        #region Attributes

        private ModelLohnMonatserfassungBetaStundenloehneSollarbeitszeiten _model;

        #endregion


        #region Constructors

        public DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
        {
            InitializeComponent();

            this.SetIsShadow();
            this.MyResizeToPercent(Application.Current.MainWindow, 80);

            // The model is built after InitializeComponent, and setting DataContext next lets the
            // bindings resolve against it.
            _model = new ModelLohnMonatserfassungBetaStundenloehneSollarbeitszeiten(aktZeitraum);
            DataContext = _model;
            _model.Parent = this;

            Loaded += DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten_Loaded;
        }

        #endregion

        #region Events

        private void DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten_Loaded(object sender, RoutedEventArgs e)
        {
            // Init waits until Loaded, so the window exists when the model uses Parent.
            _model?.Init();
        }

        private void OnClickErstellen(object sender, RoutedEventArgs e)
        {
            // Creating the time recording is handled by the model.
            _model.ErstelleZeiterfassung();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
