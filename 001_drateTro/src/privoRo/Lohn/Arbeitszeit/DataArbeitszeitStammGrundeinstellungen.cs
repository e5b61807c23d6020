/*
 * Holds a set of basic settings: a running number, an Fk-prefixed number, two dates and a choice
 * from eArtArbeitszeitermittlung, on top of the inherited Bezeichnung part. Clear and the field
 * initializers agree on the empty state: 0, DateTime.MinValue and NurStunden. CopyFrom copies the
 * inherited part before its own values, and both CopyFrom overloads clear instead when given
 * nothing. The static TableArtArbeitszeitermittlung supplies one combobox entry for each enum
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

using privoRo.Global;
using System.IO.Compression;

namespace privoRo.Lohn.Arbeitszeit
{
    public class DataArbeitszeitStammGrundeinstellungen : BindableBaseBezeichnung
    {
        /// <summary>
        /// Backed by int with explicit values 0 to 4, so stored or serialized numbers keep their
        /// meaning even if members are reordered; NurStunden is 0 and is therefore also what
        /// default(eArtArbeitszeitermittlung) yields.
        /// </summary>
        public enum eArtArbeitszeitermittlung : int
        {
            NurStunden = 0, 
            StundenUndZeitenAdHoc = 1,
            Schichtplanung = 2,
            VormittagsNachmittags = 3,
            BridalorApi = 4
        }
        
        /// <summary>
        /// Starts at DateTime.MinValue, the same value Clear assigns, so a new instance and a
        /// cleared one hold equal dates here.
        /// </summary>
        private DateTime _arbeitszeitGueltigAb = DateTime.MinValue;

        private eArtArbeitszeitermittlung _artArbeitszeitermittlung = eArtArbeitszeitermittlung.NurStunden;

        private DateTime _arbeitszeitverwaltungGueltigAb = DateTime.MinValue;

        private int _arbeitszeitStammGrundeinstellungenLfdNr = 0;

        private int _fkBridalorMandantGruppeLfdNr = 0;



        public DataArbeitszeitStammGrundeinstellungen()
        {
            Clear();
        }

        /// <summary>
        /// Resets the inherited part first through ClearBezeichnung, then its own values to the
        /// same defaults the field initializers use.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            
            ArbeitszeitStammGrundeinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            ArbeitszeitGueltigAb = DateTime.MinValue;
            ArbeitszeitverwaltungGueltigAb = DateTime.MinValue;
            ArtArbeitszeitermittlung = eArtArbeitszeitermittlung.NurStunden;
        }



        /// <summary>
        /// The null check comes before base.CopyFrom, so the base copy never receives null from
        /// here; a null source clears instead. Otherwise the inherited part is copied first, then
        /// the five own values.
        /// </summary>
        public void CopyFrom(DataArbeitszeitStammGrundeinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            ArbeitszeitStammGrundeinstellungenLfdNr = source.ArbeitszeitStammGrundeinstellungenLfdNr;
            
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            ArbeitszeitGueltigAb = source.ArbeitszeitGueltigAb;
            ArbeitszeitverwaltungGueltigAb = source.ArbeitszeitverwaltungGueltigAb;
            ArtArbeitszeitermittlung = source.ArtArbeitszeitermittlung;
       }

        /// <summary>
        /// Copies only the first list entry; a null or empty list resets via Clear, so afterwards
        /// every value either matches liste[0] or is back at its default.
        /// </summary>
        public void CopyFrom(List<DataArbeitszeitStammGrundeinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



        public int ArbeitszeitStammGrundeinstellungenLfdNr
        {
            get { return _arbeitszeitStammGrundeinstellungenLfdNr; }
            set { SetProperty(ref _arbeitszeitStammGrundeinstellungenLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// Art der Arbeitszeitermittlung
        /// </summary>
        public eArtArbeitszeitermittlung ArtArbeitszeitermittlung
        {
            get { return _artArbeitszeitermittlung; }
            set { SetProperty(ref _artArbeitszeitermittlung, value); }
        }

        /// <summary>
        /// Arbeitszeit gültig ab Datum
        /// </summary>
        public DateTime ArbeitszeitGueltigAb
        {
            get { return _arbeitszeitGueltigAb; }
            set { SetProperty(ref _arbeitszeitGueltigAb, value); }
        }

        /// <summary>
        /// Arbeitszeitverwaltung gültig ab Datum (bereits verbrauchte Stunden gültig bis zu diesem Datum)
        /// </summary>
        public DateTime ArbeitszeitverwaltungGueltigAb
        {
            get { return _arbeitszeitverwaltungGueltigAb; }
            set { SetProperty(ref _arbeitszeitverwaltungGueltigAb, value); }
        }



        /// <summary>
        /// JsonIgnore keeps this list out of serialized output. The getter builds a new list on
        /// each access, so a caller that adds or removes entries changes only its own copy. The
        /// entries follow the enum order 0 to 4, and each carries a BezeichnungKey string.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtArbeitszeitermittlung>> TableArtArbeitszeitermittlung
        {
            get
            {
                return new List<DataCombobox<eArtArbeitszeitermittlung>>()
                {
                    new DataCombobox<eArtArbeitszeitermittlung>() {Wert = eArtArbeitszeitermittlung.NurStunden , BezeichnungKey = "Combobox-NurStunden"},
                    new DataCombobox<eArtArbeitszeitermittlung>() {Wert = eArtArbeitszeitermittlung.StundenUndZeitenAdHoc , BezeichnungKey = "Combobox-StundenUndZeitenAdHoc"},
                    new DataCombobox<eArtArbeitszeitermittlung>() {Wert = eArtArbeitszeitermittlung.Schichtplanung, BezeichnungKey = "Combobox-Schichtplanung"},
                    new DataCombobox<eArtArbeitszeitermittlung>() {Wert = eArtArbeitszeitermittlung.VormittagsNachmittags, BezeichnungKey = "Combobox-VormittagsNachmittags"},
                    new DataCombobox<eArtArbeitszeitermittlung>() {Wert = eArtArbeitszeitermittlung.BridalorApi, BezeichnungKey = "Combobox-BridalorApi"},
                };
            }
        }
    }
}
