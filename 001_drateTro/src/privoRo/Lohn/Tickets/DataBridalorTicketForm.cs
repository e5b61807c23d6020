/*
 * Holds four values of a ticket form record: its own number, the ticket and client group keys, and
 * an entry kind of type DataBridalorTicketChatMessage.eArtEintrag, which the using static
 * directive makes usable unqualified. Clear is virtual and is reached from the constructor and
 * from both CopyFrom overloads on null or empty input. CopyFrom itself copies only these four
 * members. ArtEintrag serializes by name and defaults to Text.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using static privoRo.Lohn.Tickets.DataBridalorTicketChatMessage;
using System.ComponentModel;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketForm : BindableBase
    {
        public DataBridalorTicketForm()
        {
            // Clear is virtual, so an override in a derived class already runs here, before that
            // class's own constructor body.
            Clear();
        }

        #region Methoden
        /// <summary>
        /// Overrides also run when CopyFrom receives null or an empty list, since both paths call
        /// Clear.
        /// </summary>
        public virtual void Clear()
        {
            BridalorTicketFormLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // Text matches the DefaultValue attribute, so a new object and JSON input without
            // ArtEintrag agree.
            ArtEintrag = eArtEintrag.Text;
        }
        /// <summary>
        /// Not virtual: it copies only the four members of this class, whatever the runtime type of
        /// source.
        /// </summary>
        public void CopyFrom(DataBridalorTicketForm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketFormLfdNr = source.BridalorTicketFormLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ArtEintrag = source.ArtEintrag;
        }
        public void CopyFrom(List<DataBridalorTicketForm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only liste[0] is copied; any further elements are ignored.
            CopyFrom(liste[0]);
        }
        #endregion

        #region Daten des Datasets

        private DataBridalorTicketChatMessage.eArtEintrag _artEintrag;
        private int _fkBridalorTicketLfdNr;
        private int _bridalorTicketFormLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket (für INSERT-Parameter)
        /// </summary>
        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { SetProperty(ref _fkBridalorTicketLfdNr, value, "FkBridalorTicketLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-TicketForm (Nur fürs synchronisieren)
        /// </summary>
        public int BridalorTicketFormLfdNr
        {
            get { return _bridalorTicketFormLfdNr; }
            set { SetProperty(ref _bridalorTicketFormLfdNr, value, "BridalorTicketFormLfdNr"); }
        }

        /// <summary>
        /// Eintragsart (Nachricht oder Dokument)
        /// Default Wert DataBridalorTicketChatMessage.eArtEintrag.Text
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(eArtEintrag.Text)]
        public eArtEintrag ArtEintrag
        {
            // StringEnumConverter reads and writes the kind by name, e.g.
            // FormularQualitaetssicherung rather than 4. With Populate, a missing ArtEintrag in
            // the JSON becomes Text.
            get { return _artEintrag; }
            set { SetProperty(ref _artEintrag, value, "ArtEintrag"); }
        }
        #endregion
    }
}
