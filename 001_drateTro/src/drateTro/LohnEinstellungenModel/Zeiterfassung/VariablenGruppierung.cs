/*
 * One display group: a label plus its variables, filled in Reihenfolge order by the parameter view
 * model.
 */
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class VariablenGruppierung : BindableBase
    {
        public string Bezeichnung { get; set; }
        public List<DataZeiterfassungStammVariable> Variablen { get; set; }
    }
}
