/*
 * Two plain data holders: one carries the role numbers for a new registration, the other the user,
 * phone, expiry, access code and counters of a reset request.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    // -----------------------------------------------------------------------------------------------------------------
    // Daten für Register Neu
    // -----------------------------------------------------------------------------------------------------------------
    public class DataExtrasZugriffLoginRegister
    {
        //--------------------------------------------------------------------------------------------------------------
        public DataExtrasZugriffLoginRegister()
        {
            // Rollen starts empty rather than null, so roles can be added at once.
            Rollen = new List<int>();
        }

        //--------------------------------------------------------------------------------------------------------------
        public List<int> Rollen { get; set; }

    }

    public class DataExtrasZugriffLoginResetUser
    {
        public int ZugriffLoginLfdNr;
        public int ZaehlerAnforderung;
        public string User;
        public string Rufnummer;
        public DateTime DatumZeitAblauf;
        public string Zugangscode;
        public int Fehlerzaehler;

        /// <summary>
        /// Both counters start at zero and DatumZeitAblauf at DateTime.MinValue; the string fields
        /// stay null until assigned.
        /// </summary>
        public DataExtrasZugriffLoginResetUser()
        {
            Fehlerzaehler = 0;
            ZaehlerAnforderung = 0;
        }
    }

}
