/*
 * Holds one evaluation's settings record and tracks whether it has changed. The record has a key
 * pair, an evaluation kind, five language labels, a role list and up to eight optional nested
 * settings blocks, each a small bindable class with its own IsModified and CopyFrom. CopyFrom and
 * the deserialization callback both go through Copy to fill a private shadow instance with the
 * loaded values. IsModified then compares the live fields and each present nested block against
 * that shadow. Setters raise IsModified notifications so bound views can refresh, and the five
 * label setters also notify BezeichnungGlobal.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    /// <summary>
    /// Settings for one entry, keyed by InternetLohnPersonalakteEinstellungLfdNr and linked to
    /// FkMandantLfdNr through PrimaryKey and ForeignKey. IsModified only reports changes after
    /// CopyFrom or deserialization has created the shadow copy; an instance built with the
    /// constructor and edited directly reads as unmodified.
    /// </summary>
    public class DataLohnPersonalakteEinstellungen : BindableBase, IDataStammdaten<DataLohnPersonalakteEinstellungen>
    {
        #region Statik

        /// <summary>
        /// Members get implicit values from 0 in declaration order, so Unbekannt is 0, which is
        /// also what default(eAuswertung) holds and what the constructor assigns.
        /// </summary>
        public enum eAuswertung
        {
            Unbekannt,
            Dokumente,
            Stammdaten,
            Lohnentwicklung,
            StammdatenLstSv,
            StammdatenIndividuell,
            FehlzeitenKalender,
            Zahlungsdaten,
            Buchungsliste
        }

        #endregion // Ende Statik

        #region Eigene Klassen

        /// <summary>
        /// Pairs a value with a colour string. DataEinstellungenFehlzeitenKalender.IsModified
        /// compares Wert and Farbe together, while CompareTo orders by Wert alone.
        /// </summary>
        public class DataWertFarbe<T> : BindableBase, IComparable<DataWertFarbe<T>>
        {
            public DataWertFarbe()
            {
                Farbe = "#00000000"; // Transparent !
            }

            /// <summary>
            /// Both arguments are stored as given; farbe is not checked for format or null.
            /// </summary>
            public DataWertFarbe(T wert, string farbe)
            {
                Wert = wert;
                Farbe = farbe;
            }

            #region
            private T wert;
            public T Wert
            {
                get { return wert; }
                set { SetProperty(ref wert, value); }
            }
            #endregion // Zustände

            #region
            private string farbe;
            public string Farbe
            {
                get { return farbe; }
                set { SetProperty(ref farbe, value); }
            }
            #endregion // Zustände

            #region IComparable

            /// <summary>
            /// Casts Wert to the non-generic IComparable, so T must implement it or the cast throws
            /// InvalidCastException; obj must not be null, because obj.Wert is read directly. For
            /// Wert 3 against Wert 7 the result is negative, so OrderBy puts 3 first.
            /// </summary>
            public int CompareTo(DataWertFarbe<T> obj)
            {
                return ((IComparable)Wert).CompareTo(obj.Wert);
            }

            #endregion // IComparable

        }

        /// <summary>
        /// Payment-data block holding a single number, with the same compare-and-copy pair that
        /// every nested block offers to the parent.
        /// </summary>
        public class DataEinstellungenZahlungsdaten : BindableBase
        {
            public DataEinstellungenZahlungsdaten()
            {
                LohnFehlzeitenLfdNr = 0;
            }

            #region
            private int lohnFehlzeitenLfdNr;
            public int LohnFehlzeitenLfdNr
            {
                get { return lohnFehlzeitenLfdNr; }
                // The extra IsModified notification is raised on this block only when SetProperty
                // reports an actual change; the parent object raises none for it.
                set { if (SetProperty(ref lohnFehlzeitenLfdNr, value)) OnPropertyChanged("IsModified"); }
            }
            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// A null shadowCopy means the parent's snapshot had no such block while this instance
            /// has one, which counts as a change. Otherwise the single field decides.
            /// </summary>
            internal bool IsModified(DataEinstellungenZahlungsdaten shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                if (this.LohnFehlzeitenLfdNr != shadowCopy.LohnFehlzeitenLfdNr) return true;

                return false;
            }

            /// <summary>
            /// source must not be null; the parent's Copy only calls this after checking the source
            /// block for null.
            /// </summary>
            internal void CopyFrom(DataEinstellungenZahlungsdaten source)
            {
                LohnFehlzeitenLfdNr = source.LohnFehlzeitenLfdNr;
            }

            #endregion // IsModified
        }

        /// <summary>
        /// Booking-list block with the same single field and the same compare and copy rules as
        /// DataEinstellungenZahlungsdaten.
        /// </summary>
        public class DataEinstellungenBuchungsliste : BindableBase
        {
            public DataEinstellungenBuchungsliste()
            {
                LohnFehlzeitenLfdNr = 0;
            }

            #region
            private int lohnFehlzeitenLfdNr;
            public int LohnFehlzeitenLfdNr
            {
                get { return lohnFehlzeitenLfdNr; }
                set { if (SetProperty(ref lohnFehlzeitenLfdNr, value)) OnPropertyChanged("IsModified"); }
            }
            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// Returns true for a null shadowCopy, or when the numbers differ, for example 4
            /// against 0.
            /// </summary>
            internal bool IsModified(DataEinstellungenBuchungsliste shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                if (this.LohnFehlzeitenLfdNr != shadowCopy.LohnFehlzeitenLfdNr) return true;

                return false;
            }

            internal void CopyFrom(DataEinstellungenBuchungsliste source)
            {
                LohnFehlzeitenLfdNr = source.LohnFehlzeitenLfdNr;
            }

            #endregion // IsModified

        }

        /// <summary>
        /// Calendar block holding a number plus a list of value-colour pairs; the list is the only
        /// nested content that CopyFrom copies item by item.
        /// </summary>
        public class DataEinstellungenFehlzeitenKalender : BindableBase
        {
            public DataEinstellungenFehlzeitenKalender()
            {
                LohnFehlzeitenLfdNr = 0;
                // The list starts empty rather than null because IsModified calls OrderBy on it
                // and CopyFrom calls Clear on it.
                FehlzeitenKategorieFarbe = new List<DataWertFarbe<int>>();
            }
        
            #region

            private int lohnFehlzeitenLfdNr;
            public int LohnFehlzeitenLfdNr
            {
                get { return lohnFehlzeitenLfdNr; }
                set { if (SetProperty(ref lohnFehlzeitenLfdNr, value)) OnPropertyChanged("IsModified"); }
            }

            /// <summary>
            /// Plain auto property: replacing the list, adding items or changing an item raises no
            /// IsModified notification on this block, so such edits only show when IsModified is
            /// called.
            /// </summary>
            public List<DataWertFarbe<int>> FehlzeitenKategorieFarbe { get; set; }

            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// Fields are checked in order and the first difference returns true. In the list check
            /// the anonymous pairs compare by value and Farbe compares as an ordinal string, so
            /// "#FF0000" against "#ff0000" counts as changed. Lists of different length always
            /// differ. OrderBy is stable, so items with equal Wert keep their list order:
            /// [(1,A),(1,B)] against [(1,B),(1,A)] compares as different.
            /// </summary>
            internal bool IsModified(DataEinstellungenFehlzeitenKalender shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                if (this.LohnFehlzeitenLfdNr != shadowCopy.LohnFehlzeitenLfdNr) return true;
                // Both lists are sorted by CompareTo, which orders by Wert, and then compared item
                // by item on Wert and Farbe.
                if (!this.FehlzeitenKategorieFarbe.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe })
                        .SequenceEqual(shadowCopy.FehlzeitenKategorieFarbe.OrderBy(t => t).Select(t => new { t.Wert, t.Farbe })))
                    return true;

                return false;
            }

            internal void CopyFrom(DataEinstellungenFehlzeitenKalender source)
            {
                LohnFehlzeitenLfdNr = source.LohnFehlzeitenLfdNr;
                // Clearing first makes the target end up with exactly the source items, with no
                // leftovers from earlier loads.
                FehlzeitenKategorieFarbe.Clear();
                // Each item is copied into a new DataWertFarbe, so the target and the source do not
                // share item objects.
                FehlzeitenKategorieFarbe.AddRange(source.FehlzeitenKategorieFarbe.Select(t => new DataWertFarbe<int>(t.Wert, t.Farbe)));
            }

            #endregion // IsModified
        }

        /// <summary>
        /// Documents block holding one display flag.
        /// </summary>
        public class DataEinstellungenDokumente : BindableBase
        {
            public DataEinstellungenDokumente()
            {
                IsAlleVersionenAnzeigen = false;
            }

            #region Zustände
            private bool isAlleVersionenAnzeigen;
            public bool IsAlleVersionenAnzeigen
            {
                get { return isAlleVersionenAnzeigen; }
                set { if (SetProperty(ref isAlleVersionenAnzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// A null shadowCopy returns true; otherwise only the flag is compared.
            /// </summary>
            internal bool IsModified(DataEinstellungenDokumente shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                if (this.IsAlleVersionenAnzeigen != shadowCopy.IsAlleVersionenAnzeigen) return true;

                return false;
            }
            internal void CopyFrom(DataEinstellungenDokumente source)
            {
                IsAlleVersionenAnzeigen = source.IsAlleVersionenAnzeigen;
            }

            #endregion // IsModified
        }

        /// <summary>
        /// Master-data block with three flags that IsModified and CopyFrom handle in the same
        /// order.
        /// </summary>
        public class DataEinstellungenStammdaten : BindableBase
        {
            public DataEinstellungenStammdaten()
            {
                IsUseErsteintritt = false;
                IsKostenstelleAnzeigen = false;
                IsArbeitszeitkontoAnzeigen = false;
            }

            #region Zustände

            private bool isUseErsteintritt;
            public bool IsUseErsteintritt
            {
                get { return isUseErsteintritt; }
                set { if (SetProperty(ref isUseErsteintritt, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isKostenstelleAnzeigen;
            public bool IsKostenstelleAnzeigen
            {
                get { return isKostenstelleAnzeigen; }
                set { if (SetProperty(ref isKostenstelleAnzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isArbeitszeitkontoAnzeigen;
            public bool IsArbeitszeitkontoAnzeigen
            {
                get { return isArbeitszeitkontoAnzeigen; }
                set { if (SetProperty(ref isArbeitszeitkontoAnzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// Returns at the first flag that differs; if all three match, the block counts as
            /// unchanged.
            /// </summary>
            internal bool IsModified(DataEinstellungenStammdaten shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                if (this.IsUseErsteintritt != shadowCopy.IsUseErsteintritt) return true;
                if (this.IsKostenstelleAnzeigen != shadowCopy.IsKostenstelleAnzeigen) return true;
                if (this.IsArbeitszeitkontoAnzeigen != shadowCopy.IsArbeitszeitkontoAnzeigen) return true;

                return false;
            }

            /// <summary>
            /// Each assignment goes through the setter, so this block raises IsModified
            /// notifications only for flags whose value actually changes.
            /// </summary>
            internal void CopyFrom(DataEinstellungenStammdaten source)
            {
                IsUseErsteintritt = source.IsUseErsteintritt;
                IsKostenstelleAnzeigen = source.IsKostenstelleAnzeigen;
                IsArbeitszeitkontoAnzeigen = source.IsArbeitszeitkontoAnzeigen;
            }

            #endregion // IsModified
        }

        /// <summary>
        /// Single-flag block with the same rules as the other single-field blocks.
        /// </summary>
        public class DataEinstellungenStammdatenLstSv : BindableBase
        {
            public DataEinstellungenStammdatenLstSv()
            {
                IsUseErsteintritt = false;
            }

            #region Zustände
            private bool isUseErsteintritt;
            public bool IsUseErsteintritt
            {
                get { return isUseErsteintritt; }
                set { if (SetProperty(ref isUseErsteintritt, value)) OnPropertyChanged("IsModified"); }
            }

            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// A null shadowCopy counts as modified, as in every nested block.
            /// </summary>
            internal bool IsModified(DataEinstellungenStammdatenLstSv shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                if (this.IsUseErsteintritt != shadowCopy.IsUseErsteintritt) return true;

                return false;
            }

            internal void CopyFrom(DataEinstellungenStammdatenLstSv source)
            {
                IsUseErsteintritt = source.IsUseErsteintritt;
            }


            #endregion // IsModified
        }

        /// <summary>
        /// Single-flag block, handled by the parent exactly like StammdatenLstSv.
        /// </summary>
        public class DataEinstellungenStammdatenIndividuell : BindableBase
        {
            public DataEinstellungenStammdatenIndividuell()
            {
                IsUseErsteintritt = false;
            }

            #region Zustände
            private bool isUseErsteintritt;
            public bool IsUseErsteintritt
            {
                get { return isUseErsteintritt; }
                set { if (SetProperty(ref isUseErsteintritt, value)) OnPropertyChanged("IsModified"); }
            }

            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// Returns true for a null shadowCopy or a differing flag.
            /// </summary>
            internal bool IsModified(DataEinstellungenStammdatenIndividuell shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                if (this.IsUseErsteintritt != shadowCopy.IsUseErsteintritt) return true;
                
                return false;
            }

            internal void CopyFrom(DataEinstellungenStammdatenIndividuell source)
            {
                IsUseErsteintritt = source.IsUseErsteintritt;
            }


            #endregion // IsModified
        }

        /// <summary>
        /// Block with a date range, two numbers, a year count and four display flags. All nine
        /// fields take part in both IsModified and CopyFrom.
        /// </summary>
        public class DataEinstellungenLohnentwicklung : BindableBase
        {
            public DataEinstellungenLohnentwicklung()
            {
                // DateTime.MinValue is the starting value of both dates. IsModified compares them
                // with !=, which is exact to the tick, so a change in time of day alone also
                // counts.
                VonDatum = DateTime.MinValue;
                BisDatum = DateTime.MinValue;
                LohnAggregationLfdNr = 0;
                LohnFehlzeitenKategorieLfdNr = 0;
                // The setter applies no range check, so zero or negative year counts are stored as
                // given.
                AnzahlJahre = 5;

                IsStundenlohn01Anzeigen = false;
                IsStundenlohn02Anzeigen = false;
                IsStundenlohn03Anzeigen = false;
                IsStundenlohn04Anzeigen = false;
            }

            #region Zustände
            private DateTime vonDatum;
            public DateTime VonDatum
            {
                get { return vonDatum; }
                set { if (SetProperty(ref vonDatum, value)) OnPropertyChanged("IsModified"); }
            }

            private DateTime bisDatum;
            public DateTime BisDatum
            {
                get { return bisDatum; }
                set { if (SetProperty(ref bisDatum, value)) OnPropertyChanged("IsModified"); }
            }

            private int lohnAggregationLfdNr;
            public int LohnAggregationLfdNr
            {
                get { return lohnAggregationLfdNr; }
                set { if (SetProperty(ref lohnAggregationLfdNr, value)) OnPropertyChanged("IsModified"); }
            }

            private int lohnFehlzeitenKategorieLfdNr;
            public int LohnFehlzeitenKategorieLfdNr
            {
                get { return lohnFehlzeitenKategorieLfdNr; }
                set { if (SetProperty(ref lohnFehlzeitenKategorieLfdNr, value)) OnPropertyChanged("IsModified"); }
            }

            private int anzahlJahre;
            public int AnzahlJahre
            {
                get { return anzahlJahre; }
                set { if (SetProperty(ref anzahlJahre, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isStundenlohn01Anzeigen;
            public bool IsStundenlohn01Anzeigen
            {
                get { return isStundenlohn01Anzeigen; }
                set { if (SetProperty(ref isStundenlohn01Anzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isStundenlohn02Anzeigen;
            public bool IsStundenlohn02Anzeigen
            {
                get { return isStundenlohn02Anzeigen; }
                set { if (SetProperty(ref isStundenlohn02Anzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isStundenlohn03Anzeigen;
            public bool IsStundenlohn03Anzeigen
            {
                get { return isStundenlohn03Anzeigen; }
                set { if (SetProperty(ref isStundenlohn03Anzeigen, value)) OnPropertyChanged("IsModified"); }
            }

            private bool isStundenlohn04Anzeigen;
            public bool IsStundenlohn04Anzeigen
            {
                get { return isStundenlohn04Anzeigen; }
                set { if (SetProperty(ref isStundenlohn04Anzeigen, value)) OnPropertyChanged("IsModified"); }
            }



            #endregion // Zustände

            #region IsModified 

            /// <summary>
            /// The checks run in a different order from the declarations, but all nine fields are
            /// covered and the first difference returns true.
            /// </summary>
            internal bool IsModified(DataEinstellungenLohnentwicklung shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                if (this.LohnAggregationLfdNr != shadowCopy.LohnAggregationLfdNr) return true;
                if (this.LohnFehlzeitenKategorieLfdNr != shadowCopy.LohnFehlzeitenKategorieLfdNr) return true;
                if (this.AnzahlJahre != shadowCopy.AnzahlJahre) return true;
                if (this.VonDatum != shadowCopy.VonDatum) return true;
                if (this.BisDatum != shadowCopy.BisDatum) return true;

                if (this.IsStundenlohn01Anzeigen != shadowCopy.IsStundenlohn01Anzeigen) return true;
                if (this.IsStundenlohn02Anzeigen != shadowCopy.IsStundenlohn02Anzeigen) return true;
                if (this.IsStundenlohn03Anzeigen != shadowCopy.IsStundenlohn03Anzeigen) return true;
                if (this.IsStundenlohn04Anzeigen != shadowCopy.IsStundenlohn04Anzeigen) return true;

                return false;
            }

            /// <summary>
            /// Fields are copied in the same order IsModified checks them. Each assignment uses the
            /// setter, so notifications fire only for fields whose values differ.
            /// </summary>
            internal void CopyFrom(DataEinstellungenLohnentwicklung source)
            {
                LohnAggregationLfdNr = source.LohnAggregationLfdNr;
                LohnFehlzeitenKategorieLfdNr = source.LohnFehlzeitenKategorieLfdNr;
                AnzahlJahre = source.AnzahlJahre;
                VonDatum = source.VonDatum;
                BisDatum = source.BisDatum;

                IsStundenlohn01Anzeigen = source.IsStundenlohn01Anzeigen;
                IsStundenlohn02Anzeigen = source.IsStundenlohn02Anzeigen;
                IsStundenlohn03Anzeigen = source.IsStundenlohn03Anzeigen;
                IsStundenlohn04Anzeigen = source.IsStundenlohn04Anzeigen;
            }

            #endregion // IsModified
        }


        #endregion // Eigene Klassen

        #region Konstruktor

        /// <summary>
        /// Starts with zero keys, Unbekannt, empty labels, an empty role list and no nested blocks.
        /// </summary>
        public DataLohnPersonalakteEinstellungen()
        {
            InternetLohnPersonalakteEinstellungLfdNr = 0;
            FkMandantLfdNr = 0;
            Auswertung = DataLohnPersonalakteEinstellungen.eAuswertung.Unbekannt;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            // The list must exist because Copy clears and refills it and IsModified sorts it.
            ZugriffRollen = new List<int>();

            // A null nested block means the block is absent. Copy mirrors the null, and IsModified
            // skips null blocks on the live side.
            Dokumente = null;
            Stammdaten = null;
            StammdatenLstSv = null;
            StammdatenIndividuell = null;
            Lohnentwicklung = null;
            FehlzeitenKalender = null;
            Buchungsliste = null;
            Zahlungsdaten = null;
        }


        #endregion // Konstruktor

        #region IDataAllgemeinStammdaten

        /// <summary>
        /// Snapshot of the last loaded state that IsModified compares against. It stays null until
        /// CopyFrom or OnDeserializedMethod creates it, and it is kept out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private DataLohnPersonalakteEinstellungen _shadowCopy;

        /// <summary>
        /// Alias for InternetLohnPersonalakteEinstellungLfdNr, ignored by JSON so the key is
        /// written once, under its own name.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int PrimaryKey { get { return InternetLohnPersonalakteEinstellungLfdNr; } set { InternetLohnPersonalakteEinstellungLfdNr = value; } }

        /// <summary>
        /// Alias for FkMandantLfdNr, excluded from JSON for the same reason as PrimaryKey.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int ForeignKey { get { return FkMandantLfdNr; } set { FkMandantLfdNr = value; } }

        /// <summary>
        /// Loads source into this instance and into the snapshot, so IsModified reads false right
        /// afterwards. For example, copying a source with roles {2,5} leaves both this and the
        /// shadow holding {2,5}.
        /// </summary>
        public void CopyFrom(DataLohnPersonalakteEinstellungen source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnPersonalakteEinstellungen();
            // This call fires notifications on this instance for each changed value. The next call
            // gives the shadow its own nested blocks and list contents, so later edits to this
            // instance never reach the snapshot.
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Recalculated on every read from the live fields and the snapshot; nothing is cached.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Without a snapshot there is nothing to compare against, so the result is false.
                if (_shadowCopy == null)
                    return false;

                // Labels compare as ordinal strings, so null against "" counts as changed. Roles
                // are sorted before the comparison, so order is ignored but duplicates count:
                // {3,1} against {1,3} is equal, while {1,1,3} against {1,3} differs.
                bool modified =
                 InternetLohnPersonalakteEinstellungLfdNr != _shadowCopy.InternetLohnPersonalakteEinstellungLfdNr ||
                 FkMandantLfdNr != _shadowCopy.FkMandantLfdNr ||
                 Auswertung != _shadowCopy.Auswertung ||
                 BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                 BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                 BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                 BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                 BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch ||
                 !ZugriffRollen.OrderBy(t => t).SequenceEqual(_shadowCopy.ZugriffRollen.OrderBy(t => t));

                // Each block is compared only when present on the live side; a present block whose
                // snapshot counterpart is null reports true through its IsModified(null). Because
                // || short-circuits, once modified is true the remaining block comparisons are
                // skipped.
                if (Dokumente != null)
                    modified = modified || Dokumente.IsModified(_shadowCopy.Dokumente);
                if (Lohnentwicklung != null)
                    modified = modified || Lohnentwicklung.IsModified(_shadowCopy.Lohnentwicklung);
                if (Stammdaten != null)
                    modified = modified || Stammdaten.IsModified(_shadowCopy.Stammdaten);
                if (StammdatenLstSv != null)
                    modified = modified || StammdatenLstSv.IsModified(_shadowCopy.StammdatenLstSv);
                if (FehlzeitenKalender != null)
                    modified = modified || FehlzeitenKalender.IsModified(_shadowCopy.FehlzeitenKalender);
                if (StammdatenIndividuell != null)
                    modified = modified || StammdatenIndividuell.IsModified(_shadowCopy.StammdatenIndividuell);
                if (Zahlungsdaten != null)
                    modified = modified || Zahlungsdaten.IsModified(_shadowCopy.Zahlungsdaten);
                if (Buchungsliste != null)
                    modified = modified || Buchungsliste.IsModified(_shadowCopy.Buchungsliste);
                return modified;
            }
        }

        /// <summary>
        /// The serializer calls this after it has populated the members. Taking the snapshot from
        /// the just-loaded values makes a freshly deserialized object read as unmodified.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnPersonalakteEinstellungen();
            // The direction matters: the shadow is the target and this instance is the source, the
            // reverse of the first Copy in CopyFrom.
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Kopiert die Eigenschaften der einzelnen Klasse
        /// </summary>
        private void Copy(DataLohnPersonalakteEinstellungen target, DataLohnPersonalakteEinstellungen source)
        {
            // Scalars are assigned through the target's setters, so the target raises its own
            // notifications for values that change.
            target.InternetLohnPersonalakteEinstellungLfdNr = source.InternetLohnPersonalakteEinstellungLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.Auswertung = source.Auswertung;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
            // Refilling the target's own list keeps the target from sharing the source's list
            // object, so later edits to the live list leave the snapshot's list as it was.
            target.ZugriffRollen.Clear();
            target.ZugriffRollen.AddRange(source.ZugriffRollen);

            // Every block follows the same pattern. A null source block makes the target's block
            // null; otherwise the target's existing block is reused, or created if missing, and
            // then filled. Reuse means anything holding target.Dokumente keeps seeing the same
            // object with the new values.
            if (source.Dokumente == null)
                target.Dokumente = null;
            else
            {
                if (target.Dokumente == null)
                    target.Dokumente = new DataEinstellungenDokumente();
                target.Dokumente.CopyFrom(source.Dokumente);
            }

            if (source.Stammdaten == null)
                target.Stammdaten = null;
            else
            {
                if (target.Stammdaten == null)
                    target.Stammdaten = new DataEinstellungenStammdaten();
                target.Stammdaten.CopyFrom(source.Stammdaten);
            }

   
            if (source.StammdatenLstSv == null)
                target.StammdatenLstSv = null;
            else
            {
                if (target.StammdatenLstSv == null)
                    target.StammdatenLstSv = new DataEinstellungenStammdatenLstSv();
                target.StammdatenLstSv.CopyFrom(source.StammdatenLstSv);
            }

            if (source.StammdatenIndividuell == null)
                target.StammdatenIndividuell = null;
            else
            {
                if (target.StammdatenIndividuell == null)
                    target.StammdatenIndividuell = new DataEinstellungenStammdatenIndividuell();
                target.StammdatenIndividuell.CopyFrom(source.StammdatenIndividuell);
            }

            if (source.Lohnentwicklung == null)
                target.Lohnentwicklung = null;
            else
            {
                if (target.Lohnentwicklung == null)
                    target.Lohnentwicklung = new DataEinstellungenLohnentwicklung();
                target.Lohnentwicklung.CopyFrom(source.Lohnentwicklung);
            }

            // This block's CopyFrom also rebuilds each colour item, so the target and the source
            // share no item objects.
            if (source.FehlzeitenKalender == null)
                target.FehlzeitenKalender = null;
            else
            {
                if (target.FehlzeitenKalender == null)
                    target.FehlzeitenKalender = new DataEinstellungenFehlzeitenKalender();
                target.FehlzeitenKalender.CopyFrom(source.FehlzeitenKalender);
            }

            if (source.Zahlungsdaten == null)
                target.Zahlungsdaten = null;
            else
            {
                if (target.Zahlungsdaten == null)
                    target.Zahlungsdaten = new DataEinstellungenZahlungsdaten();
                target.Zahlungsdaten.CopyFrom(source.Zahlungsdaten);
            }

            if (source.Buchungsliste == null)
                target.Buchungsliste = null;
            else
            {
                if (target.Buchungsliste == null)
                    target.Buchungsliste = new DataEinstellungenBuchungsliste();
                // This is the last block copied; a new nested block needs its own branch here and
                // a matching check in IsModified.
                target.Buchungsliste.CopyFrom(source.Buchungsliste);
            }
        }


        #endregion // IDataAllgemeinStammdaten

        #region Eigenschaften

        /// <summary>
        /// Derived from the five language fields and ignored by JSON, so it is never stored.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // Both English variants return BezeichnungEnglisch. Any language value not listed
                // falls back to BezeichnungDeutsch.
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
            // Assigned values are discarded and no notification is raised; the value always comes
            // from the language fields.
            set
            {

            }
        }

        #endregion // Eigenschaften

        #region IPersonalakteEinstellungen

        #region Zustände

        private int internetLohnPersonalakteEinstellungLfdNr;
        public int InternetLohnPersonalakteEinstellungLfdNr
        {
            get { return internetLohnPersonalakteEinstellungLfdNr; }
            set
            {
                // IsModified is notified only when SetProperty reports that the key actually
                // changed.
                if (SetProperty(ref internetLohnPersonalakteEinstellungLfdNr, value))
                    OnPropertyChanged("IsModified");
            }
        }

        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { if (SetProperty(ref fkMandantLfdNr, value)) OnPropertyChanged("IsModified"); }
        }

        private eAuswertung auswertung;
        public eAuswertung Auswertung
        {
            get { return auswertung; }
            set { if (SetProperty(ref auswertung, value)) OnPropertyChanged("IsModified"); }
        }

        private string bezeichnungDeutsch;
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            // Each label setter notifies both IsModified and BezeichnungGlobal, since the derived
            // label may now return the new text.
            set { if (SetProperty(ref bezeichnungDeutsch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }

        private string bezeichnungNiederlaendisch;
        public string BezeichnungNiederlaendisch
        {
            get { return bezeichnungNiederlaendisch; }
            set { if (SetProperty(ref bezeichnungNiederlaendisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }

        private string bezeichnungEnglisch;
        public string BezeichnungEnglisch
        {
            get { return bezeichnungEnglisch; }
            set { if (SetProperty(ref bezeichnungEnglisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }

        private string bezeichnungFranzoesisch;
        public string BezeichnungFranzoesisch
        {
            get { return bezeichnungFranzoesisch; }
            set { if (SetProperty(ref bezeichnungFranzoesisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }

        private string bezeichnungItalienisch;
        public string BezeichnungItalienisch
        {
            get { return bezeichnungItalienisch; }
            set { if (SetProperty(ref bezeichnungItalienisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }

        /// <summary>
        /// Auto property without notification: adding or removing roles raises nothing, and
        /// IsModified compares the roles without regard to order.
        /// </summary>
        public List<int> ZugriffRollen
        {
            get;
            set;
        }

        /// <summary>
        /// The notification fires only when a different block instance is assigned. Edits inside
        /// the block notify on the block itself, not on this object.
        /// </summary>
        private DataEinstellungenDokumente dokumente;
        public DataEinstellungenDokumente Dokumente
        {
            get { return dokumente; }
            set { if (SetProperty(ref dokumente, value)) OnPropertyChanged("IsModified"); }
        }


        private DataEinstellungenStammdaten stammdaten;
        public DataEinstellungenStammdaten Stammdaten
        {
            get { return stammdaten; }
            set { if (SetProperty(ref stammdaten, value)) OnPropertyChanged("IsModified"); }
        }

        private DataEinstellungenStammdatenLstSv stammdatenLstSv;
        public DataEinstellungenStammdatenLstSv StammdatenLstSv
        {
            get { return stammdatenLstSv; }
            set { if (SetProperty(ref stammdatenLstSv, value)) OnPropertyChanged("IsModified"); }
        }

        private DataEinstellungenLohnentwicklung lohnentwicklung;
        public DataEinstellungenLohnentwicklung Lohnentwicklung
        {
            get { return lohnentwicklung; }
            set { if (SetProperty(ref lohnentwicklung, value)) OnPropertyChanged("IsModified"); }
        }

        private DataEinstellungenFehlzeitenKalender fehlzeitenKalender;
        public DataEinstellungenFehlzeitenKalender FehlzeitenKalender
        {
            get { return fehlzeitenKalender; }
            set { if (SetProperty(ref fehlzeitenKalender, value)) OnPropertyChanged("IsModified"); }
        }

        private DataEinstellungenStammdatenIndividuell stammdatenIndividuell;
        public DataEinstellungenStammdatenIndividuell StammdatenIndividuell
        {
            get { return stammdatenIndividuell; }
            set { if (SetProperty(ref stammdatenIndividuell, value)) OnPropertyChanged("IsModified"); }
        }


        private DataEinstellungenZahlungsdaten zahlungsdaten;
        public DataEinstellungenZahlungsdaten Zahlungsdaten
        {
            get { return zahlungsdaten; }
            set { if (SetProperty(ref zahlungsdaten, value)) OnPropertyChanged("IsModified"); }
        }

        /// <summary>
        /// Like the other block properties, assigning null here removes the block from IsModified's
        /// comparison on the live side.
        /// </summary>
        private DataEinstellungenBuchungsliste buchungsliste;
        public DataEinstellungenBuchungsliste Buchungsliste
        {
            get { return buchungsliste; }
            set { if (SetProperty(ref buchungsliste, value)) OnPropertyChanged("IsModified"); }
        }



        #endregion // Zustände


        #endregion // IPersonalakteEinstellungen


    }
}
