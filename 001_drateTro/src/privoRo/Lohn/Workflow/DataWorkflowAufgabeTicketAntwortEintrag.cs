/*
 * Holds one answer entry of a ticket: author, initials, date text, message text and an optional
 * attached document, each as a plain settable property.
 */
using privoRo.Global;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowAufgabeTicketAntwortEintrag : BindableBase
    {
        /// <summary>
        /// Starts every string at an empty string instead of null. HasText, HasDokument and the
        /// document type flags are not derived from Text or Dokument and stay false until a caller
        /// sets them.
        /// </summary>
        public DataWorkflowAufgabeTicketAntwortEintrag()
        {
            Author = "";
            AuthorInitialen = "";
            Datum = "";
            Text = "";
            DokumentName = "";
            DokumentSubtitle = "";
        }

        public int ChatMessageLfdNr { get; set; }
        public bool IsKanzlei { get; set; }
        public string Author { get; set; }
        public string AuthorInitialen { get; set; }
        public string Datum { get; set; }
        public string Text { get; set; }
        public bool HasText { get; set; }
        public bool HasDokument { get; set; }
        public string DokumentName { get; set; }
        public string DokumentSubtitle { get; set; }
        public bool DokumentIsPdf { get; set; }
        public bool DokumentIsImage { get; set; }
        public DataDmsDocumentLohn Dokument { get; set; }



    }
}
