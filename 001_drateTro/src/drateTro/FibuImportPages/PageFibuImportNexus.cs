/*
 * Imports an invoice CSV for a year taken from the toolbar's year picker and shows the resulting
 * bookings in GridBuchungen. OnImportBuchungssaetze stores the file name in ModelFibuNexus and
 * parses the year into it. The import itself runs in OnEndRefresh through
 * _model.ImportBuchungssaetze, and only when AktAction equals ImportBuchungssaetze; OnBeginRefresh
 * does nothing. ParentModel lives on the model and must be set before loading, because the toolbar
 * is reached through it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Nexus;
using drateTro.Global;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportNexus : Page, IPageFibuImport
    {
        /// <summary>
        /// Holds the file name, the year, the booking table and ParentModel.
        /// </summary>
        private ModelFibuNexus _model;
        
        public PageFibuImportNexus()
        {
            _model = new ModelFibuNexus();
            InitializeComponent();
            Loaded += PageFibuImportNexus_Loaded;
        }

        private void PageFibuImportNexus_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding is done on each load, not in the constructor. Repeated loads rebind the same
            // table.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            
            // The year label and picker are made visible, because OnImportBuchungssaetze reads the
            // year from the picker.
            MyToolbarItems toolbar = ParentModel!.Parent!.ToolbarItems;

            // ToodBar-Items ein und ausschalten
            toolbar.LblJahr.Visibility = Visibility.Visible;
            toolbar.BtnOpenExcel.Visibility = Visibility.Collapsed;

            toolbar.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbar.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPerson.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPdf.Visibility = Visibility.Collapsed;
            toolbar.DateJahr.Visibility = Visibility.Visible;
            toolbar.BtnDebug.Visibility = Visibility.Collapsed;
            toolbar.BtnGear.Visibility = Visibility.Collapsed;
            toolbar.BtnSave.Visibility = Visibility.Collapsed;
            toolbar.BtnSavePdf.Visibility = Visibility.Collapsed;
            // Each load drops any pending action.
            AktAction = ModelFibuImportMain.eAction.None;
        }

        public bool OnImportExcel()
        {
            return false;
        }

        public bool OnImportBuchungssaetze()
        {
            // Note the order in this method: Dateiname is stored before the year is checked, so an
            // unreadable year returns false but leaves the new file name in the model.
            OpenFileDialog dlg = new()
            {
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                DefaultExt = "csv",
                Filter = "Excel Rechnungsdatei (*.csv)|*.csv",
                Title = "Bitte die Rechnungsdatei auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            var r = dlg.ShowDialog();
            if (r == true)
            {
                _model.Dateiname = dlg.FileName;

                // Jahr aus der Toolbar holen
                if (!int.TryParse(ParentModel!.Parent!.ToolbarItems.DateJahr.CurrentDateTimeText, out _model.Jahr))
                    return false;
                // The picker is normalised to 1 January of the parsed year. For example, text
                // "2023" gives Jahr 2023 and SelectedDate 2023-01-01. If TryParse fails, Jahr is 0
                // and the method has already returned before this line.
                ParentModel!.Parent!.ToolbarItems.DateJahr.SelectedDate = new DateTime(_model.Jahr, 1, 1);
            }

            // A cancelled dialog returns false and changes nothing.
            return r == true;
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
            return false;
        }

        public bool OnSavePdf()
        {
            return false;
        }

        /// <summary>
        /// All work for this page happens in OnEndRefresh.
        /// </summary>
        public void OnBeginRefresh()
        {
        }

        public void OnEndRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                // Dateiname! relies on a file having been chosen before the action was set.
                RadWindow.Alert(new DialogParameters()
                {
                    Content = _model.ImportBuchungssaetze(_model.Dateiname!, _model.Jahr),
                    Owner = Application.Current.MainWindow
                });
            }
            // Reset whatever the action was, so a second refresh pass does not import the file
            // again.
            AktAction = ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }

        public void OnPageExit()
        {
        }
        /// <summary>
        /// Only the invoice button is enabled, matching the only import this page performs.
        /// </summary>
        public void OnCheckButtons()
        {
            MyToolbarItems toolbar = ParentModel!.Parent!.ToolbarItems;
            
            toolbar.BtnOpenInvoice.IsEnabled = true;
        }

        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public ModelFibuImportMain? ParentModel
        {
            // Forwards to the model, passing null through via !.
            get => _model.ParentModel;
            set => _model.ParentModel = value!;
        }

        public ModelFibuImportMain.eAction AktAction { get; set; }
    }
}
