/*
 * Window that builds its model from the given period and template number, makes it both
 * DataContext and Parent, and starts Init once it has loaded. The generate button forwards to the
 * model, and cancel closes the window.
 */
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaPages
{
    public partial class DlgLohnMonatserfassungBetaZeiterfassungskalender : MyRadWindowBase
    {
        #region Attributes

        private ModelLohnMonatserfassungBetaZeiterfassungskalender _model;

        #endregion


        #region Constructors

        public DlgLohnMonatserfassungBetaZeiterfassungskalender(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
        {
            InitializeComponent();

            this.SetIsShadow();
            this.MyResizeToPercent(Application.Current.MainWindow, 80);

            // The template number goes straight to the model, together with the period.
            _model = new ModelLohnMonatserfassungBetaZeiterfassungskalender(aktZeitraum, templateLfdNr);
            DataContext = _model;
            _model.Parent = this;

            Loaded += DlgLohnMonatserfassungBetaZeiterfassungskalender_Loaded;
        }

        #endregion

        #region Events

        private void DlgLohnMonatserfassungBetaZeiterfassungskalender_Loaded(object sender, RoutedEventArgs e)
        {
            // Init waits until Loaded, so the window exists when the model uses Parent.
            _model?.Init();
        }

        private void OnClickVorlaufErzeugen(object sender, RoutedEventArgs e)
        {
            // Generating the run is handled by the model.
            _model.ErzeugeVorlauf();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
