/*
 * Code-behind for the payroll archive payments page. It installs its own payments model as the
 * page model and binds the payment-file grid and the details grid to the model's tables. When
 * loaded, it configures the main page's shared toolbar. It also exports the details table to an
 * xlsx file. Activating a row passes the payment file to the model for editing, and each newly
 * selected file goes to the model's Select.
 */
using System.Windows;
using drateTro.LohnLohnarchivModel;
using privoRo.Excel;
using drateTro.Global;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    ///     Interaction logic for pageLohnLohnarchivZahlungen.xaml
    /// </summary>
    public partial class PageLohnLohnarchivZahlungen
    {
        /// <summary>
        /// The same instance is also assigned to _backgroundModel and Model in the constructor.
        /// </summary>
        private readonly ModelLohnarchivZahlungen _model;

        public PageLohnLohnarchivZahlungen(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivZahlungen();
            _backgroundModel = _model;
            Model = _model;
            InitializeComponent();
            _model.ParentPage = this;
            GridZahlungen.ItemsSource = _model.TableZahlungen;
            GridDetails.ItemsSource = _model.TableZahlungenDetails;
            GridZahlungen.RowActivated += GridZahlungen_RowActivated;

            // Toolbar setup waits for Loaded and runs again each time the page loads.
            Loaded += PageLohnLohnarchivZahlungen_Loaded;
            
        }

        private void PageLohnLohnarchivZahlungen_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides every toolbar button except print and save; Excel export is collapsed here and
            // made visible again further down.
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;

            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnPrint, this, EnumExtensions.ShortTooltip.Drucken);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnSave, this, EnumExtensions.ShortTooltip.Speichern);
            // Overrides the Collapsed set above, so Excel export ends up visible.
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // Removing before adding keeps exactly one subscription even when Loaded fires
            // repeatedly.
            MainPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            MainPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }

        public void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless a payment file is selected. The exported rows come from the
            // model's details table; the selected object supplies only the title and file name.
            if (GridZahlungen.SelectedItem is privoRo.Lohn.DataLohnZahlungsdatei data)
            {
                // Data starts at row index 3: row 0 holds the description, row 1 stays empty and
                // row 2 holds the column headers.
                var zeile = 3;
                
                // make a new spreadsheet
                var excelfile = new GemBox.Spreadsheet.ExcelFile();
                var worksheet = excelfile.AddWorksheet("");
                
                worksheet.SetMargins(0.4, 0.4, 0.6, 0.6); //margins in inch (1 inch = 2,54 cm)
                // Repeats the three top rows (0–2) on every printed page.
                worksheet.NamedRanges.SetPrintTitles(worksheet.Rows[0], 3);
                
                // Kopfzeile
                worksheet.Columns[0].Cells[0].Value = data.Beschreibung;
                // GemBox widths are in 1/256 of a character width, so 13000 is about 50 characters
                // and 8000 about 31.
                worksheet.Columns[0].Width = 13000;
                worksheet.Columns[1].Width = 8000;
                worksheet.Columns[2].Width = 8000;
                worksheet.Columns[3].Width = 5000;
                worksheet.Cells[2, 0].SetCultureLeft("GlobalHeader-Empfaenger").SetBold();
                worksheet.Cells[2, 1].SetCultureLeft("GlobalHeader-Zweck").SetBold();
                worksheet.Cells[2, 2].SetCultureLeft("GlobalHeader-Iban").SetBold();
                // The amount header is right-aligned to match the currency column below it.
                worksheet.Cells[2, 3].SetCultureRight("GlobalHeader-Betrag").SetBold();

                // Each detail row fills the next sheet row: the first goes to index 3, the second
                // to 4, and so on. The explicit loop type casts each item.
                foreach (privoRo.Lohn.DataLohnZahlungsdatei.DataZahlung _zeile in _model.TableZahlungenDetails)
                {
                    worksheet.Cells[zeile, 0].SetStringLeft(_zeile.CreditorName);
                    worksheet.Cells[zeile, 1].SetStringLeft(_zeile.RemittanceInformation);
                    worksheet.Cells[zeile, 2].SetStringLeft(_zeile.CreditorAccountIban);
                    worksheet.Cells[zeile, 3].SetCurrency(_zeile.PaymentAmount);
                    zeile++;
                }
                
                // Proposes the description as the file name in the user's Documents folder. With
                // OverwritePrompt false, an existing file is replaced without asking.
                var dlg = new Microsoft.Win32.SaveFileDialog
                {
                    Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                    FileName = data.Beschreibung + ".xlsx",
                    FilterIndex = 0,
                    CreatePrompt = false,
                    OverwritePrompt = false,
                    CheckPathExists = true,
                    DefaultExt = "xlsx",
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                };
                // The workbook is saved only if the user confirms the dialog; otherwise it is
                // discarded.
                if (dlg.ShowDialog().GetValueOrDefault())
                {
                    excelfile.Save(dlg.FileName, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
                }

            }
        }

        #region Event Handler
        private void GridZahlungen_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // If the row is not a RadRowItem or its item is not a payment file, null is passed to
            // the model.
            _model.ZahlungsdateiBearbeiten((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as privoRo.Lohn.DataLohnZahlungsdatei);
        }

        private void GridZahlungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only newly added items reach the model; deselected rows are not reported.
            foreach (privoRo.Lohn.DataLohnZahlungsdatei row in e.AddedItems)
            {
                _model.Select(row);
            }
        }


        private void OnRemoveAuftragClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// Each newly selected payment entry is passed to the model's Remove.
        /// </summary>
        private void OnRemoveZahlungClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnZahlungsdatei.DataZahlung row in e.AddedItems)
            {
                _model.Remove(row);
            }
        }
        #endregion
    }



}
