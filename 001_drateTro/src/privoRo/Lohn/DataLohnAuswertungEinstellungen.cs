/*
 * Holds the settings of one payroll evaluation: its numbers, the evaluation kind, names in five
 * languages, display switches, filter and grouping choices, role numbers, and one optional nested
 * settings object per evaluation kind. The constructor runs Clear, which sets the defaults and
 * creates the four int lists that CopyFrom later refills in place. CopyFrom copies field by field.
 * For each nested object it reuses or creates the object and then calls that object's own
 * CopyFrom. Each nested class pairs CopyFrom with IsModified, which compares it against a snapshot
 * object, and its setters raise an IsModified change notification. Static tables supply choice
 * lists with text keys for combo boxes.
 */
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static privoRo.Lohn.DataLohnAuswertungEinstellungen;

namespace privoRo.Lohn
{
    public partial class DataLohnAuswertungEinstellungen : BindableBase, IDataStammdaten<DataLohnAuswertungEinstellungen>
    {
        /// <summary>
        /// The constructor only calls Clear, so a new object starts exactly like a cleared one.
        /// That means empty filter and role lists, Filter Alle, Gruppierung Keine, Auswertung
        /// Unbekannt, and no nested settings object at all.
        /// </summary>
        public DataLohnAuswertungEinstellungen()
        {
            // Clear must run before any CopyFrom. CopyFrom calls Clear and AddRange on the four
            // lists and would fail on null lists.
            Clear();
        }

        /// <summary>
        /// Resets every field of the outer object. Clear is also what CopyFrom produces for a null
        /// source or an empty or null list. It assigns fresh List instances rather than emptying
        /// the old ones, so code still holding a previous list keeps its old contents. CopyFrom, by
        /// contrast, keeps the list instances and fills them in place.
        /// </summary>
        public void Clear()
        {
            // Both numbers go back to 0. All assignments go through the setters, so bindings are
            // told about each value that actually changes.
            InternetLohnAuswertungEinstellungLfdNr = 0;
            FkMandantLfdNr = 0;
            Auswertung = eAuswertung.Unbekannt;
            // The five names become empty strings rather than null, so BezeichnungGlobal returns
            // an empty string after Clear for every language.
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";

            // Of the display switches, only the Datev employee number starts switched on. All
            // other Anzeige flags of the outer object start off.
            IsAnzeigeMitarbeiternummerDatev = true;
            IsAnzeigeMitarbeiternummerBetrieb = false;
            IsAnzeigeMitarbeitergruppenbezeichnung = false;
            IsAnzeigeMitarbeitergruppennummer = false;
            IsAnzeigeAbteilungszeichnung = false;
            IsAnzeigeAbteilungsnummer = false;

            IsAnzeigeIndividuelleGruppenbezeichnung1 = false;
            IsAnzeigeIndividuelleGruppennummer1 = false;
            IsAnzeigeIndividuelleGruppenbezeichnung2 = false;
            IsAnzeigeIndividuelleGruppennummer2 = false;

            // IsMitarbeiterOhneDatev starts off and, like the switches above, notifies only under
            // its own name.
            IsMitarbeiterOhneDatev = false;

            // With Filter at Alle the three filter lists start empty. Each is a new instance here,
            // which is the precondition CopyFrom relies on when it clears and refills them.
            Filter = eFilter.Alle;
            FilterAbteilungNummer = new List<int>();
            FilterMitarbeiterNummer = new List<int>();
            FilterMitarbeiterGruppe = new List<int>();

            // Keine is also the value 0 of eGruppierung, so a cleared object and one whose field
            // was never set hold the same grouping.
            Gruppierung = eGruppierung.Keine;

            // ZugriffRollen starts as an empty list of int role numbers. It is copied, never
            // shared, by CopyFrom.
            ZugriffRollen = new List<int>();

            // Every nested settings object, including GrafikWohnort, is dropped to null. CopyFrom
            // only recreates the ones for which the source has an object. A cleared object
            // therefore carries settings for no evaluation kind.
            Krankheitstage = null;
            Mitarbeiterliste = null;
            MitarbeiterIndividuelleFelder = null;
            GrafikAlter = null;
            GrafikBetriebszugehoerigkeit = null;
            GrafikLohnentwicklung = null;
            Lohnentwicklung = null;
            LohnExport = null;
            MitarbeiterFehlzeiten = null;
            Urlaubsliste = null;
            GrafikWohnort = null;
        }

        /// <summary>
        /// Each member has an explicit number, so inserting or reordering lines does not shift
        /// existing values. Unbekannt is 0, which is both what Clear sets and the default of an
        /// enum field that was never assigned.
        /// </summary>
        public enum eAuswertung
        {
            Unbekannt = 0,
            Krankheitstage = 1,
            Mitarbeiterliste = 2,
            GrafikAlter = 3,
            GrafikBetriebszugehoerigkeit = 4,
            GrafikLohnentwicklung = 5,
            GrafikWohnort = 6,
            RalrotecMitarbeiterliste = 7,
            Lohnentwicklung = 8,
            LohnExport = 9,
            Urlaubsliste = 10,
            MitarbeiterIndividuelleFelder = 11,
            MitarbeiterFehlzeiten = 12,
            Lohnabweichung = 13,
            LordeNixUrlaub = 14,
            Urlaubsrueckstellung = 15,
            ReisekostenAllgemein = 16,
            FibuAbstimmung = 17,
            FehlzeitenSonderauswertung = 18,
        }

