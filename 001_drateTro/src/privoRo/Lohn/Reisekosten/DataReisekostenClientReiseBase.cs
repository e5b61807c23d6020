/*
 * Holds one travel-expense trip for a client screen as a bindable object: trip keys, dates, route
 * texts, status flags and dates, employee address data, two approval records and lists of allowed
 * components, payment types, lump sums and trip kinds. Clear resets everything to a blank trip,
 * and the constructor calls it once the lists and approval objects exist. Three CopyFrom overloads
 * fill the object: from another instance (nearly everything), from a stored trip record (only the
 * trip's own fields), or from the first entry of a list. TextSchwarz and TextBlau build display
 * strings from the dates and from purpose, start and destination.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using privoRo.Global;
using privoRo.WorkflowsShared;


namespace privoRo.Lohn.Reisekosten
{
    public partial class DataReisekostenClientReiseBase : BindableBase, IImageDelete
    {
        /// <summary>
        /// Unbekannt is the first member and so has the value 0, which is also what the field holds
        /// before any assignment; Clear sets it explicitly as well.
        /// </summary>
        public enum eErfassungart
        {
            Unbekannt,
            Assistent,
            Direkterfassung,
            Ausgabenbeleg,
            FahrtWohnungArbeit
        }

        /// <summary>
        /// Backing fields for the bindable properties below; Clear and CopyFrom write them through
        /// the property setters, never directly, so each reset or copy also goes through
        /// SetProperty with the property's name.
        /// </summary>
        private bool _isAirplaneVisible;
        private bool _isAuslaendischeUstErfassen;
        private bool _isBelegVorsteuerabzugAbfragen;
        private bool _isBewirtungsbelegBeiRestaurant;
        private bool _isBezeichnungAbfragen;
        private bool _isBusVisible;
        private bool _isCreditCardVisible;
        private bool _isDeutscheUmsatzsteuerVisible;
        private bool _isEigenanteilErfassen;
        private bool _isEingabeAbgeschlossen;
        private bool _isEingabenFehlerhaft;
        private bool _isFehlerAnzeigen;
        private bool _isFehlerEditieren;
        private bool _isFestgeschrieben;
        private bool _isFirmenwagenVisible;
        private bool _isHotelVisible;
        private bool _isInvoiceVisible;
        private bool _isKostenstelleAbfragen;
        private bool _isKostenstelle2Abfragen;
        private bool _isKundeAbfragen;
        private bool _isLieferantAbfragen;
        private bool _isMealCheckVisible;
        private bool _isVmaCheckVisible;
        private bool _isVmaVisible;
        private bool _isMealVisible;
        private bool _isMietwagenVisible;
        private bool _isMoneyUndoVisible;
        private bool _isNachEinreichungBeimVerlassenFragen;
        private bool _isOepnvVisible;
        private bool _isPflichtfelderAsWarnung;
        private bool _isPrivatwagenVisible;
        private bool _isProjektAbfragen;
        private bool _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen;
        private bool _isRestaurantOrtAnlassTeilnehmerPflichtfelder;
        private bool _isSelfCertificationVisible;
        private bool _isTaxiVisible;
        private bool _isTrainVisible;
        private bool _isUebernachtungAbfragen;
        private bool _isUebernachtungLkwAbfragen;
        private bool _isVerbucht;
        private bool _isVmaAbfragen;
        private bool _isVmaBeimReiseAbschliessenAnzeigen;
        private bool _isVmaColumnKundenzuordnung;
        private bool _isVmaColumnMehrtaegigManuell;
        private bool _isVmaColumnPruefinstanz;
        private bool _isVmaColumnSonderpauschale;
        private bool _isVmaColumnUebernachtung;
        private bool _isVmaColumnUebernachtungLkw;
        private bool _isVmaColumnUnterbrechungstag;
        private bool _isVmaColumnZielort;
        private bool _isVmaMitKundenzuordnung;
        private bool _isVmaWarnungBeiLueckenUebernachtung;
        private bool _isWaehrungAbfragen;
        private bool _isWeiterberechnenAbfragen;
        private bool _isDatumspruefungAktiv;
        /// <summary>
        /// Date fields start as DateTime.MinValue by default, and Clear puts the ones it resets
        /// back to MinValue, except DatumEingabeBis, which it sets to DateTime.MaxValue.
        /// </summary>
        private DateTime _datumBis;
        private DateTime _datumEingabeAbgeschlossen;
        private DateTime _datumEingabenFehlerhaft;
        private DateTime _datumFestgeschrieben;
        private DateTime _datumSachlichePruefung;
        private DateTime _datumVerbucht;
        private DateTime _datumVon;
        /// <summary>
        /// Amount as decimal, so sums of money keep exact base-ten cents instead of binary
        /// fractions.
        /// </summary>
        private decimal _betragAuszahlen;
        /// <summary>
        /// Input template of the trip; TextBlau checks it for Ausgabenbeleg to decide whether a
        /// route is shown at all.
        /// </summary>
        private DataReisekostenReiseStamm.eEingabeTemplate _eingabeTemplate;
        private eErfassungart _erfassungsart;
        /// <summary>
        /// Foreign-key style numbers; 0 is the value Clear writes to every one of them.
        /// </summary>
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkReisekostenStammKostLfdNr;
        private int _fkReisekostenStammKundeLfdNr;
        private int _fkReisekostenStammOrtLfdNr;
        private int _fkReisekostenStammProjektLfdNr;
        private int _fkReisekostenStammReiseartLfdNr;
        private int _fkReisekostenStammReisezielStartortLfdNr;
        private int _fkReisekostenStammReisezielZielortLfdNr;
        private int _fkWaehrungEuroLfdNr;
        private int _reisekostenReiseStammLfdNr;
        /// <summary>
        /// String fields start as "" so their getters return empty text rather than null even
        /// before Clear runs in the constructor.
        /// </summary>
        private string _bearbeitungshinweisKontrolle = "";
        private string _bezeichnungKostenstelle2 = "";
        private string _imageDelete = "";
        private string _imagePlausiblitaetspruefungen = "";
        private string _imageStatus = "";
        private string _notiz = "";
        private string _reisenummer = "";
        private string _reisezweck = "";
        private string _startort = "";
        private string _zielort = "";
        private bool _isReisezielPflichtfeld;
        private bool _isReiseReadWrite;
        private bool _isGenehmigung1Erforderlich;
        private bool _isGenehmigung2Erforderlich;
        private bool _isManuelleFestschreibungErforderlich;
        private bool _isRestaurantTeilnehmerInternExtrenTrennen;
        private bool _isKeinVerpflegungsmehraufwand;
        private bool _isSachlichePruefungErforderlich;
        private DateTime _datumEingabeVon;
        private DateTime _datumEingabeBis;
        private string _mitarbeiterKurzname = "";
        private string _mitarbeiterStrasse = "";
        private string _mitarbeiterHausnummer = "";
        private string _mitarbeiterPostleitzahl = "";
        private string _mitarbeiterWohnort = "";
        private string _mitarbeiterLand = "";
        private DateTime _mitarbeiterEintritt;
        private DateTime _mitarbeiterAustritt;
        private string _kostenstelle2 = "";
        /// <summary>
        /// Approval records; the constructor creates both before calling Clear, because Clear and
        /// CopyFrom call methods on them instead of replacing them.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigung1;
        private DataWorkflowGenehmigung _genehmigung2;
        /// <summary>
        /// Fixed German culture used only by TextSchwarz, so the date format does not follow the
        /// culture of the calling thread; neither Clear nor CopyFrom touches it.
        /// </summary>
        private System.Globalization.CultureInfo _culture;

        /// <summary>
        /// Sets up the containers first and then calls Clear, so a new instance has the same state
        /// as one that has been cleared.
        /// </summary>
        public DataReisekostenClientReiseBase()
        {
            // The lists must exist before Clear runs, because Clear empties them with List.Clear
            // and would throw a NullReferenceException on a null list.
            Reisekostenbestandteile = new List<DataReisekostenStammReisekostenrichtlinie.eReisekostenbestandteil>();
            BestandteileOhneErstattung = new List<DataReisekostenStammLohnart.eSonderfunktion>();
            KostenartenOhneErstattung = new List<int>();
            Plausibilitaetspruefungen = new List<string>();
            Zahlungsarten = new List<DataReisekostenZahlungsart>();
            Sonderpauschalen = new List<DataReisekostenStammSonderpauschale>();
            Reisearten = new List<DataReisekostenStammReiseart>();
            ReisekostenbestandteileAktiv = new List<DataReisekostenStammReisekostenrichtlinie.eReisekostenbestandteil>();
            // Created here because Clear calls Genehmigung1.Clear and Genehmigung2.Clear on these
            // instances.
            Genehmigung1 = new DataWorkflowGenehmigung();
            Genehmigung2 = new DataWorkflowGenehmigung();
            // CreateSpecificCulture gives the German date conventions used by the "d" format in
            // TextSchwarz: day, month and year separated by dots.
            _culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            // Runs last so every property gets its defined blank value through its setter.
            Clear();
        }

        /// <summary>
        /// Resets the trip to a blank state in place: scalar properties get fixed defaults, while
        /// the lists and approval objects keep their instances and are only emptied. CopyFrom calls
        /// this when it gets a null or empty source.
        /// </summary>
        public void Clear()
        {
            // Key numbers go to 0, the same value the Fk fields hold in a freshly allocated
            // object.
            ReisekostenReiseStammLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkReisekostenStammReisezielZielortLfdNr = 0;
            FkReisekostenStammReisezielStartortLfdNr = 0;
            // The trip range starts as MinValue on both ends; TextSchwarz formats these values as
            // they are.
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            // The input window opens at MinValue and closes at MaxValue, so after Clear its bounds
            // lie at the extremes of the DateTime range; this MaxValue matches the DefaultValue
            // declared on DatumEingabeBis.
            DatumEingabeVon = DateTime.MinValue;
            DatumEingabeBis = DateTime.MaxValue;
            // Text properties go back to "" rather than null, so TextBlau's blank checks treat
            // them as missing and trimming them works.
            BezeichnungKostenstelle2 = "";
            Kostenstelle2 = "";
            Reisezweck = "";
            Startort = "";
            Zielort = "";
            Reisenummer = "";
            BearbeitungshinweisKontrolle = "";
            ImageDelete = "";
            ImageStatus = "";
            ImagePlausiblitaetspruefungen = "";
            Notiz = "";
            // All query flags are switched off; a caller that needs any of them must set them
            // again after Clear.
            IsVmaAbfragen = false;
            IsUebernachtungAbfragen = false;
            IsUebernachtungLkwAbfragen = false;
            IsKundeAbfragen = false;
            IsLieferantAbfragen = false;
            IsProjektAbfragen = false;
            IsWaehrungAbfragen = false;
            IsWeiterberechnenAbfragen = false;
            IsBezeichnungAbfragen = false;
            IsKostenstelleAbfragen = false;
            IsKostenstelle2Abfragen = false;
            IsBelegVorsteuerabzugAbfragen = false;
            IsFestgeschrieben = false;
            IsEingabeAbgeschlossen = false;
            IsEingabenFehlerhaft = false;
            IsEigenanteilErfassen = false;
            IsNachEinreichungBeimVerlassenFragen = false;
            IsBewirtungsbelegBeiRestaurant = false;
            IsVmaMitKundenzuordnung = false;
            IsVmaBeimReiseAbschliessenAnzeigen = false;
            IsVmaWarnungBeiLueckenUebernachtung = false; ;
            IsRestaurantOrtAnlassTeilnehmerPflichtfelder = false;
            IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen = false;
            IsRestaurantTeilnehmerInternExtrenTrennen = false;
            IsFehlerAnzeigen = false;
            IsFehlerEditieren = false;
            IsReisezielPflichtfeld = false;
            IsPflichtfelderAsWarnung = false;
            IsVmaColumnUebernachtung = false;
            IsVmaColumnUebernachtungLkw = false;
            IsVmaColumnUnterbrechungstag = false;
            IsVmaColumnSonderpauschale = false;
            IsVmaColumnZielort = false;
            IsVmaColumnMehrtaegigManuell = false;
            IsAuslaendischeUstErfassen = false;
            IsVmaColumnKundenzuordnung = false;
            IsVmaColumnPruefinstanz = false;            
            // Visibility flags for transport and receipt types go to false as well.
            IsFirmenwagenVisible = false;
            IsPrivatwagenVisible = false;
            IsMietwagenVisible = false;
            IsOepnvVisible = false;
            IsMealCheckVisible = false;
            IsVmaCheckVisible = false;
            IsVmaVisible = false;
            IsTaxiVisible = false;
            IsBusVisible = false;
            IsTrainVisible = false;
            IsAirplaneVisible = false;
            IsMoneyUndoVisible = false;
            IsSelfCertificationVisible = false;
            IsHotelVisible = false;
            IsMealVisible = false;
            IsInvoiceVisible = false;
            IsCreditCardVisible = false;
            IsDeutscheUmsatzsteuerVisible = false;
            IsDatumspruefungAktiv = false;
            IsReiseReadWrite = false;
            IsGenehmigung1Erforderlich = false;
            IsGenehmigung2Erforderlich = false;
            IsManuelleFestschreibungErforderlich = false;
            IsKeinVerpflegungsmehraufwand = false;
            // Clear and CopyFrom call their Vorbelegung helpers at the same point in the sequence,
            // between IsKeinVerpflegungsmehraufwand and IsSachlichePruefungErforderlich.
            ClearVorbelegung();
            IsSachlichePruefungErforderlich = false;

            // Status dates are reset to MinValue together with the status flags above.
            DatumFestgeschrieben = DateTime.MinValue;
            DatumEingabeAbgeschlossen = DateTime.MinValue;
            DatumVerbucht = DateTime.MinValue;
            DatumSachlichePruefung = DateTime.MinValue;

            // Standard is the template after a reset, so TextBlau then uses its route branches,
            // not the Ausgabenbeleg branch.
            EingabeTemplate = DataReisekostenReiseStamm.eEingabeTemplate.Standard;
            Erfassungsart = eErfassungart.Unbekannt;

            // No amount to pay out on a blank trip.
            BetragAuszahlen = 0;

            FkReisekostenStammOrtLfdNr = 0;
            FkReisekostenStammKundeLfdNr = 0;
            FkReisekostenStammKostLfdNr = 0;
            FkReisekostenStammProjektLfdNr = 0;
            FkReisekostenStammReiseartLfdNr = 0;
            FkWaehrungEuroLfdNr = 0;

            // Employee data is blanked here, and so are the employee dates.
            MitarbeiterAustritt = DateTime.MinValue;
            MitarbeiterEintritt = DateTime.MinValue;
            MitarbeiterHausnummer = "";
            MitarbeiterKurzname = "";
            MitarbeiterLand = "";
            MitarbeiterPostleitzahl = "";
            MitarbeiterStrasse = "";
            MitarbeiterWohnort = "";

            // Lists are emptied, not replaced: anyone holding one of these list references sees it
            // become empty. Each list property must be non-null at this point, since its setter
            // accepts null.
            Reisekostenbestandteile.Clear();
            BestandteileOhneErstattung.Clear();
            KostenartenOhneErstattung.Clear();
            Zahlungsarten.Clear();
            Sonderpauschalen.Clear();
            Reisearten.Clear();
            Plausibilitaetspruefungen.Clear();
            ReisekostenbestandteileAktiv.Clear();
            // The approval objects are reset in place through their own Clear; Genehmigung1 and
            // Genehmigung2 must not be null when this runs.
            Genehmigung1.Clear();
            Genehmigung2.Clear();
        }

        /// <summary>
        /// Copies another client trip into this one. Scalars go through the property setters,
        /// approvals are copied into this object's own instances, and each list is cleared and
        /// refilled. A null source clears this object instead.
        /// </summary>
        public void CopyFrom(DataReisekostenClientReiseBase source)
        {
            // A null source leaves a blank trip rather than stale values from earlier data.
            if (source == null) { Clear(); return; }

            // Key, amount, dates, template and capture mode are taken over one to one.
            ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            BetragAuszahlen = source.BetragAuszahlen;
            DatumBis = source.DatumBis;
            DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
            DatumEingabeBis = source.DatumEingabeBis;
            DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
            DatumEingabeVon = source.DatumEingabeVon;
            DatumSachlichePruefung = source.DatumSachlichePruefung;
            DatumFestgeschrieben = source.DatumFestgeschrieben;
            DatumVerbucht = source.DatumVerbucht;
            DatumVon = source.DatumVon;
            EingabeTemplate = source.EingabeTemplate;
            Erfassungsart = source.Erfassungsart;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkReisekostenStammKostLfdNr = source.FkReisekostenStammKostLfdNr;
            FkReisekostenStammKundeLfdNr = source.FkReisekostenStammKundeLfdNr;
            FkReisekostenStammOrtLfdNr = source.FkReisekostenStammOrtLfdNr;
            FkReisekostenStammProjektLfdNr = source.FkReisekostenStammProjektLfdNr;
            FkReisekostenStammReiseartLfdNr = source.FkReisekostenStammReiseartLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            FkReisekostenStammReisezielZielortLfdNr = source.FkReisekostenStammReisezielZielortLfdNr;
            FkWaehrungEuroLfdNr = source.FkWaehrungEuroLfdNr;
            // Image strings come along with the rest of the data.
            ImageDelete = source.ImageDelete;
            ImagePlausiblitaetspruefungen = source.ImagePlausiblitaetspruefungen;
            ImageStatus = source.ImageStatus;

            BezeichnungKostenstelle2 = source.BezeichnungKostenstelle2;
            Kostenstelle2 = source.Kostenstelle2;
            // Configuration and visibility flags are copied one by one; a flag added to the class
            // needs a line here and in Clear, or it keeps its previous value.
            IsAirplaneVisible = source.IsAirplaneVisible;
            IsAuslaendischeUstErfassen = source.IsAuslaendischeUstErfassen;
            IsBelegVorsteuerabzugAbfragen = source.IsBelegVorsteuerabzugAbfragen;
            IsBewirtungsbelegBeiRestaurant = source.IsBewirtungsbelegBeiRestaurant;
            IsBezeichnungAbfragen = source.IsBezeichnungAbfragen;
            IsBusVisible = source.IsBusVisible;
            IsCreditCardVisible = source.IsCreditCardVisible;
            IsDatumspruefungAktiv = source.IsDatumspruefungAktiv;
            IsDeutscheUmsatzsteuerVisible = source.IsDeutscheUmsatzsteuerVisible;
            IsEigenanteilErfassen = source.IsEigenanteilErfassen;
            IsEingabeAbgeschlossen = source.IsEingabeAbgeschlossen;
            IsEingabenFehlerhaft = source.IsEingabenFehlerhaft;
            IsFehlerAnzeigen = source.IsFehlerAnzeigen;
            IsFehlerEditieren = source.IsFehlerEditieren;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsFirmenwagenVisible = source.IsFirmenwagenVisible;
            IsHotelVisible = source.IsHotelVisible;
            IsInvoiceVisible = source.IsInvoiceVisible;
            IsKostenstelleAbfragen = source.IsKostenstelleAbfragen;
            IsKostenstelle2Abfragen = source.IsKostenstelle2Abfragen;
            IsKundeAbfragen = source.IsKundeAbfragen;
            IsLieferantAbfragen = source.IsLieferantAbfragen;
            IsMealCheckVisible = source.IsMealCheckVisible;
            IsMealVisible = source.IsMealVisible;
            IsVmaCheckVisible = source.IsVmaCheckVisible;
            IsVmaVisible = source.IsVmaVisible;
            IsMietwagenVisible = source.IsMietwagenVisible;
            IsMoneyUndoVisible = source.IsMoneyUndoVisible;
            IsNachEinreichungBeimVerlassenFragen = source.IsNachEinreichungBeimVerlassenFragen;
            IsOepnvVisible = source.IsOepnvVisible;
            IsPflichtfelderAsWarnung = source.IsPflichtfelderAsWarnung;
            IsPrivatwagenVisible = source.IsPrivatwagenVisible;
            IsProjektAbfragen = source.IsProjektAbfragen;
            IsReisezielPflichtfeld = source.IsReisezielPflichtfeld;
            IsRestaurantTeilnehmerInternExtrenTrennen = source.IsRestaurantTeilnehmerInternExtrenTrennen;
            IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen = source.IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen;
            IsRestaurantOrtAnlassTeilnehmerPflichtfelder = source.IsRestaurantOrtAnlassTeilnehmerPflichtfelder;
            IsSelfCertificationVisible = source.IsSelfCertificationVisible;
            IsTaxiVisible = source.IsTaxiVisible;
            IsTrainVisible = source.IsTrainVisible;
            IsUebernachtungAbfragen = source.IsUebernachtungAbfragen;
            IsUebernachtungLkwAbfragen = source.IsUebernachtungLkwAbfragen;
            IsVmaAbfragen = source.IsVmaAbfragen;
            IsVmaBeimReiseAbschliessenAnzeigen = source.IsVmaBeimReiseAbschliessenAnzeigen;
            IsVmaColumnKundenzuordnung = source.IsVmaColumnKundenzuordnung;
            IsVmaColumnMehrtaegigManuell = source.IsVmaColumnMehrtaegigManuell;
            IsVmaColumnPruefinstanz = source.IsVmaColumnPruefinstanz;
            IsVmaColumnSonderpauschale = source.IsVmaColumnSonderpauschale;
            IsVmaColumnUebernachtung = source.IsVmaColumnUebernachtung;
            IsVmaColumnUebernachtungLkw = source.IsVmaColumnUebernachtungLkw;
            IsVmaColumnUnterbrechungstag = source.IsVmaColumnUnterbrechungstag;
            IsVmaColumnZielort = source.IsVmaColumnZielort;
            IsVmaMitKundenzuordnung = source.IsVmaMitKundenzuordnung;
            IsVmaWarnungBeiLueckenUebernachtung = source.IsVmaWarnungBeiLueckenUebernachtung;
            IsWaehrungAbfragen = source.IsWaehrungAbfragen;
            IsWeiterberechnenAbfragen = source.IsWeiterberechnenAbfragen;
            IsReiseReadWrite = source.IsReiseReadWrite;
            IsGenehmigung1Erforderlich = source.IsGenehmigung1Erforderlich;
            IsGenehmigung2Erforderlich = source.IsGenehmigung2Erforderlich;
            IsManuelleFestschreibungErforderlich = source.IsManuelleFestschreibungErforderlich;
            IsKeinVerpflegungsmehraufwand = source.IsKeinVerpflegungsmehraufwand;
            // Same position in the sequence as ClearVorbelegung in Clear.
            CopyVorbelegung(source);
            IsSachlichePruefungErforderlich = source.IsSachlichePruefungErforderlich;
            // Free texts and route are copied as references to the same strings, which is harmless
            // because strings are immutable.
            Notiz = source.Notiz;
            Reisenummer = source.Reisenummer;
            Reisezweck = source.Reisezweck;
            Startort = source.Startort;
            Zielort = source.Zielort;

            // Employee data is copied here; the CopyFrom that takes a DataReisekostenReiseStamm
            // leaves it untouched.
            MitarbeiterAustritt = source.MitarbeiterAustritt;
            MitarbeiterEintritt = source.MitarbeiterEintritt;
            MitarbeiterHausnummer = source.MitarbeiterHausnummer;
            MitarbeiterKurzname = source.MitarbeiterKurzname;
            MitarbeiterLand = source.MitarbeiterLand;
            MitarbeiterPostleitzahl = source.MitarbeiterPostleitzahl;
            MitarbeiterStrasse = source.MitarbeiterStrasse;
            MitarbeiterWohnort = source.MitarbeiterWohnort;

            // The source's approval objects are not adopted by reference; this object's own
            // instances receive the copy through DataWorkflowGenehmigung.CopyFrom, so the two
            // trips keep separate approval objects.
            Genehmigung1.CopyFrom(source.Genehmigung1);
            Genehmigung2.CopyFrom(source.Genehmigung2);

            // Emptying before AddRange keeps old entries from surviving. For example, three
            // payment types here and two in the source give exactly two afterwards, not five.
            Reisekostenbestandteile.Clear();
            BestandteileOhneErstattung.Clear();
            KostenartenOhneErstattung.Clear();
            Zahlungsarten.Clear();
            Sonderpauschalen.Clear();
            Reisearten.Clear();
            Plausibilitaetspruefungen.Clear();
            ReisekostenbestandteileAktiv.Clear();

            // AddRange throws ArgumentNullException if a source list is null. Elements are added
            // as they are, so the lists are separate containers, but class-typed elements are the
            // same objects in both trips.
            Reisekostenbestandteile.AddRange(source.Reisekostenbestandteile);
            BestandteileOhneErstattung.AddRange(source.BestandteileOhneErstattung);
            KostenartenOhneErstattung.AddRange(source.KostenartenOhneErstattung);
            Zahlungsarten.AddRange(source.Zahlungsarten);
            Sonderpauschalen.AddRange(source.Sonderpauschalen);
            Reisearten.AddRange(source.Reisearten);
            Plausibilitaetspruefungen.AddRange(source.Plausibilitaetspruefungen);
            ReisekostenbestandteileAktiv.AddRange(source.ReisekostenbestandteileAktiv);
        }

        /// <summary>
        /// Takes over only the fields a stored trip record carries: keys, trip kind, route, dates,
        /// texts, template, amount and the status flags with their dates. Query and visibility
        /// flags, employee data, approvals and lists keep their current values.
        /// </summary>
        public void CopyFrom(DataReisekostenReiseStamm source)
        {
            // A null record clears the whole object, including the parts this overload otherwise
            // leaves alone.
            if (source == null) { Clear(); return; }

            // Trip key, employee key, trip kind and the two route keys.
            ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkReisekostenStammReiseartLfdNr = source.FkReisekostenStammReiseartLfdNr;
            FkReisekostenStammReisezielZielortLfdNr = source.FkReisekostenStammReisezielZielortLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            // Dates and texts that feed TextSchwarz and TextBlau, so both display strings change
            // after this copy.
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
            Reisezweck = source.Reisezweck;
            Reisenummer = source.Reisenummer;
            Startort = source.Startort;
            Zielort = source.Zielort;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            EingabeTemplate = source.EingabeTemplate;
            BetragAuszahlen = source.BetragAuszahlen;
            Notiz = source.Notiz;
            // Status flags and their dates are copied together, so each flag arrives with the date
            // that belongs to it in the record.
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsEingabeAbgeschlossen = source.IsEingabeAbgeschlossen;
            IsEingabenFehlerhaft = source.IsEingabenFehlerhaft;
            IsVerbucht = source.IsVerbucht;
            DatumFestgeschrieben = source.DatumFestgeschrieben;
            DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
            DatumVerbucht = source.DatumVerbucht;
            DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
            DatumSachlichePruefung = source.DatumSachlichePruefung;
        }

        /// <summary>
        /// Uses a list as the source but copies only its first element; any further entries are
        /// ignored.
        /// </summary>
        public void CopyFrom(List<DataReisekostenClientReiseBase> liste)
        {
            // A null or empty list leaves a blank trip.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            // If the first element is null, the instance overload clears this object.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Key of the trip; 0 after Clear. Every setter in this class passes its property name as a
        /// string literal to SetProperty, so renaming a property means changing that string too.
        /// </summary>
        public int ReisekostenReiseStammLfdNr
        {
            get { return _reisekostenReiseStammLfdNr; }
            set { SetProperty(ref _reisekostenReiseStammLfdNr, value, "ReisekostenReiseStammLfdNr"); }
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value, "FkInternetMandantMitarbeiterLfdNr"); }
        }

        public int FkReisekostenStammReisezielZielortLfdNr
        {
            get { return _fkReisekostenStammReisezielZielortLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisezielZielortLfdNr, value, "FkReisekostenStammReisezielZielortLfdNr"); }
        }

        public int FkReisekostenStammReisezielStartortLfdNr
        {
            get { return _fkReisekostenStammReisezielStartortLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReisezielStartortLfdNr, value, "FkReisekostenStammReisezielStartortLfdNr"); }
        }

        /// <summary>
        /// Start of the trip; TextSchwarz shows it as the first date.
        /// </summary>
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value, "DatumVon"); }
        }

        /// <summary>
        /// End of the trip; TextSchwarz shows it as the second date.
        /// </summary>
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value, "DatumBis"); }
        }

        /// <summary>
        /// Lower bound of the input window; Clear sets it to MinValue.
        /// </summary>
        public DateTime DatumEingabeVon
        {
            get { return _datumEingabeVon; }
            set { SetProperty(ref _datumEingabeVon, value, "DatumEingabeVon"); }
        }

        /// <summary>
        /// The DefaultValue text is the round-trip form of DateTime.MaxValue, the same value Clear
        /// assigns. DefaultValueHandling.Include makes Json.NET write the member even when it
        /// equals that declared default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "9999-12-31T23:59:59.9999999")]
        public DateTime DatumEingabeBis
        {
            get { return _datumEingabeBis; }
            set { SetProperty(ref _datumEingabeBis, value, "DatumEingabeBis"); }
        }

        /// <summary>
        /// With DefaultValueHandling.Include an empty purpose is still written to JSON instead of
        /// being dropped as equal to the default "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Reisezweck
        {
            get { return _reisezweck; }
            set { SetProperty(ref _reisezweck, value, "Reisezweck"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Reisenummer
        {
            get { return _reisenummer; }
            set { SetProperty(ref _reisenummer, value, "Reisenummer"); }
        }

        /// <summary>
        /// Start place; TextBlau tests it with IsNullOrWhiteSpace and trims it before joining.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Startort
        {
            get { return _startort; }
            set { SetProperty(ref _startort, value, "Startort"); }
        }

        /// <summary>
        /// Destination; treated by TextBlau exactly like Startort.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Zielort
        {
            get { return _zielort; }
            set { SetProperty(ref _zielort, value, "Zielort"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BearbeitungshinweisKontrolle
        {
            get { return _bearbeitungshinweisKontrolle; }
            set { SetProperty(ref _bearbeitungshinweisKontrolle, value, "BearbeitungshinweisKontrolle"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungKostenstelle2
        {
            get { return _bezeichnungKostenstelle2; }
            set { SetProperty(ref _bezeichnungKostenstelle2, value, "BezeichnungKostenstelle2"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kostenstelle2
        {
            get { return _kostenstelle2; }
            set { SetProperty(ref _kostenstelle2, value, "Kostenstelle2"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Notiz
        {
            get { return _notiz; }
            set { SetProperty(ref _notiz, value, "Notiz"); }
        }

        /// <summary>
        /// Amount to pay out; both the instance CopyFrom and the trip-record CopyFrom copy it.
        /// </summary>
        public decimal BetragAuszahlen
        {
            get { return _betragAuszahlen; }
            set { SetProperty(ref _betragAuszahlen, value, "BetragAuszahlen"); }
        }

        /// <summary>
        /// The Abfragen flags below are copied only by the CopyFrom that takes another client trip;
        /// the trip-record overload leaves them as they are.
        /// </summary>
        public bool IsVmaAbfragen
        {
            get { return _isVmaAbfragen; }
            set { SetProperty(ref _isVmaAbfragen, value, "IsVmaAbfragen"); }
        }

        public bool IsUebernachtungAbfragen
        {
            get { return _isUebernachtungAbfragen; }
            set { SetProperty(ref _isUebernachtungAbfragen, value, "IsUebernachtungAbfragen"); }
        }

        public bool IsUebernachtungLkwAbfragen
        {
            get { return _isUebernachtungLkwAbfragen; }
            set { SetProperty(ref _isUebernachtungLkwAbfragen, value, "IsUebernachtungLkwAbfragen"); }
        }

        public bool IsKundeAbfragen
        {
            get { return _isKundeAbfragen; }
            set { SetProperty(ref _isKundeAbfragen, value, "IsKundeAbfragen"); }
        }

        public bool IsLieferantAbfragen
        {
            get { return _isLieferantAbfragen; }
            set { SetProperty(ref _isLieferantAbfragen, value, "IsLieferantAbfragen"); }
        }

        public bool IsProjektAbfragen
        {
            get { return _isProjektAbfragen; }
            set { SetProperty(ref _isProjektAbfragen, value, "IsProjektAbfragen"); }
        }

        public bool IsWaehrungAbfragen
        {
            get { return _isWaehrungAbfragen; }
            set { SetProperty(ref _isWaehrungAbfragen, value, "IsWaehrungAbfragen"); }
        }

        public bool IsWeiterberechnenAbfragen
        {
            get { return _isWeiterberechnenAbfragen; }
            set { SetProperty(ref _isWeiterberechnenAbfragen, value, "IsWeiterberechnenAbfragen"); }
        }

        public bool IsBezeichnungAbfragen
        {
            get { return _isBezeichnungAbfragen; }
            set { SetProperty(ref _isBezeichnungAbfragen, value, "IsBezeichnungAbfragen"); }
        }

        public bool IsKostenstelleAbfragen
        {
            get { return _isKostenstelleAbfragen; }
            set { SetProperty(ref _isKostenstelleAbfragen, value, "IsKostenstelleAbfragen"); }
        }

        public bool IsKostenstelle2Abfragen
        {
            get { return _isKostenstelle2Abfragen; }
            set { SetProperty(ref _isKostenstelle2Abfragen, value, "IsKostenstelle2Abfragen"); }
        }

        public bool IsBelegVorsteuerabzugAbfragen
        {
            get { return _isBelegVorsteuerabzugAbfragen; }
            set { SetProperty(ref _isBelegVorsteuerabzugAbfragen, value, "IsBelegVorsteuerabzugAbfragen"); }
        }

        public bool IsReisezielPflichtfeld
        {
            get { return _isReisezielPflichtfeld; }
            set { SetProperty(ref _isReisezielPflichtfeld, value, "IsReisezielPflichtfeld"); }
        }

        public bool IsPflichtfelderAsWarnung
        {
            get { return _isPflichtfelderAsWarnung; }
            set { SetProperty(ref _isPflichtfelderAsWarnung, value, "IsPflichtfelderAsWarnung"); }
        }

        /// <summary>
        /// Status flags; the trip-record CopyFrom copies them together with their dates.
        /// </summary>
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { SetProperty(ref _isFestgeschrieben, value, "IsFestgeschrieben"); }
        }

        public bool IsEingabeAbgeschlossen
        {
            get { return _isEingabeAbgeschlossen; }
            set { SetProperty(ref _isEingabeAbgeschlossen, value, "IsEingabeAbgeschlossen"); }
        }

        public bool IsReiseReadWrite
        {
            get { return _isReiseReadWrite; }
            set { SetProperty(ref _isReiseReadWrite, value, "IsReiseReadWrite"); }
        }

        public bool IsVerbucht
        {
            get { return _isVerbucht; }
            set { SetProperty(ref _isVerbucht, value, "IsVerbucht"); }
        }

        public bool IsEingabenFehlerhaft
        {
            get { return _isEingabenFehlerhaft; }
            set { SetProperty(ref _isEingabenFehlerhaft, value, "IsEingabenFehlerhaft"); }
        }

        /// <summary>
        /// The VMA and restaurant settings below are set to false by Clear and copied one by one by
        /// the instance CopyFrom.
        /// </summary>
        public bool IsVmaMitKundenzuordnung
        {
            get { return _isVmaMitKundenzuordnung; }
            set { SetProperty(ref _isVmaMitKundenzuordnung, value, "IsVmaMitKundenzuordnung"); }
        }

        public bool IsVmaBeimReiseAbschliessenAnzeigen
        {
            get { return _isVmaBeimReiseAbschliessenAnzeigen; }
            set { SetProperty(ref _isVmaBeimReiseAbschliessenAnzeigen, value, "IsVmaBeimReiseAbschliessenAnzeigen"); }
        }

        public bool IsVmaWarnungBeiLueckenUebernachtung
        {
            get { return _isVmaWarnungBeiLueckenUebernachtung; }
            set { SetProperty(ref _isVmaWarnungBeiLueckenUebernachtung, value, "IsVmaWarnungBeiLueckenUebernachtung"); }
        }

        public bool IsRestaurantOrtAnlassTeilnehmerPflichtfelder
        {
            get { return _isRestaurantOrtAnlassTeilnehmerPflichtfelder; }
            set { SetProperty(ref _isRestaurantOrtAnlassTeilnehmerPflichtfelder, value, "IsRestaurantOrtAnlassTeilnehmerPflichtfelder"); }
        }

        public bool IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen
        {
            get { return _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen; }
            set { SetProperty(ref _isRestaurantOrtAnlassTeilnehmerImmerAnzeigen, value, "IsRestaurantOrtAnlassTeilnehmerImmerAnzeigen"); }
        }

        public bool IsRestaurantTeilnehmerInternExtrenTrennen
        {
            get { return _isRestaurantTeilnehmerInternExtrenTrennen; }
            set { SetProperty(ref _isRestaurantTeilnehmerInternExtrenTrennen, value, "IsRestaurantTeilnehmerInternExtrenTrennen"); }
        }

        public bool IsVmaColumnPruefinstanz
        {
            get { return _isVmaColumnPruefinstanz; }
            set { SetProperty(ref _isVmaColumnPruefinstanz, value, "IsVmaColumnPruefinstanz"); }
        }

        public bool IsBewirtungsbelegBeiRestaurant
        {
            get { return _isBewirtungsbelegBeiRestaurant; }
            set { SetProperty(ref _isBewirtungsbelegBeiRestaurant, value, "IsBewirtungsbelegBeiRestaurant"); }
        }

        public bool IsEigenanteilErfassen
        {
            get { return _isEigenanteilErfassen; }
            set { SetProperty(ref _isEigenanteilErfassen, value, "IsEigenanteilErfassen"); }
        }

        public bool IsNachEinreichungBeimVerlassenFragen
        {
            get { return _isNachEinreichungBeimVerlassenFragen; }
            set { SetProperty(ref _isNachEinreichungBeimVerlassenFragen, value, "IsNachEinreichungBeimVerlassenFragen"); }
        }

        public bool IsFehlerAnzeigen
        {
            get { return _isFehlerAnzeigen; }
            set { SetProperty(ref _isFehlerAnzeigen, value, "IsFehlerAnzeigen"); }
        }

        public bool IsFehlerEditieren
        {
            get { return _isFehlerEditieren; }
            set { SetProperty(ref _isFehlerEditieren, value, "IsFehlerEditieren"); }
        }

        /// <summary>
        /// The VmaColumn flags are plain booleans with change notification; nothing in this class
        /// derives one from another.
        /// </summary>
        public bool IsVmaColumnUebernachtung
        {
            get { return _isVmaColumnUebernachtung; }
            set { SetProperty(ref _isVmaColumnUebernachtung, value, "IsVmaColumnUebernachtung"); }
        }

        public bool IsVmaColumnUebernachtungLkw
        {
            get { return _isVmaColumnUebernachtungLkw; }
            set { SetProperty(ref _isVmaColumnUebernachtungLkw, value, "IsVmaColumnUebernachtungLkw"); }
        }

        public bool IsVmaColumnUnterbrechungstag
        {
            get { return _isVmaColumnUnterbrechungstag; }
            set { SetProperty(ref _isVmaColumnUnterbrechungstag, value, "IsVmaColumnUnterbrechungstag"); }
        }

        public bool IsVmaColumnSonderpauschale
        {
            get { return _isVmaColumnSonderpauschale; }
            set { SetProperty(ref _isVmaColumnSonderpauschale, value, "IsVmaColumnSonderpauschale"); }
        }

        public bool IsVmaColumnZielort
        {
            get { return _isVmaColumnZielort; }
            set { SetProperty(ref _isVmaColumnZielort, value, "IsVmaColumnZielort"); }
        }

        public bool IsVmaColumnMehrtaegigManuell
        {
            get { return _isVmaColumnMehrtaegigManuell; }
            set { SetProperty(ref _isVmaColumnMehrtaegigManuell, value, "IsVmaColumnMehrtaegigManuell"); }
        }

        public bool IsVmaColumnKundenzuordnung
        {
            get { return _isVmaColumnKundenzuordnung; }
            set { SetProperty(ref _isVmaColumnKundenzuordnung, value, "IsVmaColumnKundenzuordnung"); }
        }

        public bool IsAuslaendischeUstErfassen
        {
            get { return _isAuslaendischeUstErfassen; }
            set { SetProperty(ref _isAuslaendischeUstErfassen, value, "IsAuslaendischeUstErfassen"); }
        }

        public bool IsKeinVerpflegungsmehraufwand
        {
            get { return _isKeinVerpflegungsmehraufwand; }
            set { SetProperty(ref _isKeinVerpflegungsmehraufwand, value, "IsKeinVerpflegungsmehraufwand"); }
        }

        /// <summary>
        /// The Visible flags are independent booleans; each has to be set on its own after Clear.
        /// </summary>
        public bool IsFirmenwagenVisible
        {
            get { return _isFirmenwagenVisible; }
            set { SetProperty(ref _isFirmenwagenVisible, value, "IsFirmenwagenVisible"); }
        }

        public bool IsPrivatwagenVisible
        {
            get { return _isPrivatwagenVisible; }
            set { SetProperty(ref _isPrivatwagenVisible, value, "IsPrivatwagenVisible"); }
        }

        public bool IsMietwagenVisible
        {
            get { return _isMietwagenVisible; }
            set { SetProperty(ref _isMietwagenVisible, value, "IsMietwagenVisible"); }
        }

        public bool IsOepnvVisible
        {
            get { return _isOepnvVisible; }
            set { SetProperty(ref _isOepnvVisible, value, "IsOepnvVisible"); }
        }

        public bool IsMealCheckVisible
        {
            get { return _isMealCheckVisible; }
            set { SetProperty(ref _isMealCheckVisible, value, "IsMealCheckVisible"); }
        }

        public bool IsTaxiVisible
        {
            get { return _isTaxiVisible; }
            set { SetProperty(ref _isTaxiVisible, value, "IsTaxiVisible"); }
        }

        public bool IsBusVisible
        {
            get { return _isBusVisible; }
            set { SetProperty(ref _isBusVisible, value, "IsBusVisible"); }
        }

        public bool IsTrainVisible
        {
            get { return _isTrainVisible; }
            set { SetProperty(ref _isTrainVisible, value, "IsTrainVisible"); }
        }

        public bool IsAirplaneVisible
        {
            get { return _isAirplaneVisible; }
            set { SetProperty(ref _isAirplaneVisible, value, "IsAirplaneVisible"); }
        }

        public bool IsMoneyUndoVisible
        {
            get { return _isMoneyUndoVisible; }
            set { SetProperty(ref _isMoneyUndoVisible, value, "IsMoneyUndoVisible"); }
        }

        public bool IsSelfCertificationVisible
        {
            get { return _isSelfCertificationVisible; }
            set { SetProperty(ref _isSelfCertificationVisible, value, "IsSelfCertificationVisible"); }
        }

        public bool IsHotelVisible
        {
            get { return _isHotelVisible; }
            set { SetProperty(ref _isHotelVisible, value, "IsHotelVisible"); }
        }

        public bool IsMealVisible
        {
            get { return _isMealVisible; }
            set { SetProperty(ref _isMealVisible, value, "IsMealVisible"); }
        }

        public bool IsVmaVisible
        {
            get { return _isVmaVisible; }
            set { SetProperty(ref _isVmaVisible, value, "IsVmaVisible"); }
        }

        public bool IsVmaCheckVisible
        {
            get { return _isVmaCheckVisible; }
            set { SetProperty(ref _isVmaCheckVisible, value, "IsVmaCheckVisible"); }
        }

        public bool IsInvoiceVisible
        {
            get { return _isInvoiceVisible; }
            set { SetProperty(ref _isInvoiceVisible, value, "IsInvoiceVisible"); }
        }

        public bool IsCreditCardVisible
        {
            get { return _isCreditCardVisible; }
            set { SetProperty(ref _isCreditCardVisible, value, "IsCreditCardVisible"); }
        }

        public bool IsDeutscheUmsatzsteuerVisible
        {
            get { return _isDeutscheUmsatzsteuerVisible; }
            set { SetProperty(ref _isDeutscheUmsatzsteuerVisible, value, "IsDeutscheUmsatzsteuerVisible"); }
        }

        public bool IsDatumspruefungAktiv
        {
            get { return _isDatumspruefungAktiv; }
            set { SetProperty(ref _isDatumspruefungAktiv, value, "IsDatumspruefungAktiv"); }
        }

        /// <summary>
        /// Approval-requirement flags; they sit apart from the Genehmigung1 and Genehmigung2
        /// objects, and the instance CopyFrom copies flags and objects separately.
        /// </summary>
        public bool IsGenehmigung1Erforderlich
        {
            get { return _isGenehmigung1Erforderlich; }
            set { SetProperty(ref _isGenehmigung1Erforderlich, value, "IsGenehmigung1Erforderlich"); }
        }

        public bool IsGenehmigung2Erforderlich
        {
            get { return _isGenehmigung2Erforderlich; }
            set { SetProperty(ref _isGenehmigung2Erforderlich, value, "IsGenehmigung2Erforderlich"); }
        }

        public bool IsManuelleFestschreibungErforderlich
        {
            get { return _isManuelleFestschreibungErforderlich; }
            set { SetProperty(ref _isManuelleFestschreibungErforderlich, value, "IsManuelleFestschreibungErforderlich"); }
        }

        public bool IsSachlichePruefungErforderlich
        {
            get { return _isSachlichePruefungErforderlich; }
            set { SetProperty(ref _isSachlichePruefungErforderlich, value, "IsSachlichePruefungErforderlich"); }
        }

        /// <summary>
        /// Image strings are also written to JSON when empty, because of
        /// DefaultValueHandling.Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ImageStatus
        {
            get { return _imageStatus; }
            set { SetProperty(ref _imageStatus, value, "ImageStatus"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value, "ImageDelete"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string ImagePlausiblitaetspruefungen
        {
            get { return _imagePlausiblitaetspruefungen; }
            set { SetProperty(ref _imagePlausiblitaetspruefungen, value, "ImagePlausiblitaetspruefungen"); }
        }

        /// <summary>
        /// Employee texts are filled only by the instance CopyFrom; the trip-record overload does
        /// not carry them.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterKurzname
        {
            get { return _mitarbeiterKurzname; }
            set { SetProperty(ref _mitarbeiterKurzname, value, "MitarbeiterKurzname"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterStrasse
        {
            get { return _mitarbeiterStrasse; }
            set { SetProperty(ref _mitarbeiterStrasse, value, "MitarbeiterStrasse"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterHausnummer
        {
            get { return _mitarbeiterHausnummer; }
            set { SetProperty(ref _mitarbeiterHausnummer, value, "MitarbeiterHausnummer"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterPostleitzahl
        {
            get { return _mitarbeiterPostleitzahl; }
            set { SetProperty(ref _mitarbeiterPostleitzahl, value, "MitarbeiterPostleitzahl"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterWohnort
        {
            get { return _mitarbeiterWohnort; }
            set { SetProperty(ref _mitarbeiterWohnort, value, "MitarbeiterWohnort"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterLand
        {
            get { return _mitarbeiterLand; }
            set { SetProperty(ref _mitarbeiterLand, value, "MitarbeiterLand"); }
        }

        /// <summary>
        /// Status dates; MinValue is the value Clear gives them.
        /// </summary>
        public DateTime DatumFestgeschrieben
        {
            get { return _datumFestgeschrieben; }
            set { SetProperty(ref _datumFestgeschrieben, value, "DatumFestgeschrieben"); }
        }

        public DateTime DatumEingabeAbgeschlossen
        {
            get { return _datumEingabeAbgeschlossen; }
            set { SetProperty(ref _datumEingabeAbgeschlossen, value, "DatumEingabeAbgeschlossen"); }
        }

        public DateTime DatumVerbucht
        {
            get { return _datumVerbucht; }
            set { SetProperty(ref _datumVerbucht, value, "DatumVerbucht"); }
        }

        public DateTime DatumEingabenFehlerhaft
        {
            get { return _datumEingabenFehlerhaft; }
            set { SetProperty(ref _datumEingabenFehlerhaft, value, "DatumEingabenFehlerhaft"); }
        }

        public DateTime DatumSachlichePruefung
        {
            get { return _datumSachlichePruefung; }
            set { SetProperty(ref _datumSachlichePruefung, value, "DatumSachlichePruefung"); }
        }

        /// <summary>
        /// Employee dates; Clear sets both to MinValue.
        /// </summary>
        public DateTime MitarbeiterEintritt
        {
            get { return _mitarbeiterEintritt; }
            set { SetProperty(ref _mitarbeiterEintritt, value, "MitarbeiterEintritt"); }
        }

        public DateTime MitarbeiterAustritt
        {
            get { return _mitarbeiterAustritt; }
            set { SetProperty(ref _mitarbeiterAustritt, value, "MitarbeiterAustritt"); }
        }

        /// <summary>
        /// Reference numbers; 0 is the cleared value and the value in a new instance.
        /// </summary>
        public int FkReisekostenStammOrtLfdNr
        {
            get { return _fkReisekostenStammOrtLfdNr; }
            set { SetProperty(ref _fkReisekostenStammOrtLfdNr, value, "FkReisekostenStammOrtLfdNr"); }
        }

        public int FkReisekostenStammKundeLfdNr
        {
            get { return _fkReisekostenStammKundeLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKundeLfdNr, value, "FkReisekostenStammKundeLfdNr"); }
        }

        public int FkReisekostenStammKostLfdNr
        {
            get { return _fkReisekostenStammKostLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostLfdNr, value, "FkReisekostenStammKostLfdNr"); }
        }

        public int FkReisekostenStammProjektLfdNr
        {
            get { return _fkReisekostenStammProjektLfdNr; }
            set { SetProperty(ref _fkReisekostenStammProjektLfdNr, value, "FkReisekostenStammProjektLfdNr"); }
        }

        public int FkReisekostenStammReiseartLfdNr
        {
            get { return _fkReisekostenStammReiseartLfdNr; }
            set { SetProperty(ref _fkReisekostenStammReiseartLfdNr, value, "FkReisekostenStammReiseartLfdNr"); }
        }

        public int FkWaehrungEuroLfdNr
        {
            get { return _fkWaehrungEuroLfdNr; }
            set { SetProperty(ref _fkWaehrungEuroLfdNr, value, "FkWaehrungEuroLfdNr"); }
        }

        /// <summary>
        /// Change notification uses the property name "Erfassungsart", which is what bindings listen
        /// for.
        /// </summary>
        public eErfassungart Erfassungsart
        {
            get { return _erfassungsart; }
            set { SetProperty(ref _erfassungsart, value, "Erfassungsart"); }
        }

        /// <summary>
        /// The setter can swap in another approval object, but Clear and CopyFrom then work on that
        /// object, so it must not be null.
        /// </summary>
        public DataWorkflowGenehmigung Genehmigung1
        {
            get { return _genehmigung1; }
            set { SetProperty(ref _genehmigung1, value, "Genehmigung1"); }
        }

        public DataWorkflowGenehmigung Genehmigung2
        {
            get { return _genehmigung2; }
            set { SetProperty(ref _genehmigung2, value, "Genehmigung2"); }
        }

        /// <summary>
        /// TextBlau chooses its output path from this value.
        /// </summary>
        public DataReisekostenReiseStamm.eEingabeTemplate EingabeTemplate
        {
            get { return _eingabeTemplate; }
            set { SetProperty(ref _eingabeTemplate, value, "EingabeTemplate"); }
        }

        /// <summary>
        /// Plain auto-properties with public setters: assigning a new list raises no change
        /// notification, and Clear and CopyFrom work on whatever list is assigned at that time.
        /// </summary>
        public List<DataReisekostenStammReisekostenrichtlinie.eReisekostenbestandteil> Reisekostenbestandteile { get; set; }
        public List<int> KostenartenOhneErstattung { get; set; }
        public List<string> Plausibilitaetspruefungen { get; set; }
        public List<DataReisekostenStammLohnart.eSonderfunktion> BestandteileOhneErstattung { get; set; }
        public List<DataReisekostenZahlungsart> Zahlungsarten { get; set; }
        public List<DataReisekostenStammSonderpauschale> Sonderpauschalen { get; set; }
        public List<DataReisekostenStammReiseart> Reisearten { get; set; }
        public List<DataReisekostenStammReisekostenrichtlinie.eReisekostenbestandteil> ReisekostenbestandteileAktiv { get; set; }

        /// <summary>
        /// Excluded from JSON because it is computed from DatumVon and DatumBis. With the German
        /// culture the "d" format gives day.month.year, so the result has the form "(dd.MM.yyyy -
        /// dd.MM.yyyy)".
        /// </summary>
        [JsonIgnore]
        public string TextSchwarz
        {
            get { return string.Format(_culture, "({0:d} - {1:d})", DatumVon, DatumBis); }
        }

        /// <summary>
        /// Builds the route caption from purpose, start place and destination; JsonIgnore keeps
        /// this computed text out of serialized data.
        /// </summary>
        [JsonIgnore]
        public string TextBlau
        {
            get
            {
                // Expense-receipt trips show only the purpose, with no route; a null purpose
                // gives an empty text.
                if (EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg)
                {
                    return Reisezweck?.Trim() ?? "";
                }

                // These flags count null, empty and whitespace-only text as missing, and they
                // alone choose the branch; the text that is returned is trimmed.
                bool start = string.IsNullOrWhiteSpace(Startort);
                bool ziel = string.IsNullOrWhiteSpace(Zielort);
                bool zweck = string.IsNullOrWhiteSpace(Reisezweck);

                // All three parts present. For example, purpose " Messe ", start "Köln" and
                // destination "Berlin" give "Messe : Köln - Berlin", because each part is trimmed
                // first.
                if (!start && !ziel && !zweck)
                {
                    return Reisezweck.Trim() + " : " + Startort.Trim() + " - " + Zielort.Trim();
                }

                // Nothing to show gives an empty string rather than separators with nothing
                // between them.
                if (zweck && ziel && start) { return ""; }

                // No purpose: only the route is shown, without the " : " prefix.
                if (zweck)
                {
                    // Both places present. For example, "Köln" and "Berlin" give "Köln - Berlin".
                    if (!start && !ziel) { return Startort.Trim() + " - " + Zielort.Trim(); }
                    // Only one place is present and the other is blank, so joining them yields
                    // just that place without a dangling separator. A whitespace-only place trims
                    // to nothing here; a null place contributes nothing to the concatenation.
                    return Startort?.Trim() + Zielort?.Trim(); ;
                }

                if (!start && !ziel)
                {
                    return Reisezweck.Trim() + " : (" + Startort.Trim() + " - " + Zielort.Trim() + ")";
                }

                // Exactly one place is present here. For example, purpose "Kunde" with destination
                // "Hamburg" gives "Kunde : (Hamburg)". A null place adds nothing.
                return Reisezweck.Trim() + " : (" + Startort?.Trim() + Zielort?.Trim() + ")";
            }
        }
    }
}
