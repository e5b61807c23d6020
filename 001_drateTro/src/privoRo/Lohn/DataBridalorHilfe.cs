/*
 * Bindable record pairing a Klassenname with a Link, plus an integer key and a Variante number.
 * The constructor calls Clear, so the strings start empty rather than null. CopyFrom copies all
 * four values from a single instance or from the first entry of a list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
    public class DataBridalorHilfe : BindableBase
    {
        #region Felder
        private int _bridalorHilfeLfdNr;
        /// <summary>
        /// This field has no initializer. Clear, run from the constructor, sets it and _link to
        /// empty strings.
        /// </summary>
        private string _klassenname;
        private string _link;
        private int _variante;



        #endregion
        #region Konstruktor
        public DataBridalorHilfe()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            BridalorHilfeLfdNr = 0;
            Link = "";
            Klassenname = "";
            Variante = 0;
        }

        public void CopyFrom(DataBridalorHilfe source)
        {
            // A null source clears this instance rather than throwing.
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorHilfeLfdNr = source.BridalorHilfeLfdNr;
            Link = source.Link;
            Klassenname = source.Klassenname;
            Variante = source.Variante;
        }

        public void CopyFrom(List<DataBridalorHilfe> liste)
        {
            // A null or empty list clears. Otherwise only liste[0] is copied, and any further
            // entries are ignored.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion
        #region Propertys
        public int BridalorHilfeLfdNr
        {
            get { return _bridalorHilfeLfdNr; }
            set { SetProperty(ref _bridalorHilfeLfdNr, value); }
        }
        /// <summary>
        /// Include forces Newtonsoft to write the value even when it is the declared default empty
        /// string. Link below is marked the same way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Klassenname
        {
            get { return _klassenname; }
            set { SetProperty(ref _klassenname, value); }
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Link
        {
            get { return _link; }
            set { SetProperty(ref _link, value); }
        }

        public int Variante
        {
            get => _variante;
            set => SetProperty(ref _variante, value);
        }
        #endregion
    }
}
