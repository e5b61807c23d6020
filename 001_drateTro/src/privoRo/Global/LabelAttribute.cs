/*
 * Attribute carrying a German label text plus two flags, which default to empty and false. No
 * AttributeUsage is given, so the language defaults apply.
 */
using System;

namespace privoRo.Global
{

    public class LabelAttribute : Attribute
    {

        public LabelAttribute()
        {
            this.Deutsch = "";
            this.IsSpecial = false;
            this.IsManuell = false;
        }

        public string Deutsch { get; set; }
        public bool IsSpecial { get; set; }
        public bool IsManuell { get; set; }
    }

}
