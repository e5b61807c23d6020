/*
 * Builds the access-rights grid for the Mappe template: a name column plus one column per role,
 * with rows taken directly from the server result. BeginRefresh stores the whole LohnResult of
 * SelectAllZugriffMappeTemplate and also passes it to a MyZugriffsrechte instance. EndRefresh
 * reads the stored result to replace TableZeilen and to rebuild the columns of Parent's grid. Role
 * columns carry UpdateZugriffMappeTemplate as their update command. Unlike the Lohnauswertungen
 * and Profile models, it keeps no private copies of rows or roles between the two calls.
 */
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnZugriffsrechte;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteMappeTemplate : BindableBase
    {
        public PageLohnEinstellungenZugriffsrechteMappeTemplate Parent { get; set; }
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        private LohnResult _result;
        private global::drateTro.Global.MyZugriffsrechte _zugriffsrechte;

        public ModelLohnEinstellungenZugriffsrechteMappeTemplate()
        {
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
            _zugriffsrechte = new global::drateTro.Global.MyZugriffsrechte();
            _result = null;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // _result is reset for every action, so after a call with another action the stored
            // result is null. EndRefresh reads it only for RefreshChildPage, which fetches it
            // anew.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffMappeTemplate, request);
                // Init receives the result even when Execute returned null.
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var offsetRolle = 0;
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();

                // Rows are replaced before the columns are rebuilt. When the result, its
                // LohnZugriffsrechte or its Zeilen is null, null is passed to Replace.
                TableZeilen.Replace(_result?.LohnZugriffsrechte?.Zeilen);

                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-MappeTemplate"));

                List<DataExtrasRollenstammdaten> rollen = _result?.LohnZugriffsrechte?.Rollen;
                // Without roles, the grid keeps only the name column, while the rows have already
                // been replaced.
                if (rollen != null)
                {
                    foreach (var rolle in rollen)
                    {
                        // Offsets follow the server order of the roles, e.g. {0:10, 1:20, 2:40}
                        // for roles numbered 10, 20 and 40.
                        dictSpalten.Add(offsetRolle++, rolle.Nummer);
                    }

                    offsetRolle = 0;
                    foreach (var rolle in rollen)
                    {
                        var col = MyGridViewDataColumnExtension.CreateDataAccessColumn(
                            "ZugriffRolle" + offsetRolle.ToString("00"),
                            36,
                            rolle.Ueberschrift,
                            rolle.Bezeichnung);
                        // These columns set neither IsAllStates nor IsExecuteOnly, unlike the
                        // Lohnauswertungen, Mitarbeitergruppen and Profile models.
                        col.OffsetSpalte = 1;
                        col.DictSpalten = dictSpalten;
                        col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffMappeTemplate;
                        Parent.GridZugriffsrechte.Columns.Add(col);

                        offsetRolle++;
                    }
                }
            }
        }

        public void OnPageExit()
        {
        }
    }
}