        /// <summary>
        /// Makes this object match source. A null source clears this object instead of throwing.
        /// Scalars are assigned through their setters, so notifications fire only for values that
        /// differ. The four int lists keep their instances and receive the source's elements. Each
        /// nested settings object follows one pattern: null in the source gives null here;
        /// otherwise the existing object is reused, or a new one is made, and then filled by its
        /// own CopyFrom.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungen source)
        {
            if (source == null)
            {
                // The early return skips all copying. The result is the same defaults the
                // constructor gives.
                Clear();
                return;
            }

            // The number, FkMandantLfdNr and the five names are copied first. The name setters
            // also announce BezeichnungGlobal for each name that changes.
            InternetLohnAuswertungEinstellungLfdNr = source.InternetLohnAuswertungEinstellungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            // Setting Auswertung raises the extra IsGruppierungVisible notification only if the
            // evaluation kind differs from the current one.
            Auswertung = source.Auswertung;
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;
            Gruppierung = source.Gruppierung;

            // The ten display switches are plain bools copied one to one. None of them depends on
            // another.
            IsAnzeigeMitarbeiternummerDatev = source.IsAnzeigeMitarbeiternummerDatev;
            IsAnzeigeMitarbeiternummerBetrieb = source.IsAnzeigeMitarbeiternummerBetrieb;
            IsAnzeigeMitarbeitergruppenbezeichnung = source.IsAnzeigeMitarbeitergruppenbezeichnung;
            IsAnzeigeMitarbeitergruppennummer = source.IsAnzeigeMitarbeitergruppennummer;
            IsAnzeigeAbteilungszeichnung = source.IsAnzeigeAbteilungszeichnung;
            IsAnzeigeAbteilungsnummer = source.IsAnzeigeAbteilungsnummer;

            IsAnzeigeIndividuelleGruppenbezeichnung1 = source.IsAnzeigeIndividuelleGruppenbezeichnung1;
            IsAnzeigeIndividuelleGruppennummer1 = source.IsAnzeigeIndividuelleGruppennummer1;
            IsAnzeigeIndividuelleGruppenbezeichnung2 = source.IsAnzeigeIndividuelleGruppenbezeichnung2;
            IsAnzeigeIndividuelleGruppennummer2 = source.IsAnzeigeIndividuelleGruppennummer2;

            IsMitarbeiterOhneDatev = source.IsMitarbeiterOhneDatev;

            // Filter is copied before the filter lists. Nothing in this method reads Filter
            // afterwards, so the order has no effect on the result.
            Filter = source.Filter;

            // Clear then AddRange keeps this object's list instance, so a caller holding
            // FilterAbteilungNummer sees the new contents. The source list must not be null, or
            // AddRange throws ArgumentNullException. The list here must not be null either.
            FilterAbteilungNummer.Clear();
            FilterAbteilungNummer.AddRange(source.FilterAbteilungNummer);

            // Same in-place refill as above. Example: a target holding [4, 9] and a source holding
            // [12] end with [12] in the target's original list object.
            FilterMitarbeiterNummer.Clear();
            FilterMitarbeiterNummer.AddRange(source.FilterMitarbeiterNummer);

            FilterMitarbeiterGruppe.Clear();
            FilterMitarbeiterGruppe.AddRange(source.FilterMitarbeiterGruppe);

            // Role numbers are refilled the same way. Example: source [3, 7] into a target holding
            // [1] leaves the target with [3, 7] in the same list object. A List raises no change
            // notification, so bindings to ZugriffRollen are not told.
            ZugriffRollen.Clear();
            ZugriffRollen.AddRange(source.ZugriffRollen);

            // A null nested object in the source removes the one here. After the copy, both
            // objects carry nested settings for the same evaluation kinds.
            if (source.Krankheitstage == null)
                Krankheitstage = null;
            else
            {
                // An existing Krankheitstage object is kept and overwritten rather than replaced,
                // so code already holding it sees the copied values, and the outer setter does not
                // fire. A new one is created only when this side had none. Its constructor
                // defaults are then overwritten by CopyFrom.
                if (Krankheitstage == null)
                    Krankheitstage = new DataEinstellungenKrankheitstage();
                Krankheitstage.CopyFrom(source.Krankheitstage);
            }

            // The same null-or-reuse pattern applies to the employee list settings.
            if (source.Mitarbeiterliste == null)
                Mitarbeiterliste = null;
            else
            {
                if (Mitarbeiterliste == null)
                    Mitarbeiterliste = new DataEinstellungenMitarbeiterliste();
                // The nested CopyFrom copies twenty switches and refills its Guid list in place.
                Mitarbeiterliste.CopyFrom(source.Mitarbeiterliste);
            }

            // The individual-fields settings hold a single switch, so reusing or creating the
            // object only matters for who holds the reference.
            if (source.MitarbeiterIndividuelleFelder == null)
                MitarbeiterIndividuelleFelder = null;
            else
            {
                if (MitarbeiterIndividuelleFelder == null)
                    MitarbeiterIndividuelleFelder = new DataEinstellungenMitarbeiterIndividuelleFelder();
                MitarbeiterIndividuelleFelder.CopyFrom(source.MitarbeiterIndividuelleFelder);
            }            

            // The wage development settings follow the same pattern. Their nested CopyFrom also
            // refills a Guid list in place.
            if (source.Lohnentwicklung == null)
                Lohnentwicklung = null;
            else
            {
                if (Lohnentwicklung == null)
                    Lohnentwicklung = new DataEinstellungenLohnentwicklung();
                Lohnentwicklung.CopyFrom(source.Lohnentwicklung);
            }

            // The nested CopyFrom for the age chart copies each step into a new DataWertFarbe, so
            // the two objects do not share step items.
            if (source.GrafikAlter == null)
                GrafikAlter = null;
            else
            {
                if (GrafikAlter == null)
                    GrafikAlter = new DataEinstellungenGrafikAlter();
                GrafikAlter.CopyFrom(source.GrafikAlter);
            }

            // The nested CopyFrom for the company-tenure chart also copies steps into new items.
            if (source.GrafikBetriebszugehoerigkeit == null)
                GrafikBetriebszugehoerigkeit = null;
            else
            {
                if (GrafikBetriebszugehoerigkeit == null)
                    GrafikBetriebszugehoerigkeit = new DataEinstellungenGrafikBetriebszugehoerigkeit();
                GrafikBetriebszugehoerigkeit.CopyFrom(source.GrafikBetriebszugehoerigkeit);
            }

            // Unlike the two charts above, the nested CopyFrom for GrafikLohnentwicklung adds the
            // source's DataWertFarbe items themselves. After this call, both objects hold the same
            // item instances in their category lists.
            if (source.GrafikLohnentwicklung == null)
                GrafikLohnentwicklung = null;
            else
            {
                if (GrafikLohnentwicklung == null)
                    GrafikLohnentwicklung = new DataEinstellungenGrafikLohnentwicklung();
                GrafikLohnentwicklung.CopyFrom(source.GrafikLohnentwicklung);
            }

            // LohnExport holds only dates and numbers, so its nested copy has no list to refill.
            if (source.LohnExport == null)
                LohnExport = null;
            else
            {
                if (LohnExport == null)
                    LohnExport = new DataEinstellungenLohnExport();
                LohnExport.CopyFrom(source.LohnExport);
            }

            // The holiday list settings hold two dates and one switch, copied through the nested
            // CopyFrom.
            if (source.Urlaubsliste == null)
                Urlaubsliste = null;
            else
            {
                if (Urlaubsliste == null)
                    Urlaubsliste = new DataEinstellungenUrlaubsliste();
                Urlaubsliste.CopyFrom(source.Urlaubsliste);
            }

            // The absence settings for employees hold one switch, handled by the same
            // null-or-reuse pattern.
            if (source.MitarbeiterFehlzeiten == null)
                MitarbeiterFehlzeiten = null;
            else
            {
                if (MitarbeiterFehlzeiten == null)
                    MitarbeiterFehlzeiten = new DataEinstellungenMitarbeiterFehlzeiten();
                MitarbeiterFehlzeiten.CopyFrom(source.MitarbeiterFehlzeiten);
            }
            // The whole source is passed to CopyGrafikWohnortUndShadowCopy only after every other
            // field is in place. GrafikWohnort is not assigned anywhere else in this method.
            CopyGrafikWohnortUndShadowCopy(source);
        }

        /// <summary>
        /// Copies only the first element of the list and ignores the rest. Example: a list of three
        /// settings copies liste[0], and liste[1] and liste[2] have no effect. A null or empty list
        /// gives the same result as Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // If liste[0] is itself null, the single-object CopyFrom clears this object. The
            // result is then the same as for an empty list.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Numbers 0 to 5, with Alle (0) as the Clear default. The display order in TableFilter
        /// differs from these numbers, so code must compare the enum values, not positions in the
        /// table.
        /// </summary>
        public enum eFilter
        {
            Alle = 0,
            Mitarbeiter = 1,
            Mitarbeitergruppen = 2,
            Abteilungen = 3,
            IndividuelleGruppe1 = 4,
            IndividuelleGruppe2 = 5
        }

        /// <summary>
        /// Numbers 0 to 4, with Keine as the Clear default. eFilter and eGruppierung share member
        /// names but not numbers: Abteilungen is 3 in eFilter but 2 here. Casting
        /// eFilter.Abteilungen to eGruppierung by number therefore gives IndividuelleGruppe1.
        /// </summary>
        public enum eGruppierung
        {
            Keine = 0,
            Mitarbeitergruppen = 1,
            Abteilungen = 2,
            IndividuelleGruppe1 = 3,
            IndividuelleGruppe2 = 4,
        }

        /// <summary>
        /// The expression body builds a new collection with new items on every read, so callers
        /// never share or change one list. The entries come in a fixed order: Keine, Abteilungen,
        /// Mitarbeitergruppen, then the two individual groups. This differs from the enum order,
        /// where Mitarbeitergruppen is 1 and Abteilungen is 2. BezeichnungKey holds a text key, not
        /// display text.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static ObservableCollection<DataCombobox<eGruppierung>> TableGruppierung => new ObservableCollection<DataCombobox<eGruppierung>> {
            new DataCombobox<eGruppierung>{ Wert = eGruppierung.Keine, BezeichnungKey = "Combobox-Keine"},
            new DataCombobox<eGruppierung>{ Wert = eGruppierung.Abteilungen, BezeichnungKey = "Combobox-Abteilungen"},
            new DataCombobox<eGruppierung>{ Wert = eGruppierung.Mitarbeitergruppen, BezeichnungKey = "Combobox-Mitarbeitergruppen"},
            new DataCombobox<eGruppierung>{ Wert = eGruppierung.IndividuelleGruppe1, BezeichnungKey = "Combobox-IndividuelleGruppe1" },
            new DataCombobox<eGruppierung>{ Wert = eGruppierung.IndividuelleGruppe2, BezeichnungKey = "Combobox-IndividuelleGruppe2" },
        };

        /// <summary>
        /// Pairs a value with a colour string and notifies bindings when either changes. Ordering
        /// uses Wert only. The chart settings rely on that ordering to sort their step lists before
        /// comparing them.
        /// </summary>
        public class DataWertFarbe<T> : BindableBase, IComparable<DataWertFarbe<T>>
        {
            private T wert;
            private string farbe;

            /// <summary>
            /// Leaves Wert at default(T), for example 0 for decimal. Farbe gets a fixed default
            /// string, so it is not null even when no colour is given.
            /// </summary>
            public DataWertFarbe() 
            {
                Farbe = "#00000000";
            }

            /// <summary>
            /// Used by the chart CopyFrom methods to duplicate an item. The new instance carries
            /// the same Wert and Farbe but is a separate object with its own notifications.
            /// </summary>
            public DataWertFarbe(T wert, string farbe) 
            {
                Wert = wert;
                Farbe = farbe;
            }

            /// <summary>
            /// Compares by Wert alone, so Farbe never affects order. Wert is cast to the
            /// non-generic IComparable: a T that does not implement it throws InvalidCastException,
            /// and a null obj throws NullReferenceException on obj.Wert. Example with decimal: a
            /// step with Wert 30 against one with Wert 50 gives a negative result, so the 30 step
            /// sorts first.
            /// </summary>
            public int CompareTo(DataWertFarbe<T> obj)
            {
                return ((IComparable)Wert).CompareTo(obj.Wert);
            }

            /// <summary>
            /// Both setters go through SetProperty, which raises PropertyChanged only when the
            /// value differs. Unlike the settings classes, no IsModified notification is raised
            /// here.
            /// </summary>
            public T Wert { get { return wert; } set { SetProperty(ref wert, value); } }
            public string Farbe { get { return farbe; } set { SetProperty(ref farbe, value); } }
        }

        /// <summary>
        /// Holds one switch, which starts true. IsModified treats a missing snapshot as a change
        /// and otherwise compares only that switch.
        /// </summary>
        public class DataEinstellungenMitarbeiterIndividuelleFelder : BindableBase
        {
            private bool isNurAktiveMitarbeiter;

