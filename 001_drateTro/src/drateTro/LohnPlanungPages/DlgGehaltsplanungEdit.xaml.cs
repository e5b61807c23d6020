/*
 * A dialog creates a new salary plan in the shared model. BeginNeuanlage is called before
 * InitializeComponent and DataContext, so EditGehaltsplanung is prepared before the bindings read
 * it. On success, the saved plan is returned through Ergebnis.
 */
using combit.Reporting;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPlanungModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Gehaltsplanung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.TileView;

namespace drateTro.LohnPlanungPages
{
    public partial class DlgGehaltsplanungEdit : MyRadWindowBase
    {
        private ModelLohnGehaltsplanung _model;

        public DlgGehaltsplanungEdit(ModelLohnGehaltsplanung model)
        {
            _model = model;
            _model.BeginNeuanlage();
            InitializeComponent();
            DataContext = _model;
            CmbModell.SelectionChanged += CmbModell_SelectionChanged;
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Saving stays disabled until a template is chosen, which means a foreign key above
            // zero; each combo change re-runs this check.
            BtnSpeichern.IsEnabled = (_model.EditGehaltsplanung.FkBridalorGehaltsplanungStammLfdNr > 0);
        }

        private void CmbModell_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckButtons();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // A null result from SaveNeuanlage keeps the dialog open, so the user can correct the
            // input or cancel.
            Ergebnis = _model.SaveNeuanlage();
            if (Ergebnis == null)
            {
                return;
            }
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stays null when the dialog is cancelled.
        /// </summary>
        public DataBridalorGehaltsplanung Ergebnis { get; private set; }
    }
}
