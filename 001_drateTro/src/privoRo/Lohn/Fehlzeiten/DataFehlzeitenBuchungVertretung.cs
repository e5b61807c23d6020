/*
 * Holds one substitution as a bindable record. FkInternetMandantMitarbeiterLfdNr marks the person
 * standing in and FkInternetMandantMitarbeiterVertretungFuerLfdNr the absent person. The record
 * also carries a date range, keys into FehlzeitenAntragFehlzeit, FehlzeitenArbeitsunfaehig and
 * FehlzeitenBuchungManuell, and two display strings for the absent person. The constructor calls
 * Clear, and CopyFrom takes over every field from another instance or from the first list entry,
 * clearing on null or empty input. Every setter goes through SetProperty, just as in the other
 * booking records.
 */
using System.Collections.Generic;
using privoRo.Global;
using System;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenBuchungVertretung : BindableBase
    {
        /// <summary>
        /// Clear is needed for the two strings, whose backing fields have no initializer and would
        /// otherwise start as null.
        /// </summary>
        public DataFehlzeitenBuchungVertretung()
        {
            Clear();
        }
        /// <summary>
        /// Sets all seven integer keys to zero, both strings to empty, both dates to
        /// DateTime.MinValue and IsBeantragt to false.
        /// </summary>
        public void Clear()
        {
            FehlzeitenBuchungVertretungLfdNr = 0;
            BezeichnungVertretungFuer = "";
            DatumBis = DateTime.MinValue;
            DatumVon = DateTime.MinValue;
            FkFehlzeitenAntragFehlzeitLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkInternetMandantMitarbeiterVertretungFuerLfdNr = 0;
            FkMandantLfdNr = 0;
            FkFehlzeitenBuchungManuellLfdNr = 0;
            IsBeantragt = false;
            MitarbeiternameVertretungFuer = "";
        }

        /// <summary>
        /// Copies all twelve properties, and a null source clears this instance instead. A property
        /// added to the class must be added both here and in Clear, or a copy keeps the target's
        /// old value for it.
        /// </summary>
        public void CopyFrom(DataFehlzeitenBuchungVertretung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            FehlzeitenBuchungVertretungLfdNr = source.FehlzeitenBuchungVertretungLfdNr;
            BezeichnungVertretungFuer = source.BezeichnungVertretungFuer;
            DatumBis = source.DatumBis;
            DatumVon = source.DatumVon;
            FkFehlzeitenAntragFehlzeitLfdNr = source.FkFehlzeitenAntragFehlzeitLfdNr;
            FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkInternetMandantMitarbeiterVertretungFuerLfdNr = source.FkInternetMandantMitarbeiterVertretungFuerLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkFehlzeitenBuchungManuellLfdNr = source.FkFehlzeitenBuchungManuellLfdNr;
            IsBeantragt = source.IsBeantragt;
            MitarbeiternameVertretungFuer = source.MitarbeiternameVertretungFuer;
        }

        /// <summary>
        /// There is no isClearOnEmpty flag here, so a null or empty list always clears. When the
        /// list has several entries, only liste[0] is used.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenBuchungVertretung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        private int _fehlzeitenBuchungVertretungLfdNr;
        /// <summary>
        /// Primarykey LfdNr in FehlzeitenBuchungVertretung
        /// </summary>
        public int FehlzeitenBuchungVertretungLfdNr
        {
            get { return _fehlzeitenBuchungVertretungLfdNr; }
            set { SetProperty(ref _fehlzeitenBuchungVertretungLfdNr, value); }
        }

        private string _bezeichnungVertretungFuer;
        /// <summary>
        /// Bezeichnung der Vertretung
        /// </summary>
        public string BezeichnungVertretungFuer
        {
            get { return _bezeichnungVertretungFuer; }
            set { SetProperty(ref _bezeichnungVertretungFuer, value); }
        }

        private DateTime _datumVon;
        /// <summary>
        /// Datum von, an dem der abwesende Mitarbeiter abwesend ist.
        /// </summary>
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        private DateTime _datumBis;
        /// <summary>
        /// Datum bis, bis zu dem der abwesende Mitarbeiter abwesend ist.
        /// </summary>
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }

        private int _fkFehlzeitenAntragFehlzeitLfdNr;
        /// <summary>
        /// Suchbegriff LfdNr in FehlzeitenAntragFehlzeit
        /// </summary>
        public int FkFehlzeitenAntragFehlzeitLfdNr
        {
            get { return _fkFehlzeitenAntragFehlzeitLfdNr; }
            set { SetProperty(ref _fkFehlzeitenAntragFehlzeitLfdNr, value); }
        }

        private int _fkFehlzeitenArbeitsunfaehigLfdNr;
        /// <summary>
        /// Suchbegriff LfdNr in FehlzeitenArbeitsunfaehig
        /// </summary>
        public int FkFehlzeitenArbeitsunfaehigLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigLfdNr; }
            set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value); }
        }

        /// <summary>
        /// According to the summaries, this key and FkInternetMandantMitarbeiterVertretungFuerLfdNr
        /// point into the same table, one for each side of the substitution. Swapping their values
        /// reverses who stands in for whom.
        /// </summary>
        private int _fkInternetMandantMitarbeiterLfdNr;
        /// <summary>
        /// Suchbegriff LfdNr in InternetMandantMitarbeiter der vertretenden Person
        /// </summary>
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        private int _fkInternetMandantMitarbeiterVertretungFuerLfdNr;
        /// <summary>
        /// Suchbegriff LfdNr in InternetMandantMitarbeiter der nicht anwesenden Person
        /// </summary>
        public int FkInternetMandantMitarbeiterVertretungFuerLfdNr
        {
            get { return _fkInternetMandantMitarbeiterVertretungFuerLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterVertretungFuerLfdNr, value); }
        }

        private int _fkFehlzeitenBuchungManuellLfdNr;
        /// <summary>
        /// Suchbegriff LfdNr in FehlzeitenBuchungManuell
        /// </summary>
        public int FkFehlzeitenBuchungManuellLfdNr
        {
            get { return _fkFehlzeitenBuchungManuellLfdNr; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuellLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private bool _isBeantragt;
        /// <summary>
        /// Kennzeichen, ob bereits ein Antrag des betroffenen Mitarbeiters auf diese Zeitraum vorliegt.
        /// </summary>
        public bool IsBeantragt
        {
            get { return _isBeantragt; }
            set { SetProperty(ref _isBeantragt, value); }
        }

        /// <summary>
        /// Holds the absent person's name as a plain string next to BezeichnungVertretungFuer.
        /// Clear resets both to empty, and CopyFrom copies both.
        /// </summary>
        private string _mitarbeiternameVertretungFuer;
        public string MitarbeiternameVertretungFuer
        {
            get { return _mitarbeiternameVertretungFuer; }
            set { SetProperty(ref _mitarbeiternameVertretungFuer, value); }
        }
    }
}
