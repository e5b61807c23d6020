/*
 * Holds a master record for monthly entry: its own number, two foreign-key numbers, a byte array
 * Content, a validity start date GueltigAb and a TemplateCode string, on top of the description
 * fields inherited from BindableBaseBezeichnung. Clear resets the inherited part with
 * ClearBezeichnung before its own fields. CopyFrom copies the inherited part with base.CopyFrom
 * before its own, so both cover the whole object. The list overload takes only the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatserfassung
{
    public class DataLohnMonatserfassungStammMandant : BindableBaseBezeichnung
    {
        #region Properties

        private int _lohnMonatserfassungStammMandantLfdNr;
        public int LohnMonatserfassungStammMandantLfdNr
        {
            get => _lohnMonatserfassungStammMandantLfdNr;
            set => SetProperty(ref _lohnMonatserfassungStammMandantLfdNr, value);
        }

        private int _fkMonatserfassungStammMandantTemplateLfdNr;
        public int FkMonatserfassungStammMandantTemplateLfdNr
        {
            get => _fkMonatserfassungStammMandantTemplateLfdNr;
            set => SetProperty(ref _fkMonatserfassungStammMandantTemplateLfdNr, value);
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// Content is null after construction and after Clear, so readers must allow for a missing
        /// array.
        /// </summary>
        private byte[] _content;
        public byte[] Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        private DateTime _gueltigAb;
        public DateTime GueltigAb
        {
            get => _gueltigAb;
            set => SetProperty(ref _gueltigAb, value);
        }

        private string _templateCode;
        /// <summary>
        /// Include makes Json.NET write TemplateCode even when it equals the declared default "",
        /// so an empty code still appears in the serialized output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string TemplateCode
        {
            get => _templateCode;
            set => SetProperty(ref _templateCode, value);
        }
        #endregion

        public DataLohnMonatserfassungStammMandant()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            LohnMonatserfassungStammMandantLfdNr = 0;
            FkMonatserfassungStammMandantTemplateLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Content = null;
            GueltigAb = DateTime.MinValue;
            TemplateCode = "";
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnMonatserfassungStammMandant source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            LohnMonatserfassungStammMandantLfdNr = source.LohnMonatserfassungStammMandantLfdNr;
            FkMonatserfassungStammMandantTemplateLfdNr = source.FkMonatserfassungStammMandantTemplateLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // Assigns the array reference, not a copy of the bytes: afterwards both objects point
            // to the same array, and changing an element through one is visible through the other.
            Content = source.Content;
            GueltigAb = source.GueltigAb;
            TemplateCode = source.TemplateCode;
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnMonatserfassungStammMandant> liste)
        {
            // Null or empty list clears the target; otherwise only liste[0] is copied and later
            // items are ignored.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
