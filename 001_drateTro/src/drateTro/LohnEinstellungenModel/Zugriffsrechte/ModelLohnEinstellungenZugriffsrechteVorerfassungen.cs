/*
 * Builds the pre-entry access-right grid, with one row per pre-entry and one column per role.
 * BeginRefresh loads the rows, the roles and the access rights. EndRefresh copies the rows and
 * recreates the columns on every child-page refresh. All role columns share one
 * position-to-role-number map and use the pre-entry update command.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using drateTro.WebApi;
using Telerik.Windows.Data;
using System.Collections.Generic;
using Telerik.Windows.Controls.GridView;
using privoRo.Extras;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteVorerfassungen : BindableBase
    {
        MyZugriffsrechte _zugriffsrechte;
        LohnResult _result;

        public RadObservableCollection<DataLohnZugriffsrechte.DataLohnZugriffsrechteZeile> TableZeilen;

        public PageLohnEinstellungenZugriffsrechteVorerfassungen Parent { get; set; }

        public ModelLohnEinstellungenZugriffsrechteVorerfassungen() : base()
        {
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechte.DataLohnZugriffsrechteZeile>();
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null as LohnResult;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffVorerfassungen, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // i is the role position. dict turns a position into a role number; for example,
                // roles 2, 7, 4 give {0: 2, 1: 7, 2: 4}.
                int i = 0;
                Dictionary<int, int> dict = new Dictionary<int, int>();


                TableZeilen.Replace(_result?.LohnZugriffsrechte?.Zeilen);

                // Clearing first keeps columns from piling up over repeated refreshes. The
                // Bezeichnung1 text column is always placed before the role columns.
                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-Vorerfassung"));

                List<DataExtrasRollenstammdaten> rollen = _result?.LohnZugriffsrechte?.Rollen;
                if (rollen != null)
                {
                    foreach (var item in rollen)
                    {
                        // Positions are used as keys, so duplicate role numbers cannot make Add
                        // throw.
                        dict.Add(i++, item.Nummer);
                    }
                    // Restarted at 0 so each column name matches its key in dict.
                    i = 0;
                    foreach (DataExtrasRollenstammdaten item in rollen)
                    {
                        // Position 0 yields ZugriffRolle00. Beyond 99 the name simply grows to
                        // three digits.
                        GridViewDataAccessColumn col = MyGridViewDataColumnExtension.CreateDataAccessColumn("ZugriffRolle" + i.ToString("00"), 36, item.Ueberschrift, item.Bezeichnung);
                        col.OffsetSpalte = 1;
                        col.DictSpalten = dict;
                        // Unlike the ticket grid, IsExecuteOnly is not set on these columns.
                        col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffVorerfassung;

                        Parent.GridZugriffsrechte.Columns.Add(col);

                        i++;
                    }
                }

            }
        }

        /// <summary>
        /// Nothing is written when the page is left.
        /// </summary>
        public void OnPageExit()
        {

        }
    }
}
