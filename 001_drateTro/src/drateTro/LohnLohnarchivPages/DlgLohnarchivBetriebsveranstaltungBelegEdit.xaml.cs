using System;
using System.Threading.Tasks;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using System.Windows;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Dialog zum Bearbeiten eines Belegs: Postart und PDF-Anhang.
    /// </summary>
    public partial class DlgLohnarchivBetriebsveranstaltungBelegEdit
    {
        private readonly ModelLohnarchivBetriebsveranstaltungEdit _model;

        public DlgLohnarchivBetriebsveranstaltungBelegEdit(ModelLohnarchivBetriebsveranstaltungEdit model)
        {
            _model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl?)System.Windows.Application.Current.MainWindow;
            DataContext = _model;
            PdfViewer.PdfAction += PdfViewer_PdfAction;
            Loaded += OnDialogLoaded;
        }

        /// <summary>
        /// Liefert die ggf. modifizierten PDF-Bytes; null wenn kein Dokument vorhanden oder nicht geändert.
        /// </summary>
        public byte[]? DokumentInhalt { get; private set; }

        /// <summary>
        /// Lädt beim Öffnen das vorhandene PDF in den Viewer.
        /// </summary>
        private async void OnDialogLoaded(object sender, RoutedEventArgs e) {
            byte[]? dokument = _model.LadeBelegDokument();
            if (dokument == null) {
                return;
            }

            // A failure to show the PDF is swallowed, and the dialog stays usable without a
            // preview.
            try {
                await PdfViewer.SetDocumentAsync(dokument);
            } catch (Exception) {
                // Viewer konnte das PDF nicht bereitstellen.
            }

            // The flag is reset after loading, so simply opening an existing PDF never counts as a
            // change. This also happens when the viewer failed.
            _model.IsDokumentGeaendert = false;
        }

        /// <summary>
        /// Reagiert auf Aktionen im Viewer: ein im Dateidialog gewähltes .docx wird konvertiert, Änderungen werden vermerkt.
        /// </summary>
        private async Task PdfViewer_PdfAction(object? sender, PdfActionEventArgs e) {
            switch (e.Action) {
                case ePdfControlAction.Opening:
                    // Word-Dokument aus dem Dateidialog in PDF umwandeln.
                    if (!string.IsNullOrWhiteSpace(e.FileDialogFileName)
                        && new System.IO.FileInfo(e.FileDialogFileName).Extension.ToLower() == ".docx") {
                        // The Word file is read fully into memory and converted before it is
                        // shown. The file on disk is not changed.
                        byte[] pdfDaten = MyDocumentContentConverter.ConvertToPdf(System.IO.File.ReadAllBytes(e.FileDialogFileName), privoRo.Global.MyGlobalEnums.eDateiformat.DocX);
                        await this.PdfViewer.SetDocumentAsync(pdfDaten);
                        _model.IsDokumentGeaendert = true;
                        e.Handled = true;
                    }
                    break;
                case ePdfControlAction.Saved:
                // Deleting, rotating, saving and printing in the viewer all mark the document as
                // changed.
                case ePdfControlAction.PageDeleted:
                case ePdfControlAction.Printed:
                case ePdfControlAction.PageRotated:
                    _model.IsDokumentGeaendert = true;
                    break;
            }
        }

        /// <summary>
        /// Übernimmt die Änderungen und schliesst mit DialogResult = true.
        /// </summary>
        private async void OnSpeichernClick(object? sender, RoutedEventArgs e) {
            // The bytes are fetched only for a changed document with at least one page. Otherwise
            // DokumentInhalt stays null, which callers read as unchanged.
            if (_model.IsDokumentGeaendert && PdfViewer.HasPages) {
                try {
                    DokumentInhalt = await PdfViewer.GetModifiedDocumentDataAsync();
                } catch (Exception ex) {
                    GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    // On error the dialog stays open, and DialogResult is not set.
                    return;
                }
            }
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Entfernt das Belegdokument und leert den Viewer.
        /// </summary>
        private async void OnDokumentEntfernenClick(object? sender, RoutedEventArgs e) {
            // If the model does not remove the document, the viewer and the flag stay as they are.
            if (!_model.RemoveBelegDokument(_model.AktBeleg)) {
                return;
            }

            DokumentInhalt = null;
            await PdfViewer.ClearDocumentAsync();
            // An emptied viewer counts as unchanged, so saving will not fetch any bytes. The
            // removal itself was already done by the model.
            _model.IsDokumentGeaendert = false;
        }

        /// <summary>
        /// Schliesst den Dialog ohne Übernahme der Änderungen.
        /// </summary>
        private void OnAbbrechenClick(object? sender, RoutedEventArgs e) {
            Close();
        }
    }
}
