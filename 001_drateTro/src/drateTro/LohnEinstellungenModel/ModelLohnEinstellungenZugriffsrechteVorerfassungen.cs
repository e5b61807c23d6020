/*
 * Loads the access rights for pre-entries and builds the grid that shows them. BeginRefresh
 * fetches the roles and rows into private lists, and EndRefresh turns them into columns and rows.
 * EndRefresh builds the columns on Parent.GridZugriffsrechte: one description column, then one
 * access column per role. It then refills TableZeilen. Both methods do nothing unless the action
 * is RefreshChildPage, and EndRefresh relies on lists filled by an earlier BeginRefresh.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Lohn;
using privoRo.Lohn.DataLohnZugriffsrechte;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenZugriffsrechteVorerfassungen : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Holding lists that carry the fetched data from BeginRefresh to EndRefresh.
        /// </summary>
        List<DataLohnZugriffsrechteZeile> _tableZeilen;
        List<DataExtrasRollenstammdaten> _tableRollen;

        public PageLohnEinstellungenZugriffsrechteVorerfassungen Parent { get; set; }

        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteVorerfassungen()
        {
            _tableRollen = new List<DataExtrasRollenstammdaten>();
            _tableZeilen = new List<DataLohnZugriffsrechteZeile>();

            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action != MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                return;
            }

            // The lists are cleared first, so a null result or a missing part leaves them empty
            // rather than stale.
            _tableRollen.Clear();
            _tableZeilen.Clear();

            LohnRequest request = new LohnRequest();
            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllZugriffVorerfassungen, request);

            if (result?.LohnZugriffsrechte?.Rollen != null)
            {
                _tableRollen.AddRange(result.LohnZugriffsrechte.Rollen);
            }

            if (result?.LohnZugriffsrechte?.Zeilen != null)
            {
                _tableZeilen.AddRange(result.LohnZugriffsrechte.Zeilen);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action != MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                return;
            }

            int nr = 0;
            // Maps each column index to a role Nummer. For roles numbered 10 and 20 this gives
            // {0:10, 1:20}, with columns ZugriffRolle00 and ZugriffRolle01. All role columns share
            // this one dictionary.
            Dictionary<int, int> dictSpalten = new Dictionary<int, int>();

            Parent.GridZugriffsrechte.Columns.Clear();
            Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-Vorerfassung"));

            foreach (var rolle in _tableRollen)
            {
                dictSpalten.Add(nr++, rolle.Nummer);
            }

            // The counter is reset so that each column's name suffix matches its key in
            // dictSpalten.
            nr = 0;

            foreach (var rolle in _tableRollen)
            {
                var c = MyGridViewDataColumnExtension.CreateDataAccessColumn("ZugriffRolle" + nr.ToString("00"), 36, rolle.Ueberschrift, rolle.Bezeichnung);
                // An offset of 1 accounts for the description column that comes before the role
                // columns.
                c.OffsetSpalte = 1;
                c.DictSpalten = dictSpalten;
                c.CommandUpdate = LohnRequest.eCommand.UpdateZugriffVorerfassung;
                Parent.GridZugriffsrechte.Columns.Add(c);
                nr++;
            }

            // The rows are filled in only after the columns have been rebuilt.
            TableZeilen.Clear();
            TableZeilen.AddRange(_tableZeilen);
        }

        public void OnPageExit()
        {
        }
    }
}
