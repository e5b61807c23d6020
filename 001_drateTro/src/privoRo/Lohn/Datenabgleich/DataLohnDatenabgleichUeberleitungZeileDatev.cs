/*
 * Holds one line made of a target data type, a label and a value kept both as WertString and as
 * WertInt. The constructor calls Clear, so a new line starts as Unbekannt with empty strings and
 * 0. CopyFrom copies all four properties or resets on a null source.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;

namespace privoRo.Lohn.Datenabgleich
{
    public class DataLohnDatenabgleichUeberleitungZeileDatev : BindableBase
    {
        #region ##### Fields #####
        // Bind - Properties
        DataLohnDatenabgleichFeldBridalor.eDatentyp datentypZiel;
        String bezeichnung;
        String wertString;
        int wertInt;
        #endregion

        #region ##### CTOR #####
        public DataLohnDatenabgleichUeberleitungZeileDatev()
        {
            Clear();
        }
        #endregion

        #region ##### Methoden #####

        public void Clear()
        {
            DatentypZiel = DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt;
            Bezeichnung = "";
            WertString = "";
            WertInt = 0;
        }
        #endregion


        #region ##### Copy #####
        public void CopyFrom(DataLohnDatenabgleichUeberleitungZeileDatev source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            DatentypZiel = source.DatentypZiel;
            Bezeichnung = source.Bezeichnung;
            WertString = source.WertString;
            WertInt = source.WertInt;
        }

        #endregion

        #region ##### PROPERTIES #####

        /// <summary>
        /// The enum type is nested in DataLohnDatenabgleichFeldBridalor, and Clear uses its
        /// Unbekannt member as the reset value.
        /// </summary>
        public DataLohnDatenabgleichFeldBridalor.eDatentyp DatentypZiel
        {
            get { return this.datentypZiel; }
            set { this.SetProperty(ref this.datentypZiel, value); }
        }

        public String Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.SetProperty(ref this.bezeichnung, value); }
        }


        public String WertString
        {
            get { return this.wertString; }
            set { this.SetProperty(ref this.wertString, value); }
        }

        /// <summary>
        /// WertInt and WertString are separate fields, and neither setter updates the other.
        /// </summary>
        public int WertInt
        {
            get { return this.wertInt; }
            set { this.SetProperty(ref this.wertInt, value); }
        }


        #endregion

    }
}
