/*
 * A form record that extends DataBridalorTicketForm; its own content is the ordered list Zeilen of
 * DataBridalorTicketFormQualitaetssicherungZeile rows. Clear marks it as
 * FormularQualitaetssicherung and empties the list, and CopyFrom refills the list from another
 * form.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketFormQualitaetssicherung : DataBridalorTicketForm
    {

        public DataBridalorTicketFormQualitaetssicherung()
        {
            Zeilen = new List<DataBridalorTicketFormQualitaetssicherungZeile>();
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.FormularQualitaetssicherung;

            // Clear needs Zeilen to be non-null, so a null assigned through the public setter
            // makes Clear and CopyFrom throw.
            Zeilen.Clear();
        }

        public void CopyFrom(DataBridalorTicketFormQualitaetssicherung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            // The existing list instance is emptied and refilled, not replaced. Each source row is
            // copied into a new row object, so later edits to one form's rows do not reach the
            // other form.
            Zeilen.Clear();
            foreach (var item in source.Zeilen)
            {
                DataBridalorTicketFormQualitaetssicherungZeile line = new DataBridalorTicketFormQualitaetssicherungZeile();
                line.CopyFrom(item);
                Zeilen.Add(line);
            }
        }

        public void CopyFrom(List<DataBridalorTicketFormQualitaetssicherung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public List<DataBridalorTicketFormQualitaetssicherungZeile> Zeilen { get; set; } = new List<DataBridalorTicketFormQualitaetssicherungZeile>();

    }


}
