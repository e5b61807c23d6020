/*
 * Shows the access-rights matrix for document type groups. BeginRefresh copies roles and rows from
 * the response into private lists. EndRefresh then rebuilds the grid with name and category
 * columns followed by one access column per role, and only then puts the rows into the bound
 * TableZeilen.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnZugriffsrechte;
using System.Collections.Generic;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteDokumenttypgruppen : BindableBase
    {
        //PRIVATE
        private List<DataLohnZugriffsrechteZeile> _tableZeilen;
        private List<DataExtrasRollenstammdaten> _tableRollen;

        //PUBLIC
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteDokumenttypgruppen()
        {
            _tableRollen = new List<DataExtrasRollenstammdaten>();
            _tableZeilen = new List<DataLohnZugriffsrechteZeile>();
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared before the request, so a failed or empty response leaves an empty matrix
                // instead of the previous one.
                _tableRollen.Clear();
                _tableZeilen.Clear();

                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffDokumenttypgruppen, request);
                if (result?.LohnZugriffsrechte?.Rollen != null)
                {
                    _tableRollen.AddRange(result.LohnZugriffsrechte.Rollen);
                }
                if (result?.LohnZugriffsrechte?.Zeilen != null)
                {
                    _tableZeilen.AddRange(result.LohnZugriffsrechte.Zeilen);
                }
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                int nr = 0;
                // Maps role position to role Nummer and is shared by all access columns; for
                // example, roles 1 and 4 give {0: 1, 1: 4}.
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();
                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-ZugriffDokumenttypgruppen"));
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung2", 125, "GlobalHeader-Kategorie"));
                foreach (DataExtrasRollenstammdaten data in _tableRollen)
                {
                    dictSpalten.Add(nr++, data.Nummer);
                }
                nr = 0;
                foreach (DataExtrasRollenstammdaten data in _tableRollen)
                {
                    GridViewDataAccessColumn column = MyGridViewDataColumnExtension.CreateDataAccessColumn("ZugriffRolle" + nr.ToString("00"), 36, data.Ueberschrift, data.Bezeichnung);
                    // Two leading text columns, name and category, come before the role columns.
                    column.OffsetSpalte = 2;
                    column.DictSpalten = dictSpalten;
                    column.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffDokumenttypgruppe;
                    Parent.GridZugriffsrechte.Columns.Add(column);
                    nr++;
                }
                // Rows are loaded only after the columns exist, and the bound collection is filled
                // from the staging list.
                TableZeilen.Clear();
                TableZeilen.AddRange(_tableZeilen);
            }
        }
        public void OnPageExit()
        {
        }

        //ONLY LIVE
        public PageLohnEinstellungenZugriffsrechteDokumenttypgruppen Parent { get; set; }
    }
}
