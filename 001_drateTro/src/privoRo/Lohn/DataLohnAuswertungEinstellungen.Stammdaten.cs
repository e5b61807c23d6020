/*
 * Tracks changes to the report settings record and holds the residence map settings. After a copy
 * or after Json.NET deserialization, a private shadow instance receives a copy of the current
 * values. IsModified then compares each scalar, each list regardless of order, and each
 * sub-setting against that shadow. The shadow carries a flag that makes the copy helper stop
 * before building a further shadow. PrimaryKey and ForeignKey expose the two key fields under
 * generic names and are left out of JSON.
 */
using Newtonsoft.Json;
using privoRo.Global;
using System.Linq;

namespace privoRo.Lohn
{
    /// <summary>
    /// The stored-record side of the report settings, as ModelStammdaten handles them: keys, a
    /// shadow copy of the last loaded or copied state that IsModified compares against, and the
    /// settings of the residence map.
    /// </summary>
    public partial class DataLohnAuswertungEinstellungen
    {
        /// <summary>
        /// Baseline for IsModified; null until CopyFrom or deserialization runs, and while null
        /// the record reports no change. The shadow copy itself keeps no shadow copy.
        /// </summary>
        [JsonIgnore] private DataLohnAuswertungEinstellungen _shadowCopy;
        /// <summary>
        /// Set only through the object initializer when a shadow is created, so ordinary instances
        /// always have it false.
        /// </summary>
        [JsonIgnore] private bool _isShadowCopy;

        private DataEinstellungenGrafikWohnort _grafikWohnort;
        /// <summary>
        /// May be null; IsModified compares the map settings only while this property is non-null.
        /// </summary>
        public DataEinstellungenGrafikWohnort GrafikWohnort {
            get { return _grafikWohnort; }
            set { SetProperty(ref _grafikWohnort, value); } }

        /// <summary>
        /// Both aliases read and write the underlying key fields directly, so setting PrimaryKey
        /// changes InternetLohnAuswertungEinstellungLfdNr and IsModified sees it.
        /// </summary>
        [JsonIgnore] public int PrimaryKey { get => InternetLohnAuswertungEinstellungLfdNr; set => InternetLohnAuswertungEinstellungLfdNr = value; }
        [JsonIgnore] public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }

        /// <summary>
        /// Copies the map settings into this instance's own object, then refreshes the shadow
        /// unless this instance is itself the shadow.
        /// </summary>
        private void CopyGrafikWohnortUndShadowCopy(DataLohnAuswertungEinstellungen source)
        {
            if (source.GrafikWohnort == null)
                GrafikWohnort = null;
            else
            {
                // An existing map object is reused and filled, so references to it stay valid; a
                // new one is created only when this side has none.
                if (GrafikWohnort == null)
                    GrafikWohnort = new DataEinstellungenGrafikWohnort();
                GrafikWohnort.CopyFrom(source.GrafikWohnort);
            }

            if (_isShadowCopy)
                return;
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnAuswertungEinstellungen { _isShadowCopy = true };
            // The shadow copies from source, not from this instance, so right after the call the
            // baseline equals what was just copied in.
            _shadowCopy.CopyFrom(source);
        }

