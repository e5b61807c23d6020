/*
 * Extends the base report settings with an eArt choice, eight IsMit flags and the int list
 * FkReisekostenStammKostenartLfdNr. The constructor must create that list before calling Clear,
 * because Clear empties it. Clear and CopyFrom change the list's contents and never replace the
 * instance. CopyFrom copies the base part first and then the fields of this class, and a list
 * overload copies only from the first element. A static table pairs each eReisebestandteil value
 * with German and English labels as DataCombobox items.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenReisekostenAllgemein : DataLohnAuswertungEinstellungenBase
    {
        #region ##### Fields #####
        eArt art;
        bool isMitKostenstellen;
        bool isMitAbteilung;
        bool isMitBetrag;
        bool isMitNotizfeld;
        bool isMitReiseart;
        bool isMitReiseziel;
        bool isMitAuszahlungsbetrag;
        bool isMitUhrzeit;
        #endregion

        #region ##### CTOR #####

        public DataLohnAuswertungEinstellungenReisekostenAllgemein()
        {
            // This must come before Clear, because Clear calls
            // FkReisekostenStammKostenartLfdNr.Clear(), which would throw NullReferenceException
            // on a null list.
            FkReisekostenStammKostenartLfdNr = new List<int>();
            Clear();
        }
        #endregion

        /// <summary>
        /// Calls base.Clear first for the shared fields, then sets Art to Reisen (0), turns every
        /// flag false and empties the list in place. It runs from the constructor, and from both
        /// CopyFrom overloads on null or empty input.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Art = eArt.Reisen;
            IsMitBetrag = false;
            IsMitAuszahlungsbetrag = false;
            IsMitKostenstellen = false;
            IsMitAbteilung = false;
            IsMitNotizfeld = false;
            IsMitReiseart = false;
            IsMitReiseziel = false;
            IsMitUhrzeit = false;
            FkReisekostenStammKostenartLfdNr.Clear();
        }

        /// <summary>
        /// The base fields are copied through base.CopyFrom, then Art, the eight flags and the
        /// list.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenReisekostenAllgemein source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            //Basis
            base.CopyFrom(source);

            Art = source.Art;
            IsMitBetrag = source.IsMitBetrag;
            IsMitAuszahlungsbetrag = source.IsMitAuszahlungsbetrag;
            IsMitKostenstellen = source.IsMitKostenstellen;
            IsMitAbteilung = source.IsMitAbteilung;
            IsMitNotizfeld = source.IsMitNotizfeld;
            IsMitReiseziel = source.IsMitReiseziel;
            IsMitReiseart = source.IsMitReiseart;
            IsMitUhrzeit = source.IsMitUhrzeit;

            // Clears and refills the existing list rather than taking over the source's list, so
            // after the copy the two objects hold separate lists. Example: target [5] and source
            // [1, 2] give target [1, 2]. A null list on the source makes AddRange throw
            // ArgumentNullException.
            FkReisekostenStammKostenartLfdNr.Clear();
            FkReisekostenStammKostenartLfdNr.AddRange(source.FkReisekostenStammKostenartLfdNr);
        }

        /// <summary>
        /// Takes the settings from the first element and ignores the rest; a null or empty list
        /// resets through Clear. Example: for a list of three settings, only liste[0] is copied. A
        /// null first element also ends in Clear, through the single-object CopyFrom.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenReisekostenAllgemein> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region ##### PROPERTIES #####
        public eArt Art
        {
            get { return this.art; }
            set { this.SetProperty(ref this.art, value); }
        }

        public bool IsMitKostenstellen
        {
            get { return this.isMitKostenstellen; }
            set { this.SetProperty(ref this.isMitKostenstellen, value); }
        }


        public bool IsMitAbteilung
        {
            get { return this.isMitAbteilung; }
            set { this.SetProperty(ref this.isMitAbteilung, value); }
        }


        public bool IsMitBetrag
        {
            get { return this.isMitBetrag; }
            set { this.SetProperty(ref this.isMitBetrag, value); }
        }

        public bool IsMitNotizfeld
        {
            get { return this.isMitNotizfeld; }
            set { this.SetProperty(ref this.isMitNotizfeld, value); }
        }

        public bool IsMitReiseart
        {
            get { return this.isMitReiseart; }
            set { this.SetProperty(ref this.isMitReiseart, value); }
        }

        public bool IsMitReiseziel
        {
            get { return this.isMitReiseziel; }
            set { this.SetProperty(ref this.isMitReiseziel, value); }
        }

        public bool IsMitAuszahlungsbetrag
        {
            get { return this.isMitAuszahlungsbetrag; }
            set { this.SetProperty(ref this.isMitAuszahlungsbetrag, value); }
        }

        public bool IsMitUhrzeit
        {
            get { return this.isMitUhrzeit; }
            set { this.SetProperty(ref this.isMitUhrzeit, value); }
        }

        /// <summary>
        /// An auto-property, so unlike the other properties its setter does not go through
        /// SetProperty. Adding to or removing from the list passes through no setter at all.
        /// </summary>
        public List<int> FkReisekostenStammKostenartLfdNr { get; set; }




        /// <summary>
        /// Static and rebuilt on every read: each access returns a new list of new DataCombobox
        /// items, so a caller's changes to the entries never reach later reads. Only
        /// BezeichnungDeutsch and BezeichnungEnglisch are filled. The entries follow the
        /// declaration order of eReisebestandteil, one per member.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eReisebestandteil>> TableReisebestandteil
        {
            get
            {

                return new List<DataCombobox<eReisebestandteil>>() {
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Vma,BezeichnungDeutsch=@"Verpflegungsmehraufwand", BezeichnungEnglisch=@"meal allowance"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Hotel,BezeichnungDeutsch=@"Hotel", BezeichnungEnglisch=@"Hotel"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Restaurant,BezeichnungDeutsch=@"Restaurant", BezeichnungEnglisch=@"Restaurant"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Dienstfahrt,BezeichnungDeutsch=@"Dienstfahrt", BezeichnungEnglisch=@"Business trip"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.ErsteTaetigkeitsstaette,BezeichnungDeutsch=@"Fahrt erste Tätigkeitsstaette", BezeichnungEnglisch=@"Travel first place of activity"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Familienheimfahrt,BezeichnungDeutsch=@"Familienheimfahrt", BezeichnungEnglisch=@"Familiy home journey"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Flugreise,BezeichnungDeutsch=@"Flugreise", BezeichnungEnglisch=@"Air travel"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Busfahrt,BezeichnungDeutsch=@"Busfahrt", BezeichnungEnglisch=@"Bus ride"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Mietwagen,BezeichnungDeutsch=@"Mietwagen", BezeichnungEnglisch=@"Rental car"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Taxi,BezeichnungDeutsch=@"Taxi", BezeichnungEnglisch=@"Taxi"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Zugfahrt,BezeichnungDeutsch=@"Zugfahrt", BezeichnungEnglisch=@"Train journey"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.FirmenwagenDienstfahrt,BezeichnungDeutsch=@"Firmenwagen Dienstfahrt", BezeichnungEnglisch=@"Company car business trip"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.FirmenwagenFamilienheimfahrt,BezeichnungDeutsch=@"Firmenwagen Familienheimfahrt", BezeichnungEnglisch=@"Company car familiy home journey"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.FirmenwagenErsteTaetigkeitsstaette,BezeichnungDeutsch=@"Firmenwagen Fahrt erste Tätigkeitsstaette", BezeichnungEnglisch=@"Company car travel first place of activity"},
                    new DataCombobox<eReisebestandteil>(){Wert=eReisebestandteil.Oepnv,BezeichnungDeutsch=@"ÖPNV", BezeichnungEnglisch=@"Local public transport"},
                 };
            }
  
        }


        #endregion


        #region ##### Enums #####


        /// <summary>
        /// Clear sets Reisen, which is also the default value 0.
        /// </summary>
        public enum eArt
        {
            Reisen = 0,
            Verpflegungsmehraufwand = 1,
            Reisebestandteile = 2
        }

        /// <summary>
        /// Members carry explicit negative numbers in three blocks: -1, -11 to -12 and -21 to -32.
        /// TableReisebestandteil lists each member once, so a new member needs its own table entry
        /// to appear there.
        /// </summary>
        public enum eReisebestandteil
        {
            Vma = -1,
            Hotel = -11,
            Restaurant = -12,
            Dienstfahrt = -21,
            ErsteTaetigkeitsstaette = -22,
            Familienheimfahrt = -23,
            Flugreise = -24,
            Busfahrt = -25,
            Mietwagen = -26,
            Taxi = -27,
            Zugfahrt = -28,
            FirmenwagenDienstfahrt = -29,
            FirmenwagenFamilienheimfahrt = -30,
            FirmenwagenErsteTaetigkeitsstaette = -31,
            Oepnv = -32
        }

        #endregion

    }
}
