/*
 * Code-behind for the Dayforce integration settings page, which edits the current integration and
 * three mapping tables (fields, pay adjustments and document types) held by one model object. The
 * constructor binds the grids and combo boxes to tables on the model or on the Dayforce data
 * class, and the handlers forward user actions to the model. In each mapping grid, the row being
 * left is saved before the new row is selected for editing. The Swagger export and detail reloads
 * go through the parent page's refresh cycle, which reaches the model through BeginRefresh and
 * EndRefresh.
 */
using System;
using System.Linq;

using Microsoft.Win32;

using Telerik.Windows;
using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using privoRo.Lohn.Integrationen.Dayforce;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenDayforce : MyPageEinstellungen
    {
        /// <summary>
        /// Single model instance for the page's lifetime; it is the data context and the owner of
        /// every mapping table bound below.
        /// </summary>
        private ModelLohnEinstellungenIntegrationDayforce _model;

        public PageLohnEinstellungenIntegrationenDayforce()
        {
            // The model is created before InitializeComponent so it exists when the XAML is
            // loaded, and DataContext is set only after Parent, so bindings never see a model
            // without its page.
            _model = new ModelLohnEinstellungenIntegrationDayforce();
            InitializeComponent();
            _model.Parent  = this;
            DataContext    = _model;

            // Kombination artdesAbgleichs setzen.
            CbArtDesAbgleichs.ItemsSource = DataBridalorIntegrationDayforce.TableStammdatenAbgleichen;
            // The two combo boxes draw their choices from tables on the Dayforce data class, not
            // from this page's model.
            CbDatabase.ItemsSource        = DataBridalorIntegrationDayforce.TableDatabase;
            // The grids are bound to the model's own table objects, so rows the model adds or
            // removes show up without rebinding.
            GridFelder.ItemsSource        = _model.TableFeldMappings;
            GridPayAdjustments.ItemsSource = _model.TablePayAdjustmentMappings;
            GridDocumentTypes.ItemsSource  = _model.TableDocumentTypeMappings;
        }

        private void OnIntegrationenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Any pending edits to the current integration are stored before the selection dialog
            // works on the same model, and the parent page then reloads the details for whatever
            // is current afterwards.
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationDayforceAuswaehlen dlg = new DlgIntegrationDayforceAuswaehlen(_model);
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnTestClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The connection test runs entirely in the model with the current settings; the page
            // does nothing with a result.
            _model.TestVerbindung();
        }

        private void OnSwaggerClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // With OverwritePrompt set to false, choosing an existing file gives no warning.
            // CheckPathExists rejects folders that do not exist, and the dialog starts in the
            // user's documents folder.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter           = "JSON Files|*.json";
            dlg.FileName         = "swagger.json";
            dlg.FilterIndex      = 0;
            dlg.CreatePrompt     = false;
            dlg.OverwritePrompt  = false;
            dlg.CheckPathExists  = true;
            dlg.DefaultExt       = "json";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dlg.ShowDialog() == true)
            {
                // Only the path is stored here. The export is requested as an Export refresh
                // action on the parent page rather than written in this handler.
                _model.Dateiname = dlg.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void OnErstbestueckungFehlzeitenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The initial population of absences is handled wholly by the model.
            _model.ErstbestueckungFehlzeiten();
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

        private void OnSchluesselExternClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The handler is shared by several selection controls; each one's Tag holds a code
            // that names the target property. A sender of another type, or a Tag that is not a
            // string, is ignored.
            BridalorStammdatenAuswahl item = sender as BridalorStammdatenAuswahl;
            if (item != null)
            {
                string art = item.Tag as string;
                if (art != null)
                {
                    // PayAdjustment selektieren.
                    DlgPayAdjustmentDayforceAuswaehlen dlg = new DlgPayAdjustmentDayforceAuswaehlen(_model);
                    dlg.ShowDialog();
                    // A cancelled dialog leaves Auswahl null, and no property is changed.
                    if (dlg.Auswahl == null)
                        return;
                    // Zusammenbauen des SchluesselExtern.
                    string schluesselExtern = dlg.Auswahl.Xref?.Trim();

                    // The letter picks the variant, A for the K property and B for the K6
                    // property, and the digit picks the case. For example, Tag "B3" writes
                    // SchluesselExternEauAngefordertK6. A code not listed here assigns nothing,
                    // and the dialog's choice is dropped.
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

        // Felder Zuordnung.
        private void GridFelder_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Aktuelles Datenobjekt in Datenbank speichern.
            foreach (DataBridalorIntegrationDayforceFeld item in e.RemovedItems)
            {
                // Rows that lose the selection are saved first, so a row's edits reach the model
                // before the next row becomes the one being edited.
                _model.SaveFeldMapping(item);
            }
            // Zum Bearbeiten markiertes Item setzen.
            foreach (DataBridalorIntegrationDayforceFeld item in e.AddedItems)
            {
                _model.SelectFeldMapping(item);
            }
        }

        /// <summary>
        /// Selection in the local-field combo box: each newly selected entry is passed to the
        /// model, and deselected entries are ignored.
        /// </summary>
        private void SelectFeldBridalorClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceFeld>())
            {
                _model.SelectFeldBridalor(item);
            }
        }

        private void SelectFeldDayforceClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceFeld>())
            {
                _model.SelectFeldDayforce(item);
            }
        }

        /// <summary>
        /// Unlike SelectFeldDayforceClick, this sends the newly selected entries to the model's
        /// replace operation.
        /// </summary>
        private void ReplaceFeldDayforceClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceFeld>())
            {
                _model.ReplaceFeldDayforce(item);
            }
        }

        private void OnClickNewFeld(object sender, System.Windows.RoutedEventArgs e)
        {
            // Adding a mapping is handled wholly by the model, which owns the bound table.
            _model.NewFeldMapping();
        }

        private void OnClickRemoveFeld(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Removal is driven by a selection event, so every entry that becomes selected in that
            // control is removed from the model.
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceFeld>())
            {
                _model.RemoveFeldMapping(item);
            }
        }

        // PayAdjustment Zuordnung.
        private void GridPayAdjustments_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Same order as for fields: the row being left is saved before the new one is
            // selected.
            foreach (DataBridalorIntegrationDayforcePayAdjustment item in e.RemovedItems)
            {
                _model.SavePayAdjustmentMapping(item);
            }
            foreach (DataBridalorIntegrationDayforcePayAdjustment item in e.AddedItems)
            {
                _model.SelectPayAdjustmentMapping(item);
            }
        }

        private void SelectPayAdjustmentBridalorClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforcePayAdjustment>())
            {
                _model.SelectPayAdjustmentBridalor(item);
            }
        }

        private void SelectPayAdjustmentDayforceClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforcePayAdjustment>())
            {
                _model.SelectPayAdjustmentDayforce(item);
            }
        }

        private void OnClickNewPayAdjustment(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewPayAdjustmentMapping();
        }

        /// <summary>
        /// As with fields, every entry selected in this control is removed.
        /// </summary>
        private void OnClickRemovePayAdjustment(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforcePayAdjustment>())
            {
                _model.RemovePayAdjustmentMapping(item);
            }
        }

        // DocumentType Zuordnung.
        private void GridDocumentTypes_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationDayforceDocumentType item in e.RemovedItems)
            {
                _model.SaveDocumentTypeMapping(item);
            }
            foreach (DataBridalorIntegrationDayforceDocumentType item in e.AddedItems)
            {
                _model.SelectDocumentTypeMapping(item);
            }
        }

        private void GridDocumentTypes_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
        {
            // Zuordnung nach Bearbeitung einer Zelle sofort speichern.
            if (e.Cell?.DataContext is DataBridalorIntegrationDayforceDocumentType item)
            {
                _model.SaveDocumentTypeMapping(item);
            }
        }

        private void SelectDocumentTypeBridalorClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceDocumentType>())
            {
                _model.SelectDocumentTypeBridalor(item);
            }
        }

        private void SelectDocumentTypeDayforceClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceDocumentType>())
            {
                _model.SelectDocumentTypeDayforce(item);
            }
        }

        private void OnClickNewDocumentType(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewDocumentTypeMapping();
        }

        /// <summary>
        /// Each entry selected in this control is removed through the model.
        /// </summary>
        private void OnClickRemoveDocumentType(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDayforceDocumentType>())
            {
                _model.RemoveDocumentTypeMapping(item);
            }
        }
    }
}
