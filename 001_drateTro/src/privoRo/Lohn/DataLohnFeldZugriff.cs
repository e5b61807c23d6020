/*
 * Holds three lookup tables keyed by eFeldStammdaten, giving each field an eZugriff level, a
 * height and an eFeldArt. The constructor creates all three empty, and the public setters let a
 * caller swap in other dictionaries.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnFeldZugriff
    {
        public enum eFeldArt
        {
            Unbekannt   = 0,
            MussFeld    = 1,
            KannFeld    = 2
        } 

        public DataLohnFeldZugriff()
        {
            FeldHeight = new Dictionary<MyGlobalEnums.eFeldStammdaten, double>();
            FeldZugriff = new Dictionary<MyGlobalEnums.eFeldStammdaten, MyGlobalEnums.eZugriff>();
            FeldArt = new Dictionary<MyGlobalEnums.eFeldStammdaten, eFeldArt>();
        }

        public Dictionary<MyGlobalEnums.eFeldStammdaten, MyGlobalEnums.eZugriff> FeldZugriff { get; set; }
        public Dictionary<MyGlobalEnums.eFeldStammdaten, double> FeldHeight { get; set; }
        public Dictionary<MyGlobalEnums.eFeldStammdaten, eFeldArt> FeldArt { get; set; }
    }
}
