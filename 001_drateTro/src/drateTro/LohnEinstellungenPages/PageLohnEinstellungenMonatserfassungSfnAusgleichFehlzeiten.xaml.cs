/*
 * Code-behind for a settings page whose form is bound entirely to its model; nothing is filled in
 * by hand. Besides the model setup it records a feature-usage event whenever the page is loaded.
 * Its refresh and exit hooks only pass on to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatserfassung;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten : MyPageEinstellungen
    {
        private ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten _model;

        public PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten()
        {
            _model = new ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            // WPF can raise Loaded more than once, for example each time the page is put back into
            // the visual tree, so the tracking call may run on every visit.
            Loaded += PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten_Loaded;
        }
        private void PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Monatserfassung.SfnAusgleichFehlzeiten");
        }

        #region IMyPageTab
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Leaving the page is handed to the model, which is the only place this page keeps data.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
        #endregion
    }
}
