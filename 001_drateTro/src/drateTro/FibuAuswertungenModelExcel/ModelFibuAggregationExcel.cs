/*
 * Excel export model for aggregations that adds nothing of its own and inherits the account sheet
 * export and settings from ModelFibuExcelBase.
 */
using drateTro.FibuAuswertungenModel;
using drateTro.Global;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Global;
using GemBox.Spreadsheet;

namespace drateTro.FibuAuswertungenModelExcel
{
    public class ModelFibuAggregationExcel : ModelFibuExcelBase
    {
        public ModelFibuAggregationExcel()
        {
        }
    }
}
