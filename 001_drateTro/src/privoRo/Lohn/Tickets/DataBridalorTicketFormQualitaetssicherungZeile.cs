/*
 * A bindable row with an integer order value, two checkbox flags and a remark text, each set
 * through SetProperty. Clear sets these to 0, false, false and an empty string, and the
 * constructor runs it. CopyFrom copies all four values from another row or resets on null, and the
 * list overload uses only the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketFormQualitaetssicherungZeile : BindableBase
    {
        private int _reihenfolge;
        private bool _isCheckboxVisible;
        private bool _isCheckboxChecked;
        private string _bemerkung = "";

        public DataBridalorTicketFormQualitaetssicherungZeile()
        {
            Clear();
        }

        public void Clear()
        {
            Reihenfolge = 0;
            IsCheckboxVisible = false;
            IsCheckboxChecked = false;
            Bemerkung = "";
        }

        /// <summary>
        /// The four values are independent, so the order of the assignments does not matter. A null
        /// source gives the same state as a new row.
        /// </summary>
        public void CopyFrom(DataBridalorTicketFormQualitaetssicherungZeile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            this.Reihenfolge = source.Reihenfolge;
            this.IsCheckboxVisible = source.IsCheckboxVisible;
            this.IsCheckboxChecked = source.IsCheckboxChecked;
            this.Bemerkung = source.Bemerkung;
        }

        /// <summary>
        /// A null or empty list, or a null first element, leaves the row cleared. Elements after
        /// the first are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketFormQualitaetssicherungZeile> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { SetProperty(ref _reihenfolge, value); }
        }

        public bool IsCheckboxVisible
        {
            get { return _isCheckboxVisible; }
            set { SetProperty(ref _isCheckboxVisible, value); }
        }

        public bool IsCheckboxChecked
        {
            get { return _isCheckboxChecked; }
            set { SetProperty(ref _isCheckboxChecked, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write Bemerkung even when it equals the
        /// declared default empty string. This per-property setting takes precedence over an Ignore
        /// setting on the serializer.
        /// </summary>
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }
    }
}