        /// <summary>
        /// Json.NET calls this after filling the object from JSON, so a freshly loaded record
        /// starts with a baseline equal to the loaded values and IsModified reads false.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnAuswertungEinstellungen { _isShadowCopy = true };
            _shadowCopy.CopyFrom(this);
        }

        /// <summary>
        /// Compares every stored value with the shadow copy; the lists by content, and each
        /// report sub-setting through its own IsModified, which counts an added sub-setting as a
        /// change.
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Reading the field once keeps every comparison below against the same baseline.
                var s = _shadowCopy;
                if (s == null)
                    return false;
                // Strings compare by value and case-sensitively; the lists are sorted before
                // SequenceEqual, so [2,1] equals [1,2] but [1,1,2] differs from [1,2].
                bool b =
                    InternetLohnAuswertungEinstellungLfdNr != s.InternetLohnAuswertungEinstellungLfdNr ||
                    FkMandantLfdNr != s.FkMandantLfdNr ||
                    Auswertung != s.Auswertung ||
                    Filter != s.Filter ||
                    Gruppierung != s.Gruppierung ||
                    BezeichnungDeutsch != s.BezeichnungDeutsch ||
                    BezeichnungNiederlaendisch != s.BezeichnungNiederlaendisch ||
                    BezeichnungEnglisch != s.BezeichnungEnglisch ||
                    BezeichnungFranzoesisch != s.BezeichnungFranzoesisch ||
                    BezeichnungItalienisch != s.BezeichnungItalienisch ||
                    IsAnzeigeMitarbeiternummerDatev != s.IsAnzeigeMitarbeiternummerDatev ||
                    IsAnzeigeMitarbeiternummerBetrieb != s.IsAnzeigeMitarbeiternummerBetrieb ||
                    IsAnzeigeMitarbeitergruppenbezeichnung != s.IsAnzeigeMitarbeitergruppenbezeichnung ||
                    IsAnzeigeMitarbeitergruppennummer != s.IsAnzeigeMitarbeitergruppennummer ||
                    IsAnzeigeAbteilungszeichnung != s.IsAnzeigeAbteilungszeichnung ||
                    IsAnzeigeAbteilungsnummer != s.IsAnzeigeAbteilungsnummer ||
                    IsAnzeigeIndividuelleGruppenbezeichnung1 != s.IsAnzeigeIndividuelleGruppenbezeichnung1 ||
                    IsAnzeigeIndividuelleGruppennummer1 != s.IsAnzeigeIndividuelleGruppennummer1 ||
                    IsAnzeigeIndividuelleGruppenbezeichnung2 != s.IsAnzeigeIndividuelleGruppenbezeichnung2 ||
                    IsAnzeigeIndividuelleGruppennummer2 != s.IsAnzeigeIndividuelleGruppennummer2 ||
                    IsMitarbeiterOhneDatev != s.IsMitarbeiterOhneDatev ||
                    !ZugriffRollen.OrderBy(t => t).SequenceEqual(s.ZugriffRollen.OrderBy(t => t)) ||
                    !FilterAbteilungNummer.OrderBy(t => t).SequenceEqual(s.FilterAbteilungNummer.OrderBy(t => t)) ||
                    !FilterMitarbeiterGruppe.OrderBy(t => t).SequenceEqual(s.FilterMitarbeiterGruppe.OrderBy(t => t)) ||
                    !FilterMitarbeiterNummer.OrderBy(t => t).SequenceEqual(s.FilterMitarbeiterNummer.OrderBy(t => t));

                // Each sub-setting is checked only when present on this side; |= keeps an earlier
                // true and, unlike ||, still runs every IsModified call.
                if (Krankheitstage != null) b |= Krankheitstage.IsModified(s.Krankheitstage);
                if (Mitarbeiterliste != null) b |= Mitarbeiterliste.IsModified(s.Mitarbeiterliste);
                if (MitarbeiterIndividuelleFelder != null) b |= MitarbeiterIndividuelleFelder.IsModified(s.MitarbeiterIndividuelleFelder);
                if (GrafikAlter != null) b |= GrafikAlter.IsModified(s.GrafikAlter);
                if (GrafikBetriebszugehoerigkeit != null) b |= GrafikBetriebszugehoerigkeit.IsModified(s.GrafikBetriebszugehoerigkeit);
                if (GrafikLohnentwicklung != null) b |= GrafikLohnentwicklung.IsModified(s.GrafikLohnentwicklung);
                if (GrafikWohnort != null) b |= GrafikWohnort.IsModified(s.GrafikWohnort);
                if (Lohnentwicklung != null) b |= Lohnentwicklung.IsModified(s.Lohnentwicklung);
                if (LohnExport != null) b |= LohnExport.IsModified(s.LohnExport);
                if (Urlaubsliste != null) b |= Urlaubsliste.IsModified(s.Urlaubsliste);
                if (MitarbeiterFehlzeiten != null) b |= MitarbeiterFehlzeiten.IsModified(s.MitarbeiterFehlzeiten);
                return b;
            }
        }

        /// <summary>
        /// Settings for the residence map: the department or employee group whose employees are
        /// shown, as chosen in the filter box.
        /// </summary>
        public class DataEinstellungenGrafikWohnort : BindableBase
        {
            private string filterWert;

            public DataEinstellungenGrafikWohnort()
            {
                // Starting from an empty string means FilterWert is not null unless a caller
                // assigns null.
                FilterWert = "";
            }

            internal bool IsModified(DataEinstellungenGrafikWohnort shadowCopy)
            {
                if (shadowCopy == null)
                    return true;
                return FilterWert != shadowCopy.FilterWert;
            }

            internal void CopyFrom(DataEinstellungenGrafikWohnort source)
            {
                // Only the filter value is copied; this object keeps its identity and the change
                // goes through the notifying setter.
                FilterWert = source.FilterWert;
            }

            public string FilterWert {
                get { return filterWert; }
                // The extra IsModified notification is raised only when SetProperty returns true,
                // so listeners refresh the modified state together with the filter.
                set { if (SetProperty(ref filterWert, value)) { OnPropertyChanged("IsModified"); } } }
        }
    }
}
