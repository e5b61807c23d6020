/*
 * Imports a booking-batch CSV or a person-account XLSX into ModelFibuImportEvravan and shows the
 * converted booking rows in GridBuchungen. Each import runs in two steps: an OnImport method only
 * asks for a file, stores its path in the model and records the pending job in AktAction. Later,
 * OnBeginRefresh starts the matching conversion, and OnEndRefresh shows its result text and resets
 * AktAction to None. ParentModel is stored on the model, and the Loaded handler reaches the shared
 * toolbar through ParentModel.Parent, so ParentModel must be set before the page loads.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using drateTro.Datev;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Evravan;
using drateTro.FibuPages;
using drateTro.Global;
using privoRo;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using privoRo.Fibu;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportEvravan : Page, IPageFibuImport
    {
        /// <summary>
        /// The page's only model. It is created in the constructor, and it also holds ParentModel
        /// and the chosen file name.
        /// </summary>
        private ModelFibuImportEvravan _model = null!;

        public PageFibuImportEvravan()
        {
            _model = new ModelFibuImportEvravan();
            InitializeComponent();

            // DataContext
            DataContext = _model;

            // The grid is bound directly to the model's booking table, not through DataContext.
            // The named control exists only after InitializeComponent.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            // Toolbar setup waits for Loaded, because it dereferences ParentModel with ! and the
            // constructor cannot reach it yet.
            Loaded += PageFibuImportEvravan_Loaded;
        }

        private void PageFibuImportEvravan_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is shown again, so tracking and RefreshPage
            // repeat on each load.
            Global.MyTracking.TrackFeature("Fibu.Import.Buchhaltung.Evravan");
            // The toolbar belongs to the parent window and is shared by all import pages, so each
            // page resets visibility on load. BtnOpenPdf is not touched here and keeps whatever
            // state the previous page gave it.
            MyToolbarItems toolbar = ParentModel!.Parent!.ToolbarItems;

            // ToodBar-Items ein und ausschalten
            toolbar.LblJahr.Visibility = Visibility.Collapsed;
            toolbar.DateJahr.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenExcel.Visibility = Visibility.Collapsed;

            toolbar.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbar.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPerson.Visibility = Visibility.Visible;
            toolbar.BtnDebug.Visibility = Visibility.Collapsed;
            toolbar.BtnGear.Visibility = Visibility.Visible;
            toolbar.BtnSave.Visibility = Visibility.Collapsed;
            toolbar.BtnSavePdf.Visibility = Visibility.Collapsed;
            // Every load clears any pending action and reinitialises the model.
            RefreshPage();
        }

        public void RefreshPage()
        {
            // A refresh pass after this does nothing until a file is chosen again, because
            // OnBeginRefresh and OnEndRefresh act only on ImportBuchungssaetze or
            // ImportPersonenkonten.
            AktAction = ModelFibuImportMain.eAction.None;
            _model.Init();
        }

        /// <summary>
        /// Excel import is not offered on this page. Returning false means no action was set,
        /// unlike the file-picking methods, which return true only after setting one.
        /// </summary>
        public bool OnImportExcel()
        {
            return false;
        }

        /// <summary>
        /// Returns true only if the user confirmed the dialog. In that case Dateiname is stored and
        /// AktAction becomes ImportBuchungssaetze, and the conversion itself runs later in
        /// OnBeginRefresh and OnEndRefresh.
        /// </summary>
        public bool OnImportBuchungssaetze()
        {
            OpenFileDialog dlg = new()
            {
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                DefaultExt = "csv",
                Filter = "Buchungsstapel (*.csv)|*.csv",
                Title = "Bitte den Buchungsstapel auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            var r = dlg.ShowDialog();
            // ShowDialog returns bool?. Both null and false count as cancel and leave AktAction
            // and Dateiname unchanged.
            if (r == true)
            {
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                _model.Dateiname = dlg.FileName;
            }

            return r == true;
        }

        public bool OnImportPersonenkonten()
        {
            OpenFileDialog dlg = new()
            {
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                DefaultExt = "csv",
                Filter = "Personenkontendatei (*.xlsx)|*.xlsx",
                Title = "Bitte die Personenkontendatei auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            var r = dlg.ShowDialog();
            if (r == true)
            {
                AktAction = ModelFibuImportMain.eAction.ImportPersonenkonten;
                // Old person-account rows are removed as soon as a file is chosen, before any
                // conversion starts.
                _model.TablePersonenkonten.Clear();
                _model.Dateiname = dlg.FileName;
            }

            return r == true;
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
            return false;
        }

        public bool OnSavePdf()
        {
            return false;
        }

        /// <summary>
        /// Opens a selection dialog over the model's table and its current entry. Auswahl stays
        /// null on cancel, so only a real choice is copied into AktKontenueberleitung, followed by
        /// UpdateEinstellungen.
        /// </summary>
        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e)
        {
            DlgKontenueberleitungAuswaehlen dlg = new(_model.FibuKontenueberleitung!.Table!, _model.AktKontenueberleitung!);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                // The existing AktKontenueberleitung instance is filled from the selection instead
                // of being replaced by dlg.Auswahl.
                _model.AktKontenueberleitung!.CopyFrom(dlg.Auswahl);
                _model.UpdateEinstellungen();
            }
        }

        /// <summary>
        /// First half of the refresh pass: starts the conversion for the pending action. The None
        /// action and any other action are ignored.
        /// </summary>
        public void OnBeginRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungssaetzeKonvertieren();
            }

            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                _model.BeginPersonenkontenKonvertieren();
            }
        }

        /// <summary>
        /// Second half of the refresh pass: the string returned by the matching End method is shown
        /// in a modal alert owned by the main window.
        /// </summary>
        public void OnEndRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Content = _model.EndBuchungssaetzeKonvertieren(),
                    Owner = Application.Current.MainWindow
                });
            }

            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Content = _model.EndPersonenkontenKonvertieren(),
                    Owner = Application.Current.MainWindow
                });
            }
            // Reset for every action, so a further refresh pass without a new file choice does
            // nothing.
            AktAction = ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }

        public void OnPageExit()
        {
        }
        /// <summary>
        /// Both import buttons are enabled unconditionally, whatever the state of the model.
        /// </summary>
        public void OnCheckButtons()
        {
            MyToolbarItems toolbar = ParentModel!.Parent!.ToolbarItems;

            toolbar.BtnOpenInvoice.IsEnabled = true;
            toolbar.BtnOpenPerson.IsEnabled = true;
        }



        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public ModelFibuImportMain? ParentModel
        {
            // The setter forwards value with !, so a null assignment reaches the model as null.
            get => _model.ParentModel;
            set => _model.ParentModel = value!;
        }

        /// <summary>
        /// The import waiting between the file choice and the refresh pass, or None.
        /// </summary>
        public ModelFibuImportMain.eAction AktAction { get; set; }
    }
}
