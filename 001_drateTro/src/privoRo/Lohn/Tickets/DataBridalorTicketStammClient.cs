/*
 * Holds a ticket's kind and area, as enums from DataBridalorTicket, together with three flags and
 * a Bezeichnung, as a bindable object. Clear, called by the constructor, sets both enums to
 * Unbekannt, the flags to false and the text to empty. The CopyFrom overloads copy from another
 * instance or from the first list entry, and they clear on null or on an empty list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketStammClient : privoRo.Global.BindableBase
    {
        private DataBridalorTicket.eArtTicket _artTicket;
        private DataBridalorTicket.eBereichTicket _bereichTicket;
        private bool _isTicketAufgabenseite;
        private bool _isWizardFormular;
        private bool _isKritisch;
        /// <summary>
        /// Has no initializer, so it stays null until Clear assigns the empty string in the
        /// constructor.
        /// </summary>
        private string _bezeichnung;
        public DataBridalorTicketStammClient()
        {
            Clear();
        }

        public void Clear()
        {
            ArtTicket = DataBridalorTicket.eArtTicket.Unbekannt;
            BereichTicket = DataBridalorTicket.eBereichTicket.Unbekannt;
            IsKritisch = false;
            IsWizardFormular = false;
            IsTicketAufgabenseite = false;
            Bezeichnung = "";
        }

        /// <summary>
        /// A null source resets the object to the Unbekannt and false values instead of leaving the
        /// previous ticket settings in place.
        /// </summary>
        public void CopyFrom(DataBridalorTicketStammClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ArtTicket = source.ArtTicket;
            BereichTicket = source.BereichTicket;
            IsKritisch = source.IsKritisch;
            IsWizardFormular = source.IsWizardFormular;
            IsTicketAufgabenseite = source.IsTicketAufgabenseite;
            Bezeichnung = source.Bezeichnung;
        }

        /// <summary>
        /// Only liste[0] is used and further entries are ignored. An empty list resets both enums
        /// to Unbekannt.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketStammClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public DataBridalorTicket.eArtTicket ArtTicket
        {
            get { return _artTicket; }
            set { this.SetProperty(ref this._artTicket, value, "ArtTicket"); }
        }

        public bool IsKritisch
        {
            get { return _isKritisch; }
            set { this.SetProperty(ref this._isKritisch, value, "IsKritisch"); }
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { this.SetProperty(ref this._bezeichnung, value, "Bezeichnung"); }
        }

        public bool IsWizardFormular
        {
            get { return _isWizardFormular; }
            set { this.SetProperty(ref this._isWizardFormular, value, "IsWizardFormular"); }
        }
        public bool IsTicketAufgabenseite
        {
            get { return _isTicketAufgabenseite; }
            set { this.SetProperty(ref this._isTicketAufgabenseite, value, "IsTicketAufgabenseite"); }
        }
        public DataBridalorTicket.eBereichTicket BereichTicket
        {
            get { return _bereichTicket; }
            set { this.SetProperty(ref this._bereichTicket, value, "BereichTicket"); }
        }
    }
}
