/*
 * Shows booking batches (Vorlaeufe) and their bookings by period, and imports booking CSVs into
 * them. ModelImportDeltaMain handles the CSV conversion and the SAP receipt export, while
 * ModelFibuImportVorlauf holds the period, batch and booking tables bound to CbPeriode and the two
 * grids. User actions set AktAction and call ParentModel.RefreshChild; OnBeginRefresh and
 * OnEndRefresh then dispatch on AktAction. A finished import switches AktAction to
 * RefreshVorlaeufe and calls RefreshChild again, so the batch list reloads.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Delta;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using privoRo.Fibu;
using Microsoft.Win32;
using Telerik.Windows.Controls;

// ReSharper disable ExplicitCallerInfoArgument

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportDelta : Page, IPageFibuImport
    {
        private ModelImportDeltaMain _model = null;
        /// <summary>
        /// Holds the selection state (AktWirtschaftsjahr, AktVorlauf) and the tables shown on the
        /// page. It does not hold ParentModel.
        /// </summary>
        private ModelFibuImportVorlauf _modelVorlaeufe;

        public PageFibuImportDelta()
        {
            _model = new ModelImportDeltaMain();
            _modelVorlaeufe = new ModelFibuImportVorlauf();
            InitializeComponent();

            // DataContext
            DataContext = _model;

            // The controls are bound to the second model, while DataContext stays on _model.
            GridBuchungen.ItemsSource = _modelVorlaeufe.TableBuchungen;
            GridVorlaeufe.ItemsSource = _modelVorlaeufe.TableVorlaeufe;
            CbPeriode.ItemsSource = _modelVorlaeufe.TableWirtschaftsjahre;
            Loaded += PageFibuImportDelta_Loaded;
        }

        private void PageFibuImportDelta_Loaded(object? sender, RoutedEventArgs e)
        {
            var toolbar = ParentModel!.Parent!.ToolbarItems;

            // ToodBar-Items ein und ausschalten
            toolbar.LblJahr.Visibility = Visibility.Collapsed;
            toolbar.DateJahr.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenExcel.Visibility = Visibility.Collapsed;

            toolbar.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbar.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPerson.Visibility = Visibility.Collapsed;
            toolbar.BtnDebug.Visibility = Visibility.Collapsed;
            toolbar.BtnGear.Visibility = Visibility.Visible;
            toolbar.BtnSave.Visibility = Visibility.Visible;
            toolbar.BtnSavePdf.Visibility = Visibility.Visible;

            // The work is queued on the parent's dispatcher, so it runs after the Loaded handler
            // returns. EndRefresh is called directly with RefreshMandant, without a Begin step.
            // Selecting index 0 changes the combo selection, which is what
            // Periode_SelectionChanged reacts to.
            ParentModel.Parent.Dispatcher.BeginInvoke(() =>
            {
                _modelVorlaeufe.EndRefresh(ModelFibuImportMain.eAction.RefreshMandant);
                if (_modelVorlaeufe.TableWirtschaftsjahre.Count > 0)
                {
                    CbPeriode.SelectedIndex = 0;
                }
            });

            // Set at once, before the queued callback runs.
            AktAction = ModelFibuImportMain.eAction.None;
        }

        public void RefreshPage()
        {
        }

        /// <summary>
        /// Each added item becomes the current period and starts a batch refresh. An item of
        /// another type is stored as null through the as cast.
        /// </summary>
        private void Periode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _modelVorlaeufe.AktWirtschaftsjahr = item as XmlDatevReweStammWirtschaftsjahr;
                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel!.RefreshChild();
            }
        }

        /// <summary>
        /// Each newly selected batch starts a booking refresh. OnCheckButtons runs even when
        /// nothing was added, so clearing the selection disables Save and SavePdf.
        /// </summary>
        private void GridVorlaeufe_SelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            foreach (object item in e.AddedItems)
            {
                _modelVorlaeufe.AktVorlauf = item as DataFibuVorlauf;
                AktAction = ModelFibuImportMain.eAction.RefreshBuchungen;
                ParentModel!.RefreshChild();
            }
            OnCheckButtons();
        }

        /// <summary>
        /// Walks the added items and removes each batch after the user confirms. It stops entirely
        /// at the first item that is not a DataFibuVorlauf or at the first declined confirmation.
        /// Each removal triggers its own batch refresh.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                var vorlauf = item as DataFibuVorlauf;

                if (vorlauf == null)
                {
                    break;
                }

                var dlg = MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false);

                if (!dlg)
                {
                    break;
                }

                _modelVorlaeufe.RemoveVorlauf(vorlauf);
                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel!.RefreshChild();
            }
        }

        public bool OnImportBuchungssaetze()
        {
            // The Telerik dialog is used here, so the result is read from DialogResult after
            // ShowDialog, not from a return value.
            RadOpenFileDialog dlg = new()
            {
                Multiselect = false,
                DefaultExt = "csv",
                Filter = "Buchungssätze (*.csv)|*.csv",
                Header = "Bitte die Buchungssätze auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            dlg.ShowDialog();
            if (dlg.DialogResult == true)
            {
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                _model.Dateiname = dlg.FileName;
            }

            // True only if confirmed, in which case Dateiname and AktAction ImportBuchungssaetze
            // have been set.
            return dlg.DialogResult == true;
        }


        public bool OnImportExcel()
        {
            return false;
        }

        public bool OnImportPersonenkonten()
        {
            return false;
        }

        public bool OnImportBarkasse()
        {
            return false;
        }

        public bool OnImportPdf()
        {
            return false;
        }

        public bool OnDebug()
        {
            return false;
        }

        public bool OnSave()
        {


            // The export runs at once, with no refresh pass, and its result is returned. The Save
            // button is enabled only while a batch is selected.
            return _modelVorlaeufe.ExportVorlauf();
        }

        public bool OnSavePdf()
        {
            // The export itself runs in the refresh pass, and this method returns true whether or
            // not it succeeds.
            AktAction = ModelFibuImportMain.eAction.ExportPdf;
            ParentModel!.RefreshChild();

            return true;
        }

        /// <summary>
        /// First half of the refresh pass. Both refresh actions pass AktAction through to the batch
        /// model, which decides what to load.
        /// </summary>
        public void OnBeginRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.RefreshVorlaeufe)
            {
                _modelVorlaeufe.BeginRefresh(AktAction);
            }

            if (AktAction == ModelFibuImportMain.eAction.RefreshBuchungen)
            {
                _modelVorlaeufe.BeginRefresh(AktAction);
            }

            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungenKonvertieren();
            }

            if (AktAction == ModelFibuImportMain.eAction.ExportPdf)
            {
                // AktVorlauf! depends on a selected batch. OnCheckButtons enables SavePdf only in
                // that case.
                _model.BeginBelegeExportSAP(_modelVorlaeufe.AktVorlauf!);
            }
        }

        /// <summary>
        /// The checks run in sequence on the same property. The branches that reset to None, or
        /// switch the import branch to RefreshVorlaeufe, make every later check in this call fail,
        /// so only one branch runs.
        /// </summary>
        public void OnEndRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.RefreshVorlaeufe)
            {
                _modelVorlaeufe.EndRefresh(AktAction);
                AktAction = ModelFibuImportMain.eAction.None;
                OnCheckButtons();
            }

            if (AktAction == ModelFibuImportMain.eAction.RefreshBuchungen)
            {
                _modelVorlaeufe.EndRefresh(AktAction);
                AktAction = ModelFibuImportMain.eAction.None;
                OnCheckButtons();
            }

            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                MyRadWindow.Alert(_model.EndBuchungenKonvertieren());
                // After an import the batch list is stale, so the reload is chained by starting
                // another refresh pass from here.
                AktAction = ModelFibuImportMain.eAction.RefreshVorlaeufe;
                ParentModel!.RefreshChild();
            }

            if (AktAction == ModelFibuImportMain.eAction.ExportPdf)
            {
                MyRadWindow.Alert(_model.EndBelegeExportSAP());
                AktAction = ModelFibuImportMain.eAction.None;
                OnCheckButtons();
            }
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Save and SavePdf both act on the selected batch, so they are enabled only while
        /// GridVorlaeufe has a selection.
        /// </summary>
        public void OnCheckButtons()
        {
            MyToolbarItems toolbar = ParentModel!.Parent!.ToolbarItems;

            toolbar.BtnOpenInvoice.IsEnabled = true;
            toolbar.BtnSave.IsEnabled = GridVorlaeufe.SelectedItem != null;
            toolbar.BtnSavePdf.IsEnabled = GridVorlaeufe.SelectedItem != null;
        }

        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public ModelFibuImportMain? ParentModel
        {
            // ParentModel is kept only on _model. _modelVorlaeufe never receives it.
            get => _model.ParentModel;
            set => _model.ParentModel = value!;
        }

        public ModelFibuImportMain.eAction AktAction { get; set; }
    }
}
