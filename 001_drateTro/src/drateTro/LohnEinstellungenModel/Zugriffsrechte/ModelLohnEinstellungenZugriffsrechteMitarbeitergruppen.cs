/*
 * Builds the access-rights grid for the Mitarbeitergruppen page from
 * SelectAllZugriffFunktionsmatrixGruppe: one name column under the GlobalHeader-Profil text, then
 * one column per role. BeginRefresh only stores the LohnResult. EndRefresh clears the grid and
 * TableZeilen, builds the role columns and adds the rows last. Role columns are marked
 * IsExecuteOnly and carry UpdateZugriffFunktionsmatrixGruppe as their update command.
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
    public class ModelLohnEinstellungenZugriffsrechteMitarbeitergruppen : BindableBase
    {
        public PageLohnEinstellungenZugriffsrechteMitarbeitergruppen Parent { get; set; }

        private LohnResult _result;
        public RadObservableCollection<DataLohnZugriffsrechteZeile> TableZeilen;

        public ModelLohnEinstellungenZugriffsrechteMitarbeitergruppen()
        {
            _result = null;
            TableZeilen = new RadObservableCollection<DataLohnZugriffsrechteZeile>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // _result is not reset here, so for any other action it keeps the last fetched value.
            // EndRefresh ignores it in that case anyway.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffFunktionsmatrixGruppe, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var offsetRolle = 0;
                Dictionary<int, int> dictSpalten = new Dictionary<int, int>();

                Parent.GridZugriffsrechte.Columns.Clear();
                Parent.GridZugriffsrechte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Bezeichnung1", 300, "GlobalHeader-Profil"));

                // TableZeilen is emptied before the role check, so a result without roles ends
                // with an empty table and just the name column.
                TableZeilen.Clear();

                List<DataExtrasRollenstammdaten> rollen = _result?.LohnZugriffsrechte?.Rollen;
                // The early return also skips the rows, even when Zeilen is present.
                if (rollen == null) return;

                foreach (var rolle in rollen)
                {
                    // For example, roles numbered 4 and 6 give {0:4, 1:6}, and the shared map
                    // reaches every column built below.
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
                    col.OffsetSpalte = 1;
                    col.DictSpalten = dictSpalten;
                    // IsExecuteOnly is set here and in the Profile model, but not in the other
                    // three grid models.
                    col.IsExecuteOnly = true;
                    col.CommandUpdate = LohnRequestXamarin.eCommand.UpdateZugriffFunktionsmatrixGruppe;
                    Parent.GridZugriffsrechte.Columns.Add(col);

                    offsetRolle++;
                }

                // Rows are added only after all role columns exist.
                if (_result?.LohnZugriffsrechte?.Zeilen != null) TableZeilen.AddRange(_result.LohnZugriffsrechte.Zeilen);
            }
        }

        public void OnPageExit()
        {
        }
    }
}
