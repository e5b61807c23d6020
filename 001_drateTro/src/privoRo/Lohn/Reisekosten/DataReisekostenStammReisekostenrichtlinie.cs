/*
 * Holds one set of travel-expense policy settings as a mutable data object: three integer keys, a
 * valid-from date, many on/off switches, enum choices, decimal override amounts and one label
 * string, each exposed as a property whose setter goes through SetProperty of BindableBase. The
 * constructor runs Clear, so a new instance starts from the policy defaults rather than zero
 * values, which matters because several enums use 0 for a member other than their default.
 * CopyFrom overwrites this instance from another instance or from the head of a list, and falls
 * back to Clear on null or empty input. Static Table properties build fresh lists of DataCombobox
 * entries that pair enum values with label keys for selection lists. Newtonsoft.Json attributes
 * force chosen defaults into serialized output and keep the static tables out of it.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// No setter in this class checks a range before calling SetProperty, so any int, any decimal
    /// (negative included) and any enum value, even a number cast to the enum that matches no named
    /// member, is stored as given. Apart from the string label, every member is a value type, so
    /// copying between instances is plain value assignment.
    /// </summary>
    public class DataReisekostenStammReisekostenrichtlinie : BindableBase
    {
        #region Private Member
        /// <summary>
        /// Backing fields for the public properties. Inside this class they are written only
        /// through those properties (apart from the string initializer further down), so Clear,
        /// CopyFrom and outside callers all pass through SetProperty.
        /// </summary>
        private bool _isKostenstellenZuordnen;
        private bool _isKostenstelle2Zuordnen;

        /// <summary>
        /// Integer keys of the record. Clear and the null branches of CopyFrom set all three to 0,
        /// and CopyFrom carries them over from the source along with the settings.
        /// </summary>
        private int _reisekostenStammReisekostenrichtlinieLfdNr;
        private int _fkReisekostenStammReisekostenrichtlinieMainLfdNr;
        /// <summary>
        /// Backs the property FkMandantLfdNr even though the field has no Fk prefix, so search by
        /// the property name when tracing uses.
        /// </summary>
        private int _mandantLfdNr;

        /// <summary>
        /// Clear sets this to DateTime.MinValue, so an instance that was only constructed or reset
        /// holds MinValue here rather than a real date.
        /// </summary>
        private DateTime _gueltigAb;

        /// <summary>
        /// Switches for which assignments (projects, cost centres, customers, suppliers and more) a
        /// policy enables. Clear sets all of them to false.
        /// </summary>
        private bool _isProjekteZuordnen;

        private bool _isKundenZuordnen;
        private bool _isLieferantenZuordnen;

        private bool _isBezeichnungAbfragen;
        private bool _isWeiterberechnungZuordnen;
        private bool _isWaehrungenAnzeigen;
        private bool _isBesuchsbericht;

        /// <summary>
        /// Capture and check switches. Every one starts false after Clear, so each feature is off
        /// until set explicitly or copied in.
        /// </summary>
        private bool _isSonderpauschalenErfassen;
        private bool _isPauschaleErstattungMoeglich;
        private bool _isUnterbrechungstageErfassen;
        private bool _isAuslaendischeUstErfassen;
        private bool _isReisezielPflichtfeld;
        private bool _isPflichtfelderAsWarnung;
        private bool _isSachlichePruefungErforderlich;

        /// <summary>
        /// Enum choices. As bare fields each would hold its enum's 0 member, but Clear replaces
        /// most of them with a different default, e.g. _ansatzPauschalen would be Keine (0) yet
        /// Clear sets Einfach (1).
        /// </summary>
        private DataReisekostenStammPauschale.eGruppe _gruppe;
        private eAnsatzPauschalen _ansatzPauschalen;
        private eSpitzabrechnungVersteuerungVma _spitzabrechnungVersteuerungVma;
        private eUebernachtungspauschale _uebernachtungspauschale;
        private eErstattungWohnungErsteTaetigkeitsstaette _erstattungWohnungErsteTaetigkeitsstaette;
        private eErstattungKfzDienstreisen _erstattungKfzDienstreisen;
        private eDefaultKostenstelle _defaultKostenstelle;

        /// <summary>
        /// Six flags, one per meal for a differing percentage cut and one per meal for a differing
        /// benefit value, each mirroring one of the six decimal fields below. A flag and its amount
        /// are stored separately and nothing in this class ties one to the other.
        /// </summary>
        private bool _isAbweichendeKuerzungFruehstueckProzent;
        private bool _isAbweichendeKuerzungMittagessenProzent;
        private bool _isAbweichendeKuerzungAbendessenProzent;
        private bool _isAbweichenderSachbezugswertFruehstueck;
        private bool _isAbweichenderSachbezugswertMittagessen;
        private bool _isAbweichenderSachbezugswertAbendessen;
        /// <summary>
        /// Further policy switches on trips, restaurant receipts and per-diem handling. Clear sets
        /// each to false.
        /// </summary>
        private bool _isMehrtaegigeReiseManuellFestlegen;
        private bool _isKeineAuszahlungUeberLohnabrechnung;
        private bool _isBewirtungsbelegBeiRestaurant;
        private bool _isVmaMitKundenzuordnung;
        private bool _isVmaBeimReiseAbschliessenAnzeigen;
        private bool _isVmaWarnungBeiLueckenUebernachtung;
        private bool _isRestaurantOrtAnlassTeilnehmerPflichtfelder;
        private bool _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen;

        private bool _isVmaMitReiseziel;

        private bool _isEigenanteilErfassen;

        private bool _isNachEinreichungBeimVerlassenFragen;

        /// <summary>
        /// Decimal amounts and percentages, all reset to 0M by Clear. Decimal keeps values such as
        /// 12.5 exact, where a binary floating type could round them.
        /// </summary>
        private decimal _abweichendeErstattungDienstreise;
        private decimal _abweichendeErstattungFahrtenWohnungTaetigkeit1;
        private decimal _abweichendeErstattungFahrtenWohnungTaetigkeit2;
        private decimal _abweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2;
        private decimal _abweichendeKuerzungFruehstueckProzent;
        private decimal _abweichendeKuerzungMittagessenProzent;
        private decimal _abweichendeKuerzungAbendessenProzent;
        private decimal _abweichenderSachbezugswertFruehstueck;
        private decimal _abweichenderSachbezugswertMittagessen;
        private decimal _abweichenderSachbezugswertAbendessen;

        /// <summary>
        /// Input-lock choice, with Keine as its Clear default; see eEingabesperre further down for
        /// why its numbers do not follow month order.
        /// </summary>
        private eEingabesperre _eingabesperre;

        /// <summary>
        /// Five settings for the three-month rule. Each is reset by Clear to a member that is not
        /// its enum's 0 value, apart from none: DreiMonatsregel becomes GleicherZielort (2) and the
        /// four others become their value 1 members.
        /// </summary>
        private eDreiMonatsregel _dreiMonatsregel;
        private eDreiMonatsregelVerpflegungspauschale _dreiMonatsregelVerpflegungspauschale;
        private eDreiMonatsregelMahlzeiten _dreiMonatsregelMahlzeiten;
        private eDreiMonatsregelUebernachtungen _dreiMonatsregelUebernachtungen;
        private eDreiMonatsregelFahrtkosten _dreiMonatsregelFahrtkosten;

        /// <summary>
        /// An enum choice plus a decimal amount. Clear sets Nein and 0, and the amount is kept
        /// whatever the choice is, since no code here links the two.
        /// </summary>
        private ePauschaleBerufskraftfahrer _pauschaleBerufskraftfahrer;
        private decimal _abweichendePauschaleBerufskraftfahrer;

        /// <summary>
        /// Ten payment-method flags, a private and a company variant for five kinds of payment.
        /// Only _isBarPrivat defaults to true in Clear; the other nine default to false.
        /// </summary>
        private bool _isBarPrivat;
        private bool _isBarFirma;
        private bool _isKreditkartePrivat;
        private bool _isKreditkarteFirma;
        private bool _isAbbuchungPrivat;
        private bool _isAbbuchungFirma;
        private bool _isRechnungPrivat;
        private bool _isRechnungFirma;
        private bool _isEcKartePrivat;
        private bool _isEcKarteFirma;

        private bool _isRestaurantTeilnehmerInternExtrenTrennen;

        /// <summary>
        /// Germany-specific override switch, a switch for one-day trips, and two decimal amounts
        /// whose names carry 08 and 24. Clear resets them to false, false, 0 and 0.
        /// </summary>
        private bool _isAbweichendePauschalenDeutschland;
        private bool _isKeinVmaDeutschlandEintaegig;
        private decimal _abwesendDeutschland08Abweichend;
        private decimal _abwesendDeutschland24Abweichend;
        /// <summary>
        /// The initializer gives the field the same value that Clear and the DefaultValue attribute
        /// use, so even before Clear runs the property never returns null.
        /// </summary>
        private string _bezeichnungKostenstelle2 = "";
        #endregion

        #region Construktor

        /// <summary>
        /// Runs Clear so that all defaults come from one method. Without this call a new instance
        /// would hold zero values, e.g. IsBarPrivat false and DreiMonatsregel Ignorieren (0),
        /// instead of true and GleicherZielort (2). Because Newtonsoft.Json builds objects through
        /// the parameterless constructor, a property missing from the JSON input keeps the value
        /// Clear gave it.
        /// </summary>
        public DataReisekostenStammReisekostenrichtlinie()
        {
            Clear();
        }
        #endregion

        #region Public Procedures
        /// <summary>
        /// Resets every property through its setter to the policy defaults. The enum, bool and
        /// string defaults set here match the DefaultValue attributes on the properties, so
        /// changing a value here without changing its attribute makes the attribute describe a
        /// different default than new instances actually get.
        /// </summary>
        public void Clear()
        {
            // Keys go back to 0 as well, so after Clear the instance no longer carries the
            // identity of any earlier record.
            ReisekostenStammReisekostenrichtlinieLfdNr = 0;
            FkReisekostenStammReisekostenrichtlinieMainLfdNr = 0;
            FkMandantLfdNr = 0;
            // MinValue serves as the empty date; code comparing GueltigAb against real dates sees
            // a reset instance as valid from the earliest possible date.
            GueltigAb = DateTime.MinValue;
            IsProjekteZuordnen = false;
            IsKostenstellenZuordnen = false;
            IsKostenstelle2Zuordnen = false;
            BezeichnungKostenstelle2 = "";
            IsKundenZuordnen = false;
            IsLieferantenZuordnen = false;
            IsBezeichnungAbfragen = false;
            IsWeiterberechnungZuordnen = false;
            IsWaehrungenAnzeigen = false;
            IsBesuchsbericht = false;
            IsPauschaleErstattungMoeglich = false;
            IsKeineAuszahlungUeberLohnabrechnung = false;
            IsEigenanteilErfassen = false;
            IsNachEinreichungBeimVerlassenFragen = false;
            IsBewirtungsbelegBeiRestaurant = false;
            IsVmaMitKundenzuordnung = false;
            IsVmaBeimReiseAbschliessenAnzeigen = false;
            IsVmaWarnungBeiLueckenUebernachtung = false;
            IsRestaurantOrtAnlassTeilnehmerPflichtfelder = false;
            IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen = false;
            IsRestaurantTeilnehmerInternExtrenTrennen = false;
            IsVmaMitReiseziel = false;
            IsSonderpauschalenErfassen = false;
            IsUnterbrechungstageErfassen = false;
            IsAuslaendischeUstErfassen = false;
            IsReisezielPflichtfeld = false;
            IsPflichtfelderAsWarnung = false;
            IsSachlichePruefungErforderlich = false;
            // Enum defaults start here. Deutschland comes from the enum nested in
            // DataReisekostenStammPauschale, whose numeric value is not shown in this file.
            Gruppe = DataReisekostenStammPauschale.eGruppe.Deutschland;
            // Einfach has the value 1, so this line is what moves AnsatzPauschalen off the 0
            // member Keine.
            AnsatzPauschalen = eAnsatzPauschalen.Einfach;
            SpitzabrechnungVersteuerungVma = eSpitzabrechnungVersteuerungVma.Nein;
            Uebernachtungspauschale = eUebernachtungspauschale.Keine;
            // Gesetzlich is 1 in both reimbursement enums, so these two lines also leave the 0
            // member Keine.
            ErstattungWohnungErsteTaetigkeitsstaette = eErstattungWohnungErsteTaetigkeitsstaette.Gesetzlich;
            ErstattungKfzDienstreisen = eErstattungKfzDienstreisen.Gesetzlich;
            IsAbweichendeKuerzungAbendessenProzent = false;
            IsAbweichendeKuerzungFruehstueckProzent = false;
            IsAbweichendeKuerzungMittagessenProzent = false;
            IsAbweichenderSachbezugswertAbendessen = false;
            IsAbweichenderSachbezugswertFruehstueck = false;
            IsAbweichenderSachbezugswertMittagessen = false;
            IsMehrtaegigeReiseManuellFestlegen = false;
            // Eingabesperre.Keine is 0, so this default equals the bare field value; it is still
            // set explicitly to undo any earlier assignment.
            Eingabesperre = eEingabesperre.Keine;
            AbweichendeErstattungDienstreise = 0M;
            AbweichendeErstattungFahrtenWohnungTaetigkeit1 = 0M;
            AbweichendeErstattungFahrtenWohnungTaetigkeit2 = 0M;
            AbweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2 = 0M;
            AbweichendeKuerzungAbendessenProzent = 0M;
            AbweichendeKuerzungFruehstueckProzent = 0M;
            AbweichendeKuerzungMittagessenProzent = 0M;
            AbweichenderSachbezugswertAbendessen = 0M;
            AbweichenderSachbezugswertFruehstueck = 0M;
            AbweichenderSachbezugswertMittagessen = 0M;
            // The five three-month-rule defaults: GleicherZielort (2), Keine (1),
            // AmtlicherSachbezugswert (1), Begrenzung (1) and VermindertePauschalen (1). None of
            // them is the enum's 0 member, so skipping Clear would leave every one of these
            // settings different from the intended default.
            DreiMonatsregel = eDreiMonatsregel.GleicherZielort;
            DreiMonatsregelVerpflegungspauschale = eDreiMonatsregelVerpflegungspauschale.Keine;
            DreiMonatsregelMahlzeiten = eDreiMonatsregelMahlzeiten.AmtlicherSachbezugswert;
            DreiMonatsregelUebernachtungen = eDreiMonatsregelUebernachtungen.Begrenzung;
            DreiMonatsregelFahrtkosten = eDreiMonatsregelFahrtkosten.VermindertePauschalen;
            PauschaleBerufskraftfahrer = ePauschaleBerufskraftfahrer.Nein;
            DefaultKostenstelle = eDefaultKostenstelle.Keine;
            // Written as int literal 0, which converts implicitly to decimal 0M; the result
            // matches the other decimal resets.
            AbweichendePauschaleBerufskraftfahrer = 0;
            // The only payment flag that defaults to true, matching DefaultValue(true) on the
            // property, so a reset policy still allows at least one payment method.
            IsBarPrivat = true;
            IsBarFirma = false;
            IsKreditkartePrivat = false;
            IsKreditkarteFirma = false;
            IsAbbuchungPrivat = false;
            IsAbbuchungFirma = false;
            IsRechnungPrivat = false;
            IsRechnungFirma = false;
            IsEcKartePrivat = false;
            IsEcKarteFirma = false;
            IsAbweichendePauschalenDeutschland = false;
            IsKeinVmaDeutschlandEintaegig = false;
            // These two amounts, like the integer literal above, go back to 0 through implicit int
            // to decimal conversion.
            AbwesendDeutschland08Abweichend = 0;
            AbwesendDeutschland24Abweichend = 0;
        }

        /// <summary>
        /// Overwrites this instance with the values of source. It assigns the same properties that
        /// Clear resets, including the three keys and GueltigAb, so afterwards this instance also
        /// carries the source's identity. Members are value types plus one string, so no mutable
        /// state is shared between the two instances after the call.
        /// </summary>
        public void CopyFrom(DataReisekostenStammReisekostenrichtlinie source)
        {
            // A null source is not an error: the instance is reset to defaults instead, so callers
            // can pass a lookup result straight in without checking it.
            if (source == null)
            {
                Clear();
                return;
            }

            // Assignments run in a fixed order but none reads another property of this instance,
            // so the order carries no dependency; a property added to the class needs a line here
            // as well as in Clear, otherwise copies keep the old value for it.
            ReisekostenStammReisekostenrichtlinieLfdNr = source.ReisekostenStammReisekostenrichtlinieLfdNr;
            FkReisekostenStammReisekostenrichtlinieMainLfdNr = source.FkReisekostenStammReisekostenrichtlinieMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            GueltigAb = source.GueltigAb;
            IsProjekteZuordnen = source.IsProjekteZuordnen;
            IsKostenstellenZuordnen = source.IsKostenstellenZuordnen;
            IsKostenstelle2Zuordnen = source.IsKostenstelle2Zuordnen;
            // The string reference is shared, but strings are immutable, so later changes on
            // either instance cannot affect the other.
            BezeichnungKostenstelle2 = source.BezeichnungKostenstelle2;
            IsKundenZuordnen = source.IsKundenZuordnen;
            IsLieferantenZuordnen = source.IsLieferantenZuordnen;
            IsBezeichnungAbfragen = source.IsBezeichnungAbfragen;
            IsWeiterberechnungZuordnen = source.IsWeiterberechnungZuordnen;
            IsWaehrungenAnzeigen = source.IsWaehrungenAnzeigen;
            IsBesuchsbericht = source.IsBesuchsbericht;
            IsPauschaleErstattungMoeglich = source.IsPauschaleErstattungMoeglich;
            IsKeineAuszahlungUeberLohnabrechnung = source.IsKeineAuszahlungUeberLohnabrechnung;
            IsEigenanteilErfassen = source.IsEigenanteilErfassen;
            IsNachEinreichungBeimVerlassenFragen = source.IsNachEinreichungBeimVerlassenFragen;
            IsBewirtungsbelegBeiRestaurant = source.IsBewirtungsbelegBeiRestaurant;
            IsVmaMitKundenzuordnung = source.IsVmaMitKundenzuordnung;
            IsVmaBeimReiseAbschliessenAnzeigen = source.IsVmaBeimReiseAbschliessenAnzeigen;
            IsVmaWarnungBeiLueckenUebernachtung = source.IsVmaWarnungBeiLueckenUebernachtung;
            IsRestaurantOrtAnlassTeilnehmerPflichtfelder = source.IsRestaurantOrtAnlassTeilnehmerPflichtfelder;
            IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen = source.IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen;
            IsRestaurantTeilnehmerInternExtrenTrennen = source.IsRestaurantTeilnehmerInternExtrenTrennen;
            IsVmaMitReiseziel = source.IsVmaMitReiseziel;
            IsSonderpauschalenErfassen = source.IsSonderpauschalenErfassen;
            IsUnterbrechungstageErfassen = source.IsUnterbrechungstageErfassen;
            IsAuslaendischeUstErfassen = source.IsAuslaendischeUstErfassen;
            IsReisezielPflichtfeld = source.IsReisezielPflichtfeld;
            IsPflichtfelderAsWarnung = source.IsPflichtfelderAsWarnung;
            IsSachlichePruefungErforderlich = source.IsSachlichePruefungErforderlich;
            Gruppe = source.Gruppe;
            AnsatzPauschalen = source.AnsatzPauschalen;
            SpitzabrechnungVersteuerungVma = source.SpitzabrechnungVersteuerungVma;
            Uebernachtungspauschale = source.Uebernachtungspauschale;
            ErstattungWohnungErsteTaetigkeitsstaette = source.ErstattungWohnungErsteTaetigkeitsstaette;
            ErstattungKfzDienstreisen = source.ErstattungKfzDienstreisen;
            IsAbweichendeKuerzungAbendessenProzent = source.IsAbweichendeKuerzungAbendessenProzent;
            IsAbweichendeKuerzungFruehstueckProzent = source.IsAbweichendeKuerzungFruehstueckProzent;
            IsAbweichendeKuerzungMittagessenProzent = source.IsAbweichendeKuerzungMittagessenProzent;
            IsAbweichenderSachbezugswertAbendessen = source.IsAbweichenderSachbezugswertAbendessen;
            IsAbweichenderSachbezugswertFruehstueck = source.IsAbweichenderSachbezugswertFruehstueck;
            IsAbweichenderSachbezugswertMittagessen = source.IsAbweichenderSachbezugswertMittagessen;
            IsMehrtaegigeReiseManuellFestlegen = source.IsMehrtaegigeReiseManuellFestlegen;
            AbweichendeErstattungDienstreise = source.AbweichendeErstattungDienstreise;
            AbweichendeErstattungFahrtenWohnungTaetigkeit1 = source.AbweichendeErstattungFahrtenWohnungTaetigkeit1;
            AbweichendeErstattungFahrtenWohnungTaetigkeit2 = source.AbweichendeErstattungFahrtenWohnungTaetigkeit2;
            AbweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2 = source.AbweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2;
            AbweichendeKuerzungAbendessenProzent = source.AbweichendeKuerzungAbendessenProzent;
            AbweichendeKuerzungFruehstueckProzent = source.AbweichendeKuerzungFruehstueckProzent;
            AbweichendeKuerzungMittagessenProzent = source.AbweichendeKuerzungMittagessenProzent;
            AbweichenderSachbezugswertAbendessen = source.AbweichenderSachbezugswertAbendessen;
            AbweichenderSachbezugswertFruehstueck = source.AbweichenderSachbezugswertFruehstueck;
            AbweichenderSachbezugswertMittagessen = source.AbweichenderSachbezugswertMittagessen;
            Eingabesperre = source.Eingabesperre;
            DreiMonatsregel = source.DreiMonatsregel;
            DreiMonatsregelVerpflegungspauschale = source.DreiMonatsregelVerpflegungspauschale;
            DreiMonatsregelMahlzeiten = source.DreiMonatsregelMahlzeiten;
            DreiMonatsregelUebernachtungen = source.DreiMonatsregelUebernachtungen;
            DreiMonatsregelFahrtkosten = source.DreiMonatsregelFahrtkosten;
            PauschaleBerufskraftfahrer = source.PauschaleBerufskraftfahrer;
            AbweichendePauschaleBerufskraftfahrer = source.AbweichendePauschaleBerufskraftfahrer;
            DefaultKostenstelle = source.DefaultKostenstelle;
            IsBarPrivat = source.IsBarPrivat;
            IsBarFirma = source.IsBarFirma;
            IsKreditkartePrivat = source.IsKreditkartePrivat;
            IsKreditkarteFirma = source.IsKreditkarteFirma;
            IsAbbuchungPrivat = source.IsAbbuchungPrivat;
            IsAbbuchungFirma = source.IsAbbuchungFirma;
            IsRechnungPrivat = source.IsRechnungPrivat;
            IsRechnungFirma = source.IsRechnungFirma;
            IsEcKartePrivat = source.IsEcKartePrivat;
            IsEcKarteFirma = source.IsEcKarteFirma;
            IsAbweichendePauschalenDeutschland = source.IsAbweichendePauschalenDeutschland;
            IsKeinVmaDeutschlandEintaegig = source.IsKeinVmaDeutschlandEintaegig;
            AbwesendDeutschland08Abweichend = source.AbwesendDeutschland08Abweichend;
            AbwesendDeutschland24Abweichend = source.AbwesendDeutschland24Abweichend;
        }

        /// <summary>
        /// Takes the list form of a query result and copies only its first element. A null list or
        /// one with Count 0 resets the instance, e.g. an empty list gives the same state as new
        /// DataReisekostenStammReisekostenrichtlinie().
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammReisekostenrichtlinie> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Elements after index 0 are ignored. If liste[0] is itself null, the call reaches the
            // null branch of the other overload and Clear runs, so a list holding a single null
            // also yields defaults.
            CopyFrom(liste[0]);
        }
        #endregion

        #region Public-Properties

        /// <summary>
        /// Every property below follows one pattern: the getter returns the backing field and the
        /// setter hands the field by ref plus the new value to SetProperty, which does the
        /// assignment, so a property added later should use the same call to behave like the rest.
        /// </summary>
        public int ReisekostenStammReisekostenrichtlinieLfdNr
        {
            get
            {
                return _reisekostenStammReisekostenrichtlinieLfdNr;
            }
            set
            {
                SetProperty(ref _reisekostenStammReisekostenrichtlinieLfdNr, value);
            }
        }

        /// <summary>
        /// Reset to 0 by Clear and copied by CopyFrom like the other keys; no code in this class
        /// reads it.
        /// </summary>
        public int FkReisekostenStammReisekostenrichtlinieMainLfdNr
        {
            get
            {
                return _fkReisekostenStammReisekostenrichtlinieMainLfdNr;
            }
            set
            {
                SetProperty(ref _fkReisekostenStammReisekostenrichtlinieMainLfdNr, value);
            }
        }

        /// <summary>
        /// Exposes _mandantLfdNr; the property name and the field name differ, which matters when
        /// matching JSON names or searching for writes.
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _mandantLfdNr;
            }
            set
            {
                SetProperty(ref _mandantLfdNr, value);
            }
        }
        /// <summary>
        /// Takes any DateTime; no check keeps the date after MinValue or ties it to the keys above.
        /// </summary>
        public DateTime GueltigAb
        {
            get
            {
                return _gueltigAb;
            }
            set
            {
                SetProperty(ref _gueltigAb, value);
            }
        }

        public bool IsProjekteZuordnen
        {
            get
            {
                return _isProjekteZuordnen;
            }
            set
            {
                SetProperty(ref _isProjekteZuordnen, value);
            }
        }

        public bool IsKostenstellenZuordnen
        {
            get
            {
                return _isKostenstellenZuordnen;
            }
            set
            {
                SetProperty(ref _isKostenstellenZuordnen, value);
            }
        }

        /// <summary>
        /// Boolean switch that, together with BezeichnungKostenstelle2, forms the settings for a
        /// second cost centre; Clear and CopyFrom handle the two side by side.
        /// </summary>
        public bool IsKostenstelle2Zuordnen
                {
                    get
                    {
                        return _isKostenstelle2Zuordnen;
                    }
                    set
                    {
                        SetProperty(ref _isKostenstelle2Zuordnen, value);
                    }
                }
        /// <summary>
        /// DefaultValueHandling.Include on the property overrides any serializer-wide setting that
        /// would skip default values, so Newtonsoft.Json always writes this value even when it
        /// equals the DefaultValue. On reading the setting has no effect, and a missing value keeps
        /// what the constructor set.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungKostenstelle2
                {
                    get
                    {
                        return _bezeichnungKostenstelle2;
                    }
                    set
                    {
                        SetProperty(ref _bezeichnungKostenstelle2, value);
                    }
                }
        /// <summary>
        /// From here to Gruppe the properties are plain switches: false after Clear, copied by
        /// CopyFrom, with no serializer attributes, so they follow the serializer's general
        /// default-value settings.
        /// </summary>
        public bool IsKundenZuordnen
        {
            get
            {
                return _isKundenZuordnen;
            }
            set
            {
                SetProperty(ref _isKundenZuordnen, value);
            }
        }

        public bool IsLieferantenZuordnen
        {
            get
            {
                return _isLieferantenZuordnen;
            }
            set
            {
                SetProperty(ref _isLieferantenZuordnen, value);
            }
        }

        public bool IsBezeichnungAbfragen
        {
            get
            {
                return _isBezeichnungAbfragen;
            }
            set
            {
                SetProperty(ref _isBezeichnungAbfragen, value);
            }
        }

        public bool IsWeiterberechnungZuordnen
        {
            get
            {
                return _isWeiterberechnungZuordnen;
            }
            set
            {
                SetProperty(ref _isWeiterberechnungZuordnen, value);
            }
        }

        public bool IsWaehrungenAnzeigen
        {
            get
            {
                return _isWaehrungenAnzeigen;
            }
            set
            {
                SetProperty(ref _isWaehrungenAnzeigen, value);
            }
        }

        public bool IsBesuchsbericht
        {
            get
            {
                return _isBesuchsbericht;
            }
            set
            {
                SetProperty(ref _isBesuchsbericht, value);
            }
        }

        public bool IsSonderpauschalenErfassen
        {
            get
            {
                return _isSonderpauschalenErfassen;
            }
            set
            {
                SetProperty(ref _isSonderpauschalenErfassen, value);
            }
        }

        /// <summary>
        /// Like its neighbours, only stored here; any effect on how expenses are paid out is
        /// decided by code that reads this flag.
        /// </summary>
        public bool IsPauschaleErstattungMoeglich
        {
            get
            {
                return _isPauschaleErstattungMoeglich;
            }
            set
            {
                SetProperty(ref _isPauschaleErstattungMoeglich, value);
            }
        }

        public bool IsUnterbrechungstageErfassen
        {
            get
            {
                return _isUnterbrechungstageErfassen;
            }
            set
            {
                SetProperty(ref _isUnterbrechungstageErfassen, value);
            }
        }

        public bool IsAuslaendischeUstErfassen
        {
            get
            {
                return _isAuslaendischeUstErfassen;
            }
            set
            {
                SetProperty(ref _isAuslaendischeUstErfassen, value);
            }
        }

        public bool IsReisezielPflichtfeld
        {
            get
            {
                return _isReisezielPflichtfeld;
            }
            set
            {
                SetProperty(ref _isReisezielPflichtfeld, value);
            }
        }

        /// <summary>
        /// Stored separately from IsReisezielPflichtfeld and the restaurant required-field flags;
        /// this class does not enforce any combination of them.
        /// </summary>
        public bool IsPflichtfelderAsWarnung
        {
            get
            {
                return _isPflichtfelderAsWarnung;
            }
            set
            {
                SetProperty(ref _isPflichtfelderAsWarnung, value);
            }
        }

        public bool IsSachlichePruefungErforderlich
        {
            get
            {
                return _isSachlichePruefungErforderlich;
            }
            set
            {
                SetProperty(ref _isSachlichePruefungErforderlich, value);
            }
        }

        /// <summary>
        /// Serialized even at its default because of DefaultValueHandling.Include. The DefaultValue
        /// must stay equal to the value Clear assigns, here eGruppe.Deutschland.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(DataReisekostenStammPauschale.eGruppe.Deutschland)]
        public DataReisekostenStammPauschale.eGruppe Gruppe
        {
            get
            {
                return _gruppe;
            }
            set
            {
                SetProperty(ref _gruppe, value);
            }
        }

        /// <summary>
        /// Always written to JSON; the DefaultValue Einfach (1) equals the Clear default, not the
        /// enum's 0 member Keine, so a missing value on read yields Einfach through the
        /// constructor.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eAnsatzPauschalen.Einfach)]
        public eAnsatzPauschalen AnsatzPauschalen
        {
            get
            {
                return _ansatzPauschalen;
            }
            set
            {
                SetProperty(ref _ansatzPauschalen, value);
            }
        }

        /// <summary>
        /// No serializer attribute, so whether a Nein (0) value is written depends on the
        /// serializer settings used elsewhere; Clear's default Nein coincides with the enum's 0
        /// value.
        /// </summary>
        public eSpitzabrechnungVersteuerungVma SpitzabrechnungVersteuerungVma
        {
            get
            {
                return _spitzabrechnungVersteuerungVma;
            }
            set
            {
                SetProperty(ref _spitzabrechnungVersteuerungVma, value);
            }
        }

        /// <summary>
        /// Default Keine (0) comes from Clear; the selectable values and their label keys come from
        /// TableUebernachtungspauschale.
        /// </summary>
        public eUebernachtungspauschale Uebernachtungspauschale
        {
            get
            {
                return _uebernachtungspauschale;
            }
            set
            {
                SetProperty(ref _uebernachtungspauschale, value);
            }
        }

        /// <summary>
        /// Always serialized; DefaultValue and the Clear default are both Gesetzlich (1), so an old
        /// JSON without this property reads back as Gesetzlich.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eErstattungWohnungErsteTaetigkeitsstaette.Gesetzlich)]
        public eErstattungWohnungErsteTaetigkeitsstaette ErstattungWohnungErsteTaetigkeitsstaette
        {
            get
            {
                return _erstattungWohnungErsteTaetigkeitsstaette;
            }
            set
            {
                SetProperty(ref _erstattungWohnungErsteTaetigkeitsstaette, value);
            }
        }

        /// <summary>
        /// Same serializer treatment and default as ErstattungWohnungErsteTaetigkeitsstaette, with
        /// the same three members Keine, Gesetzlich and Abweichend.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eErstattungKfzDienstreisen.Gesetzlich)]
        public eErstattungKfzDienstreisen ErstattungKfzDienstreisen
        {
            get
            {
                return _erstattungKfzDienstreisen;
            }
            set
            {
                SetProperty(ref _erstattungKfzDienstreisen, value);
            }
        }
        /// <summary>
        /// Default Keine (0) from Clear; the choices shown for it come from
        /// TableDefaultKostenstelle, whose LohnUndGehalt entry uses a label key named differently
        /// from the member.
        /// </summary>
        public eDefaultKostenstelle DefaultKostenstelle
        {
            get
            {
                return _defaultKostenstelle;
            }
            set
            {
                SetProperty(ref _defaultKostenstelle, value);
            }
        }

        /// <summary>
        /// The six flags from here pair with the six decimal properties further down; a flag can be
        /// true while its amount stays 0, since nothing here links them.
        /// </summary>
        public bool IsAbweichendeKuerzungFruehstueckProzent
        {
            get
            {
                return _isAbweichendeKuerzungFruehstueckProzent;
            }
            set
            {
                SetProperty(ref _isAbweichendeKuerzungFruehstueckProzent, value);
            }
        }

        public bool IsAbweichendeKuerzungMittagessenProzent
        {
            get
            {
                return _isAbweichendeKuerzungMittagessenProzent;
            }
            set
            {
                SetProperty(ref _isAbweichendeKuerzungMittagessenProzent, value);
            }
        }

        public bool IsAbweichendeKuerzungAbendessenProzent
        {
            get
            {
                return _isAbweichendeKuerzungAbendessenProzent;
            }
            set
            {
                SetProperty(ref _isAbweichendeKuerzungAbendessenProzent, value);
            }
        }

        public bool IsAbweichenderSachbezugswertFruehstueck
        {
            get
            {
                return _isAbweichenderSachbezugswertFruehstueck;
            }
            set
            {
                SetProperty(ref _isAbweichenderSachbezugswertFruehstueck, value);
            }
        }

        public bool IsAbweichenderSachbezugswertMittagessen
        {
            get
            {
                return _isAbweichenderSachbezugswertMittagessen;
            }
            set
            {
                SetProperty(ref _isAbweichenderSachbezugswertMittagessen, value);
            }
        }

        public bool IsAbweichenderSachbezugswertAbendessen
        {
            get
            {
                return _isAbweichenderSachbezugswertAbendessen;
            }
            set
            {
                SetProperty(ref _isAbweichenderSachbezugswertAbendessen, value);
            }
        }

        /// <summary>
        /// Stored switch only; any manual handling of multi-day trips happens in code that reads
        /// it.
        /// </summary>
        public bool IsMehrtaegigeReiseManuellFestlegen
        {
            get
            {
                return _isMehrtaegigeReiseManuellFestlegen;
            }
            set
            {
                SetProperty(ref _isMehrtaegigeReiseManuellFestlegen, value);
            }
        }

        public bool IsKeineAuszahlungUeberLohnabrechnung
        {
            get
            {
                return _isKeineAuszahlungUeberLohnabrechnung;
            }
            set
            {
                SetProperty(ref _isKeineAuszahlungUeberLohnabrechnung, value);
            }
        }

        public bool IsBewirtungsbelegBeiRestaurant
        {
            get
            {
                return _isBewirtungsbelegBeiRestaurant;
            }
            set
            {
                SetProperty(ref _isBewirtungsbelegBeiRestaurant, value);
            }
        }

        public bool IsVmaMitKundenzuordnung
        {
            get
            {
                return _isVmaMitKundenzuordnung;
            }
            set
            {
                SetProperty(ref _isVmaMitKundenzuordnung, value);
            }
        }

        public bool IsVmaBeimReiseAbschliessenAnzeigen
        {
            get
            {
                return _isVmaBeimReiseAbschliessenAnzeigen;
            }
            set
            {
                SetProperty(ref _isVmaBeimReiseAbschliessenAnzeigen, value);
            }
        }

        public bool IsVmaWarnungBeiLueckenUebernachtung
        {
            get
            {
                return _isVmaWarnungBeiLueckenUebernachtung;
            }
            set
            {
                SetProperty(ref _isVmaWarnungBeiLueckenUebernachtung, value);
            }
        }

        public bool IsRestaurantOrtAnlassTeilnehmerPflichtfelder
        {
            get
            {
                return _isRestaurantOrtAnlassTeilnehmerPflichtfelder;
            }
            set
            {
                SetProperty(ref _isRestaurantOrtAnlassTeilnehmerPflichtfelder, value);
            }
        }

        public bool IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen
        {
            get
            {
                return _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen;
            }
            set
            {
                SetProperty(ref _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen, value);
            }
        }

        /// <summary>
        /// The name keeps its spelling Extren; changing it would also change the JSON property name
        /// under default Newtonsoft.Json naming.
        /// </summary>
        public bool IsRestaurantTeilnehmerInternExtrenTrennen
        {
            get
            {
                return _isRestaurantTeilnehmerInternExtrenTrennen;
            }
            set
            {
                SetProperty(ref _isRestaurantTeilnehmerInternExtrenTrennen, value);
            }
        }
        public bool IsVmaMitReiseziel
        {
            get
            {
                return _isVmaMitReiseziel;
            }
            set
            {
                SetProperty(ref _isVmaMitReiseziel, value);
            }
        }

        public bool IsEigenanteilErfassen
        {
            get
            {
                return _isEigenanteilErfassen;
            }
            set
            {
                SetProperty(ref _isEigenanteilErfassen, value);
            }
        }

        public bool IsNachEinreichungBeimVerlassenFragen
        {
            get
            {
                return _isNachEinreichungBeimVerlassenFragen;
            }
            set
            {
                SetProperty(ref _isNachEinreichungBeimVerlassenFragen, value);
            }
        }
        

        /// <summary>
        /// The decimal properties from here have no serializer attributes and default to 0M after
        /// Clear; no setter rejects negative values or percentages above 100.
        /// </summary>
        public decimal AbweichendeErstattungDienstreise
        {
            get
            {
                return _abweichendeErstattungDienstreise;
            }
            set
            {
                SetProperty(ref _abweichendeErstattungDienstreise, value);
            }
        }

        public decimal AbweichendeErstattungFahrtenWohnungTaetigkeit1
        {
            get
            {
                return _abweichendeErstattungFahrtenWohnungTaetigkeit1;
            }
            set
            {
                SetProperty(ref _abweichendeErstattungFahrtenWohnungTaetigkeit1, value);
            }
        }

        public decimal AbweichendeErstattungFahrtenWohnungTaetigkeit2
        {
            get
            {
                return _abweichendeErstattungFahrtenWohnungTaetigkeit2;
            }
            set
            {
                SetProperty(ref _abweichendeErstattungFahrtenWohnungTaetigkeit2, value);
            }
        }

        /// <summary>
        /// Stored independently of the two FahrtenWohnungTaetigkeit amounts above; any relation
        /// between them lies in the code that reads these values.
        /// </summary>
        public decimal AbweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2
        {
            get
            {
                return _abweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2;
            }
            set
            {
                SetProperty(ref _abweichendeErstattungFahrtenWohnungTaetigkeitEntfernung2, value);
            }
        }

        /// <summary>
        /// The three percentage properties take any decimal; for example 50 and 0.5 are both stored
        /// as given, so the scale is fixed only by the code that uses them.
        /// </summary>
        public decimal AbweichendeKuerzungFruehstueckProzent
        {
            get
            {
                return _abweichendeKuerzungFruehstueckProzent;
            }
            set
            {
                SetProperty(ref _abweichendeKuerzungFruehstueckProzent, value);
            }
        }

        public decimal AbweichendeKuerzungMittagessenProzent
        {
            get
            {
                return _abweichendeKuerzungMittagessenProzent;
            }
            set
            {
                SetProperty(ref _abweichendeKuerzungMittagessenProzent, value);
            }
        }

        public decimal AbweichendeKuerzungAbendessenProzent
        {
            get
            {
                return _abweichendeKuerzungAbendessenProzent;
            }
            set
            {
                SetProperty(ref _abweichendeKuerzungAbendessenProzent, value);
            }
        }

        public decimal AbweichenderSachbezugswertFruehstueck
        {
            get
            {
                return _abweichenderSachbezugswertFruehstueck;
            }
            set
            {
                SetProperty(ref _abweichenderSachbezugswertFruehstueck, value);
            }
        }

        public decimal AbweichenderSachbezugswertMittagessen
        {
            get
            {
                return _abweichenderSachbezugswertMittagessen;
            }
            set
            {
                SetProperty(ref _abweichenderSachbezugswertMittagessen, value);
            }
        }

        public decimal AbweichenderSachbezugswertAbendessen
        {
            get
            {
                return _abweichenderSachbezugswertAbendessen;
            }
            set
            {
                SetProperty(ref _abweichenderSachbezugswertAbendessen, value);
            }
        }

        /// <summary>
        /// Holds one of the eEingabesperre members; because their numbers do not follow month
        /// order, compare against named members rather than numeric size.
        /// </summary>
        public eEingabesperre Eingabesperre
        {
            get
            {
                return _eingabesperre;
            }
            set
            {
                SetProperty(ref _eingabesperre, value);
            }
        }

        /// <summary>
        /// The five three-month-rule properties from here all use DefaultValueHandling.Include with
        /// a DefaultValue equal to the Clear default, so their values are always present in
        /// serialized output.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDreiMonatsregel.GleicherZielort)]
        public eDreiMonatsregel DreiMonatsregel
        {
            get
            {
                return _dreiMonatsregel;
            }
            set
            {
                SetProperty(ref _dreiMonatsregel, value);
            }
        }

        /// <summary>
        /// DefaultValue Keine is numeric 1 in this enum, while WieBisher is 0; a JSON value of 0
        /// therefore means WieBisher, not the default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDreiMonatsregelVerpflegungspauschale.Keine)]
        public eDreiMonatsregelVerpflegungspauschale DreiMonatsregelVerpflegungspauschale
        {
            get
            {
                return _dreiMonatsregelVerpflegungspauschale;
            }
            set
            {
                SetProperty(ref _dreiMonatsregelVerpflegungspauschale, value);
            }
        }

        /// <summary>
        /// Default AmtlicherSachbezugswert (1); WieBisher (0) is the other member and the only
        /// other entry in TableDreiMonatsregelMahlzeiten.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDreiMonatsregelMahlzeiten.AmtlicherSachbezugswert)]
        public eDreiMonatsregelMahlzeiten DreiMonatsregelMahlzeiten
        {
            get
            {
                return _dreiMonatsregelMahlzeiten;
            }
            set
            {
                SetProperty(ref _dreiMonatsregelMahlzeiten, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDreiMonatsregelUebernachtungen.Begrenzung)]
        public eDreiMonatsregelUebernachtungen DreiMonatsregelUebernachtungen
        {
            get
            {
                return _dreiMonatsregelUebernachtungen;
            }
            set
            {
                SetProperty(ref _dreiMonatsregelUebernachtungen, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDreiMonatsregelFahrtkosten.VermindertePauschalen)]
        public eDreiMonatsregelFahrtkosten DreiMonatsregelFahrtkosten
        {
            get
            {
                return _dreiMonatsregelFahrtkosten;
            }
            set
            {
                SetProperty(ref _dreiMonatsregelFahrtkosten, value);
            }
        }

        /// <summary>
        /// Paired with AbweichendePauschaleBerufskraftfahrer; the amount is stored whatever this
        /// enum says.
        /// </summary>
        public ePauschaleBerufskraftfahrer PauschaleBerufskraftfahrer
        {
            get
            {
                return _pauschaleBerufskraftfahrer;
            }
            set
            {
                SetProperty(ref _pauschaleBerufskraftfahrer, value);
            }
        }

        /// <summary>
        /// Kept even when PauschaleBerufskraftfahrer is Nein or Ja, since no code here clears it on
        /// those choices.
        /// </summary>
        public decimal AbweichendePauschaleBerufskraftfahrer
        {
            get
            {
                return _abweichendePauschaleBerufskraftfahrer;
            }
            set
            {
                SetProperty(ref _abweichendePauschaleBerufskraftfahrer, value);
            }
        }

        /// <summary>
        /// The only bool with serializer attributes: Include plus DefaultValue(true) means the
        /// value is always written, and a JSON without it reads back as true through Clear in the
        /// constructor.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsBarPrivat
        {
            get
            {
                return _isBarPrivat;
            }
            set
            {
                SetProperty(ref _isBarPrivat, value);
            }
        }

        /// <summary>
        /// The remaining nine payment flags default to false and carry no attributes; eZahlungsart
        /// further down has a named member for each of the ten flags.
        /// </summary>
        public bool IsBarFirma
        {
            get
            {
                return _isBarFirma;
            }
            set
            {
                SetProperty(ref _isBarFirma, value);
            }
        }

        public bool IsKreditkartePrivat
        {
            get
            {
                return _isKreditkartePrivat;
            }
            set
            {
                SetProperty(ref _isKreditkartePrivat, value);
            }
        }

        public bool IsKreditkarteFirma
        {
            get
            {
                return _isKreditkarteFirma;
            }
            set
            {
                SetProperty(ref _isKreditkarteFirma, value);
            }
        }

        public bool IsAbbuchungPrivat
        {
            get
            {
                return _isAbbuchungPrivat;
            }
            set
            {
                SetProperty(ref _isAbbuchungPrivat, value);
            }
        }

        public bool IsAbbuchungFirma
        {
            get
            {
                return _isAbbuchungFirma;
            }
            set
            {
                SetProperty(ref _isAbbuchungFirma, value);
            }
        }

        public bool IsRechnungPrivat
        {
            get
            {
                return _isRechnungPrivat;
            }
            set
            {
                SetProperty(ref _isRechnungPrivat, value);
            }
        }

        public bool IsRechnungFirma
        {
            get
            {
                return _isRechnungFirma;
            }
            set
            {
                SetProperty(ref _isRechnungFirma, value);
            }
        }

        public bool IsEcKartePrivat
        {
            get
            {
                return _isEcKartePrivat;
            }
            set
            {
                SetProperty(ref _isEcKartePrivat, value);
            }
        }

        public bool IsEcKarteFirma
        {
            get
            {
                return _isEcKarteFirma;
            }
            set
            {
                SetProperty(ref _isEcKarteFirma, value);
            }
        }

        /// <summary>
        /// Germany-specific override switch plus two amounts below; they are stored independently,
        /// so the amounts keep their values when the switch is false.
        /// </summary>
        public bool IsAbweichendePauschalenDeutschland
        {
            get
            {
                return _isAbweichendePauschalenDeutschland;
            }
            set
            {
                SetProperty(ref _isAbweichendePauschalenDeutschland, value);
            }
        }

        public bool IsKeinVmaDeutschlandEintaegig
        {
            get
            {
                return _isKeinVmaDeutschlandEintaegig;
            }
            set
            {
                SetProperty(ref _isKeinVmaDeutschlandEintaegig, value);
            }
        }

        /// <summary>
        /// The 08 and 24 in these names are part of the identifiers; both amounts default to 0
        /// through Clear.
        /// </summary>
        public decimal AbwesendDeutschland08Abweichend
        {
            get
            {
                return _abwesendDeutschland08Abweichend;
            }
            set
            {
                SetProperty(ref _abwesendDeutschland08Abweichend, value);
            }
        }

        public decimal AbwesendDeutschland24Abweichend
        {
            get
            {
                return _abwesendDeutschland24Abweichend;
            }
            set
            {
                SetProperty(ref _abwesendDeutschland24Abweichend, value);
            }
        }

        /// <summary>
        /// Each static Table property builds a new list on every access, so a caller can change the
        /// returned list without affecting later callers, at the cost of one allocation per read.
        /// JsonIgnore keeps these properties out of Newtonsoft.Json output.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eAnsatzPauschalen>> TableAnsatzPauschalen
        {
            get
            {
                // List order sets the order shown to the user, not the enum numbers: Keine (0)
                // comes last here. Each entry carries a label key rather than text, and keys such
                // as Combobox-Keine are reused across several tables.
                return new List<DataCombobox<eAnsatzPauschalen>>() {
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.Einfach, BezeichnungKey = "Combobox-Einfach"},
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.Doppelt, BezeichnungKey = "Combobox-Doppelt"},
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.NurEssenPauschalVersteuern, BezeichnungKey = "Combobox-NurEssenPauschalVersteuern"},
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.IndividuelleWerteAbweichungen, BezeichnungKey = "Combobox-IndividuelleWerteAbweichungen"},
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.IndividuelleWerte, BezeichnungKey = "Combobox-IndividuelleWerte"},
                    new DataCombobox<eAnsatzPauschalen> { Wert = eAnsatzPauschalen.Keine, BezeichnungKey = "Combobox-Keine"}
                };
            }
        }

        /// <summary>
        /// Three entries, one for each member of eSpitzabrechnungVersteuerungVma, in numeric order.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eSpitzabrechnungVersteuerungVma>> TableSpitzabrechnungVersteuerungVma
        {
            get
            {
                return new List<DataCombobox<eSpitzabrechnungVersteuerungVma>>() {
                    new DataCombobox<eSpitzabrechnungVersteuerungVma> { Wert = eSpitzabrechnungVersteuerungVma.Nein, BezeichnungKey = "Combobox-Nein"},
                    new DataCombobox<eSpitzabrechnungVersteuerungVma> { Wert = eSpitzabrechnungVersteuerungVma.Monatlich, BezeichnungKey = "Combobox-Monatlich"},
                    new DataCombobox<eSpitzabrechnungVersteuerungVma> { Wert = eSpitzabrechnungVersteuerungVma.Quartalsweise, BezeichnungKey = "Combobox-Quartalsweise"}
                };
            }
        }

        /// <summary>
        /// The Keine entry uses the key Combobox-KeineUebernachtungspauschale instead of the shared
        /// Combobox-Keine, so its label can differ from the Keine entries of other tables.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eUebernachtungspauschale>> TableUebernachtungspauschale
        {
            get
            {
                return new List<DataCombobox<eUebernachtungspauschale>>() {
                    new DataCombobox<eUebernachtungspauschale> { Wert = eUebernachtungspauschale.Keine, BezeichnungKey = "Combobox-KeineUebernachtungspauschale"},
                    new DataCombobox<eUebernachtungspauschale> { Wert = eUebernachtungspauschale.OptionaleEingabe, BezeichnungKey = "Combobox-OptionaleEingabe"},
                    new DataCombobox<eUebernachtungspauschale> { Wert = eUebernachtungspauschale.WennHoeherAlsKosten, BezeichnungKey = "Combobox-WennHoeherAlsKosten"},
                    new DataCombobox<eUebernachtungspauschale> { Wert = eUebernachtungspauschale.NurFuerSpitzabrechnung, BezeichnungKey = "Combobox-NurFuerSpitzabrechnung"}
                };
            }
        }

        /// <summary>
        /// The reimbursement tables list Keine, Gesetzlich and Abweichend in numeric order and
        /// share their label keys with TableErstattungKfzDienstreisen.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eErstattungWohnungErsteTaetigkeitsstaette>> TableErstattungWohnungErsteTaetigkeitsstaette
        {
            get
            {
                return new List<DataCombobox<eErstattungWohnungErsteTaetigkeitsstaette>>() {
                    new DataCombobox<eErstattungWohnungErsteTaetigkeitsstaette> { Wert = eErstattungWohnungErsteTaetigkeitsstaette.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eErstattungWohnungErsteTaetigkeitsstaette> { Wert = eErstattungWohnungErsteTaetigkeitsstaette.Gesetzlich, BezeichnungKey = "Combobox-Gesetzlich"},
                    new DataCombobox<eErstattungWohnungErsteTaetigkeitsstaette> { Wert = eErstattungWohnungErsteTaetigkeitsstaette.Abweichend, BezeichnungKey = "Combobox-Abweichend"}
                };
            }
        }

        [JsonIgnore]
        public static List<DataCombobox<eErstattungKfzDienstreisen>> TableErstattungKfzDienstreisen
        {
            get
            {
                return new List<DataCombobox<eErstattungKfzDienstreisen>>() {
                    new DataCombobox<eErstattungKfzDienstreisen> { Wert = eErstattungKfzDienstreisen.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eErstattungKfzDienstreisen> { Wert = eErstattungKfzDienstreisen.Gesetzlich, BezeichnungKey = "Combobox-Gesetzlich"},
                    new DataCombobox<eErstattungKfzDienstreisen> { Wert = eErstattungKfzDienstreisen.Abweichend, BezeichnungKey = "Combobox-Abweichend"}
                };
            }
        }

        /// <summary>
        /// Lists all four members in numeric order, from Ignorieren (0) to Manuell (3).
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDreiMonatsregel>> TableDreiMonatsregel
        {
            get
            {
                return new List<DataCombobox<eDreiMonatsregel>>() {
                    new DataCombobox<eDreiMonatsregel> { Wert = eDreiMonatsregel.Ignorieren, BezeichnungKey = "Combobox-Ignorieren"},
                    new DataCombobox<eDreiMonatsregel> { Wert = eDreiMonatsregel.GleichesProjekt, BezeichnungKey = "Combobox-GleichesProjekt"},
                    new DataCombobox<eDreiMonatsregel> { Wert = eDreiMonatsregel.GleicherZielort, BezeichnungKey = "Combobox-GleicherZielort"},
                    new DataCombobox<eDreiMonatsregel> { Wert = eDreiMonatsregel.Manuell, BezeichnungKey = "Combobox-Manuell"}
                };
            }
        }

        /// <summary>
        /// WieBisher (0) is listed before Keine (1), matching numeric order; the Clear default
        /// Keine is the second entry.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDreiMonatsregelVerpflegungspauschale>> TableDreiMonatsregelVerpflegungspauschale
        {
            get
            {
                return new List<DataCombobox<eDreiMonatsregelVerpflegungspauschale>>() {
                    new DataCombobox<eDreiMonatsregelVerpflegungspauschale> { Wert = eDreiMonatsregelVerpflegungspauschale.WieBisher, BezeichnungKey = "Combobox-WieBisher"},
                    new DataCombobox<eDreiMonatsregelVerpflegungspauschale> { Wert = eDreiMonatsregelVerpflegungspauschale.Keine, BezeichnungKey = "Combobox-Keine"}
                };
            }
        }

        [JsonIgnore]
        public static List<DataCombobox<eDreiMonatsregelMahlzeiten>> TableDreiMonatsregelMahlzeiten
        {
            get
            {
                return new List<DataCombobox<eDreiMonatsregelMahlzeiten>>() {
                    new DataCombobox<eDreiMonatsregelMahlzeiten> { Wert = eDreiMonatsregelMahlzeiten.WieBisher, BezeichnungKey = "Combobox-WieBisher"},
                    new DataCombobox<eDreiMonatsregelMahlzeiten> { Wert = eDreiMonatsregelMahlzeiten.AmtlicherSachbezugswert, BezeichnungKey = "Combobox-AmtlicherSachbezugswert"}
                };
            }
        }

        [JsonIgnore]
        public static List<DataCombobox<eDreiMonatsregelUebernachtungen>> TableDreiMonatsregelUebernachtungen
        {
            get
            {
                return new List<DataCombobox<eDreiMonatsregelUebernachtungen>>() {
                    new DataCombobox<eDreiMonatsregelUebernachtungen> { Wert = eDreiMonatsregelUebernachtungen.WieBisher, BezeichnungKey = "Combobox-WieBisher"},
                    new DataCombobox<eDreiMonatsregelUebernachtungen> { Wert = eDreiMonatsregelUebernachtungen.Begrenzung, BezeichnungKey = "Combobox-Begrenzung"}
                };
            }
        }

        [JsonIgnore]
        public static List<DataCombobox<eDreiMonatsregelFahrtkosten>> TableDreiMonatsregelFahrtkosten
        {
            get
            {
                return new List<DataCombobox<eDreiMonatsregelFahrtkosten>>() {
                    new DataCombobox<eDreiMonatsregelFahrtkosten> { Wert = eDreiMonatsregelFahrtkosten.WieBisher, BezeichnungKey = "Combobox-WieBisher"},
                    new DataCombobox<eDreiMonatsregelFahrtkosten> { Wert = eDreiMonatsregelFahrtkosten.VermindertePauschalen, BezeichnungKey = "Combobox-VermindertePauschalen"}
                };
            }
        }

        /// <summary>
        /// Entries are in month order (Keine, 1, 2, 3 months) while the enum numbers run 0, 2, 3,
        /// 1, so list position and enum value differ, e.g. position 3 holds Nach3Monaten with value
        /// 1.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eEingabesperre>> TableEingabesperre
        {
            get
            {
                return new List<DataCombobox<eEingabesperre>>() {
                    new DataCombobox<eEingabesperre> { Wert = eEingabesperre.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eEingabesperre> { Wert = eEingabesperre.Nach1Monat, BezeichnungKey = "Combobox-Nach1Monat"},
                    new DataCombobox<eEingabesperre> { Wert = eEingabesperre.Nach2Monaten, BezeichnungKey = "Combobox-Nach2Monaten"},
                    new DataCombobox<eEingabesperre> { Wert = eEingabesperre.Nach3Monaten, BezeichnungKey = "Combobox-Nach3Monaten"}
                };
            }
        }

        /// <summary>
        /// Covers all three members of ePauschaleBerufskraftfahrer in numeric order.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<ePauschaleBerufskraftfahrer>> TablePauschaleBerufskraftfahrer
        {
            get
            {
                return new List<DataCombobox<ePauschaleBerufskraftfahrer>>() {
                    new DataCombobox<ePauschaleBerufskraftfahrer> { Wert = ePauschaleBerufskraftfahrer.Nein, BezeichnungKey = "Combobox-Nein"},
                    new DataCombobox<ePauschaleBerufskraftfahrer> { Wert = ePauschaleBerufskraftfahrer.Ja, BezeichnungKey = "Combobox-Ja"},
                    new DataCombobox<ePauschaleBerufskraftfahrer> { Wert = ePauschaleBerufskraftfahrer.Abweichend, BezeichnungKey = "Combobox-Abweichend"}
                };
            }
        }

        /// <summary>
        /// Thirteen entries for the fourteen members of eReisekostenbestandteil: Kostenart (0) has
        /// no entry, so a selection list built from this table cannot offer it. The order follows
        /// neither the enum numbers nor the member names, and Flug and Hotel use the keys
        /// Combobox-FlugStandard and Combobox-HotelStandard.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eReisekostenbestandteil>> TableReisekostenbestandteil
        {
            get
            {
                return new List<DataCombobox<eReisekostenbestandteil>>() {
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtBahn, BezeichnungKey = "Combobox-FahrtBahn"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtBus, BezeichnungKey = "Combobox-FahrtBus"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Eigenbeleg, BezeichnungKey = "Combobox-Eigenbeleg"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtFirmenwagen, BezeichnungKey = "Combobox-FahrtFirmenwagen"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Flug, BezeichnungKey = "Combobox-FlugStandard"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Hotel, BezeichnungKey = "Combobox-HotelStandard"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Kreditkarte, BezeichnungKey = "Combobox-Kreditkarte"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtOepnv, BezeichnungKey = "Combobox-FahrtOepnv"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtPrivatPkw, BezeichnungKey = "Combobox-FahrtPrivatPkw"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtMietwagen, BezeichnungKey = "Combobox-FahrtMietwagen"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Restaurantbeleg, BezeichnungKey = "Combobox-Restaurantbeleg"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.Rueckzahlung, BezeichnungKey = "Combobox-Rueckzahlung"},
                    new DataCombobox<eReisekostenbestandteil> { Wert = eReisekostenbestandteil.FahrtTaxi, BezeichnungKey = "Combobox-FahrtTaxi"}
                };
            }
        }

        /// <summary>
        /// LohnUndGehalt is labelled through the key Combobox-Lohnabrechnung, so the member name
        /// and its key differ.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDefaultKostenstelle>> TableDefaultKostenstelle
        {
            get
            {
                return new List<DataCombobox<eDefaultKostenstelle>>() {
                    new DataCombobox<eDefaultKostenstelle> { Wert = eDefaultKostenstelle.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eDefaultKostenstelle> { Wert = eDefaultKostenstelle.LohnUndGehalt, BezeichnungKey = "Combobox-Lohnabrechnung"},
                    new DataCombobox<eDefaultKostenstelle> { Wert = eDefaultKostenstelle.ReisestammdatenMitarbeiter, BezeichnungKey = "Combobox-ReisestammdatenMitarbeiter"}
                };
            }
        }

        /// <summary>
        /// The nested enums give every member an explicit number. Renumbering a member changes its
        /// meaning wherever the number itself is stored or passed on, for example in JSON written
        /// by Newtonsoft.Json without a string enum converter.
        /// </summary>
        public enum eSpitzabrechnungVersteuerungVma
        {
            Nein = 0,
            Monatlich = 1,
            Quartalsweise = 2
        }

        public enum eUebernachtungspauschale
        {
            Keine = 0,
            OptionaleEingabe = 1,
            WennHoeherAlsKosten = 2,
            NurFuerSpitzabrechnung = 3
        }

        public enum eErstattungWohnungErsteTaetigkeitsstaette
        {
            Keine = 0,
            Gesetzlich = 1,
            Abweichend = 2
        }

        public enum eErstattungKfzDienstreisen
        {
            Keine = 0,
            Gesetzlich = 1,
            Abweichend = 2
        }

        /// <summary>
        /// The Clear default GleicherZielort is 2, so the zero value Ignorieren is what an instance
        /// would hold if Clear were skipped.
        /// </summary>
        public enum eDreiMonatsregel
        {
            Ignorieren = 0,
            GleichesProjekt = 1,
            GleicherZielort = 2,
            Manuell = 3,
        }

        /// <summary>
        /// Here Keine is 1 and WieBisher is 0, the opposite of the enums where Keine means 0.
        /// </summary>
        public enum eDreiMonatsregelVerpflegungspauschale
        {
            WieBisher = 0,
            Keine = 1,
        }

        public enum eDreiMonatsregelMahlzeiten
        {
            WieBisher = 0,
            AmtlicherSachbezugswert = 1
        }

        public enum eDreiMonatsregelUebernachtungen
        {
            WieBisher = 0,
            Begrenzung = 1,
        }

        public enum eDreiMonatsregelFahrtkosten
        {
            WieBisher = 0,
            VermindertePauschalen = 1,
        }

        /// <summary>
        /// Keine is 0 and the default Einfach is 1; the two IndividuelleWerte variants are 4 and 5.
        /// </summary>
        public enum eAnsatzPauschalen
        {
            Keine = 0,
            Einfach = 1,
            Doppelt = 2,
            NurEssenPauschalVersteuern = 3,
            IndividuelleWerteAbweichungen = 4,
            IndividuelleWerte = 5,
        }

        public enum ePauschaleBerufskraftfahrer
        {
            Nein = 0,
            Ja = 1,
            Abweichend = 2
        }

        /// <summary>
        /// Numbers are not in month order: Nach3Monaten is 1, Nach1Monat 2 and Nach2Monaten 3. A
        /// check such as value &gt; Nach1Monat therefore does not mean a longer lock period.
        /// </summary>
        public enum eEingabesperre
        {
            Keine = 0,
            Nach3Monaten = 1,
            Nach1Monat = 2,
            Nach2Monaten = 3,
        }

        /// <summary>
        /// Three choices for the default cost centre; Keine (0) is also the Clear default.
        /// </summary>
        public enum eDefaultKostenstelle
        {
            Keine = 0,
            LohnUndGehalt = 1,
            ReisestammdatenMitarbeiter = 2,
        }

        /// <summary>
        /// No property in this class uses this enum; its values range from Unbekannt (0) to
        /// MonatserfassungEinzelerfassung (3).
        /// </summary>
        public enum eErfassungsart
        {
            Unbekannt = 0,
            Monatserfassung = 1,
            Einzelerfassung = 2,
            MonatserfassungEinzelerfassung = 3,
        }

        /// <summary>
        /// Also drives TableReisekostenbestandteil, which lists every member except Kostenart (0).
        /// </summary>
        public enum eReisekostenbestandteil
        {
            Kostenart = 0,
            Flug = 1,
            FahrtFirmenwagen = 2,
            FahrtPrivatPkw = 3,
            FahrtMietwagen = 4,
            FahrtTaxi = 5,
            FahrtBus = 6,
            FahrtBahn = 7,
            FahrtOepnv = 8,
            Eigenbeleg = 9,
            Hotel = 10,
            Restaurantbeleg = 11,
            Rueckzahlung = 12,
            Kreditkarte = 13,
        }

        /// <summary>
        /// Members 1 to 8 and 12 to 13 match the ten payment flags of this class; Unbekannt (0) and
        /// IndividuellMitarbeiter1 to 3 (9 to 11) have no matching flag here.
        /// </summary>
        public enum eZahlungsart
        {
            Unbekannt = 0,
            BarPrivat = 1,
            BarFirma = 2,
            KreditkartePrivat = 3,
            KreditkarteFirma = 4,
            AbbuchungPrivat = 5,
            AbbuchungFirma = 6,
            RechnungPrivat = 7,
            RechnungFirma = 8,
            IndividuellMitarbeiter1 = 9,
            IndividuellMitarbeiter2 = 10,
            IndividuellMitarbeiter3 = 11,
            EcKartePrivat = 12,
            EcKarteFirma = 13,
        }
        #endregion
    }
}
