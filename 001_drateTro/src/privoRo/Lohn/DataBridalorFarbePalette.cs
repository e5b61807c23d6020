/*
 * Holds one color palette record as a bindable object: an integer key, an order value, a flag, and
 * three light plus three dark color strings, on top of the Bezeichnung data of its base class. The
 * constructor calls Clear, so a new instance starts with zero numbers, false and empty strings.
 * CopyFrom overwrites every field from another instance or from the first entry of a list, and
 * falls back to Clear when there is nothing to copy.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
    public class DataBridalorFarbePalette : BindableBaseBezeichnung
    {
        #region Felder
        private int _bridalorFarbePaletteLfdNr;
        private bool _isMehrfachpalette;
        private int _reihenfolge;
        private string _farbe1 = "";
        private string _farbe2 = "";
        private string _farbe3 = "";
        private string _farbeDark1 = "";
        private string _farbeDark2 = "";
        private string _farbeDark3 = "";
        #endregion
        #region Konstruktor
        public DataBridalorFarbePalette()
        {
            // Clear sets all the starting values in one place. For the color strings it gives the
            // same empty strings as the field initializers.
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            // ClearBezeichnung resets the part held by the base class, which the assignments below
            // do not touch.
            ClearBezeichnung();
            BridalorFarbePaletteLfdNr = 0;
            IsMehrfachpalette = false;
            Reihenfolge = 0;
            Farbe1 = "";
            Farbe2 = "";
            Farbe3 = "";
            FarbeDark1 = "";
            FarbeDark2 = "";
            FarbeDark3 = "";
        }

        public void CopyFrom(DataBridalorFarbePalette source)
        {
            // A null source resets this instance instead of throwing, so copying from a missing
            // record leaves a blank palette.
            if (source == null)
            {
                Clear();
                return;
            }
            // The base-class part is copied first, then the palette fields follow.
            base.CopyFrom(source);
            BridalorFarbePaletteLfdNr = source.BridalorFarbePaletteLfdNr;
            IsMehrfachpalette = source.IsMehrfachpalette;
            Reihenfolge = source.Reihenfolge;
            Farbe1 = source.Farbe1;
            Farbe2 = source.Farbe2;
            Farbe3 = source.Farbe3;
            FarbeDark1 = source.FarbeDark1;
            FarbeDark2 = source.FarbeDark2;
            FarbeDark3 = source.FarbeDark3;
        }

        public void CopyFrom(List<DataBridalorFarbePalette> liste)
        {
            // Only the first entry is used. For a list of three palettes, liste[0] is copied and
            // the other two are ignored, and a null or empty list clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion
        #region Propertys
        public int BridalorFarbePaletteLfdNr
        {
            get => _bridalorFarbePaletteLfdNr;
            set => SetProperty(ref _bridalorFarbePaletteLfdNr, value);
        }
        public bool IsMehrfachpalette
        {
            get => _isMehrfachpalette;
            set => SetProperty(ref _isMehrfachpalette, value);
        }
        public int Reihenfolge
        {
            get => _reihenfolge;
            set => SetProperty(ref _reihenfolge, value);
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft write Farbe1 even when it equals the
        /// declared default of an empty string, so the key is present in the JSON output. The same
        /// holds for the five color properties below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Farbe1
        {
            get => _farbe1;
            set => SetProperty(ref _farbe1, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Farbe2
        {
            get => _farbe2;
            set => SetProperty(ref _farbe2, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Farbe3
        {
            get => _farbe3;
            set => SetProperty(ref _farbe3, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FarbeDark1
        {
            get => _farbeDark1;
            set => SetProperty(ref _farbeDark1, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FarbeDark2
        {
            get => _farbeDark2;
            set => SetProperty(ref _farbeDark2, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FarbeDark3
        {
            get => _farbeDark3;
            set => SetProperty(ref _farbeDark3, value);
        }
        #endregion
    }
}
