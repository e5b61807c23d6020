/*
 * Holds a monthly-entry template record: its number, a group foreign-key number, a Code string, a
 * byte array Content and a nested enum telling the format of that content. Clear and CopyFrom
 * follow the same order as the other records: first the inherited description fields through
 * ClearBezeichnung or base.CopyFrom, then the own fields. A null source or an empty list resets
 * the template.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatserfassung
{
    public class DataLohnMonatserfassungStammMandantTemplate : Global.BindableBaseBezeichnung
    {
        #region Properties

        private int _lohnMonatserfassungStammMandantTemplateLfdNr;
        public int LohnMonatserfassungStammMandantTemplateLfdNr
        {
            get => _lohnMonatserfassungStammMandantTemplateLfdNr;
            set => SetProperty(ref _lohnMonatserfassungStammMandantTemplateLfdNr, value);
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        /// <summary>
        /// Starts as "" at declaration and Clear sets "" again; the Include setting makes Json.NET
        /// write Code even when it is empty.
        /// </summary>
        private string _code = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Code
        {
            get => _code;
            set => SetProperty(ref _code, value);
        }    

        private byte[] _content;
        public byte[] Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        /// <summary>
        /// Unbekannt is pinned to 0, so the default value of the enum means unknown; Xlsx follows
        /// implicitly as 1, and inserting a member before it would shift that number.
        /// </summary>
        public enum eContentFormat
        {
            Unbekannt = 0,
            Xlsx
        }

        private eContentFormat _contentFormat;
        public eContentFormat ContentFormat
        {
            get => _contentFormat;
            set => SetProperty(ref _contentFormat, value);
        }

        #endregion

        public DataLohnMonatserfassungStammMandantTemplate()
        {
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            LohnMonatserfassungStammMandantTemplateLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Content = null;
            // A null Content together with Unbekannt is the state a new or cleared template has.
            ContentFormat = eContentFormat.Unbekannt;
            Code = "";
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnMonatserfassungStammMandantTemplate source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            LohnMonatserfassungStammMandantTemplateLfdNr = source.LohnMonatserfassungStammMandantTemplateLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // Shares the source's byte array instead of duplicating it, so both templates refer to
            // the same bytes.
            Content = source.Content;
            ContentFormat = source.ContentFormat;
            Code = source.Code;
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnMonatserfassungStammMandantTemplate> liste)
        {
            // Null or empty list clears; otherwise only the first template in the list is copied.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
