/*
 * Code-behind for the questionnaire step control, which creates its model, registers it as the
 * background model and binds it as DataContext. Feature use is tracked on load. Clicks on the step
 * bar are always cancelled, so steps change only through the model. When the selection changes and
 * the model reports the last page, LastPageSelected is raised.
 */
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.StepProgressBar;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class UxMitarbeiterportalPersonalfragebogen : MyBridalorUserControl
    {
        ModelUxMitarbeiterportalPersonalfragebogen _model;


        public event EventHandler LastPageSelected;


        public UxMitarbeiterportalPersonalfragebogen()
        {
            _model = new ModelUxMitarbeiterportalPersonalfragebogen();
            // Assigned before InitializeComponent, so the base class has its background model
            // before the XAML loads.
            _backgroundModel = _model;

            InitializeComponent();

            _model.ParentPage = this;
            DataContext = _model;

            Loaded += PageLohnPersonalakteReiseStammdaten_Loaded;
        }


        private void PageLohnPersonalakteReiseStammdaten_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal.UxMitarbeiterportalPersonalfragebogen");
        }


        private void RadStepProgressBar_StepClicked(object sender, StepClickedEventArgs e)
        {
            // Cancelling every click stops the user from jumping between steps through the bar.
            e.CancelSelection = true;
        }


        private void RadStepProgressBar_SelectionChanged(object sender, StepSelectionChangedEventArgs e)
        {
            if (_model.IsLastPage())
            {
                OnLastPageSelected(new EventArgs());
            }
        }


        /// <summary>
        /// Protected virtual so derived controls can hook in; the null-conditional call makes it a
        /// no-op when nobody subscribed.
        /// </summary>
        protected virtual void OnLastPageSelected(EventArgs e)
        {
            LastPageSelected?.Invoke(this, e);
        }
    }
}
