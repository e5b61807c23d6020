/*
 * Hosts the UxLohnExportStammdaten control for one settlement period. The constructor builds a
 * ModelMonatserfassungStammdatenbereinigung for that period and links it with the control in both
 * directions. The control's OnOk and OnCancel events become DialogResult true and false. The data
 * refresh starts only once the window has loaded.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.LohnMonatserfassungModel;
using drateTro.LohnMonatserfassungPages;
using privoRo.Global;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMonatsdatenVorerfassungStammdatenExport : MyRadWindowBase
    {
        /// <summary>
        /// Der Monatsabrechnungszeitraum
        /// </summary>
        public DateTime AktZeitraum { get; set; }


        public DlgLohnMonatsdatenVorerfassungStammdatenExport(DateTime aktZeitraum)
        {
            InitializeComponent();

            DataContext = this;

            AktZeitraum = aktZeitraum;

            // 1. Model anlegen
            ModelMonatserfassungStammdatenbereinigung background = new ModelMonatserfassungStammdatenbereinigung(true, aktZeitraum);
            // The model receives the control as ParentPage, and the control receives the model as
            // both DataContext and BackgroundModel.
            background.ParentPage = UxLohnExportStammdaten;

            UxLohnExportStammdaten.DataContext = background;
            UxLohnExportStammdaten.BackgroundModel = background;
            // Both handlers set DialogResult before closing, so the caller can tell confirming
            // from cancelling.
            UxLohnExportStammdaten.OnOk += UxLohnExportStammdaten_OnOk;
            UxLohnExportStammdaten.OnCancel += UxLohnExportStammdaten_OnCancel;

            Loaded += DlgLohnMonatsdatenVorerfassungStammdatenExport_Loaded;
        }

        private void UxLohnExportStammdaten_OnCancel(object? sender, EventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void UxLohnExportStammdaten_OnOk(object? sender, EventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void DlgLohnMonatsdatenVorerfassungStammdatenExport_Loaded(object sender, RoutedEventArgs e)
        {
            // Refreshing after Loaded lets the control run its RefreshChildPage action once it is
            // part of the shown window.
            UxLohnExportStammdaten.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
    }
}
