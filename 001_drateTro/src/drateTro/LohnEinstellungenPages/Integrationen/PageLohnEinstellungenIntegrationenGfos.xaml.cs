/*
 * Code-behind for the GFOS integration settings page, which edits the current integration through
 * one model that is also the data context. Besides the selection dialog and a reset, it lets the
 * user pick an external absence key for each absence case from the model's remote absence table
 * and write it to the matching property of the current integration. The refresh cycle and page
 * exit are passed to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;

using drateTro.LohnEinstellungenPages.Fehlzeiten;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenGfos : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationGfos _model;

        public PageLohnEinstellungenIntegrationenGfos()
        {
            _model = new ModelLohnEinstellungenIntegrationGfos();
            InitializeComponent();
            _model.Parent = this;
            DataContext   = _model;
        }

        private void OnIntegrationenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog is opened with no save beforehand and no reload afterwards.
            new DlgIntegrationGfosAuswaehlen(_model).ShowDialog();
        }

        private void OnResetClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Resetting is done by the model on the integration that is current at the time of the
            // click.
            _model.ResetIntegration(_model.AktIntegration);
        }

        private void OnSchluesselExternClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Several selection controls share this handler, and each Tag holds a code that names
            // the target property. Any other sender, or a Tag that is not a string, is ignored.
            BridalorControls.BridalorStammdatenAuswahl item = sender as BridalorControls.BridalorStammdatenAuswahl;
            if (item != null)
            {
                string art = item.Tag as string;
                if (art != null)
                {
                    // Fehlzeit selektieren.
                    DlgAusfallschluesselExternAuswaehlen dlg = new DlgAusfallschluesselExternAuswaehlen(_model.TableFehlzeitenstammRemote);
                    dlg.ShowDialog();
                    // A cancelled dialog leaves Auswahl null, so nothing is changed.
                    if (dlg.Auswahl == null)
                        return;
                    // Zusammenbauen des SchluesselExtern.
                    string schluesselExtern = dlg.Auswahl.SchluesselExtern.Trim();

                    // A selects the K property and B the K6 property, while the digit selects the
                    // absence case. For example, Tag "A5" writes SchluesselExternEauAbgelehntK. A
                    // code not listed assigns nothing, and the choice is discarded.
                    switch (art)
                    {
                        case "A1":
                            _model.AktIntegration.SchluesselExternOhneBescheinigungK = schluesselExtern;
                            break;
                        case "B1":
                            _model.AktIntegration.SchluesselExternOhneBescheinigungK6 = schluesselExtern;
                            break;
                        case "A2":
                            _model.AktIntegration.SchluesselExternArbeitsunfaehigkeitsbescheinigungK = schluesselExtern;
                            break;
                        case "B2":
                            _model.AktIntegration.SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 = schluesselExtern;
                            break;
                        case "A3":
                            _model.AktIntegration.SchluesselExternEauAngefordertK = schluesselExtern;
                            break;
                        case "B3":
                            _model.AktIntegration.SchluesselExternEauAngefordertK6 = schluesselExtern;
                            break;
                        case "A4":
                            _model.AktIntegration.SchluesselExternEauVorhandenK = schluesselExtern;
                            break;
                        case "B4":
                            _model.AktIntegration.SchluesselExternEauVorhandenK6 = schluesselExtern;
                            break;
                        case "A5":
                            _model.AktIntegration.SchluesselExternEauAbgelehntK = schluesselExtern;
                            break;
                        case "B5":
                            _model.AktIntegration.SchluesselExternEauAbgelehntK6 = schluesselExtern;
                            break;
                        case "A6":
                            _model.AktIntegration.SchluesselExternAuUngueltigK = schluesselExtern;
                            break;
                        case "B6":
                            _model.AktIntegration.SchluesselExternAuUngueltigK6 = schluesselExtern;
                            break;
                    }
                }
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
