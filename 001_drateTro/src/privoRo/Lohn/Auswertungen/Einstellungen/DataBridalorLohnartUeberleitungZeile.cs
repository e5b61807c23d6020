/*
 * Holds the numbers and texts of one mapping row, and every setter goes through SetProperty. The
 * class derives from BindableBase rather than BindableBaseBezeichnung, so Clear and CopyFrom
 * handle only the eight fields declared here and have no base-class data to reset or copy. Clear,
 * which the constructor also runs, sets all numbers to 0 and all texts to empty strings. The three
 * text properties carry Newtonsoft.Json attributes so that they are written even when they are
 * empty.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    /// <summary>
    /// One mapping row from a source wage type to a target wage type.
    /// FkBridalorLohnartUeberleitungLfdNr links the row to its mapping header.
    /// </summary>
    public class DataBridalorLohnartUeberleitungZeile : BindableBase
    {

        private int _bridalorLohnartUeberleitungZeileLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorLohnartUeberleitungLfdNr;
        private int _lohnartSource;
        private int _lohnartTarget;
        private string _lohnartSourceBezeichnung = "";
        private string _lohnartSourceText = "";
        private string _lohnartTargetBezeichnung = "";


        public DataBridalorLohnartUeberleitungZeile()
        {
            Clear();
        }


        /// <summary>
        /// There is no ClearBezeichnung call because the base class is BindableBase. Every field,
        /// including both wage-type numbers, ends up at 0 or an empty string.
        /// </summary>
        public void Clear()
        {
            BridalorLohnartUeberleitungZeileLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorLohnartUeberleitungLfdNr = 0;
            LohnartSource = 0;
            LohnartSourceBezeichnung = "";
            LohnartSourceText = "";
            LohnartTarget = 0;
            LohnartTargetBezeichnung = "";
        }


        /// <summary>
        /// A null source clears this object. The copy goes field by field with no base-class step,
        /// so each number and its matching text are copied together.
        /// </summary>
        public void CopyFrom(DataBridalorLohnartUeberleitungZeile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorLohnartUeberleitungZeileLfdNr = source.BridalorLohnartUeberleitungZeileLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorLohnartUeberleitungLfdNr = source.FkBridalorLohnartUeberleitungLfdNr;
            LohnartSource = source.LohnartSource;
            LohnartSourceBezeichnung = source.LohnartSourceBezeichnung;
            LohnartSourceText = source.LohnartSourceText;
            LohnartTarget = source.LohnartTarget;
            LohnartTargetBezeichnung = source.LohnartTargetBezeichnung;
        }


        /// <summary>
        /// Takes only the first row of the list, and a null or empty list clears the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorLohnartUeberleitungZeile> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }


        public int BridalorLohnartUeberleitungZeileLfdNr
        {
            get { return _bridalorLohnartUeberleitungZeileLfdNr; }
            set { SetProperty(ref _bridalorLohnartUeberleitungZeileLfdNr, value); }
        }


        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }


        public int FkBridalorLohnartUeberleitungLfdNr
        {
            get { return _fkBridalorLohnartUeberleitungLfdNr; }
            set { SetProperty(ref _fkBridalorLohnartUeberleitungLfdNr, value); }
        }


        public int LohnartSource
        {
            get { return _lohnartSource; }
            set { SetProperty(ref _lohnartSource, value); }
        }


        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals the declared default of an empty string, so a serialized row always contains this
        /// key. DefaultValue("") tells the serializer what that default is.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string LohnartSourceBezeichnung
        {
            get { return _lohnartSourceBezeichnung; }
            set { SetProperty(ref _lohnartSourceBezeichnung, value); }
        }


        /// <summary>
        /// Follows the same serialization rule as LohnartSourceBezeichnung, so an empty text is
        /// still written instead of being dropped.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string LohnartSourceText
        {
            get { return _lohnartSourceText; }
            set { SetProperty(ref _lohnartSourceText, value); }
        }


        public int LohnartTarget
        {
            get { return _lohnartTarget; }
            set { SetProperty(ref _lohnartTarget, value); }
        }


        /// <summary>
        /// An empty target text is also written by Newtonsoft.Json rather than being left out,
        /// under the same attribute pair.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string LohnartTargetBezeichnung
        {
            get { return _lohnartTargetBezeichnung; }
            set { SetProperty(ref _lohnartTargetBezeichnung, value); }
        }
    }
}
