/*
 * Holds the settings for the company pension evaluation: a report interval plus whatever the base
 * settings class carries. Clear restores the defaults, which are a monthly interval and the
 * BetrieblicheAltersvorsorge template. CopyFrom overwrites this instance from another instance, or
 * from the first element of a list, and resets it when the source is null or empty.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;

        public DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge()
        {
            // Calling Clear here gives a new instance the same state as a reset one.
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            // These assignments run after base.Clear, so they override any template or interval
            // the base reset may have assigned.
            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            Auswertung = MyGlobalEnums.eAuswertungTemplate.BetrieblicheAltersvorsorge;
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            Auswertungsintervall = source.Auswertungsintervall;
            // The template is copied rather than fixed, so a copied instance carries whatever
            // template the source had.
            Auswertung = source.Auswertung;
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first element is used; any further elements are ignored.
            CopyFrom(liste[0]);
        }

        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        public override string ZugriffsrechtEinstellungenLesen
        {
            get => "Lohn#Einstellungen#Auswertung#BetrieblicheAltersvorsorge";
        }

        public override string ZugriffsrechtEinstellungenSchreiben
        {
            // The write key is the read key with "#Schreiben" appended.
            get => "Lohn#Einstellungen#Auswertung#BetrieblicheAltersvorsorge#Schreiben";
        }
    }
}
