/*
 * Turns a list of enum-valued combobox entries into int-valued entries, one per input and in the
 * same order, and carries BezeichnungGlobal over as the Bezeichnung.
 */
using System;
using System.Collections.Generic;

namespace drateTro.TelerikExtensions
{
    public static class DataComboboxEx
    {
        public static List<privoRo.Global.DataComboboxAuswahl<int>> ConvertSpecificEnumListToIntList<T>(this
            List<privoRo.Global.DataCombobox<T>> enums) where T :
            Enum

        {
            var temp = new List<privoRo.Global.DataComboboxAuswahl<int>>();

            foreach (var enumValue in enums)
            {
                // Convert.ToInt32 takes the enum's underlying number and throws OverflowException
                // if that number is outside the int range.
                var combobox = new privoRo.Global.DataComboboxAuswahl<int>
                {
                    Wert = Convert.ToInt32(enumValue.Wert),
                    Bezeichnung = enumValue.BezeichnungGlobal
                };
                temp.Add(combobox);
            }

            return temp;
        }
    }
}
