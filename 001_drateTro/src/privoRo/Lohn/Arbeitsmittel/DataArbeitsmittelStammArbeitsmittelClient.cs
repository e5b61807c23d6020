/*
 * Extends an Arbeitsmittel master record with four display strings, Mitarbeiter, Kategorie, Status
 * and ImageDelete, whose setters go through SetProperty like the inherited fields. Clear and
 * CopyFrom handle the inherited part first through the base methods, then the four added strings.
 * A null source or an empty list falls back to Clear. CreateFrom wraps a plain base record with
 * the added strings at their defaults, and Datum exposes GueltigVon read-only.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace privoRo.Lohn.Arbeitsmittel
{
    public class DataArbeitsmittelStammArbeitsmittelClient : DataArbeitsmittelStammArbeitsmittel, IImageDelete
    {
        /// <summary>
        /// Starts as "blank16", the same value that Clear, CreateFrom and the JSON default give
        /// this field.
        /// </summary>
        private string _imageDelete = "blank16";
        private string _mitarbeiter = "";
        private string _kategorie = "";
        private string _status = "";

        public DataArbeitsmittelStammArbeitsmittelClient()
        {
                Clear();
        }

        public void Clear()
        {

            base.Clear();


            Mitarbeiter = "";
            Kategorie = "";
            Status = "";
            ImageDelete = "blank16";
        }

        public void CopyFrom(DataArbeitsmittelStammArbeitsmittelClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base copy runs first so the inherited fields match source before the four added
            // strings are taken over.
            base.CopyFrom(source);

            Mitarbeiter = source.Mitarbeiter;
            Kategorie = source.Kategorie;
            Status = source.Status;
            ImageDelete = source.ImageDelete;
        }


        public void CopyFrom(List<DataArbeitsmittelStammArbeitsmittelClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only the first element counts, so a list of three records copies index 0 and ignores
            // the rest.
            CopyFrom(liste[0]);

        }

        public static DataArbeitsmittelStammArbeitsmittelClient CreateFrom(DataArbeitsmittelStammArbeitsmittel source)
        {
            if (source == null)
            {
                return new DataArbeitsmittelStammArbeitsmittelClient();
            }

            DataArbeitsmittelStammArbeitsmittelClient item = new DataArbeitsmittelStammArbeitsmittelClient();

            // source has the base type, so this binds to the inherited CopyFrom and copies only
            // base fields, leaving the added strings to be set below.
            item.CopyFrom(source);

            item.Mitarbeiter = "";
            item.Kategorie = "";
            item.Status = "";
            item.ImageDelete = "blank16";
            return item;
        }

        public DateTime Datum
        {
            get { return GueltigVon; }
        }


        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Mitarbeiter
        {
            get { return _mitarbeiter; }
            set { SetProperty(ref _mitarbeiter, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Kategorie
        {
            get { return _kategorie; }
            set { SetProperty(ref _kategorie, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }


        /// <summary>
        /// Populate makes Json.NET fill in "blank16" when the JSON lacks this member. The other
        /// strings use Include, so they are written even when empty.
        /// </summary>
        [DefaultValue("blank16")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }




    }
}
