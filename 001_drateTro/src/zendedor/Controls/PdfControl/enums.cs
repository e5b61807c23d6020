namespace zendedor.Controls.PdfControl
{
    /// <summary>
    /// How the viewer's delete command acts: ask in a dialog, delete the current page or the whole
    /// document.
    /// </summary>
    public enum eDeleteCommandBehavior
    {
        /// <summary>
        /// Der Default greift je nach Konstellation mal auf Dialog bzw aktuelle Seite zurück
        /// </summary>
        Default,
        /// <summary>
        /// Bei Aufruf der Delete-Methode wird immer ein Auswahldialog angezeigt
        /// </summary>
        Dialog,
        /// <summary>
        /// Bei der Delete-Methode wird die aktuelle Seite gelöscht, dabei oder anderweitig wird aber nie ein Dialog angezeigt
        /// </summary>
        CurrentPage,
        /// <summary>
        /// Bei der Delete-Methode wird das ganze Dokumente gelöscht, dabei oder anderweitig wird aber nie ein Dialog angezeigt
        /// </summary>
        WholeDocument
    }

    /// <summary>
    /// Chooses between the GdViewer page view and the single page view.
    /// </summary>
    public enum eViewerMode
    {
        /// <summary>
        /// Die Dokumentdarstellung mittels GdViewer
        /// </summary>
        Pages,
        /// <summary>
        /// Alte Darstellung des Dokumentes als Einzelseite
        /// </summary>
        SinglePage
    }

}
