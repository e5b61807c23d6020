namespace drateTro.FibuImportModel
{
    /// <summary>
    /// A mandant's import page inside PageFibuImportMain: ModelFibuImportMain creates it, hands
    /// itself in as ParentModel and passes each toolbar action and refresh step on to it.
    /// </summary>
    public interface IPageFibuImport
    {
        ModelFibuImportMain ParentModel { get; set; }

        ModelFibuImportMain.eAction AktAction { get; set; }

        bool OnImportBuchungssaetze();

        bool OnImportPersonenkonten();

        bool OnImportBarkasse();

        bool OnImportExcel();

        bool OnImportPdf();

        bool OnSave();

        bool OnSavePdf();

        bool OnDebug();

        void OnBeginRefresh();

        void OnEndRefresh();

        void OnPageExit();

        void OnCheckButtons();
    }
}
