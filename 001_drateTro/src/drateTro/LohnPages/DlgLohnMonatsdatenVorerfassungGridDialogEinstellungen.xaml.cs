/*
 * Lets the user map Excel columns to the fields of a DataVorerfassung and preview that mapping on
 * an example workbook. On Loaded it builds a label and a combo box for each Spalten entry and
 * fills three dictionaries: _dictBeschriftung maps a field key to its caption, _dictMapping maps a
 * field key to a column index (-1 when unmapped), and _dictUeberschriften maps a column index to a
 * caption. Guid.Empty is the key for the SpalteMitarbeiternummer column. Combo box changes update
 * _dictMapping and rebuild _dictUeberschriften, which CustomNameConverter reads to replace the
 * example sheet's column names. Saving writes the mapping into the passed DataVorerfassung, hands
 * it to WebApiLohn.Execute and closes the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using drateTro.Global;
using drateTro.LohnModel;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungGridDialog;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungStamm;
using drateTro.GlobalPages;
using Microsoft.Win32;
using Telerik.Windows.Controls.Spreadsheet;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Protection;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen : MyRadWindowBase
    {
        private DataVorerfassung _aktVorerfassung;

        public DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen(ModelLohnMonatsdatenVorerfassungGrid model, DataVorerfassung aktVorerfassung)
        {
            InitializeComponent();
            this.MyResizeToPercent(Application.Current.MainWindow, 70);
            _model = model;
            _aktVorerfassung = aktVorerfassung;
            this.DataContext = _model;

            // A missing mapping is created here so the reads that follow, and those in the Loaded
            // handler, find an object.
            if (_aktVorerfassung.ExcelImportMapping == null)
                _aktVorerfassung.ExcelImportMapping = new DataExcelImportMapping();
            this.CbMitarbeiternummer.SelectedValue = _aktVorerfassung.ExcelImportMapping.SpalteMitarbeiternummer;
            this.CbMitarbeiternummer.ItemsSource = _model.TableSpalten;
            // The Guid.Empty tag is the same key that _dictMapping and _dictBeschriftung use for
            // the SpalteMitarbeiternummer column.
            this.CbMitarbeiternummer.Tag = Guid.Empty;
            this.Loaded += DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen_Loaded;
        }

        private void DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen_Loaded(object sender, RoutedEventArgs e)
        {
            this.MySpreadsheet.FormatProviders.Add(new XlsxFormatProvider());
            this.MySpreadsheet.MessageShowing += radSpreadsheet_MessageShowing;

            // The dictionaries are built on Loaded; the Guid.Empty entry gets the fixed caption
            // Mitar# and the stored SpalteMitarbeiternummer.
            _dictBeschriftung = new Dictionary<Guid, string>();
            _dictBeschriftung.Add(Guid.Empty, "Mitar#");
            _dictMapping = new Dictionary<Guid, int>();
            _dictMapping.Add(Guid.Empty, _aktVorerfassung.ExcelImportMapping.SpalteMitarbeiternummer);
            _dictUeberschriften = new Dictionary<int, string>();

            var listLabel = new List<Label>();

            foreach (KeyValuePair<Guid, DataWertStamm> itm in _aktVorerfassung.Spalten)
            {
                var lbl = new Label();
                lbl.Content = itm.Value.Bezeichnung.Trim() + ":";
                // The label's Tag keeps the field key so the next loop can pair it with a combo
                // box and a mapping entry.
                lbl.Tag = itm.Key;
                // Style wird nur für WPFProperty "IsReadOnly" benötigt - dafür wird das Control auf Grid gelegt
                lbl.Style = this.FindResource("MyLabelStyle1") as Style;
                listLabel.Add(lbl);
            }

            Int32 row = 1;
            foreach (Label itm in listLabel)
            {
                var dataTypeId = (Guid)itm.Tag;
                // Only rows 1 to 49 get controls. Row still advances for skipped labels, so fields
                // from the 50th on get no combo box, no caption and no _dictMapping entry.
                if (row < 50)
                {
                    Grid.SetColumn(itm, 0);
                    Grid.SetRow(itm, row);
                    this.MyGrid.Children.Add(itm);

                    var cb = new ComboBox();
                    cb.ItemsSource = _model.TableSpalten;
                    cb.Tag = dataTypeId;
                    cb.Style = this.FindResource("MyWndComboBoxStyle1") as Style;
                    cb.DisplayMemberPath = "BezeichnungGlobal";
                    // With SelectedValuePath set to Wert, the selected value is the column index
                    // that _dictMapping stores.
                    cb.SelectedValuePath = "Wert";
                    cb.SelectionChanged += CbSpalte_SelectionChanged;
                    cb.Margin = new Thickness(0, 5, 0, 0);
                    Grid.SetColumn(cb, 1);
                    Grid.SetRow(cb, row);
                    this.MyGrid.Children.Add(cb);


                    // A saved column restores the selection, while -1 marks the field as unmapped.
                    // If the handler fires for this assignment, its ContainsKey guard returns
                    // early, because the key is only added afterwards.
                    if (_aktVorerfassung.ExcelImportMapping.SpaltenFelder.ContainsKey(dataTypeId))
                    {
                        var spalte = _aktVorerfassung.ExcelImportMapping.SpaltenFelder[dataTypeId];
                        cb.SelectedValue = spalte;
                        _dictMapping.Add(dataTypeId, spalte);
                    }
                    else
                    {
                        _dictMapping.Add(dataTypeId, -1);
                    }

                    // Every colon is removed from the caption, so for example "Betrag:" becomes
                    // "Betrag".
                    _dictBeschriftung.Add(dataTypeId, ((String)itm.Content).Replace(":", ""));
                }
                row++;
            }
            // The headers are computed now, but the sheet shows them only once an example workbook
            // has set the converter.
            this.UpdateUeberschriften();
        }

        private void OnLoadExample_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Beispieldatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Beispieldatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            var result = dlg.ShowDialog(Application.Current.MainWindow);
            if (result == false)
                return;

            try
            {
                var formatProvider = new XlsxFormatProvider();
                // FileShare.ReadWrite lets a file that another program still holds open be read.
                using (FileStream inputStream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    this.MySpreadsheet.Workbook = formatProvider.Import(inputStream);
                    // The workbook and its first worksheet are protected so the example can only
                    // be viewed. The converter shares the _dictUeberschriften instance, so later
                    // mapping changes appear without setting it again.
                    this.MySpreadsheet.Workbook.Protect("zendedorClient");

                    this.MySpreadsheet.Workbook.Worksheets[0].Protect("zendedorClient", WorksheetProtectionOptions.Default);
                    this.MySpreadsheet.Workbook.Worksheets[0].HeaderNameRenderingConverter = new CustomNameConverter(_dictUeberschriften);
                }
                // RadSpreadsheet setzt BringToFront auf eine hidden Form, darauf reagiert das Tastaturlayout nicht
                this.BringToFront();
            }
            catch (Exception ex)
            {
                // Any failure while opening, importing or protecting shows an error dialog, and
                // the window stays open.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        private void radSpreadsheet_MessageShowing(object sender, MessageShowingEventArgs e)
        {
            // Only error notifications from the spreadsheet are suppressed; all other messages
            // still show.
            if (e.NotificationType != Telerik.Windows.Controls.Spreadsheet.Dialogs.MessageBoxNotificationType.Error)
                return;
            e.IsHandled = true;
        }

        private void CbSpalte_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            if (cb == null)
                return;
            if (!(cb.Tag is Guid))
                return;
            var dataTypeId = (Guid)cb.Tag;
            if (!_dictMapping.ContainsKey(dataTypeId))
                return;

            // Resetting to -1 first means a cleared selection leaves the field unmapped, while a
            // selection replaces it with the added item's Wert. For example, picking an entry with
            // Wert 3 stores 3, and column index 3 then shows this field's caption.
            _dictMapping[dataTypeId] = -1;
            foreach (DataCombobox<Int32> itm in e.AddedItems)
                _dictMapping[dataTypeId] = itm.Wert;
            UpdateUeberschriften();
        }

        private void UpdateUeberschriften()
        {
            // The dictionary is cleared and refilled in place, not replaced, because
            // CustomNameConverter holds this same instance.
            _dictUeberschriften.Clear();
            foreach (KeyValuePair<Guid, string> pair in _dictBeschriftung)
            {
                if (!_dictMapping.ContainsKey(pair.Key))
                    continue;
                var spalte = _dictMapping[pair.Key];
                if (spalte < 0)
                    continue;
                // When two keys point to the same column, the entry enumerated first keeps the
                // header and the others are not shown.
                if (_dictUeberschriften.ContainsKey(spalte))
                    continue;
                _dictUeberschriften.Add(spalte, pair.Value);
            }
            // Invalidate the Spreadsheet control to schedule a re-measure and trigger a re-render.
            this.MySpreadsheet.InvalidateLayout();
        }

        private void OnSave_Click(object sender, RoutedEventArgs e)
        {
            if (_aktVorerfassung.ExcelImportMapping == null)
                _aktVorerfassung.ExcelImportMapping = new DataExcelImportMapping();
            // SpalteMitarbeiternummer is stored apart from SpaltenFelder, and is -1 if
            // _dictMapping has no Guid.Empty entry.
            _aktVorerfassung.ExcelImportMapping.SpalteMitarbeiternummer = _dictMapping.ContainsKey(Guid.Empty) ? _dictMapping[Guid.Empty] : -1;
            // SpaltenFelder is rebuilt from scratch, leaving out the Guid.Empty key and every
            // field still at -1.
            _aktVorerfassung.ExcelImportMapping.SpaltenFelder.Clear();
            foreach (KeyValuePair<Guid, Int32> itm in _dictMapping)
            {
                if (itm.Key == Guid.Empty)
                    continue;
                if (itm.Value < 0)
                    continue;
                _aktVorerfassung.ExcelImportMapping.SpaltenFelder.Add(itm.Key, itm.Value);
            }

            // "Request"
            var request = new LohnRequest();
            // The request carries the LfdNr and the same mapping object that was just changed on
            // the passed DataVorerfassung, so the caller's copy already holds the new values.
            request.LohnMonatsdatenVorerfassungStammLfdNr = _aktVorerfassung.LohnMonatsdatenVorerfassungStammLfdNr;
            request.ExcelImportMapping = _aktVorerfassung.ExcelImportMapping;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungStammExcelImportEinstellungen, request);
            this.Close();
        }

        private Dictionary<Int32, string> _dictUeberschriften { get; set; }

        private Dictionary<Guid, string> _dictBeschriftung { get; set; }

        private Dictionary<Guid, Int32> _dictMapping { get; set; }

        private ModelLohnMonatsdatenVorerfassungGrid _model { get; set; }

        /// <summary>
        /// Replaces a column's header name with the caption stored for its index in the shared
        /// dictionary. Columns without an entry fall back to the base naming.
        /// </summary>
        public class CustomNameConverter : HeaderNameRenderingConverterBase
        {
            private Dictionary<Int32, string> _dictUeberschriften;

            public CustomNameConverter(Dictionary<Int32, string> dictUeberschriften)
                : base()
            {
                _dictUeberschriften = dictUeberschriften;
            }
            protected override string ConvertColumnIndexToNameOverride(HeaderNameRenderingConverterContext context, int columnIndex)
            {
                if (_dictUeberschriften.ContainsKey(columnIndex))
                    return _dictUeberschriften[columnIndex];
                return base.ConvertColumnIndexToNameOverride(context, columnIndex);
            }
        }
    }
}