            public DataEinstellungenMitarbeiterIndividuelleFelder()
            {
                IsNurAktiveMitarbeiter = true;
            }

            internal bool IsModified(DataEinstellungenMitarbeiterIndividuelleFelder shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                // Example: true here and false in the snapshot gives true. Equal values give
                // false.
                return !(IsNurAktiveMitarbeiter == shadowCopy.IsNurAktiveMitarbeiter);
            }

            /// <summary>
            /// source must not be null, or this throws NullReferenceException. The outer CopyFrom
            /// calls it only after checking the source's nested object for null.
            /// </summary>
            internal void CopyFrom(DataEinstellungenMitarbeiterIndividuelleFelder source)
            {
                IsNurAktiveMitarbeiter = source.IsNurAktiveMitarbeiter;
            }

            /// <summary>
            /// The extra IsModified notification is raised only when SetProperty reports a real
            /// change. Bindings to that name are then told to re-check, and assigning the same
            /// value again raises nothing.
            /// </summary>
            public bool IsNurAktiveMitarbeiter { get { return isNurAktiveMitarbeiter; } set { if (SetProperty(ref isNurAktiveMitarbeiter, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Same shape as DataEinstellungenMitarbeiterIndividuelleFelder: one switch, true by
        /// default, compared and copied on its own.
        /// </summary>
        public class DataEinstellungenMitarbeiterFehlzeiten : BindableBase
        {
            private bool isNurAktiveMitarbeiter;

            public DataEinstellungenMitarbeiterFehlzeiten()
            {
                IsNurAktiveMitarbeiter = true;
            }

            /// <summary>
            /// A null snapshot counts as changed. Otherwise the result is true only when the switch
            /// differs.
            /// </summary>
            internal bool IsModified(DataEinstellungenMitarbeiterFehlzeiten shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                return !(IsNurAktiveMitarbeiter == shadowCopy.IsNurAktiveMitarbeiter);
            }

            /// <summary>
            /// source must not be null. The single value goes through the setter and notifies only
            /// if it changes.
            /// </summary>
            internal void CopyFrom(DataEinstellungenMitarbeiterFehlzeiten source)
            {
                IsNurAktiveMitarbeiter = source.IsNurAktiveMitarbeiter;
            }

            public bool IsNurAktiveMitarbeiter { get { return isNurAktiveMitarbeiter; } set { if (SetProperty(ref isNurAktiveMitarbeiter, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Holds a date range, three output switches, a LfdNr number and a list of selected key
        /// numbers. The dates are stored as given, and nothing in the class ties VonDatum and
        /// BisDatum together.
        /// </summary>
        public class DataEinstellungenKrankheitstage : BindableBase
        {
            private DateTime vonDatum;
            private DateTime bisDatum;
            private bool isEinzelwerteAusgeben;
            private bool isStundenAusgeben;
            private bool isTageAusgeben;
            private int lohnFehlzeitenLfdNr;


            public DataEinstellungenKrankheitstage()
            {
                // Both dates start at DateTime.MinValue, so two fresh objects compare equal in
                // IsModified.
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                IsEinzelwerteAusgeben = false;
                // Hours and days output both start on, and single values start off.
                IsStundenAusgeben = true;
                IsTageAusgeben = true;
                LohnFehlzeitenLfdNr = 0;
                // The key list is created here and must stay non-null. IsModified sorts it, and
                // CopyFrom clears and refills it.
                AusfallschluesselAusgewaehlt = new List<int>();
            }

            internal bool IsModified(DataEinstellungenKrankheitstage shadowCopy)
            {
                // With no snapshot to compare against, the settings count as changed.
                if (shadowCopy == null)
                    return true;
                // Returns true at the first differing field, because || stops evaluating after
                // that. The key lists are compared sorted, so order does not matter but duplicates
                // do: [5, 2] equals [2, 5], while [2, 2, 5] differs from [2, 5]. A null list on
                // either side makes OrderBy throw ArgumentNullException.
                if (
                    VonDatum != shadowCopy.VonDatum ||
                    BisDatum != shadowCopy.BisDatum ||
                    IsEinzelwerteAusgeben != shadowCopy.IsEinzelwerteAusgeben ||
                    IsStundenAusgeben != shadowCopy.IsStundenAusgeben ||
                    IsTageAusgeben != shadowCopy.IsTageAusgeben ||
                    LohnFehlzeitenLfdNr != shadowCopy.LohnFehlzeitenLfdNr ||
                    !AusfallschluesselAusgewaehlt.OrderBy(t => t).SequenceEqual(shadowCopy.AusfallschluesselAusgewaehlt.OrderBy(t => t))
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// Scalars go through their setters, so each changed field raises its own IsModified
            /// notification. source must not be null.
            /// </summary>
            internal void CopyFrom(DataEinstellungenKrankheitstage source)
            {
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                IsEinzelwerteAusgeben = source.IsEinzelwerteAusgeben;
                IsStundenAusgeben = source.IsStundenAusgeben;
                IsTageAusgeben = source.IsTageAusgeben;
                LohnFehlzeitenLfdNr = source.LohnFehlzeitenLfdNr;
                // AusfallschluesselAusgewaehlt is a plain List, so Clear and AddRange keep the
                // instance but raise no notification. Only the scalar setters notify.
                AusfallschluesselAusgewaehlt.Clear();
                AusfallschluesselAusgewaehlt.AddRange(source.AusfallschluesselAusgewaehlt);
            }
            
            /// <summary>
            /// Each scalar setter raises IsModified only when SetProperty reports a change.
            /// Assigning the same date again raises nothing.
            /// </summary>
            public DateTime VonDatum { 
                get { return vonDatum; } 
                set { if (SetProperty(ref vonDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime BisDatum {
                get { return bisDatum; } 
                set { if (SetProperty(ref bisDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsEinzelwerteAusgeben {
                get { return isEinzelwerteAusgeben; } 
                set { if (SetProperty(ref isEinzelwerteAusgeben, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsStundenAusgeben {
                get { return isStundenAusgeben; }
                set { if (SetProperty(ref isStundenAusgeben, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsTageAusgeben {
                get { return isTageAusgeben; } 
                set { if (SetProperty(ref isTageAusgeben, value)) { OnPropertyChanged("IsModified"); } } }
            /// <summary>
            /// An auto-property with no notification. Replacing the list or editing its contents is
            /// noticed only when IsModified is called.
            /// </summary>
            public List<int> AusfallschluesselAusgewaehlt { get; set; }
            public int LohnFehlzeitenLfdNr { 
                get { return lohnFehlzeitenLfdNr; } 
                set { if (SetProperty(ref lohnFehlzeitenLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
        }
        /// <summary>
        /// Display switches for the employee list, plus the Guid ids of selected individual fields.
        /// Only IsErsteintrittsdatumVerwenden, IsNurAktiveMitarbeiter and IsAnzeigeProbezeit start
        /// true.
        /// </summary>
        public class DataEinstellungenMitarbeiterliste : BindableBase
        {
            private bool isNurAktiveMitarbeiter;
            private bool isErsteintrittsdatumVerwenden;
            private bool isAnzeigeProbezeit;
            private bool isAnzeigeEmail;
            private bool isAnzeigeHandy;
            private bool isAnzeigeBeruf;
            private bool isAnzeigeAlter;
            private bool isAnzeigeBetriebszugehoerigkeit;
            private bool isAnzeigeArbeitserlaubnis;
            private bool isAnzeigeAufenthaltserlaubnis;
            private bool isAnzeigeStudienbescheinigung;
            private bool isAnzeigeA1;
            private bool isAnzeigeSteuerId;
            private bool isAnzeigeSaisonarbeitskraft;
            private bool isAnzeigeStaatsangehoerigkeit;
            private bool isAnzeigeGeschlecht;
            private bool isAnzeigeFibugruppe;
            private bool isAnzeigeKostenstelle;
            private bool isAnzeigeKostenstelleBezeichnung;

            public DataEinstellungenMitarbeiterliste()
            {
                IsErsteintrittsdatumVerwenden = true;
                IsNurAktiveMitarbeiter = true;
                IsAnzeigeProbezeit = true;
                IsAnzeigeEmail = false;
                IsAnzeigeHandy = false;
                IsAnzeigeBeruf = false;
                IsAnzeigeAlter = false;
                IsAnzeigeBetriebszugehoerigkeit = false;
                IsAnzeigeArbeitserlaubnis = false;
                IsAnzeigeAufenthaltserlaubnis = false;
                IsAnzeigeStudienbescheinigung = false;
                IsAnzeigeA1 = false;
                IsAnzeigeStaatsangehoerigkeit = false;
                IsAnzeigeGeschlecht = false;
                IsAnzeigeFibugruppe = false;
                IsAnzeigeKostenstelle = false;
                IsAnzeigeKostenstelleBezeichnung = false;
                IsAnzeigeSteuerId = false;
                IsAnzeigeSaisonarbeitskraft = false;
                IsAnzeigeMitarbeiteranzahlHgb = false;
                // IndividuelleFelder must not be null, because IsModified sorts it and CopyFrom
                // refills it in place.
                IndividuelleFelder = new List<Guid>();
            }

            internal bool IsModified(DataEinstellungenMitarbeiterliste shadowCopy)
            {
                // A missing snapshot counts as changed.
                if (shadowCopy == null)
                    return true;
                // Compares each of the twenty switches, then the Guid lists sorted, so the same
                // ids in another order count as unchanged. A switch added to the class has to
                // appear here and in CopyFrom, or changes to it are neither detected nor copied.
                if (
                    IsErsteintrittsdatumVerwenden != shadowCopy.IsErsteintrittsdatumVerwenden ||
                    IsNurAktiveMitarbeiter != shadowCopy.IsNurAktiveMitarbeiter ||
                    IsAnzeigeProbezeit != shadowCopy.IsAnzeigeProbezeit ||
                    IsAnzeigeEmail != shadowCopy.IsAnzeigeEmail ||
                    IsAnzeigeHandy != shadowCopy.IsAnzeigeHandy ||
                    IsAnzeigeBeruf != shadowCopy.IsAnzeigeBeruf ||
                    IsAnzeigeAlter != shadowCopy.IsAnzeigeAlter ||
                    IsAnzeigeBetriebszugehoerigkeit != shadowCopy.IsAnzeigeBetriebszugehoerigkeit ||
                    IsAnzeigeArbeitserlaubnis != shadowCopy.IsAnzeigeArbeitserlaubnis ||
                    IsAnzeigeAufenthaltserlaubnis != shadowCopy.IsAnzeigeAufenthaltserlaubnis ||
                    IsAnzeigeStudienbescheinigung != shadowCopy.IsAnzeigeStudienbescheinigung ||
                    IsAnzeigeA1 != shadowCopy.IsAnzeigeA1 ||
                    IsAnzeigeStaatsangehoerigkeit != shadowCopy.IsAnzeigeStaatsangehoerigkeit ||
                    IsAnzeigeFibugruppe != shadowCopy.IsAnzeigeFibugruppe ||
                    IsAnzeigeKostenstelle != shadowCopy.IsAnzeigeKostenstelle ||
                    IsAnzeigeKostenstelleBezeichnung != shadowCopy.IsAnzeigeKostenstelleBezeichnung ||
                    IsAnzeigeGeschlecht != shadowCopy.IsAnzeigeGeschlecht ||
                    IsAnzeigeSteuerId != shadowCopy.IsAnzeigeSteuerId ||
                    IsAnzeigeSaisonarbeitskraft != shadowCopy.IsAnzeigeSaisonarbeitskraft ||
                    IsAnzeigeMitarbeiteranzahlHgb != shadowCopy.IsAnzeigeMitarbeiteranzahlHgb ||
                    !IndividuelleFelder.OrderBy(t => t).SequenceEqual(shadowCopy.IndividuelleFelder.OrderBy(t => t))
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// Copies the twenty switches through their setters, then refills IndividuelleFelder in
            /// place with the source's ids. source must not be null.
            /// </summary>
            internal void CopyFrom(DataEinstellungenMitarbeiterliste source)
            {
                IsErsteintrittsdatumVerwenden = source.IsErsteintrittsdatumVerwenden;
                IsNurAktiveMitarbeiter = source.IsNurAktiveMitarbeiter;
                IsAnzeigeProbezeit = source.IsAnzeigeProbezeit;
                IsAnzeigeEmail = source.IsAnzeigeEmail;
                IsAnzeigeHandy = source.IsAnzeigeHandy;
                IsAnzeigeBeruf = source.IsAnzeigeBeruf;
                IsAnzeigeAlter = source.IsAnzeigeAlter;
                IsAnzeigeBetriebszugehoerigkeit = source.IsAnzeigeBetriebszugehoerigkeit;
                IsAnzeigeArbeitserlaubnis = source.IsAnzeigeArbeitserlaubnis;
                IsAnzeigeAufenthaltserlaubnis = source.IsAnzeigeAufenthaltserlaubnis;
                IsAnzeigeStudienbescheinigung = source.IsAnzeigeStudienbescheinigung;
                IsAnzeigeA1 = source.IsAnzeigeA1;
                IsAnzeigeStaatsangehoerigkeit = source.IsAnzeigeStaatsangehoerigkeit;
                IsAnzeigeGeschlecht = source.IsAnzeigeGeschlecht;
                IsAnzeigeFibugruppe = source.IsAnzeigeFibugruppe;
                IsAnzeigeKostenstelle = source.IsAnzeigeKostenstelle;
                IsAnzeigeKostenstelleBezeichnung = source.IsAnzeigeKostenstelleBezeichnung;
                IsAnzeigeSteuerId = source.IsAnzeigeSteuerId;
                IsAnzeigeSaisonarbeitskraft = source.IsAnzeigeSaisonarbeitskraft;
                IsAnzeigeMitarbeiteranzahlHgb = source.IsAnzeigeMitarbeiteranzahlHgb;
                // The Guid list keeps its instance. Example: a target with ids [a, b] and a source
                // with [c] ends with [c] in the target's original list.
                IndividuelleFelder.Clear();
                IndividuelleFelder.AddRange(source.IndividuelleFelder);
            }

            /// <summary>
            /// Every switch in this class notifies IsModified only on a real change, so bulk
            /// copying raises one notification per field that differs.
            /// </summary>
            public bool IsNurAktiveMitarbeiter { get { return isNurAktiveMitarbeiter; } set {  if ( SetProperty(ref isNurAktiveMitarbeiter, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsErsteintrittsdatumVerwenden { get { return isErsteintrittsdatumVerwenden; } set { if (SetProperty(ref isErsteintrittsdatumVerwenden, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeProbezeit { get { return isAnzeigeProbezeit; } set { if (SetProperty(ref isAnzeigeProbezeit, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeEmail { get { return isAnzeigeEmail; } set {  if( SetProperty(ref isAnzeigeEmail, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeHandy { get { return isAnzeigeHandy; } set { if (SetProperty(ref isAnzeigeHandy, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeBeruf { get { return isAnzeigeBeruf; } set { if (SetProperty(ref isAnzeigeBeruf, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeAlter { get { return isAnzeigeAlter; } set { if (SetProperty(ref isAnzeigeAlter, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeBetriebszugehoerigkeit { get { return isAnzeigeBetriebszugehoerigkeit; } set { if (SetProperty(ref isAnzeigeBetriebszugehoerigkeit, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeArbeitserlaubnis { get { return isAnzeigeArbeitserlaubnis; } set { if (SetProperty(ref isAnzeigeArbeitserlaubnis, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeAufenthaltserlaubnis { get { return isAnzeigeAufenthaltserlaubnis; } set { if (SetProperty(ref isAnzeigeAufenthaltserlaubnis, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeStudienbescheinigung { get { return isAnzeigeStudienbescheinigung; } set { if (SetProperty(ref isAnzeigeStudienbescheinigung, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeA1 { get { return isAnzeigeA1; } set { if (SetProperty(ref isAnzeigeA1, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeSteuerId { get { return isAnzeigeSteuerId; } set { if (SetProperty(ref isAnzeigeSteuerId, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeSaisonarbeitskraft { get { return isAnzeigeSaisonarbeitskraft; } set { if (SetProperty(ref isAnzeigeSaisonarbeitskraft, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeStaatsangehoerigkeit { get { return isAnzeigeStaatsangehoerigkeit; } set { if (SetProperty(ref isAnzeigeStaatsangehoerigkeit, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeGeschlecht { get { return isAnzeigeGeschlecht; } set { if (SetProperty(ref isAnzeigeGeschlecht, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeFibugruppe { get { return isAnzeigeFibugruppe; } set { if (SetProperty(ref isAnzeigeFibugruppe, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeKostenstelle { get { return isAnzeigeKostenstelle; } set { if (SetProperty(ref isAnzeigeKostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeKostenstelleBezeichnung { get { return isAnzeigeKostenstelleBezeichnung; } set { if (SetProperty(ref isAnzeigeKostenstelleBezeichnung, value)) { OnPropertyChanged("IsModified"); } } }
            /// <summary>
            /// Declared next to its property rather than with the other fields, but it behaves like
            /// them and is included in IsModified and CopyFrom.
            /// </summary>
            private bool _isAnzeigeMitarbeiteranzahlHgb;
            public bool IsAnzeigeMitarbeiteranzahlHgb { get { return _isAnzeigeMitarbeiteranzahlHgb; } set { if (SetProperty(ref _isAnzeigeMitarbeiteranzahlHgb, value)) { OnPropertyChanged("IsModified"); } } }

            /// <summary>
            /// No notification for this list. IsModified compares its contents sorted.
            /// </summary>
            public List<Guid> IndividuelleFelder { get; set; }
        }
        /// <summary>
        /// A date range and a switch for the first entry date. IsUseErsteintritt starts true and
        /// the dates start at DateTime.MinValue. There is no list, so copying and comparing are
        /// plain field by field.
        /// </summary>
        public class DataEinstellungenUrlaubsliste : BindableBase
        {
            private bool isUseErsteintritt;
            private DateTime vonDatum;
            private DateTime bisDatum;

            public DataEinstellungenUrlaubsliste()
            {
                IsUseErsteintritt = true;
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
            }

            internal bool IsModified(DataEinstellungenUrlaubsliste shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                // Example: a snapshot with equal dates but IsUseErsteintritt false, against true
                // here, returns true.
                if (
                    VonDatum != shadowCopy.VonDatum ||
                    BisDatum != shadowCopy.BisDatum ||
                    IsUseErsteintritt != shadowCopy.IsUseErsteintritt
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// source must not be null. All three values go through their setters.
            /// </summary>
            internal void CopyFrom(DataEinstellungenUrlaubsliste source)
            {
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                IsUseErsteintritt = source.IsUseErsteintritt;
            }

            public bool IsUseErsteintritt { get { return isUseErsteintritt; } set { if (SetProperty(ref isUseErsteintritt, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime VonDatum { get { return vonDatum; } set { if (SetProperty(ref vonDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime BisDatum { get { return bisDatum; } set { if (SetProperty(ref bisDatum, value)) { OnPropertyChanged("IsModified"); } } }
        }
        /// <summary>
        /// The largest settings group: a date range, three LfdNr numbers, switches for columns and
        /// output form, and a list of individual field ids. Everything starts off, at 0 or at
        /// DateTime.MinValue, and the Guid list starts empty.
        /// </summary>
        public class DataEinstellungenLohnentwicklung : BindableBase
        {
            private DateTime vonDatum;
            private DateTime bisDatum;
            private int lohnAggregationLfdNr;
            private int lohnStundenlohnAggregationKategorieLfdNr;
            private bool isExportZeilenweise;
            private bool isAnzeigeBeruf;
            private bool isStundenlohn01Anzeigen;
            private bool isStundenlohn02Anzeigen;
            private bool isStundenlohn03Anzeigen;
            private bool isStundenlohn04Anzeigen;
            private bool isPersonengrupenschluesselAnzeigen;
            private bool isBerechnetenStundenlohnAnzeigen;
            private bool isBerechnetenStundenlohnMitFaktorAnzeigen;
            private bool isArbeitszeitAnzeigen;
            private int lohnFehlzeitenKategorieLfdNr;
            private bool isAggregierteWerte;
            private bool isAnzeigeAlter;
            private bool isAnzeigeBetriebszugehoerigkeit;
            private bool isAnzeigeGeschlecht;
            private bool isAnzeigeEffektivkosten;
            private bool isAnzeigeVollzeitaequivalent;
            private bool isAnzeigeKostenstelle;
            private bool isAnzeigeFibuGruppennummer;

            public DataEinstellungenLohnentwicklung()
            {
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                LohnAggregationLfdNr = 0;
                IsExportZeilenweise = false;
                IsAggregierteWerte = false;
                LohnFehlzeitenKategorieLfdNr = 0;
                LohnStundenlohnAggregationKategorieLfdNr = 0;
                IsStundenlohn01Anzeigen = false;
                IsStundenlohn02Anzeigen = false;
                IsStundenlohn03Anzeigen = false;
                IsStundenlohn04Anzeigen = false;
                IsAnzeigeBeruf = false;
                IsAnzeigeAlter = false;
                IsAnzeigeBetriebszugehoerigkeit = false;
                IsAnzeigeGeschlecht = false;
                IsAnzeigeEffektivkosten = false;
                IsAnzeigeVollzeitaequivalent = false;
                IsAnzeigeKostenstelle = false;
                IsAnzeigeFibuGruppennummer = false;
                IsArbeitszeitAnzeigen = false;
                IsBerechnetenStundenlohnMitFaktorAnzeigen = false;
                IsBerechnetenStundenlohnAnzeigen = false;
                IsPersonengrupenschluesselAnzeigen = false;
                // The Guid list must stay non-null, because IsModified sorts it and CopyFrom
                // refills it.
                IndividuelleFelder = new List<Guid>();
            }

            internal bool IsModified(DataEinstellungenLohnentwicklung shadowCopy)
            {
                // A missing snapshot counts as changed.
                if (shadowCopy == null)
                    return true;
                // Scalars are checked first, then the Guid lists sorted. Example:
                // LohnAggregationLfdNr 4 here and 0 in the snapshot returns true at the first
                // test, without looking at the remaining fields.
                if (
                    LohnAggregationLfdNr != shadowCopy.LohnAggregationLfdNr ||
                    VonDatum != shadowCopy.VonDatum ||
                    BisDatum != shadowCopy.BisDatum ||
                    IsExportZeilenweise != shadowCopy.IsExportZeilenweise ||
                    LohnFehlzeitenKategorieLfdNr != shadowCopy.LohnFehlzeitenKategorieLfdNr ||
                    LohnStundenlohnAggregationKategorieLfdNr != shadowCopy.LohnStundenlohnAggregationKategorieLfdNr ||
                    IsAnzeigeBeruf != shadowCopy.IsAnzeigeBeruf ||
                    IsStundenlohn01Anzeigen != shadowCopy.IsStundenlohn01Anzeigen ||
                    IsStundenlohn02Anzeigen != shadowCopy.IsStundenlohn02Anzeigen ||
                    IsStundenlohn03Anzeigen != shadowCopy.IsStundenlohn03Anzeigen ||
                    IsStundenlohn04Anzeigen != shadowCopy.IsStundenlohn04Anzeigen ||
                    IsAggregierteWerte != shadowCopy.IsAggregierteWerte ||
                    IsAnzeigeAlter != shadowCopy.IsAnzeigeAlter ||
                    IsAnzeigeKostenstelle != shadowCopy.IsAnzeigeKostenstelle ||
                    IsAnzeigeBetriebszugehoerigkeit != shadowCopy.IsAnzeigeBetriebszugehoerigkeit ||
                    IsAnzeigeGeschlecht != shadowCopy.IsAnzeigeGeschlecht ||
                    IsAnzeigeEffektivkosten != shadowCopy.IsAnzeigeEffektivkosten ||
                    IsAnzeigeVollzeitaequivalent != shadowCopy.IsAnzeigeVollzeitaequivalent ||
                    IsAnzeigeFibuGruppennummer != shadowCopy.IsAnzeigeFibuGruppennummer ||
                    IsArbeitszeitAnzeigen != shadowCopy.IsArbeitszeitAnzeigen ||
                    IsBerechnetenStundenlohnMitFaktorAnzeigen != shadowCopy.IsBerechnetenStundenlohnMitFaktorAnzeigen ||
                    IsBerechnetenStundenlohnAnzeigen != shadowCopy.IsBerechnetenStundenlohnAnzeigen ||
                    IsPersonengrupenschluesselAnzeigen != shadowCopy.IsPersonengrupenschluesselAnzeigen ||
                    !IndividuelleFelder.OrderBy(t => t).SequenceEqual(shadowCopy.IndividuelleFelder.OrderBy(t => t))
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// The order of assignments has no effect, since no setter reads another field. Each
            /// changed value raises IsModified once, and the Guid list is refilled in place.
            /// </summary>
            internal void CopyFrom(DataEinstellungenLohnentwicklung source)
            {
                LohnAggregationLfdNr = source.LohnAggregationLfdNr;
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                IsExportZeilenweise = source.IsExportZeilenweise;
                LohnFehlzeitenKategorieLfdNr = source.LohnFehlzeitenKategorieLfdNr;
                LohnStundenlohnAggregationKategorieLfdNr = source.LohnStundenlohnAggregationKategorieLfdNr;
                IsAnzeigeBeruf = source.IsAnzeigeBeruf;
                IsStundenlohn01Anzeigen = source.IsStundenlohn01Anzeigen;
                IsStundenlohn02Anzeigen = source.IsStundenlohn02Anzeigen;
                IsStundenlohn03Anzeigen = source.IsStundenlohn03Anzeigen;
                IsStundenlohn04Anzeigen = source.IsStundenlohn04Anzeigen;
                IsAggregierteWerte = source.IsAggregierteWerte;
                IsAnzeigeAlter = source.IsAnzeigeAlter;
                IsAnzeigeBetriebszugehoerigkeit = source.IsAnzeigeBetriebszugehoerigkeit;
                IsAnzeigeGeschlecht = source.IsAnzeigeGeschlecht;
                IsAnzeigeKostenstelle = source.IsAnzeigeKostenstelle;
                IsAnzeigeEffektivkosten = source.IsAnzeigeEffektivkosten;
                IsAnzeigeVollzeitaequivalent = source.IsAnzeigeVollzeitaequivalent;
                IsAnzeigeFibuGruppennummer = source.IsAnzeigeFibuGruppennummer;
                IsArbeitszeitAnzeigen = source.IsArbeitszeitAnzeigen;
                IsBerechnetenStundenlohnMitFaktorAnzeigen = source.IsBerechnetenStundenlohnMitFaktorAnzeigen;
                IsBerechnetenStundenlohnAnzeigen = source.IsBerechnetenStundenlohnAnzeigen;
                IsPersonengrupenschluesselAnzeigen = source.IsPersonengrupenschluesselAnzeigen;
                IndividuelleFelder.Clear();
                IndividuelleFelder.AddRange(source.IndividuelleFelder);
            }

            /// <summary>
            /// All setters in this class follow one rule: notify IsModified only when SetProperty
            /// reports a change.
            /// </summary>
            public DateTime VonDatum {
                get { return vonDatum; }
                set { if (SetProperty(ref vonDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime BisDatum {
                get { return bisDatum; }
                set { if (SetProperty(ref bisDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnAggregationLfdNr {
                get { return lohnAggregationLfdNr; }
                set { if (SetProperty(ref lohnAggregationLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnStundenlohnAggregationKategorieLfdNr {
                get { return lohnStundenlohnAggregationKategorieLfdNr; }
                set { if (SetProperty(ref lohnStundenlohnAggregationKategorieLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsExportZeilenweise {
                get { return isExportZeilenweise; }
                set {if (SetProperty(ref isExportZeilenweise, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeBeruf {
                get { return isAnzeigeBeruf; }
                set { if (SetProperty(ref isAnzeigeBeruf, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsStundenlohn01Anzeigen {
                get { return isStundenlohn01Anzeigen; }
                set { if (SetProperty(ref isStundenlohn01Anzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsStundenlohn02Anzeigen {
                get { return isStundenlohn02Anzeigen; }
                set { if (SetProperty(ref isStundenlohn02Anzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsStundenlohn03Anzeigen {
                get { return isStundenlohn03Anzeigen; }
                set { if (SetProperty(ref isStundenlohn03Anzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsStundenlohn04Anzeigen {
                get { return isStundenlohn04Anzeigen; }
                set { if (SetProperty(ref isStundenlohn04Anzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsPersonengrupenschluesselAnzeigen {
                get { return isPersonengrupenschluesselAnzeigen; }
                set { if (SetProperty(ref isPersonengrupenschluesselAnzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsBerechnetenStundenlohnAnzeigen {
                get { return isBerechnetenStundenlohnAnzeigen; }
                set { if (SetProperty(ref isBerechnetenStundenlohnAnzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsBerechnetenStundenlohnMitFaktorAnzeigen {
                get { return isBerechnetenStundenlohnMitFaktorAnzeigen; }
                set { if (SetProperty(ref isBerechnetenStundenlohnMitFaktorAnzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsArbeitszeitAnzeigen {
                get { return isArbeitszeitAnzeigen; }
                set { if (SetProperty(ref isArbeitszeitAnzeigen, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnFehlzeitenKategorieLfdNr {
                get { return lohnFehlzeitenKategorieLfdNr; }
                set { if (SetProperty(ref lohnFehlzeitenKategorieLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAggregierteWerte {
                get { return isAggregierteWerte; }
                set { if (SetProperty(ref isAggregierteWerte, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeAlter {
                get { return isAnzeigeAlter; }
                set { if (SetProperty(ref isAnzeigeAlter, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeBetriebszugehoerigkeit {
                get { return isAnzeigeBetriebszugehoerigkeit; }
                set { if (SetProperty(ref isAnzeigeBetriebszugehoerigkeit, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeGeschlecht {
                get { return isAnzeigeGeschlecht; }
                set { if (SetProperty(ref isAnzeigeGeschlecht, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeEffektivkosten {
                get { return isAnzeigeEffektivkosten; }
                set { if (SetProperty(ref isAnzeigeEffektivkosten, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeVollzeitaequivalent {
                get { return isAnzeigeVollzeitaequivalent; }
                set { if (SetProperty(ref isAnzeigeVollzeitaequivalent, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeKostenstelle {
                get { return isAnzeigeKostenstelle; }
                set { if (SetProperty(ref isAnzeigeKostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAnzeigeFibuGruppennummer {
                get { return isAnzeigeFibuGruppennummer; }
                set { if (SetProperty(ref isAnzeigeFibuGruppennummer, value)) { OnPropertyChanged("IsModified"); } } }

            /// <summary>
            /// No notification for this list. Its contents are compared sorted by IsModified.
            /// </summary>
            public List<Guid> IndividuelleFelder { get; set; }
        }
        /// <summary>
        /// Chart settings holding a filter text, which starts as an empty string, and a list of age
        /// steps, each a decimal value with a colour.
        /// </summary>
        public class DataEinstellungenGrafikAlter : BindableBase
        {
            private string filterWert;

            public DataEinstellungenGrafikAlter()
            {
                Altersstufen = new List<DataWertFarbe<decimal>>();
                FilterWert = "";
            }

            /// <summary>
            /// Altersstufen is sorted by Wert through DataWertFarbe.CompareTo before comparing.
            /// Each pair is then compared by Wert and Farbe.
            /// </summary>
            internal bool IsModified(DataEinstellungenGrafikAlter shadowCopy)
            {
                // A missing snapshot counts as a change.
                if (shadowCopy == null)
                    return true;
                // The anonymous type compares by its Wert and Farbe properties, so separate
                // DataWertFarbe objects with equal contents count as the same step. OrderBy is
                // stable, so steps with equal Wert keep their list order. For example, [(30, A),
                // (30, B)] against [(30, B), (30, A)] counts as changed.
                if (
                    FilterWert != shadowCopy.FilterWert ||
                    !Altersstufen.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe }).SequenceEqual(shadowCopy.Altersstufen.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe }))
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// Each DataWertFarbe item is copied into a new instance, so editing a step's colour in
            /// one object does not show in the other.
            /// </summary>
            internal void CopyFrom(DataEinstellungenGrafikAlter source)
            {
                FilterWert = source.FilterWert;
                // Steps are copied in source order. No sorting happens on copy, only in
                // IsModified.
                Altersstufen.Clear();
                Altersstufen.AddRange(source.Altersstufen.Select(t => new DataWertFarbe<decimal>(t.Wert, t.Farbe)));
            }

            public string FilterWert {
                get { return filterWert; }
                set { if (SetProperty(ref filterWert, value)) { OnPropertyChanged("IsModified"); } }}
            /// <summary>
            /// No notification for this list. Adding or removing steps is seen only through
            /// IsModified.
            /// </summary>
            public List<DataWertFarbe<decimal>> Altersstufen { get; set; }
        }
        /// <summary>
        /// Like DataEinstellungenGrafikAlter, with an extra IsUseErsteintritt switch that starts
        /// false. Its steps are named Zeitstufen.
        /// </summary>
        public class DataEinstellungenGrafikBetriebszugehoerigkeit : BindableBase
        {
            private bool isUseErsteintritt;
            private string filterWert;

            public DataEinstellungenGrafikBetriebszugehoerigkeit()
            {
                IsUseErsteintritt = false;
                Zeitstufen = new List<DataWertFarbe<decimal>>();
                FilterWert = "";
            }

            /// <summary>
            /// Zeitstufen is sorted by Wert before comparing, and each pair is compared by Wert and
            /// Farbe. A null shadowCopy means changed.
            /// </summary>
            internal bool IsModified(DataEinstellungenGrafikBetriebszugehoerigkeit shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                // The switch and the filter text are compared before the steps, and the first
                // difference returns true.
                if (
                    IsUseErsteintritt != shadowCopy.IsUseErsteintritt ||
                    FilterWert != shadowCopy.FilterWert ||
                    !Zeitstufen.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe }).SequenceEqual(shadowCopy.Zeitstufen.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe }))
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// The list is emptied first and refilled last. No step reads the list in between, so
            /// this order gives the same result as in the other CopyFrom methods. Each item is
            /// copied into a new instance, so editing a step in one object does not show in the
            /// other.
            /// </summary>
            internal void CopyFrom(DataEinstellungenGrafikBetriebszugehoerigkeit source)
            {
                Zeitstufen.Clear();
                FilterWert = source.FilterWert;
                IsUseErsteintritt = source.IsUseErsteintritt;
                Zeitstufen.AddRange(source.Zeitstufen.Select(t => new DataWertFarbe<decimal>(t.Wert, t.Farbe)));
            }

            /// <summary>
            /// As in the other classes, these setters raise IsModified only on a real change.
            /// </summary>
            public bool IsUseErsteintritt {
                get { return isUseErsteintritt; }
                set { if (SetProperty(ref isUseErsteintritt, value)) { OnPropertyChanged("IsModified"); } } }
            public string FilterWert {
                get { return filterWert; }
                set { if (SetProperty(ref filterWert, value)) { OnPropertyChanged("IsModified"); } } }
            /// <summary>
            /// No notification for the step list. Its contents are compared through IsModified.
            /// </summary>
            public List<DataWertFarbe<decimal>> Zeitstufen { get; set; }
        }
        /// <summary>
        /// Chart settings with a date range, a LfdNr number, a time series switch, a filter text
        /// and the selected categories as DataWertFarbe&lt;int&gt; items.
        /// </summary>
        public class DataEinstellungenGrafikLohnentwicklung : BindableBase
        {
            private bool isZeitreihe;
            private DateTime vonDatum;
            private DateTime bisDatum;
            private int lohnAggregationLfdNr;
            private string filterWert;

            public DataEinstellungenGrafikLohnentwicklung()
            {
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                LohnAggregationLfdNr = 0;
                IsZeitreihe = false;
                KategorienAusgewaehlt = new List<DataWertFarbe<int>>();
                FilterWert = "";
            }

            internal bool IsModified(DataEinstellungenGrafikLohnentwicklung shadowCopy)
            {
                // A missing snapshot counts as changed.
                if (shadowCopy == null)
                    return true;
                // The categories are sorted by Wert and then compared item by item with the
                // default equality of DataWertFarbe, without projecting Wert and Farbe. Right
                // after CopyFrom both lists hold the same instances, so they compare equal.
                if (
                    LohnAggregationLfdNr != shadowCopy.LohnAggregationLfdNr ||
                    VonDatum != shadowCopy.VonDatum ||
                    BisDatum != shadowCopy.BisDatum ||
                    IsZeitreihe != shadowCopy.IsZeitreihe ||
                    FilterWert != shadowCopy.FilterWert ||
                    !KategorienAusgewaehlt.OrderBy(t => t).SequenceEqual(shadowCopy.KategorienAusgewaehlt.OrderBy(t => t))
                    )
                    return true;
                return false;
            }

            internal void CopyFrom(DataEinstellungenGrafikLohnentwicklung source)
            {
                // The category list is emptied first and refilled last with the source's own items
                // rather than copies. Changing an item's Farbe therefore shows in both objects.
                KategorienAusgewaehlt.Clear();
                FilterWert = source.FilterWert;
                LohnAggregationLfdNr = source.LohnAggregationLfdNr;
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                IsZeitreihe = source.IsZeitreihe;
                KategorienAusgewaehlt.AddRange(source.KategorienAusgewaehlt);
            }

            public bool IsZeitreihe {
                get { return isZeitreihe; }set { if (SetProperty(ref isZeitreihe, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime VonDatum {
                get { return vonDatum; }
                set { if (SetProperty(ref vonDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime BisDatum {
                get { return bisDatum; }
                set { if (SetProperty(ref bisDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnAggregationLfdNr {
                get { return lohnAggregationLfdNr; }
                set { if (SetProperty(ref lohnAggregationLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
            public string FilterWert {
                get { return filterWert; }
                set { if (SetProperty(ref filterWert, value)) { OnPropertyChanged("IsModified"); } } }
            /// <summary>
            /// No notification for this list. Its items are shared with whatever object it was
            /// copied from.
            /// </summary>
            public List<DataWertFarbe<int>> KategorienAusgewaehlt { get; set; }
        }
        /// <summary>
        /// A date range plus six Lohnart numbers, each starting at 9999. There is no list, so
        /// copying and comparing are plain field by field.
        /// </summary>
        public class DataEinstellungenLohnExport : BindableBase
        {
            private DateTime vonDatum;
            private DateTime bisDatum;
            private int lohnartArbeitgeberbeitragSozialversicherung;
            private int lohnartUmlagen;
            private int lohnartInsolvenzgeld;
            private int lohnartPauschaleLohnsteuer;
            private int lohnartPauschalerSoli;
            private int lohnartPauschaleKirchensteuer;

            public DataEinstellungenLohnExport()
            {
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                LohnartPauschaleKirchensteuer = 9999;
                LohnartArbeitgeberbeitragSozialversicherung = 9999;
                LohnartUmlagen = 9999;
                LohnartInsolvenzgeld = 9999;
                LohnartPauschaleLohnsteuer = 9999;
                LohnartPauschalerSoli = 9999;
            }

            internal bool IsModified(DataEinstellungenLohnExport shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                // Compares the two dates and all six numbers, and returns true at the first
                // difference.
                if (
                    VonDatum != shadowCopy.VonDatum ||
                    BisDatum != shadowCopy.BisDatum ||
                    LohnartArbeitgeberbeitragSozialversicherung != shadowCopy.LohnartArbeitgeberbeitragSozialversicherung ||
                    LohnartUmlagen != shadowCopy.LohnartUmlagen ||
                    LohnartPauschaleKirchensteuer != shadowCopy.LohnartPauschaleKirchensteuer ||
                    LohnartPauschaleLohnsteuer != shadowCopy.LohnartPauschaleLohnsteuer ||
                    LohnartPauschalerSoli != shadowCopy.LohnartPauschalerSoli ||
                    LohnartInsolvenzgeld != shadowCopy.LohnartInsolvenzgeld
                    )
                    return true;
                return false;
            }

            /// <summary>
            /// source must not be null. Each value goes through its setter and notifies IsModified
            /// only if it changes.
            /// </summary>
            internal void CopyFrom(DataEinstellungenLohnExport source)
            {
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;
                LohnartArbeitgeberbeitragSozialversicherung = source.LohnartArbeitgeberbeitragSozialversicherung;
                LohnartUmlagen = source.LohnartUmlagen;
                LohnartPauschaleKirchensteuer = source.LohnartPauschaleKirchensteuer;
                LohnartPauschaleLohnsteuer = source.LohnartPauschaleLohnsteuer;
                LohnartPauschalerSoli = source.LohnartPauschalerSoli;
                LohnartInsolvenzgeld = source.LohnartInsolvenzgeld;
            }
            
            public DateTime VonDatum {
                get { return vonDatum; } 
                set { if (SetProperty(ref vonDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public DateTime BisDatum {
                get { return bisDatum; }
                set { if (SetProperty(ref bisDatum, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartArbeitgeberbeitragSozialversicherung { 
                get { return lohnartArbeitgeberbeitragSozialversicherung; } 
                set { if (SetProperty(ref lohnartArbeitgeberbeitragSozialversicherung, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartUmlagen {
                get { return lohnartUmlagen; } 
                set { if (SetProperty(ref lohnartUmlagen, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartInsolvenzgeld {
                get { return lohnartInsolvenzgeld; } 
                set { if (SetProperty(ref lohnartInsolvenzgeld, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartPauschaleLohnsteuer {
                get { return lohnartPauschaleLohnsteuer; } 
                set { if (SetProperty(ref lohnartPauschaleLohnsteuer, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartPauschalerSoli {
                get { return lohnartPauschalerSoli; } 
                set { if (SetProperty(ref lohnartPauschalerSoli, value)) { OnPropertyChanged("IsModified"); } } }
            public int LohnartPauschaleKirchensteuer {
                get { return lohnartPauschaleKirchensteuer; } 
                set { if (SetProperty(ref lohnartPauschaleKirchensteuer, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Returns the name for the language in MyGlobal.Sprache at the moment of reading. Both
        /// English variants share BezeichnungEnglisch, and any language without its own case falls
        /// back to BezeichnungDeutsch. Example: with Sprache set to englischUS, the getter returns
        /// BezeichnungEnglisch.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // The value depends on a global, so a change of MyGlobal.Sprache raises no
                // notification here. Only the five name setters announce BezeichnungGlobal.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;
                    default:
                        return BezeichnungDeutsch;
                }
            }
            // The setter ignores the value, so assigning to BezeichnungGlobal changes nothing.
            // Names are changed through the per-language properties.
            set { }
        }

        /// <summary>
        /// Same mapping as BezeichnungGlobal, but for a language passed in, so a caller can read a
        /// name without touching MyGlobal.Sprache. Example: franzoesisch returns
        /// BezeichnungFranzoesisch, and a value with no case returns BezeichnungDeutsch.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch:
                    return BezeichnungDeutsch;
                case MyGlobal.eSprache.englisch:
                    return BezeichnungEnglisch;
                case MyGlobal.eSprache.englischUS:
                    return BezeichnungEnglisch;
                case MyGlobal.eSprache.franzoesisch:
                    return BezeichnungFranzoesisch;
                case MyGlobal.eSprache.italienisch:
                    return BezeichnungItalienisch;
                case MyGlobal.eSprache.niederlaendisch:
                    return BezeichnungNiederlaendisch;
                default:
                    return BezeichnungDeutsch;
            }
        }

        /// <summary>
        /// Both numbers have plain setters without extra notifications. Clear sets them to 0, and
        /// CopyFrom takes them over unchanged.
        /// </summary>
        private int _internetLohnAuswertungEinstellungLfdNr;
        public int InternetLohnAuswertungEinstellungLfdNr { 
            get { return _internetLohnAuswertungEinstellungLfdNr; }
            set { SetProperty(ref _internetLohnAuswertungEinstellungLfdNr, value); } }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); } }
        private eAuswertung _auswertung;
        public eAuswertung Auswertung {
            get { return _auswertung; }
            // Besides its own notification, a real change of Auswertung announces
            // IsGruppierungVisible, so bindings to that name re-read it.
            set { if (SetProperty(ref _auswertung, value)) { OnPropertyChanged("IsGruppierungVisible"); } } }
        private eFilter _filter;
        /// <summary>
        /// Filter and Gruppierung notify only under their own names. Changing Filter does not touch
        /// the filter lists.
        /// </summary>
        public eFilter Filter {
            get { return _filter; }
            set { SetProperty(ref _filter, value); } }
        private eGruppierung _gruppierung;
        public eGruppierung Gruppierung { 
            get { return _gruppierung; }
            set { SetProperty(ref _gruppierung, value); } }
        private string _bezeichnungDeutsch;
        public string BezeichnungDeutsch { 
            get { return _bezeichnungDeutsch; }
            // Each name setter also announces BezeichnungGlobal, because that property reads these
            // names. Without it, a bound BezeichnungGlobal would keep showing the old text.
            set { if (SetProperty(ref _bezeichnungDeutsch, value)) { OnPropertyChanged("BezeichnungGlobal"); } } }
        private string _bezeichnungNiederlaendisch;
        public string BezeichnungNiederlaendisch {
            get { return _bezeichnungNiederlaendisch; }
            set { if (SetProperty(ref _bezeichnungNiederlaendisch, value)) { OnPropertyChanged("BezeichnungGlobal"); } } }
        private string _bezeichnungEnglisch;
        public string BezeichnungEnglisch {
            get { return _bezeichnungEnglisch; }
            set { if (SetProperty(ref _bezeichnungEnglisch, value)) { OnPropertyChanged("BezeichnungGlobal"); } } }
        private string _bezeichnungFranzoesisch;
        public string BezeichnungFranzoesisch {
            get { return _bezeichnungFranzoesisch; }
            set { if (SetProperty(ref _bezeichnungFranzoesisch, value)) { OnPropertyChanged("BezeichnungGlobal"); } } }
        private string _bezeichnungItalienisch;
        public string BezeichnungItalienisch {
            get { return _bezeichnungItalienisch; }
            set { if (SetProperty(ref _bezeichnungItalienisch, value)) { OnPropertyChanged("BezeichnungGlobal"); } } }

        /// <summary>
        /// The display switches of the outer object notify only under their own names. None of them
        /// affects another property in this class.
        /// </summary>
        private bool _isAnzeigeMitarbeiternummerDatev;
        public bool IsAnzeigeMitarbeiternummerDatev { get { return _isAnzeigeMitarbeiternummerDatev; } set { SetProperty(ref _isAnzeigeMitarbeiternummerDatev, value); } }

        private bool _isAnzeigeMitarbeiternummerBetrieb;
        public bool IsAnzeigeMitarbeiternummerBetrieb { get { return _isAnzeigeMitarbeiternummerBetrieb; } set {  SetProperty(ref _isAnzeigeMitarbeiternummerBetrieb, value); } }

        private bool _isAnzeigeMitarbeitergruppenbezeichnung;
        public bool IsAnzeigeMitarbeitergruppenbezeichnung { get { return _isAnzeigeMitarbeitergruppenbezeichnung; } set { SetProperty(ref _isAnzeigeMitarbeitergruppenbezeichnung, value); } }

        private bool _isAnzeigeMitarbeitergruppennummer;
        public bool IsAnzeigeMitarbeitergruppennummer { get { return _isAnzeigeMitarbeitergruppennummer; } set { SetProperty(ref _isAnzeigeMitarbeitergruppennummer, value); } }

        private bool _isAnzeigeAbteilungszeichnung;
        public bool IsAnzeigeAbteilungszeichnung { get { return _isAnzeigeAbteilungszeichnung; } set { SetProperty(ref _isAnzeigeAbteilungszeichnung, value); } }

        private bool _isAnzeigeAbteilungsnummer;
        public bool IsAnzeigeAbteilungsnummer { get { return _isAnzeigeAbteilungsnummer; } set { SetProperty(ref _isAnzeigeAbteilungsnummer, value); } }

        private bool _isAnzeigeIndividuelleGruppenbezeichnung1;
        public bool IsAnzeigeIndividuelleGruppenbezeichnung1 { get { return _isAnzeigeIndividuelleGruppenbezeichnung1; } set { SetProperty(ref _isAnzeigeIndividuelleGruppenbezeichnung1, value); } }

        private bool _isAnzeigeIndividuelleGruppennummer1;
        public bool IsAnzeigeIndividuelleGruppennummer1 { get { return _isAnzeigeIndividuelleGruppennummer1; } set { SetProperty(ref _isAnzeigeIndividuelleGruppennummer1, value); } }

        private bool _isAnzeigeIndividuelleGruppenbezeichnung2;
        public bool IsAnzeigeIndividuelleGruppenbezeichnung2 { get { return _isAnzeigeIndividuelleGruppenbezeichnung2; } set { SetProperty(ref _isAnzeigeIndividuelleGruppenbezeichnung2, value); } }

        private bool _isAnzeigeIndividuelleGruppennummer2;
        public bool IsAnzeigeIndividuelleGruppennummer2 { get { return _isAnzeigeIndividuelleGruppennummer2; } set { SetProperty(ref _isAnzeigeIndividuelleGruppennummer2, value); } }
        /// <summary>
        /// Starts false in Clear and is copied like the display switches.
        /// </summary>
        private bool _isMitarbeiterOhneDatev;
        public bool IsMitarbeiterOhneDatev { get { return _isMitarbeiterOhneDatev; } set { SetProperty(ref _isMitarbeiterOhneDatev, value); } }

        /// <summary>
        /// These four lists are auto-properties with public setters and no notification. Clear
        /// replaces them and CopyFrom refills them in place, so they must not be null when CopyFrom
        /// runs.
        /// </summary>
        public List<int> ZugriffRollen { get; set; }
        public List<int> FilterAbteilungNummer { get; set; }
        public List<int> FilterMitarbeiterGruppe { get; set; }
        public List<int> FilterMitarbeiterNummer { get; set; }

        /// <summary>
        /// Nested settings objects stay null until CopyFrom finds one in the source or a caller
        /// assigns one. Their setters notify only when the reference changes. Edits inside a nested
        /// object raise notifications on that object instead.
        /// </summary>
        private DataEinstellungenKrankheitstage _krankheitstage;
        public DataEinstellungenKrankheitstage Krankheitstage { 
            get { return _krankheitstage; }
            set { SetProperty(ref _krankheitstage, value); } }
        private DataEinstellungenMitarbeiterliste _mitarbeiterliste;
        public DataEinstellungenMitarbeiterliste Mitarbeiterliste {
            get { return _mitarbeiterliste; }
            set { SetProperty(ref _mitarbeiterliste, value); } }
        private DataEinstellungenMitarbeiterIndividuelleFelder _mitarbeiterIndividuelleFelder;
        public DataEinstellungenMitarbeiterIndividuelleFelder MitarbeiterIndividuelleFelder {
            get { return _mitarbeiterIndividuelleFelder; } set { SetProperty(ref _mitarbeiterIndividuelleFelder, value); } }
        private DataEinstellungenGrafikAlter _grafikAlter;
        public DataEinstellungenGrafikAlter GrafikAlter {
            get { return _grafikAlter; }
            set { SetProperty(ref _grafikAlter, value); } }
        private DataEinstellungenGrafikBetriebszugehoerigkeit _grafikBetriebszugehoerigkeit;
        public DataEinstellungenGrafikBetriebszugehoerigkeit GrafikBetriebszugehoerigkeit { 
            get { return _grafikBetriebszugehoerigkeit; } 
            set { SetProperty(ref _grafikBetriebszugehoerigkeit, value); } }
        private DataEinstellungenGrafikLohnentwicklung _grafikLohnentwicklung;
        public DataEinstellungenGrafikLohnentwicklung GrafikLohnentwicklung {
            get { return _grafikLohnentwicklung; } 
            set { SetProperty(ref _grafikLohnentwicklung, value); } }
        private DataEinstellungenLohnentwicklung _lohnentwicklung;
        public DataEinstellungenLohnentwicklung Lohnentwicklung {
            get { return _lohnentwicklung; }
            set { SetProperty(ref _lohnentwicklung, value); } }
        private DataEinstellungenLohnExport _lohnExport;
        public DataEinstellungenLohnExport LohnExport {
            get { return _lohnExport; }
            set { SetProperty(ref _lohnExport, value); } }
        private DataEinstellungenUrlaubsliste _urlaubsliste;
        public DataEinstellungenUrlaubsliste Urlaubsliste {
            get { return _urlaubsliste; } 
            set { SetProperty(ref _urlaubsliste, value); } }
        private DataEinstellungenMitarbeiterFehlzeiten _mitarbeiterFehlzeiten;
        public DataEinstellungenMitarbeiterFehlzeiten MitarbeiterFehlzeiten { get { return _mitarbeiterFehlzeiten; } set { SetProperty(ref _mitarbeiterFehlzeiten, value); } }



        /// <summary>
        /// A new collection on each read. The display order is Alle, Abteilungen, the two
        /// individual groups, Mitarbeiter, Mitarbeitergruppen, which in enum numbers is 0, 3, 4, 5,
        /// 1, 2.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static ObservableCollection<DataCombobox<eFilter>> TableFilter => new ObservableCollection<DataCombobox<eFilter>> {
            new DataCombobox<eFilter>{ Wert = eFilter.Alle, BezeichnungKey = "Combobox-Alle"},
            new DataCombobox<eFilter>{ Wert = eFilter.Abteilungen, BezeichnungKey = "Combobox-Abteilungen"},
            new DataCombobox<eFilter>{ Wert = eFilter.IndividuelleGruppe1, BezeichnungKey = "Combobox-IndividuelleGruppe1" },
            new DataCombobox<eFilter>{ Wert = eFilter.IndividuelleGruppe2, BezeichnungKey = "Combobox-IndividuelleGruppe2" },
            new DataCombobox<eFilter>{ Wert = eFilter.Mitarbeiter, BezeichnungKey = "Combobox-Mitarbeiter"},
            new DataCombobox<eFilter>{ Wert = eFilter.Mitarbeitergruppen, BezeichnungKey = "Combobox-Mitarbeitergruppen"},
        };

        /// <summary>
        /// Builds a plain List rather than an ObservableCollection on each read. It holds three
        /// eDatenherkunft values from the Fehlzeiten settings type, each with its text key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft>> TableDatenherkunft => new List<DataCombobox<Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft>> {
            new DataCombobox<Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft>{ Wert = Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft>{ Wert = Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft.Datev, BezeichnungKey = "Combobox-Datev"},
            new DataCombobox<Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft>{ Wert = Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain.eDatenherkunft.BridalorFehlzeitenverwaltung, BezeichnungKey = "Combobox-BridalorFehlzeitenverwaltung"},
        };
    }


}
