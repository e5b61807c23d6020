/*
 * Settings page for the rule matrix; it creates its own ModelLohnEinstellungenQsRegelmatrix, binds
 * the matrix grid to the model's TableZeilen and the rule grid to its TableRegeln, and forwards
 * background refresh and page exit straight to the model.
 */
#define TRACE

using CommunityToolkit.Mvvm.Messaging;
using drateTro.GlobalPages;
using Kjs.Windows.MessageBoxesWindow;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenQsRegelmatrix.xaml
    /// </summary>
    public partial class PageLohnEinstellungenQsRegelmatrix : GlobalPages.MyPageEinstellungen
    {
        #region Eigenschaften

        /// <summary>
        /// Datenmodell der Anzeige.
        /// </summary>
        LohnEinstellungenModel.Qualitaetssicherung.ModelLohnEinstellungenQsRegelmatrix _model;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenQsRegelmatrix()
        {
            _model = new LohnEinstellungenModel.Qualitaetssicherung.ModelLohnEinstellungenQsRegelmatrix();

            InitializeComponent();

            // Setting Parent gives the model its link back to this page before it becomes the
            // DataContext.
            _model.Parent = this;

            this.DataContext = _model;

            GridRegelmatrix.ItemsSource = _model.TableZeilen;
            GridRegeln.ItemsSource = _model.TableRegeln;
        }

        /// <summary>
        /// The start and end of a background refresh are passed to the model with the same action
        /// value.
        /// </summary>
        public override void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Nach Abbruch nicht gespeicherter Änderungen.
        /// </summary>
        public override void OnPageExit()
        {
            // Leaving the page is handled entirely by the model.
            _model.OnPageExit();
        }
    }
}
