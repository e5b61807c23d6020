/*
 * Declares a class with only an empty public constructor, no fields, no properties and no base
 * class.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    public class DataQsStammRegelStundenlohn
        {
        #region Dependend Functions

        public DataQsStammRegelStundenlohn()
            {
            }

        #endregion
        }
    }
