/*
 * Builds the ticket access-right grid, with one row per ticket and one column per role.
 * BeginRefresh fetches the rows, the roles and the access rights. EndRefresh fills the rows and
 * rebuilds all grid columns each time. Every role column shares one map from column position to
 * role number and carries the ticket update command.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using System.Collections.Generic;
using drateTro.WebApi;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using privoRo.Extras;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteTicket : BindableBase
    {
        MyZugriffsrechte _zugriffsrechte;
        LohnResult _result;

        public RadObservableCollection<DataLohnZugriffsrechte.DataLohnZugriffsrechteZeile> TableZeilen;

        public PageLohnEinstellungenZugriffsrechteTicket Parent { get; set; }

        public ModelLohnEinstellungenZugriffsrechteTicket() : base()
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

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffTicket, request);
                _zugriffsrechte.Init(_result);
            }

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // i counts role positions, and dict maps each position to a role number. For
                // example, roles numbered 5 and 9 give {0: 5, 1: 9}.
                int i = 0;
                Dictionary<int, int> dict = new Dictionary<int, int>();


                TableZeilen.Replace(_result?.LohnZugriffsrechte?.Zeilen);

                // Columns are cleared before the rebuild so a repeated refresh does not add the
                // role columns twice. The text column bound to Bezeichnung1 always comes first.
                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-Tickets"));

                List<DataExtrasRollenstammdaten> rollen = _result?.LohnZugriffsrechte?.Rollen;
                if (rollen != null)
                {
                    foreach (var item in rollen)
                    {
                        // Keys are positions, so two roles with the same number still get distinct
                        // keys.
                        dict.Add(i++, item.Nummer);
                    }
                    // Reset so the column names use the same positions as the dict keys.
                    i = 0;
                    foreach (DataExtrasRollenstammdaten item in rollen)
                    {
                        // The name is ZugriffRolle followed by the position in at least two
                        // digits. Position 3 gives ZugriffRolle03, and position 100 gives
                        // ZugriffRolle100.
                        GridViewDataAccessColumn col = MyGridViewDataColumnExtension.CreateDataAccessColumn("ZugriffRolle" + i.ToString("00"), 36, item.Ueberschrift, item.Bezeichnung);
                        col.OffsetSpalte = 1;
                        col.DictSpalten = dict;
                        // Set on the ticket columns but not on the Vorerfassungen columns.
                        col.IsExecuteOnly = true;
                        col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffTicket;


                        Parent.GridZugriffsrechte.Columns.Add(col);

                        i++;
                    }
                }

            }
        }

        /// <summary>
        /// This class saves nothing when the page is left.
        /// </summary>
        public void OnPageExit()
        {

        }
    }
}
