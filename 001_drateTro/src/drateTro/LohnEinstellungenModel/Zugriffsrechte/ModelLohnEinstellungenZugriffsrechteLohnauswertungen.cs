/*
 * Builds the access-rights grid for Lohnauswertungen: one name column followed by one column per
 * role returned by the server. BeginRefresh loads roles and rows into private lists through
 * SelectAllZugriffLohnauswertungen. EndRefresh then rebuilds the columns of Parent's grid and
 * refills TableZeilen from those lists, so Parent must be set before EndRefresh runs. Each role
 * column carries UpdateZugriffLohnauswertung as its update command, and leaving the page sends a
 * reload command.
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
    public class ModelLohnEinstellungenZugriffsrechteLohnauswertungen : BindableBase
    {
        public PageLohnEinstellungenZugriffsrechteLohnauswertungen Parent { get; set; }

        private List<DataLohnZugriffsrechteZeile> _tableZeilen;
        private List<DataExtrasRollenstammdaten> _tableRollen;
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteLohnauswertungen()
        {
            _tableRollen = new List<DataExtrasRollenstammdaten>();
            _tableZeilen = new List<DataLohnZugriffsrechteZeile>();
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both lists are cleared before the request. A null or empty result then shows a
                // grid with only the name column and no rows.
                _tableRollen.Clear();
                _tableZeilen.Clear();

                var request = new LohnRequest();
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffLohnauswertungen, request);

                if (result?.LohnZugriffsrechte?.Rollen != null) _tableRollen.AddRange(result.LohnZugriffsrechte.Rollen);
                if (result?.LohnZugriffsrechte?.Zeilen != null) _tableZeilen.AddRange(result.LohnZugriffsrechte.Zeilen);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var offsetRolle = 0;
                // dictSpalten maps each role column offset to the role number, and one instance is
                // shared by all role columns of this refresh.
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();

                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-Auswertung"));

                foreach (var rolle in _tableRollen)
                {
                    // For example, roles numbered 10, 20 and 40 give {0:10, 1:20, 2:40}. Offsets
                    // start at 0 and rise by one, so Add never meets a duplicate key, even when
                    // two roles share a number.
                    dictSpalten.Add(offsetRolle++, rolle.Nummer);
                }

                offsetRolle = 0;
                foreach (var rolle in _tableRollen)
                {
                    // Columns are named ZugriffRolle plus the offset in two digits
                    // (ZugriffRolle00, ZugriffRolle01, and so on). From 100 roles on, the suffix
                    // has three digits. Each column is 36 wide and takes the role's Ueberschrift
                    // and Bezeichnung.
                    var col = MyGridViewDataColumnExtension.CreateDataAccessColumn(
                        "ZugriffRolle" + offsetRolle.ToString("00"),
                        36,
                        rolle.Ueberschrift,
                        rolle.Bezeichnung);
                    col.OffsetSpalte = 1;
                    // Of the six models here, only this one sets IsAllStates on its role columns.
                    col.IsAllStates = true;
                    col.DictSpalten = dictSpalten;
                    col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffLohnauswertung;
                    Parent.GridZugriffsrechte.Columns.Add(col);

                    offsetRolle++;
                }

                // Rows are replaced only after every role column has been added.
                TableZeilen.Clear();
                TableZeilen.AddRange(_tableZeilen);
            }
        }

        public void OnPageExit()
        {
            // Only this model sends a request when its page is left:
            // ReloadZugriffsrechteLohnauswertungen, with an empty request.
            var request = new LohnRequest();
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReloadZugriffsrechteLohnauswertungen, request);
        }
    }
}
