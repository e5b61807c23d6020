/*
 * Builds the access-rights grid for profiles from SelectAllZugriffProfile, using the same buffer
 * approach as the Lohnauswertungen model. BeginRefresh clears and refills private role and row
 * lists. EndRefresh turns them into grid columns on Parent and into TableZeilen. The name column
 * is 350 wide here, 50 more than in the other grids. Role columns are IsExecuteOnly and carry
 * UpdateZugriffProfil as their update command. Leaving the page sends nothing.
 */
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using static privoRo.Lohn.DataLohnZugriffsrechte;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteProfile : BindableBase
    {
        public PageLohnEinstellungenZugriffsrechteProfile Parent { get; set; }

        private List<DataLohnZugriffsrechteZeile> _tableZeilen;
        private List<DataExtrasRollenstammdaten> _tableRollen;
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteProfile()
        {
            _tableRollen = new List<DataExtrasRollenstammdaten>();
            _tableZeilen = new List<DataLohnZugriffsrechteZeile>();
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing before the request means a null result or missing lists leave empty
                // buffers. EndRefresh then shows only the name column and no rows.
                _tableRollen.Clear();
                _tableZeilen.Clear();

                var request = new LohnRequest();
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffProfile, request);

                if (result?.LohnZugriffsrechte?.Rollen != null) _tableRollen.AddRange(result.LohnZugriffsrechte.Rollen);
                if (result?.LohnZugriffsrechte?.Zeilen != null) _tableZeilen.AddRange(result.LohnZugriffsrechte.Zeilen);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var offsetRolle = 0;
                // One dictionary is shared by every role column and maps each column offset to a
                // role number.
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();

                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 350, "GlobalHeader-Profil"));

                foreach (var rolle in _tableRollen)
                {
                    // For example, roles numbered 7 and 9 give {0:7, 1:9} and the columns
                    // ZugriffRolle00 and ZugriffRolle01.
                    dictSpalten.Add(offsetRolle++, rolle.Nummer);

                }

                offsetRolle = 0;
                foreach (var rolle in _tableRollen)
                {
                    var col = MyGridViewDataColumnExtension.CreateDataAccessColumn(
                        "ZugriffRolle" + offsetRolle.ToString("00"),
                        36,
                        rolle.Ueberschrift,
                        rolle.Bezeichnung);
                    col.OffsetSpalte = 1;
                    col.DictSpalten = dictSpalten; col.IsExecuteOnly = true;
                    col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffProfil;
                    Parent.GridZugriffsrechte.Columns.Add(col);

                    offsetRolle++;
                }

                // TableZeilen is cleared and refilled last, after every role column has been
                // added.
                TableZeilen.Clear();
                TableZeilen.AddRange(_tableZeilen);
            }
        }

        public void OnPageExit()
        {
        }
    }
}
