/*
 * Dialog for recording a period of incapacity for work together with a certificate document, bound
 * to a ModelMitarbeiterportalArbeitsunfaehigMitDokument that is also the background model. Two
 * combo boxes are filled from lookup tables, the viewer's save event is forwarded to the model,
 * and a change of the absence key, the certificate type or either date re-runs the model's
 * CheckButtons. After loading, the start date gets focus and details are refreshed in the
 * background. Save sets DialogResult to true and cancel sets it to false, so the caller can tell
 * the two apart.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument.xaml
    /// </summary>
    public partial class DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument : MyRadWindowBase
    {
        #region viewmodel-properties

        public ModelMitarbeiterportalArbeitsunfaehigMitDokument Model { get; set; }

        #endregion viewmodel-properties

        #region constructor

        public DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(ModelMitarbeiterportalArbeitsunfaehigMitDokument model)
        {
            Model = model;
            _backgroundModel = model;

            InitializeComponent();

            Owner = (ContentControl)Application.Current.MainWindow;

            Model.ParentPage = this;
            this.DataContext = Model;

            CbAusfallschluessel.ItemsSource = model.TableAusfallschluessel;
            // Always use same Titles across Programm - so take static table from dataclass
            CbArtBescheinigung.ItemsSource = privoRo.Lohn.Fehlzeiten.DataFehlzeitenArbeitsunfaehigZeile.TableArtBescheinigung;

            MyRadWindow.MyResize(this, 1600, 1000);

            Loaded += DlgMitarbeiterportalEditDokumentArbeitsunfaehig_Loaded;
        }

        private void DlgMitarbeiterportalEditDokumentArbeitsunfaehig_Loaded(object sender, RoutedEventArgs e)
        {
            MyViewer.MySaveFile += Model.OnSaveFile;
            // The viewer is preset only when the model holds a document with a non-empty Id; a new
            // entry starts with an empty viewer.
            if (Model.DmsDocumentBase != null && Model.DmsDocumentBase.Id != Guid.Empty)
            {
                MyViewer.DmsDocumentBase = Model.DmsDocumentBase;
            }

            MyTooltipExtension.SetToolTip(EdtDatumVon, this, 1);
            MyTooltipExtension.SetToolTip(EdtDatumBis, this, 1);


            EdtDatumVon.Focus();

            // Buttons are checked once at load so their state matches the initial field values
            // before any selection changes.
            Model.CheckButtons();

            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion constructor

        #region events

        private void CbAusfallschluessel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Model.CheckButtons();
        }

        private void CbArtBescheinigung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Model.CheckButtons();
        }

        private void EdtDatumVon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Model.CheckButtons();
        }

        private void EdtDatumBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Model.CheckButtons();
        }

        private void OnVertretungClick(object sender, RoutedEventArgs e)
        {
            // Choosing a substitute employee is left entirely to the model.
            Model.MitarbeiterAuswaehlen();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // DialogResult is assigned before the model saves and before Close, so it is already
            // set when the window closes.
            DialogResult = true;

            Model.InsertUpdate();

            Close();
        }

        #endregion events

    }
}
