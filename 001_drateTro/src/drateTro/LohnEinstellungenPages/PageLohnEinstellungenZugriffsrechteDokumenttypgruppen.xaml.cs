using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZugriffsrechteDokumenttypgruppen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteDokumenttypgruppen : MyPageEinstellungen
    {
        #region Felder

        ModelLohnEinstellungenZugriffsrechteDokumenttypgruppen _model;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteDokumenttypgruppen()
        {
            this._model = new ModelLohnEinstellungenZugriffsrechteDokumenttypgruppen();

            this.InitializeComponent();

            this._model.Parent = this;
            this.DataContext = this._model;

            // The grid shows the model's own collection, so filling TableZeilen on refresh updates
            // the grid without rebinding.
            this.GridZugriffsrechte.ItemsSource = this._model.TableZeilen;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Vor dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Auszuführende Aktion</param>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        /// <summary>
        /// Nach dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Ausgeführte Aktion</param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        /// <summary>
        /// This page changes no toolbar items, so leaving it only needs the model's exit handling.
        /// </summary>
        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }

        #endregion
    }

}
