/*
 * Holds one posting from CRPOSTEN with its invoice date, the lots linked to it and its cost lines.
 * The nested cost line type decides from its code whether the cost is counted as allocatable.
 */
using System;
using System.Collections.Generic;

namespace drateTro.Custom.Bralatra
{
    public class XmlAfboekidZusatzdaten
    {
        public decimal AfboekId;
        public DateTime FactDat;
        public List<XmlPartijnrZusatzdaten> PartijnrZusatzdaten;
        public List<XmlAfboekidKosten> Zusatzkosten;

        public XmlAfboekidZusatzdaten()
        {
            AfboekId = 0;
            FactDat = DateTime.MinValue;
            PartijnrZusatzdaten = new List<XmlPartijnrZusatzdaten>();
            Zusatzkosten = new List<XmlAfboekidKosten>();
        }

        public class XmlAfboekidKosten
        {
            public string KostCode;
            public decimal KostValue;

            public XmlAfboekidKosten()
            {
                KostCode = "";
                KostValue = 0;
            }

            /// <summary>
            /// Compares exact code strings: 4 to 7 and 9 to 13 give true, while 1, 2, 3, 8 and 14
            /// give false. Any other code, including the empty default, also gives false.
            /// </summary>
            public bool IsKostenUmlage
            {
                get
                {
                    // Sortierung:   Einkaufskosten ...
                    if (KostCode == "1" || KostCode == "2" || KostCode == "3" || KostCode == "8" || KostCode == "14")
                    {
                        return false;
                    }
                    // umlegbare Einkaufskosten ...
                    if (KostCode == "4" || KostCode == "5" || KostCode == "6" || KostCode == "7" || KostCode == "9")
                    {
                        return true;
                    }
                    // ... und Verkaufskosten
                    if (KostCode == "10" || KostCode == "11" || KostCode == "12" || KostCode == "13")
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
    }
}
