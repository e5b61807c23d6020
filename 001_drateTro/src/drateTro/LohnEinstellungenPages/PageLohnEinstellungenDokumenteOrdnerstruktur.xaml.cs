/*
 * Backs the settings page for the document folder structure. It binds the model's tables and enum
 * lists to grids and combo boxes, forwards user actions to the model and drives refreshes through
 * the parent page's background worker. The model keeps a working copy of the selected folder in
 * AktFolder; switching tree nodes writes that copy back into the node being left and updates it
 * before loading the new node. BeginRefresh and EndRefresh pass each refresh action straight to
 * the model. The Excel export button is hooked up on load and unhooked on page exit, and an export
 * stores the chosen file name on the model before starting an Export refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel;
using drateTro.LohnEinstellungenModel.Dokumente;
using privoRo.Global;
using privoRo.Lohn;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenDokumenteOrdnerstruktur.xaml
    /// </summary>
    public partial class PageLohnEinstellungenDokumenteOrdnerstruktur : MyPageEinstellungen
    {
        private ModelLohnEinstellungenDokumenteOrdnerstruktur _model;
        
        public PageLohnEinstellungenDokumenteOrdnerstruktur()
        {
            _model = new ModelLohnEinstellungenDokumenteOrdnerstruktur();

            this.InitializeComponent();
            // The model gets a reference to this page through Parent.
            _model.Parent = this;
            this.DataContext = _model;

            this.DataContext = _model;

            this.GridNotSelected.ItemsSource = _model.TableZeilenNichtAusgewaehlt;
            this.GridSelected.ItemsSource = _model.TableZeilenAusgewaehlt;

            this.CbBereich.ItemsSource = MyGlobalEnums.TableArtZuordnungOrdner;
            this.CbKategorie.ItemsSource = MyGlobalEnums.TableArtDialog;
            this.CbAuswertungstyp.ItemsSource = _model.TableAuswertungen;

            this.Loaded += PageLohnEinstellungenDokumenteDokumenttypgruppen_Loaded;
        }

        private void PageLohnEinstellungenDokumenteDokumenttypgruppen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.DokumenteOrdnerstruktur");
            
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        private void CbBereich_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                // With several added items the last one wins; the child-page refresh runs even
                // when nothing was added.
                _model.AktBereich = (zeile as DataCombobox<MyGlobalEnums.eBereichZuordnung>).Wert;
            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void TreeOrdner_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.RemovedItems)
            {
                // Write-back depends on the working copy's BridalorArchivFolderLfdNr, not the
                // node's: only when it is above zero is the node overwritten from AktFolder and
                // Update called.
                if (((zeile as RadTreeViewItem)?.DataContext is DataLohnBridalorArchivFolder) && _model.AktFolder.BridalorArchivFolderLfdNr > 0)
                {
                    ((zeile as RadTreeViewItem).DataContext as DataLohnBridalorArchivFolder).CopyFrom(_model.AktFolder);

                    _model.Update(this._model.AktFolder);
                }
            }

            // Clearing first means that when no folder is added, for example on a deselect,
            // AktFolder stays empty for the details refresh.
            _model.AktFolder.Clear();

            foreach (var zeile in e.AddedItems)
            {
                if ((zeile as RadTreeViewItem)?.DataContext is DataLohnBridalorArchivFolder)
                {
                    _model.AktFolder.CopyFrom(((zeile as RadTreeViewItem)?.DataContext as DataLohnBridalorArchivFolder));
                }
            }

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnNewFolder(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgAddFolder(_model.AktFolder);

            dlg.ShowDialog();

            // An Art of zero or less creates no folder; only a positive Art reaches
            // OnClickNewFolder.
            if (dlg.Art > 0)
            {
                _model.OnClickNewFolder(dlg.Art);
            }
        }

        private void OnDeleteFolder(object sender, RoutedEventArgs e)
        {
            _model.RemoveFolder();
        }

        private void CbKategorie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                _model.SelectKategorie((DataCombobox<MyGlobalEnums.eArchivArtDialog>)zeile);
            }
        }

        private void OnZugriffsrechtClick(object sender, RoutedEventArgs e)
        {
            _model.OnZugriffsrecht();
        }

        private void OnZugriffsrechtDeleteClick(object sender, RoutedEventArgs e)
        {
            _model.OnZugriffsrechtDelete();
        }

        private void OnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                // Each added row is cast and passed on; the model decides what selecting it
                // changes.
                _model.SelectZeile((DataLohnBridalorDokumenttypEx)zeile);
            }
        }

        private void OnUnSelectDokumenttyp_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (var zeile in e.AddedItems)
            {
                _model.UnSelectZeile((DataLohnBridalorDokumenttypEx)zeile);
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

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            // The suggested name is the translated header text plus the extension.
            dlg.FileName = MyGlobal.GetTranslation("GlobalHeader-Ordnerstruktur") + ".xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // With OverwritePrompt off, picking an existing file gives no confirmation.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // A null dialog result counts as cancel, leaving Dateiname unchanged, and no export
            // starts.
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                _model.Dateiname = dlg.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        public override void OnPageExit()
        {
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // Removing the handler pairs with the subscription in the Loaded handler, so this
            // page's export no longer runs from the shared toolbar button.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;

            _model.OnPageExit();
        }
    }
}
