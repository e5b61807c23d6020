/*
 * Attribute for classes only, carrying a MenuItem string, a MyGlobal.eModul value and a
 * BezeichnungZugriffsrecht string.
 */
using System;
using privoRo.Global;

namespace drateTro.GlobalPages
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MyPageAttribute : Attribute
    {
        public string MenuItem { get; set; }

        public MyGlobal.eModul ZugriffsrechtModul { get; set; }

        public string BezeichnungZugriffsrecht { get; set; }
    }

}
