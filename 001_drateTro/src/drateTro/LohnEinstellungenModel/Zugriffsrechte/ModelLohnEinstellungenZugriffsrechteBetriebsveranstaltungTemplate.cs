/*
 * Builds the access-rights matrix for company-event templates. BeginRefresh fetches rows and roles
 * into _result, and EndRefresh loads the rows and recreates the grid columns: one name column
 * followed by one access column per role. Each access column is given the role-position map, the
 * offset past the name column and the template update command.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnZugriffsrechte;
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate : BindableBase
    {
        //PRIVATE
        private LohnResult _result;
        private MyZugriffsrechte _zugriffsrechte;

        //PUBLIC
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate()
        {
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();

            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so that an action other than RefreshChildPage gives EndRefresh nothing stale.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffBetriebsveranstaltungTemplate, request);
                _zugriffsrechte.Init(_result);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                int nr = 0;
                // Maps a role's position to its Nummer; for example, roles numbered 2 and 5 give
                // {0: 2, 1: 5} and the columns ZugriffRolle00 and ZugriffRolle01. The map is
                // filled completely before any column is created, and every column shares this one
                // instance.
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();
                TableZeilen.Replace(_result?.LohnZugriffsrechte?.Zeilen);
                // Columns are cleared and rebuilt on each refresh, so they always match the roles
                // just fetched.
                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-BetriebsveranstaltungTemplate"));
                // When the result has no roles, only the name column remains.
                if (_result?.LohnZugriffsrechte?.Rollen != null)
                {
                    foreach (DataExtrasRollenstammdaten data in _result.LohnZugriffsrechte.Rollen)
                    {
                        dictSpalten.Add(nr++, data.Nummer);
                    }
                    nr = 0;
                    foreach (DataExtrasRollenstammdaten data in _result.LohnZugriffsrechte.Rollen)
                    {
                        GridViewDataAccessColumn column = MyGridViewDataColumnExtension.CreateDataAccessColumn("ZugriffRolle" + nr.ToString("00"), 36, data.Ueberschrift, data.Bezeichnung);
                        // One leading text column comes before the role columns.
                        column.OffsetSpalte = 1;
                        column.DictSpalten = dictSpalten;
                        column.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffBetriebsveranstaltungTemplate;
                        Parent.GridZugriffsrechte.Columns.Add(column);
                        nr++;
                    }
                }
            }
        }
        public void OnPageExit()
        {
        }

        //ONLY LIVE
        public PageLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate Parent { get; set; }
    }
}
