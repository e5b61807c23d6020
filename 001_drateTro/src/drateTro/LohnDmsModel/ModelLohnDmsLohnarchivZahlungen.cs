/*
 * Loads the payroll SEPA credit-transfer files for the selected year, shows those of the current
 * archive folder, and lets the user edit, export and print them. OnBeginRefresh fetches the files
 * through the web API into a private list and parses each file's XML, filling debtor data and one
 * payment record per transaction. OnEndRefresh then fills the bound lists from that private list.
 * Changing the execution date or the category purpose rewrites the XML into XmlModifiziert and
 * sends the file back through SaveAktZahlungsdatei. Printing and the report designer take their
 * rows from TableZahlungen and their header values from AktZahlungsdatei.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using privoRo.Lohn;
using drateTro.Global;
using drateTro.GlobalPages;
using combit.Reporting;
using System.IO;
using Subsembly.Sepa;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn.Zahlungen;
using Microsoft.Win32;
using drateTro.TelerikExtensions;
using drateTro.LohnDmsPages;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    /// <summary>
    /// View model for the payment-file tab of the payroll archive; MainModel and Parent must be
    /// assigned before any page or toolbar method runs, because those methods dereference them
    /// without checks.
    /// </summary>
    public class ModelLohnDmsLohnarchivZahlungen : privoRo.Global.BindableBase
    {
        #region Fields

        /// <summary>
        /// The items are stored here initially
        /// </summary>
        private readonly List<DataLohnZahlungsdatei> _tableZahlungsdateien;

        /// <summary>
        /// Grid source for the files: a month-filtered, deduplicated subset of
        /// _tableZahlungsdateien, rebuilt on each RefreshDetails end step.
        /// </summary>
        private RadObservableCollection<DataLohnZahlungsdatei> _tableZahlungsdateien1;
        /// <summary>
        /// Payments of the selected file, filled on RefreshDocument; it is also the data source
        /// List &amp; Label prints from.
        /// </summary>
        private RadObservableCollection<DataLohnZahlungsdatei.DataZahlung> _tableZahlungen;
        /// <summary>
        /// Selected file; while it is null, RefreshDocument leaves the payment grid empty and
        /// OnCheckButtons disables print, designer, save and the second context-menu entry.
        /// </summary>
        private DataLohnZahlungsdatei _aktZahlungsdatei;

        // Parents
        private ModelLohnDmsLohnarchivMain _mainModel;
        /// <summary>
        /// The page whose detail-grid context menu OnCheckButtons enables or disables.
        /// </summary>
        private PageLohnDmsLohnarchivZahlungen _parent;

        #endregion

        #region Propertys

        public RadObservableCollection<DataLohnZahlungsdatei> TableZahlungsdateien { get => _tableZahlungsdateien1; set => SetProperty(ref _tableZahlungsdateien1, value); }
        public RadObservableCollection<DataLohnZahlungsdatei.DataZahlung> TableZahlungen { get => _tableZahlungen; set => SetProperty(ref _tableZahlungen, value); }
        public DataLohnZahlungsdatei AktZahlungsdatei { get => _aktZahlungsdatei; set => SetProperty(ref _aktZahlungsdatei, value); }

        // Parent
        public ModelLohnDmsLohnarchivMain MainModel { get => _mainModel; set => SetProperty(ref _mainModel, value); }
        public PageLohnDmsLohnarchivZahlungen Parent { get => _parent; set => SetProperty(ref _parent, value); }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelLohnDmsLohnarchivZahlungen()
        {
            // Initialize the properties
            TableZahlungsdateien = new RadObservableCollection<DataLohnZahlungsdatei>();
            // All collections are created here, so Clear and AddRange elsewhere never meet a null
            // list.
            TableZahlungen = new RadObservableCollection<DataLohnZahlungsdatei.DataZahlung>();
            AktZahlungsdatei = null;

            // Intializes the (private) classes
            _tableZahlungsdateien = new List<DataLohnZahlungsdatei>();
        }

        /// <summary>
        /// Page Clear
        /// </summary>
        public void OnClearPage()
        {
            // Clears the raw list as well as the bound lists, so an end step without a new load
            // shows nothing; the folder is reset first, and OnEndRefresh returns early while it is
            // null.
            MainModel.AktDmsFolder = null;
            AktZahlungsdatei = null;

            TableZahlungsdateien.Clear();
            TableZahlungen.Clear();
            _tableZahlungsdateien.Clear();
        }

        /// <summary>
        /// Startet das Erzeugen neuer Werte (Lesen aus der Datenbank)
        /// </summary>
        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // Only RefreshDetails loads data; this step fills _tableZahlungsdateien and the file
            // objects but never touches the bound collections.
            if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();

                request.Jahr = MainModel.Jahr;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnZahlungsdateien, request);
                // On a missing result, the previously loaded list is kept unchanged, so the
                // following end step shows the old files again.
                if (result == null || result.LohnZahlungsdateien == null)
                    return;

                // Cleared before refilling so that repeated refreshes do not stack duplicates.
                _tableZahlungsdateien.Clear();
                _tableZahlungsdateien.AddRange(result.LohnZahlungsdateien);

                foreach (var zahlungsdatei in _tableZahlungsdateien)
                {
                    // The modified XML takes precedence over the original, so the grid shows
                    // values after an edit such as a changed execution date; files without any XML
                    // get no payments.
                    var data = zahlungsdatei?.XmlModifiziert ?? zahlungsdatei?.XmlOriginal;
                    if (data == null)
                        continue;

                    using (MemoryStream stream = new MemoryStream(data))
                    {
                        stream.Seek(0, SeekOrigin.Begin);

                        // Any exception while parsing or reading a file empties that file's
                        // payment list; header fields set before the failure stay as they were.
                        try
                        {
                            var sepaDocument = SepaDocument.NewDocument(stream);
                            if (sepaDocument == null)
                                continue;

                            var message = sepaDocument.Message as SepaPaymentInitiation;
                            if (message == null)
                                return;

                            // The creation time is stored shifted back by one hour.
                            zahlungsdatei.CreationDateTime = message.CreationDateTime.AddHours(-1);
                            zahlungsdatei.MessageIdentification = message.MessageIdentification;

                            // Header fields are overwritten for each credit-transfer block, so
                            // with several blocks the last block's debtor and execution date
                            // remain, while the payments of all blocks accumulate in Zahlungen.
                            foreach (var payment in message.PaymentInformations)
                            {
                                var kreditUeberweisung = payment as SepaCreditTransferPaymentInformation;
                                if (kreditUeberweisung == null)
                                    continue;

                                zahlungsdatei.DebtorName = kreditUeberweisung.Debtor.Name;
                                zahlungsdatei.DebtorAccountIban = kreditUeberweisung.DebtorAccountIBAN.IBAN;
                                zahlungsdatei.DebtorAgentBic = kreditUeberweisung.DebtorAgentBIC.BIC;
                                zahlungsdatei.RequestedExecutionDate = kreditUeberweisung.RequestedExecutionDate;

                                // Default and None both map to Vorgabe, No and Yes map to Nein and
                                // Ja, and any other value maps to Unbekannt.
                                switch (payment.BatchBooking)
                                {
                                    case SepaTriState.Default: zahlungsdatei.BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Vorgabe; break;
                                    case SepaTriState.None: zahlungsdatei.BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Vorgabe; break;
                                    case SepaTriState.No: zahlungsdatei.BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Nein; break;
                                    case SepaTriState.Yes: zahlungsdatei.BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Ja; break;
                                    default: zahlungsdatei.BatchBooking = DataMandantLohnZahlungsdateiModify.eBatchBooking.Unbekannt; break;
                                }

                                foreach (var info in kreditUeberweisung.TransactionInformations)
                                {
                                    // Transactions of other types are skipped; each
                                    // credit-transfer transaction yields exactly one payment
                                    // record.
                                    var kreditUeberweisungTransaction = info as SepaCreditTransferTransactionInformation;
                                    if (kreditUeberweisungTransaction == null)
                                        continue;

                                    var zahlung = new DataLohnZahlungsdatei.DataZahlung();

                                    zahlung.CreditorName = kreditUeberweisungTransaction.Creditor.Name;

                                    zahlung.RemittanceInformation = kreditUeberweisungTransaction.RemittanceInformation;

                                    zahlung.CreditorAccountIban = kreditUeberweisungTransaction.CreditorAccountIBAN.IBAN;
                                    // A missing creditor BIC becomes an empty string; the other
                                    // fields are copied as they stand.
                                    zahlung.CreditorAgentBic = kreditUeberweisungTransaction.CreditorAgentBIC.BIC ?? "";
                                    zahlung.PurposeCode = kreditUeberweisungTransaction.PurposeCode;
                                    zahlung.PaymentAmount = kreditUeberweisungTransaction.Amount;

                                    zahlungsdatei.Zahlungen.Add(zahlung);
                                }

                            

                            }

                        }
                        catch
                        {
                            // Fehlerhafte Datei
                            zahlungsdatei.Zahlungen.Clear();
                        }

                    }


                }
            }
        }

        /// <summary>
        /// Erzeugen der Datenbesonders auf der Page (sollte nur im Main-Thread ausgeführt werden)
        /// </summary>
        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // The end step rebuilds the visible lists from the data loaded in OnBeginRefresh and
            // clears the selection, so the payment grid stays empty until a file is selected
            // again.
            if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                TableZahlungsdateien.Clear();
                TableZahlungen.Clear();
                AktZahlungsdatei = null;

                // Without a selected archive folder, the file grid stays empty.
                if (MainModel.AktDmsFolder == null)
                    return;

                // einsortieren
                foreach (var zahlungsdatei in _tableZahlungsdateien
                    .Where(z => z.Monat == this.MainModel.AktDmsFolder.Monat && z.Jahr == this.MainModel.AktDmsFolder.Jahr)
                    .OrderByDescending(z => z.Jahr)
                    .ThenByDescending(z => z.Monat)
                    .ThenByDescending(z => z.Datum.Date)
                    .ThenBy(z => z.TextBlau)
                    .ThenByDescending(z => z.TextGrau)
                    )
                {
                    // prüfen ob exisitert
                    bool exists = false;
                    // A file is dropped if an already added one has the same TextBlau, the same
                    // calendar date and the same Verarbeitungskennzeichen. Thanks to the sort, the
                    // kept entry is the first in that order: of two such duplicates with TextGrau
                    // "B" and "A", the one with "B" stays.
                    foreach (var zah in TableZahlungsdateien)
                    {
                        // prüfen ob Bezeichnung schon exisistiert
                        if (zah.TextBlau == zahlungsdatei.TextBlau)
                        {
                            // prüfen Datum und Kennzeichen
                            if (zah.Datum.Date == zahlungsdatei.Datum.Date
                                && zah.Verarbeitungskennzeichen == zahlungsdatei.Verarbeitungskennzeichen)
                            {
                                exists = true;
                            }
                        }
                    }

                    if (!exists)
                        TableZahlungsdateien.Add(zahlungsdatei);


                }

            }

            // RefreshDocument shows the payments of the file selected beforehand; the list is
            // cleared first, so a null selection leaves it empty.
            if (action == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                TableZahlungen.Clear();
                if (AktZahlungsdatei == null)
                    return;

                TableZahlungen.AddRange(AktZahlungsdatei.Zahlungen);
            }
        }

        /// <summary>
        /// Zahlungsträger: Drucken
        /// </summary>
        public void OnPrint()
        {
            // Reads the stored print layout for payment files and prints it with the data set up
            // by InitListLabel, which needs a selected file.
            MemoryStream msForPrint = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.LohnZahlungsdatei, 0);

            var listLabel = InitListLabel();

            try
            {
                listLabel.Print(LlProject.List, msForPrint);
            }
            catch (ListLabelException ex)
            {
                // A user cancel is silent and other List & Label errors are shown; exceptions of
                // other types leave the method.
                if (!(ex is LL_User_Aborted_Exception))
                    DlgException.Fehler("List & Label", ex);
            }

            listLabel.Dispose();
        }

        /// <summary>
        /// Print-Gear
        /// </summary>
        public void OnPrintGear()
        {
        }

        /// <summary>
        /// Ausführungsdatum wurde geändert
        /// </summary>
        public void OnDateChanged()
        {
            // The new date is expected to be already set in
            // AktZahlungsdatei.RequestedExecutionDate; this method only writes it into the XML.
            if (AktZahlungsdatei == null)
                return;

            // The new execution date is applied to the modified XML if there is one, else to the
            // original. The result then replaces XmlModifiziert as a whole.
            var data = AktZahlungsdatei?.XmlModifiziert ?? AktZahlungsdatei?.XmlOriginal;
            if (data == null)
                return;

            using (MemoryStream stream = new MemoryStream(data))
            {
                stream.Seek(0, SeekOrigin.Begin);

                try
                {
                    var sepaDocument = SepaDocument.NewDocument(stream);
                    if (sepaDocument == null)
                        return;

                    var message = sepaDocument.Message as SepaPaymentInitiation;
                    if (message == null)
                        return;

                    foreach (var payment in message.PaymentInformations)
                    {
                        var kreditUeberweisung = payment as SepaCreditTransferPaymentInformation;
                        if (kreditUeberweisung == null)
                            continue;

                        // Every credit-transfer block receives the same date; payment blocks of
                        // other types keep theirs.
                        kreditUeberweisung.RequestedExecutionDate = AktZahlungsdatei.RequestedExecutionDate;
                    }

                    // Verändertes XML lokal sichern
                    using (MemoryStream streamTarget = new MemoryStream())
                    {
                        // The whole document is written back, and ToArray copies the complete
                        // buffer into XmlModifziert, replacing any earlier modification.
                        sepaDocument.WriteDocument(streamTarget);
                        streamTarget.Seek(0, SeekOrigin.Begin);
                        AktZahlungsdatei.XmlModifiziert = streamTarget.ToArray();
                    }

                    // Persists the file; if the rewritten XML turns out equal to the original,
                    // SaveAktZahlungsdatei stores it without a modified copy.
                    SaveAktZahlungsdatei();
                }
                catch (Exception ex)
                {
                    // Errors from parsing, writing or the web call all end here. XmlModifiziert
                    // may already hold the new XML even when the server update failed.
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        /// <summary>
        /// Zugfeld Zahlungsgrund prüfen oder vorbelegen
        /// </summary>
        public void OnSetCategoryPurpose()
        {
            // With no file selected, data is null and the method returns, so no separate selection
            // check is needed.
            var data = AktZahlungsdatei?.XmlModifiziert ?? AktZahlungsdatei?.XmlOriginal;
            if (data == null)
                return;

            using (MemoryStream stream = new MemoryStream(data))
            {
                stream.Seek(0, SeekOrigin.Begin);

                try
                {
                    var sepaDocument = SepaDocument.NewDocument(stream);
                    if (sepaDocument == null)
                        return;

                    var message = sepaDocument.Message as SepaPaymentInitiation;
                    if (message == null)
                        return;

                    foreach (SepaCreditTransferPaymentInformation kreditUeberweisung in message.PaymentInformations)
                    {
                        if (kreditUeberweisung == null)
                            continue;

                        // The category purpose is set to SALA on every block unconditionally,
                        // overwriting any value already present.
                        kreditUeberweisung.CategoryPurpose = "SALA";
                    }

                    // Verändertes XML lokal sichern
                    using (MemoryStream streamTarget = new MemoryStream())
                    {
                        sepaDocument.WriteDocument(streamTarget);
                        streamTarget.Seek(0, SeekOrigin.Begin);
                        AktZahlungsdatei.XmlModifiziert = streamTarget.ToArray();
                    }

                    SaveAktZahlungsdatei();
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        /// <summary>
        /// Zahlungsträger: PDF
        /// </summary>
        public void OnSavePdf()
        {
        }

        /// <summary>
        /// Zahlungsträger: Speichern
        /// </summary>
        public void OnSave()
        {
            if (AktZahlungsdatei == null)
                return;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.DefaultExt = ".xml";
            // Slashes in the file label are replaced with dashes because Windows does not allow
            // "/" in file names.
            dlg.FileName = AktZahlungsdatei.TextBlau.Replace("/", "-");
            if (dlg.ShowDialog() == true)
            {
                // Writes the modified XML if there is one, otherwise the original, byte for byte;
                // a cancelled dialog writes nothing.
                var data = AktZahlungsdatei?.XmlModifiziert ?? AktZahlungsdatei?.XmlOriginal;
                if (data == null || string.IsNullOrWhiteSpace(dlg.FileName))
                    return;

                try
                {
                    File.WriteAllBytes(dlg.FileName, data);

                    // The file is marked exported and persisted only after the write succeeded; a
                    // failed write skips both.
                    AktZahlungsdatei.IsExportiert = true;
                    SaveAktZahlungsdatei();

                    MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        /// <summary>
        /// ListLabel: Lines-Designer
        /// </summary>
        public void OnListLabel()
        {
            DataListLabelReport dataListLabelReport;
            // Loads the layout for the designer together with its database record. After the
            // designer closes, the same stream is written back to that record.
            MemoryStream msForDesign = MyListLabelExtensions.ReadForDesign(DataListLabelReport.eAuswertung.LohnZahlungsdatei, 0, out dataListLabelReport);

            var listLabel = InitListLabel();
            listLabel.Design(LlProject.List, msForDesign);

            // Report in der Datenbank aktualisieren
            MyListLabelExtensions.UpdateDatabase(dataListLabelReport, msForDesign);

            listLabel.Dispose();
        }

        /// <summary>
        /// Creates a List &amp; Label instance bound to TableZahlungen, so the printed rows are
        /// those loaded by RefreshDocument. The header variables come from AktZahlungsdatei, which
        /// must not be null.
        /// </summary>
        private ListLabel InitListLabel()
        {
            ListLabel listLabel = MyListLabelExtensions.Create();

            listLabel.DataSource = TableZahlungen; // Daten an ListLabel übergeben

            listLabel.Variables.Add("Zusatzdaten.DebtorName", AktZahlungsdatei.DebtorName);
            listLabel.Variables.Add("Zusatzdaten.IBAN", AktZahlungsdatei.DebtorAccountIban);
            listLabel.Variables.Add("Zusatzdaten.BIC", AktZahlungsdatei.DebtorAgentBic);
            listLabel.Variables.Add("Zusatzdaten.Datum", AktZahlungsdatei.Datum);
            listLabel.Variables.Add("Zusatzdaten.Bezeichnung", AktZahlungsdatei.TextBlau);
            listLabel.Variables.Add("Zusatzdaten.Vkz", AktZahlungsdatei.TextGrau);

            // Keeps the designer from asking the user to pick a layout file, since the layout is
            // passed in as a stream.
            listLabel.AutoShowSelectFile = false; // Designer: Druckformularauswahl nicht anzeigen

            return listLabel;
        }

        /// <summary>
        /// xml fürs Mandant-Zahlungsarchiv speichern
        /// </summary>
        private void SaveAktZahlungsdatei()
        {
            // A modified copy identical to the original is dropped before the upload, so the
            // server keeps only the original in that case.
            if (AktZahlungsdatei?.XmlModifiziert != null && AktZahlungsdatei.XmlOriginal.SequenceEqual(AktZahlungsdatei.XmlModifiziert))
            {
                AktZahlungsdatei.XmlModifiziert = null;
            }

            LohnRequest request = new LohnRequest();
            request.LohnZahlungsdatei = AktZahlungsdatei;
            // The result of the update call is not checked.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnZahlungsdatei, request);
        }
        /// <summary>
        /// Asks the server to remove a file, identified only by its two key numbers in a fresh
        /// object; the local lists are left as they are.
        /// </summary>
        public void RemoveFile(DataLohnZahlungsdatei data)
        {
            if (data == null)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnZahlungsdatei = new DataLohnZahlungsdatei();
            request.LohnZahlungsdatei.InternetMandantLohnZahlungsdateiLfdNr = data.InternetMandantLohnZahlungsdateiLfdNr;
            request.LohnZahlungsdatei.MandantLfdNr = data.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnZahlungsdatei, request);
        }

        /// <summary>
        /// Clipboard: Kopieren
        /// </summary>
        public void OnClipboard()
        {
        }

        /// <summary>
        /// Shows print and save on entering the tab; the report designer button is visible only
        /// when MainModel.IsAccessDebug is set.
        /// </summary>
        public void OnPageEntry()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = MainModel.IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Hides every toolbar button this tab uses, so another tab starts from a hidden state.
        /// </summary>
        public void OnPageExit()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;

            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Enables print, designer and save only while a file is selected; print settings and
        /// clipboard stay disabled. The second item of the detail-grid context menu follows the
        /// same rule.
        /// </summary>
        public void OnCheckButtons()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.IsEnabled = AktZahlungsdatei != null;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.IsEnabled = false;

            MainModel.ParentPage.ToolbarItems.BtnListLabel.IsEnabled = AktZahlungsdatei != null;

            MainModel.ParentPage.ToolbarItems.BtnSave.IsEnabled = AktZahlungsdatei != null;

            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.IsEnabled = false;

            (Parent.GridDetailsContextMenu.Items[1] as Telerik.Windows.Controls.RadMenuItem).IsEnabled = AktZahlungsdatei != null;

        }
    }
}
