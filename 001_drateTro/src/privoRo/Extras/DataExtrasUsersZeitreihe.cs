/*
 * Plain data pair of a point in time and a count, starting at DateTime.MinValue and zero.
 */
using System;

namespace privoRo.Extras
{
    public class DataExtrasUsersZeitreihe
    {
        public DataExtrasUsersZeitreihe()
        {
            DatumZeit = DateTime.MinValue;
            Anzahl = 0;
        }

        public DateTime DatumZeit { get; set; }
        public int Anzahl { get; set; }
    }
}
