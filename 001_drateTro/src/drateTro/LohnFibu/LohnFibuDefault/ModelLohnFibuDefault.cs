/*
 * Loads the LohnFibu batches for MainModel.Jahr, shows the postings of a selected batch, deletes
 * batches and exports a batch either as server-built files or as document bundles. Each UI method
 * stores the batch number and target folder in fields, then asks MainPage.RefreshData for an
 * action. BeginRefresh makes the matching WebApiLohn call into _result. EndRefresh, for the same
 * action, fills the tables or writes the files, and after an export it requests a
 * RefreshChildPage. The bundle export either zips document.xml together with the DMS documents, or
 * writes an XML file and one merged, reduced PDF per Reisenummer.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnFibu.LohnFibuBase;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using GdPicture14;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Application = System.Windows.Application;
using System.Xml;


namespace drateTro.LohnFibu.LohnFibuDefault
{
    public class ModelLohnFibuDefault : ModelLohnFibuBase
    {
        #region Variablendefinitionen...
        /// <summary>
        /// Number of the batch to load or export. It is set from the selected row before
        /// RefreshDetails, Export or ExportPdf is requested, and RefreshChildPage resets it to 0.
        /// </summary>
        public int _fibuVorlaufLfdNr;
        /// <summary>
        /// Holds the folder picked in OnSave or OnSavePdf, not a file name. Null marks a cancelled
        /// dialog, and RefreshChildPage resets it to empty.
        /// </summary>
        public string _dateiname;
        #endregion
        #region Properties...
        /// <summary>
        /// Set by the page that creates this model, so OnSave and OnSavePdf can read the selected
        /// batch from its grid.
        /// </summary>
        public PageLohnFibuDefault ParentPage;
        #endregion
        #region Konstruktoren...
        public ModelLohnFibuDefault()
        {
            _fibuVorlaufLfdNr = 0;
            _dateiname = "";
        }
        #endregion
        #region Hintergrundprozessmethoden...
        /// <summary>
        /// Does only the server calls, one per action, and leaves the UI work to EndRefresh.
        /// _result is cleared first, so an action with no branch here leaves it null.
        /// </summary>
        public override void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _result = null;
            // Reloads all batches of the year and re-reads the access rights. Clearing the batch
            // number and folder means any later export needs a row and folder chosen again.
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest
                {Jahr = MainModel.Jahr};
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnFibuVorlaeufe, request);
                _zugriffsrechte.Init(_result);
                _fibuVorlaufLfdNr = 0;
                _dateiname = "";
            }
            if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                // Loads the postings of the batch chosen in SelectVorlaufDetails.
                LohnRequest request = new LohnRequest {QueryParamKey1 = _fibuVorlaufLfdNr};
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnFibuVorlaufDetails, request);
            }
            //Datenexport durchführen...
            if (action == MyBackgroundWorkerPage.eAction.Export)
            {
                LohnRequest request = new LohnRequest {QueryParamKey1 = _fibuVorlaufLfdNr};
                // The server builds the export files; EndRefresh writes each BinaryFiles entry
                // into the chosen folder.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnFibuVorlauf, request);
            }
            if (action == MyBackgroundWorkerPage.eAction.ExportPdf)
            {
                LohnRequest request = new LohnRequest { QueryParamKey1 = _fibuVorlaufLfdNr};
                // Asks the server to create the receipt documents. GetDocument is called here once
                // per document and its return value is discarded; ExportDmsDatev and ExportDmsXml
                // call it again for the same documents in EndRefresh.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenFibuVorlaufBelegeErzeugen, request);
                if (_result.DmsDocuments != null)
                    foreach (var doc in _result.DmsDocuments)
                       MyDocumentCache.GetDocument(doc);
            }
        }
        /// <summary>
        /// Applies the _result stored by BeginRefresh for this action. Each loading branch clears
        /// its tables first, so a null result leaves them empty rather than showing old rows.
        /// </summary>
        public override void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The postings belong to the previously selected batch, so they are cleared
                // together with the batch list.
                TableVorlaeufe.Clear();
                TableBuchungen.Clear();
                if (_result?.FibuVorlauf != null)
                    TableVorlaeufe.AddRange(_result.FibuVorlauf);
                MainPage.CheckButtons();
            }
            if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                TableBuchungen.Clear();
                if (_result?.FibuVorlaufBuchung != null)
                    TableBuchungen.AddRange(_result.FibuVorlaufBuchung);
                MainPage.CheckButtons();
            }
            if (action == MyBackgroundWorkerPage.eAction.Export)
            {
                // Each file goes to PfadImVerzeichnis(folder, name), which throws for a name that
                // resolves outside the folder. The first failure stops the loop and shows the
                // error dialog, leaving files already written on disk.
                if (_result?.BinaryFiles != null)
                {
                    try
                    {
                        foreach (var def in _result.BinaryFiles)
                            System.IO.File.WriteAllBytes(PfadImVerzeichnis(_dateiname, def.Dateiname), def.Content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        drateTro.GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);                        
                    }
                }
                // Runs whether the write succeeded or not. It reloads the batch list, which also
                // resets the batch number and folder.
                MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
            if (action == MyBackgroundWorkerPage.eAction.ExportPdf)
            {
                // With no DMS setting the method returns here, so no message is shown and no
                // reload is requested.
                if (_result?.BridalorStammFibuLohn?.DmsAnbindung == null) return;
                try
                {
                    bool exportDurchgeführt = false;
                    // Only the Datev and Xml settings export. Any other value leaves
                    // exportDurchgeführt false, so no success message appears, but the reload
                    // below still runs.
                    if (_result.BridalorStammFibuLohn.DmsAnbindung == DataLohnBridalorStammFibuLohn.eDmsAnbindung.Datev)
                        exportDurchgeführt = ExportDmsDatev();
                    if (_result.BridalorStammFibuLohn.DmsAnbindung == DataLohnBridalorStammFibuLohn.eDmsAnbindung.Xml)
                        exportDurchgeführt = ExportDmsXml();
                    if (exportDurchgeführt)
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }
                catch (Exception ex)
                {
                    drateTro.GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
                MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }
        #endregion
        #region Methoden...
        /// <summary>
        /// Clears the postings at once so the grid is empty while details load. A null row or a
        /// batch number below 1 stops here without a server call.
        /// </summary>
        public void SelectVorlaufDetails(DataFibuVorlauf data)
        {
            TableBuchungen.Clear();
            if ((data == null) || (data.DatevFibuVorlaufLfdNr < 1)) return;
            _fibuVorlaufLfdNr = data.DatevFibuVorlaufLfdNr;
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
         }
        /// <summary>
        /// Deletes after a confirmation. The WebApiLohn call is made directly here rather than
        /// through RefreshData, and its result is ignored before the batch list is reloaded.
        /// </summary>
        public void OnRemove(DataFibuVorlauf data)
        {
            if ((data == null) || (data.DatevFibuVorlaufLfdNr < 1)) return;
            if (!MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen", false))
                return;
            LohnRequest request = new LohnRequest {QueryParamKey1 = data.DatevFibuVorlaufLfdNr};
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnFibuVorlauf, request);
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Lets the user pick an export folder for the grid's selected batch, starting in the
        /// folder saved last time. Only a confirmed dialog stores the folder in the settings and
        /// starts the Export action.
        /// </summary>
        public override void OnSave()
        {
            DataFibuVorlauf fibuvorlauf = ParentPage?.GridVorlaeufe?.SelectedItem as DataFibuVorlauf;
            if ((fibuvorlauf == null) || (fibuvorlauf.DatevFibuVorlaufLfdNr < 1)) return;
            _fibuVorlaufLfdNr = fibuvorlauf.DatevFibuVorlaufLfdNr;
            // Null marks "no folder chosen" for the check at the end; a cancelled dialog leaves it
            // null.
            _dateiname = null;
            MySettings settings = MySettings.Load();
            var dialog = new Telerik.Windows.Controls.RadOpenFolderDialog()
                {
                Owner = (Window) System.Windows.Application.Current.MainWindow,
                Multiselect = false
                };
            if (!string.IsNullOrWhiteSpace(settings.PfadDatenexportLohnFibu))
                dialog.InitialDirectory = settings.PfadDatenexportLohnFibu;
            dialog.InitialSelectedLayout = Telerik.Windows.Controls.FileDialogs.LayoutType.Details;
            dialog.Header = MyGlobal.GetTranslation("GlobalHeader-ExportVerzeichnisAuswaehlen");            
            dialog.ShowDialog();
            if (dialog.DialogResult == true)
            {
                _dateiname = dialog.FileName;
                settings.PfadDatenexportLohnFibu = dialog.FileName;
                MySettings.Save(settings);
            }
            if (_dateiname != null)
                MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Export);
        }
        /// <summary>
        /// Same flow as OnSave, but with its own saved folder setting and the ExportPdf action.
        /// </summary>
        public override void OnSavePdf()
        {
            DataFibuVorlauf fibuvorlauf = ParentPage?.GridVorlaeufe?.SelectedItem as DataFibuVorlauf;
            if ((fibuvorlauf == null) || (fibuvorlauf.DatevFibuVorlaufLfdNr < 1)) return;
            _fibuVorlaufLfdNr = fibuvorlauf.DatevFibuVorlaufLfdNr;
            _dateiname = null;
            MySettings settings = MySettings.Load();
            var dialog = new Telerik.Windows.Controls.RadOpenFolderDialog()
            {
                Owner = (Window)System.Windows.Application.Current.MainWindow,
                Multiselect = false,
                InitialSelectedLayout = Telerik.Windows.Controls.FileDialogs.LayoutType.Details
            };
            if (!string.IsNullOrWhiteSpace(settings.PfadDatenexportLohnFibuPdf))
                dialog.InitialDirectory = settings.PfadDatenexportLohnFibuPdf;
            dialog.Header = MyGlobal.GetTranslation("GlobalHeader-ExportVerzeichnisAuswaehlen");            
           dialog.ShowDialog();
            if (dialog.DialogResult == true)
            {
                _dateiname = dialog.FileName;
                settings.PfadDatenexportLohnFibuPdf = dialog.FileName;
                MySettings.Save(settings);
            }
            if (_dateiname != null)
                MainPage.RefreshData(MyBackgroundWorkerPage.eAction.ExportPdf);
        }
        /// <summary>
        /// Joins folder and file name and rejects any result not strictly inside the folder. For
        /// folder C:\Export, the name a.csv gives basis C:\Export\ and ziel C:\Export\a.csv, which
        /// passes. The name ..\a.csv resolves to C:\a.csv and throws. An empty name resolves to
        /// C:\Export\, equal in length to basis, and also throws.
        /// </summary>
        private static string PfadImVerzeichnis(string verzeichnis, string dateiname)
        {
            // The trailing backslash keeps a sibling folder such as C:\Export2 from passing the
            // prefix test against C:\Export.
            string basis = Path.GetFullPath(verzeichnis + "\\");
            string ziel = Path.GetFullPath(verzeichnis + "\\" + dateiname);
            if (!ziel.StartsWith(basis, StringComparison.OrdinalIgnoreCase) || ziel.Length <= basis.Length)
                throw new IOException("Ungültiger Dateiname: " + dateiname);
            return ziel;
        }
        /// <summary>
        /// Writes one zip into the chosen folder, holding _result.Content as document.xml and each
        /// DMS document under its Dateiname. It returns false without writing when the data or the
        /// folder is missing.
        /// </summary>
        private bool ExportDmsDatev()
        {
            if ((_result?.DmsDocuments == null) || (_result?.Content == null))
                return false;
            if (string.IsNullOrWhiteSpace(_dateiname))
                return false;
            string zielverzeichnis = _dateiname;
            // ToString("s") yields a sortable timestamp containing colons, which Windows file
            // names cannot hold, so they become hyphens. FileMode.Create overwrites a zip with the
            // same name.
            using (var outputFs = System.IO.File.Open(zielverzeichnis + "\\DATEV Belegtransfer " + DateTime.Now.ToString("s").Replace(":", "-") + ".zip", FileMode.Create))
            using (var zipArchive = new ZipArchive(outputFs, ZipArchiveMode.Create))
            {
                using (var belegentry = zipArchive.CreateEntry("document.xml").Open())
                    belegentry.Write(_result.Content, 0, _result.Content.Length);
                foreach (var doc in _result.DmsDocuments)
                {
                    byte[] content = MyDocumentCache.GetDocument(doc);
                    using (var dmsentry = zipArchive.CreateEntry(doc.Dateiname).Open())
                        dmsentry.Write(content, 0, content.Length);
                }
            }
            return true;
        }
         /// <summary>
         /// For each distinct Reisenummer, writes Reisenummer.XML with all its parts, and
         /// Reisenummer.PDF merging its receipts when at least one could be loaded. It returns true
         /// once the loop ends, even if no file was written.
         /// </summary>
         private bool ExportDmsXml()
        {
            if ((_result?.DmsDocuments == null) || (_result?.ReisekostenReisebestandteilXml == null))
                return false;
            if (string.IsNullOrWhiteSpace(_dateiname))
                return false;
            string zielverzeichnis = _dateiname;
             IEnumerable<string> distinctreisen = _result.ReisekostenReisebestandteilXml.Select(reise => reise.Reisenummer).Distinct();
            using (var gdPictureDocumentConverter = new GdPictureDocumentConverter())
           {
               foreach (string reisenummer in distinctreisen)
               {
                   // Both names pass through PfadImVerzeichnis, so a Reisenummer that resolves
                   // outside the folder throws, ending the export in the catch of EndRefresh.
                   string xmldateiname = PfadImVerzeichnis(zielverzeichnis, reisenummer + ".XML");
                   string pdfdateiname = PfadImVerzeichnis(zielverzeichnis, reisenummer + ".PDF");
                   List<DataReisekostenReisebestandteilXml> xmldaten = new List<DataReisekostenReisebestandteilXml>();
                   List<string> belegdateien = new List<string>();
                   List<GdPicturePDF> pdfbelege = new List<GdPicturePDF>();
                   // Collects the parts of this Reisenummer and their DatevBeleglink values, which
                   // are matched against document names below.
                   foreach (DataReisekostenReisebestandteilXml bestandteil in _result.ReisekostenReisebestandteilXml)
                       if (bestandteil.Reisenummer == reisenummer)
                       {
                           xmldaten.Add(bestandteil);
                           belegdateien.Add(bestandteil.DatevBeleglink);
                       }
                   // The XML file is written even when no receipt matches, so it can exist without
                   // a PDF beside it.
                   XmlSerializer xml = new XmlSerializer(typeof(List<DataReisekostenReisebestandteilXml>));
                   TextWriter writer = new StreamWriter(xmldateiname);
                   xml.Serialize(writer, xmldaten);
                   writer.Close();

                   foreach (DataDmsDocumentLohn doc in _result.DmsDocuments)
                   {
                       // The match key is the file name without extension, with leading and
                       // trailing dots trimmed. For example, abc..pdf gives abc. and then abc.
                       string belegdateiohneextension = Path.GetFileNameWithoutExtension(doc.Dateiname).Trim(new char[] {'.'});
                       if (belegdateien.Contains(belegdateiohneextension))
                       {
                           byte[] content = MyDocumentCache.GetDocument(doc);
                           // Content labelled Pdf but starting with the JPEG start marker FF D8 is
                           // relabelled Jpeg on the document object in _result, so it goes through
                           // the converter instead of the PDF loader.
                           if ((doc.Dateiformat == privoRo.Global.MyGlobalEnums.eDateiformat.Pdf) && (content.Length > 2) && (content[0] == 0xff) && (content[1] == 0xd8))
                               doc.Dateiformat = privoRo.Global.MyGlobalEnums.eDateiformat.Jpeg;
                           if (doc.Dateiformat == privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
                           {
                               // Real PDFs are loaded directly, stripped of JavaScript and
                               // repaired. Only those whose status is OK afterwards join the
                               // merge.
                               MemoryStream ms = new MemoryStream(content);
                               ms.Seek(0, SeekOrigin.Begin);
                               GdPicturePDF pdf = new GdPicturePDF();
                               pdf.LoadFromStream(ms, true);
                               pdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveDocumentJsAction | PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveDocumentJsNameDictionary | PdfRemoveJavaScriptOptions.PdfJavaScriptRemovePageAnnotationJsAction | PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveFormFieldJsAction);
                               pdf.Repair();
                               if (pdf.GetStat() == GdPictureStatus.OK)
                                   pdfbelege.Add(pdf);
                           }
                           else
                           {
                               // Other formats are converted to PDF with doc.Dateiformat as the
                               // source type, then stripped of JavaScript the same way. A failed
                               // conversion or load is dropped by the status check.
                               using (MemoryStream ms = new MemoryStream(content))
                               {
                                   ms.Seek(0, SeekOrigin.Begin);
                                   MemoryStream tempstream = new MemoryStream();
                                   gdPictureDocumentConverter.ConvertToPDF(ms, doc.Dateiformat, tempstream);
                                   tempstream.Seek(0, SeekOrigin.Begin);
                                   GdPicturePDF pdf = new GdPicturePDF();
                                   pdf.LoadFromStream(tempstream, true);
                                   pdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveDocumentJsAction | PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveDocumentJsNameDictionary | PdfRemoveJavaScriptOptions.PdfJavaScriptRemovePageAnnotationJsAction | PdfRemoveJavaScriptOptions.PdfJavaScriptRemoveFormFieldJsAction);
                                   if (pdf.GetStat() == GdPictureStatus.OK)
                                        pdfbelege.Add(pdf);
                               }
                           }
                       }
                   }
                   // The first loaded PDF merges the whole list, itself included, into a new
                   // document. That document is repaired and saved to a stream for the reducer.
                   if (pdfbelege.Count > 0)
                    {
                        var msinput = new MemoryStream();
                        var pdf01  = pdfbelege[0].MergeDocuments(pdfbelege.ToArray());
                        pdf01.Repair();
                        pdf01.SaveToStream(msinput);
                        msinput.Seek(0,SeekOrigin.Begin);
                        GdPicturePDFReducer reducer = new GdPicturePDFReducer();
                        PDFReducerConfiguration config = new PDFReducerConfiguration();
                        // The reduced output is written as PDF 1.5.
                        config.OutputFormat = PDFReducerPDFVersion.PDFReducerPDF1_5;
                        reducer.PDFReducerConfiguration = config;
                        var msoutput = new MemoryStream();
                        reducer.ProcessDocument(msinput, msoutput);
                        msoutput.Seek(0, SeekOrigin.Begin);
                        // An empty reducer output falls back to writing the unreduced merged
                        // stream.
                        if (msoutput.Length > 0)
                        {
                            pdf01.Dispose();
                            msinput.Close();
                            msinput.Dispose();
                            File.WriteAllBytes(pdfdateiname, msoutput.ToArray());
                        }
                        else
                            File.WriteAllBytes(pdfdateiname, msinput.ToArray());
                    }
                }
           }
            return true;
        }
        #endregion
    }    
}
