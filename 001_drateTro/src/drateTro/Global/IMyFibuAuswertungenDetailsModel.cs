using drateTro.FibuAuswertungenPages;
using privoRo.Dms;
using privoRo.Fibu;
using Telerik.Windows.Data;

namespace drateTro.Global
{
    /// <summary>
    /// Model behind DlgFibuKontoblattDetails: the documents of the chosen line, the document
    /// picked in the list, and the export of the account sheet.
    /// </summary>
    public interface IMyFibuAuswertungenDetailsModel : drateTro.GlobalPages.IMyModelBackgroundWorker
    {
        DlgFibuKontoblattDetails ParentDetails { get; set; }
        DataFibuAuswertungEinstellungen AktEinstellungen { get; }
        RadObservableCollection<DataDmsDocumentKurzform> TableDokumente { get; }
        DataDmsDocumentKurzform AktRechnung { get; set; }
        void ExportKontenblatt(string dateiname);
    }
}
