/*
 * Holds one travel-expense trip record as a bindable object: links to other records, travel dates,
 * free-text fields, default assignments, workflow status dates, two approval objects and lists of
 * cost types and components without reimbursement. Every property setter passes its backing field
 * by ref to SetProperty or SetPropertyEx inherited from Global.BindableBase. Clear resets the
 * record to zero, empty strings and DateTime.MinValue, and the read-only status properties treat
 * any date later than MinValue as reached. The CopyFrom overloads fill the record from another
 * record, from the first entry of a list, or from a DataReisekostenClientReiseBase that carries
 * only a subset of the fields. The constructor has to create the lists and approval objects before
 * it calls Clear, because Clear and CopyFrom work on those instances in place.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenReiseStamm : Global.BindableBase
    {
        /// <summary>
        /// Selects the input template; Clear sets it back to Standard, and CopyFrom with a record
        /// source copies it only when isAlles is true.
        /// </summary>
        public enum eEingabeTemplate
        {
            Standard,
            Ausgabenbeleg,
            FahrtWohnungArbeit
        }

        #region Konstruktor ............................................................

        /// <summary>
        /// The three lists and both approval objects are created before Clear runs, because Clear
        /// calls Clear() on the lists and would throw on null, and the full CopyFrom copies into
        /// the existing approval objects instead of replacing them.
        /// </summary>
        public DataReisekostenReiseStamm()
        {
            KostenartenOhneErstattung = new List<int>();
            BestandteileOhneErstattung = new List<DataReisekostenStammLohnart.eSonderfunktion>();
            Zahlungsarten = new List<DataReisekostenZahlungsart>();
            Genehmigung1 = new WorkflowsShared.DataWorkflowGenehmigung();
            Genehmigung2 = new WorkflowsShared.DataWorkflowGenehmigung();
            Clear();
        }

        #endregion

        #region Funktionen .............................................................

        /// <summary>
        /// Resets every id to 0, every string to empty, the payout to zero and the status dates to
        /// DateTime.MinValue, so afterwards IsEingabeAbgeschlossen, IsFestgeschrieben, IsVerbucht
        /// and IsEingabenFehlerhaft all read false.
        /// </summary>
        public void Clear()
        {
            ReisekostenReiseStammLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkReisekostenStammReisekostenrichtlinieMainLfdNr = 0;
            FkReisekostenStammReisekostenrichtlinieLfdNr = 0;
            FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = 0;
            FkReisekostenStammReisezielZielortLfdNr = 0;
            FkReisekostenStammReisezielStartortLfdNr = 0;
            FkReisekostenStammReiseartLfdNr = 0;
            FkDatevFibuVorlaufLfdNr = 0;
            // DateTime.MinValue serves as the not-set marker for all dates of this record; the
            // status properties further down compare against exactly this value.
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
            Reisezweck = "";
            Reisenummer = "";
            Startort = "";
            Zielort = "";
            BearbeitungshinweisKontrolle = "";
            Kostenstelle2 = "";
            Notiz = "";
            BetragAuszahlen = decimal.Zero;
            FkDebitorDefaultLfdNr = 0;
            FkKostenstelleDefaultLfdNr = 0;
            FkProjektDefaultLfdNr = 0;
            FkPauschaleOrtDefaultLfdNr = 0;
            DatumFestgeschrieben = DateTime.MinValue;
            DatumEingabeAbgeschlossen = DateTime.MinValue;
            DatumSachlichePruefung = DateTime.MinValue;
            DatumVerbucht = DateTime.MinValue;
            DatumEingabenFehlerhaft = DateTime.MinValue;
            DatumSachlichePruefung = DateTime.MinValue;
            EingabeTemplate = eEingabeTemplate.Standard;
            IsDatumspruefungAktiv = false;
            // The lists are emptied in place rather than replaced, so any code still holding a
            // reference to one of them sees it empty as well.
            KostenartenOhneErstattung.Clear();
            BestandteileOhneErstattung.Clear();
            Zahlungsarten.Clear();
        }

        #endregion

        #region public Funktionen ......................................................

        /// <summary>
        /// A null source clears this record. With isAlles true, the default, the id, client,
        /// guideline, payroll and accounting links, workflow id, dates, template, status dates,
        /// trip number, approvals and both exclusion lists are copied as well; with false only the
        /// fields after the block are taken. Example: CopyFrom(other, false) on a record with
        /// ReisekostenReiseStammLfdNr 5 keeps 5 and its own status dates, while Reisezweck and
        /// Startort come from other.
        /// </summary>
        public void CopyFrom(DataReisekostenReiseStamm source, bool isAlles = true)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            if (isAlles)
            {
                ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
                FkMandantLfdNr = source.FkMandantLfdNr;
                FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
                FkReisekostenStammReisekostenrichtlinieMainLfdNr = source.FkReisekostenStammReisekostenrichtlinieMainLfdNr;
                FkReisekostenStammReisekostenrichtlinieLfdNr = source.FkReisekostenStammReisekostenrichtlinieLfdNr;
                FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = source.FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
                FkDatevFibuVorlaufLfdNr = source.FkDatevFibuVorlaufLfdNr;
                FkWorkflowLfdNr = source.FkWorkflowLfdNr;
                DatumVon = source.DatumVon;
                DatumBis = source.DatumBis;
                IsDatumspruefungAktiv = source.IsDatumspruefungAktiv;
                EingabeTemplate = source.EingabeTemplate;
                DatumFestgeschrieben = source.DatumFestgeschrieben;
                DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
                DatumVerbucht = source.DatumVerbucht;
                DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
                DatumSachlichePruefung = source.DatumSachlichePruefung;
                Reisenummer = source.Reisenummer;

                // The approvals are copied through their own CopyFrom into this record's objects;
                // the source's instances are not assigned, so the two records do not share
                // approval objects.
                Genehmigung1.CopyFrom(source.Genehmigung1);
                Genehmigung2.CopyFrom(source.Genehmigung2);

                // Clearing before AddRange replaces the contents instead of appending, so repeated
                // copies do not pile up duplicate entries; a null list on the source would make
                // AddRange throw.
                KostenartenOhneErstattung.Clear();
                BestandteileOhneErstattung.Clear();
                KostenartenOhneErstattung.AddRange(source.KostenartenOhneErstattung);
                BestandteileOhneErstattung.AddRange(source.BestandteileOhneErstattung);
            }
            // These trip details and default assignments are copied in both modes of isAlles.
            FkReisekostenStammReiseartLfdNr = source.FkReisekostenStammReiseartLfdNr;
            FkReisekostenStammReisezielZielortLfdNr = source.FkReisekostenStammReisezielZielortLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            Reisezweck = source.Reisezweck;
            Startort = source.Startort;
            Zielort = source.Zielort;
            Notiz = source.Notiz;
            Kostenstelle2 = source.Kostenstelle2;
            BetragAuszahlen = source.BetragAuszahlen;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            FkPauschaleOrtDefaultLfdNr = source.FkPauschaleOrtDefaultLfdNr;
            FkDebitorDefaultLfdNr = source.FkDebitorDefaultLfdNr;
            FkKostenstelleDefaultLfdNr = source.FkKostenstelleDefaultLfdNr;
            FkProjektDefaultLfdNr = source.FkProjektDefaultLfdNr;
        }

        /// <summary>
        /// Fills the fields that the client-side trip model carries: id, employee, trip type, start
        /// and destination, texts, payout amount and the date-check flag. Its Ort, Kunde, Kost and
        /// Projekt ids are mapped onto the four Default ids. Mandant, guidelines, dates, status
        /// dates, approvals and lists keep their current values. Unlike the other overloads, this
        /// one does not check source for null, so a null source throws NullReferenceException.
        /// </summary>
        public void CopyFrom(DataReisekostenClientReiseBase source)
        {
            ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkReisekostenStammReiseartLfdNr = source.FkReisekostenStammReiseartLfdNr;
            FkReisekostenStammReisezielZielortLfdNr = source.FkReisekostenStammReisezielZielortLfdNr;
            FkReisekostenStammReisezielStartortLfdNr = source.FkReisekostenStammReisezielStartortLfdNr;
            Reisezweck = source.Reisezweck;
            Startort = source.Startort;
            Zielort = source.Zielort;
            Notiz = source.Notiz;
            BetragAuszahlen = source.BetragAuszahlen;
            Kostenstelle2 = source.Kostenstelle2;
            IsDatumspruefungAktiv = source.IsDatumspruefungAktiv;
            BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
            FkPauschaleOrtDefaultLfdNr = source.FkReisekostenStammOrtLfdNr;
            FkDebitorDefaultLfdNr = source.FkReisekostenStammKundeLfdNr;
            FkKostenstelleDefaultLfdNr = source.FkReisekostenStammKostLfdNr;
            FkProjektDefaultLfdNr = source.FkReisekostenStammProjektLfdNr;
        }

        /// <summary>
        /// A null or empty list clears the record. Otherwise only liste[0] is copied in full, and
        /// later entries are ignored. For example, a list of three records copies the first one
        /// completely and leaves the other two unused.
        /// </summary>
        public void CopyFrom(List<DataReisekostenReiseStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0], true); // copy alles
        }

        #endregion

        #region Driektes Json Mapping

        /// <summary>
        /// Each backing field is paired with a property whose setter goes through SetProperty, so
        /// every assignment, including those made by Clear and CopyFrom, passes through the base
        /// class.
        /// </summary>
        private int _reisekostenReiseStammLfdNr;
        public int ReisekostenReiseStammLfdNr
        {
            get => _reisekostenReiseStammLfdNr;
            set => SetProperty(ref _reisekostenReiseStammLfdNr, value);
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        private int _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
        public int FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr
        {
            get => _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
            set => SetProperty(ref _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr, value);
        }

        private int _fkDatevFibuVorlaufLfdNr;
        public int FkDatevFibuVorlaufLfdNr
        {
            get => _fkDatevFibuVorlaufLfdNr;
            set => SetProperty(ref _fkDatevFibuVorlaufLfdNr, value);
        }

        private int _fkReisekostenStammReiseartLfdNr;
        public int FkReisekostenStammReiseartLfdNr
        {
            get => _fkReisekostenStammReiseartLfdNr;
            set => SetProperty(ref _fkReisekostenStammReiseartLfdNr, value);
        }

        private int _fkReisekostenStammReisezielZielortLfdNr;
        public int FkReisekostenStammReisezielZielortLfdNr
        {
            get => _fkReisekostenStammReisezielZielortLfdNr;
            set => SetProperty(ref _fkReisekostenStammReisezielZielortLfdNr, value);
        }

        private int _fkReisekostenStammReisezielStartortLfdNr;
        public int FkReisekostenStammReisezielStartortLfdNr
        {
            get => _fkReisekostenStammReisezielStartortLfdNr;
            set => SetProperty(ref _fkReisekostenStammReisezielStartortLfdNr, value);
        }

        private DateTime _datumVon;
        public DateTime DatumVon
        {
            get => _datumVon;
            set => SetProperty(ref _datumVon, value);
        }

        private DateTime _datumBis;
        public DateTime DatumBis
        {
            get => _datumBis;
            set => SetProperty(ref _datumBis, value);
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it equals the
        /// declared default of an empty string, so the key stays in the serialized output; the same
        /// pair of attributes is used on every string property here.
        /// </summary>
        private string _kostenstelle2 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kostenstelle2
        {
            get => _kostenstelle2;
            set => SetProperty(ref _kostenstelle2, value);
        }

        private string _reisezweck = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Reisezweck
        {
            get => _reisezweck;
            set => SetProperty(ref _reisezweck, value);
        }

        private string _reisenummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Reisenummer
        {
            get => _reisenummer;
            set => SetProperty(ref _reisenummer, value);
        }

        private string _startort = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Startort
        {
            get => _startort;
            set => SetProperty(ref _startort, value);
        }

        private string _zielort = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zielort
        {
            get => _zielort;
            set => SetProperty(ref _zielort, value);
        }

        private string _notiz = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Notiz
        {
            get => _notiz;
            set => SetProperty(ref _notiz, value);
        }

        /// <summary>
        /// Kontrolle-Bearbeitungshinweis
        /// </summary>
        private string _bearbeitungshinweisKontrolle = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BearbeitungshinweisKontrolle
        {
            get => _bearbeitungshinweisKontrolle;
            set => SetProperty(ref _bearbeitungshinweisKontrolle, value);
        }

        /// <summary>
        /// Set to decimal.Zero by Clear and copied by every CopyFrom overload, including the
        /// partial copy with isAlles false.
        /// </summary>
        private decimal _betragAuszahlen;
        public decimal BetragAuszahlen
        {
            get => _betragAuszahlen;
            set => SetProperty(ref _betragAuszahlen, value);
        }

        private int _fkPauschaleOrtDefaultLfdNr;
        public int FkPauschaleOrtDefaultLfdNr
        {
            get => _fkPauschaleOrtDefaultLfdNr;
            set => SetProperty(ref _fkPauschaleOrtDefaultLfdNr, value);
        }

        private int _fkDebitorDefaultLfdNr;
        public int FkDebitorDefaultLfdNr
        {
            get => _fkDebitorDefaultLfdNr;
            set => SetProperty(ref _fkDebitorDefaultLfdNr, value);
        }

        private int _fkKostenstelleDefaultLfdNr;
        public int FkKostenstelleDefaultLfdNr
        {
            get => _fkKostenstelleDefaultLfdNr;
            set => SetProperty(ref _fkKostenstelleDefaultLfdNr, value);
        }

        private int _fkProjektDefaultLfdNr;
        public int FkProjektDefaultLfdNr
        {
            get => _fkProjektDefaultLfdNr;
            set => SetProperty(ref _fkProjektDefaultLfdNr, value);
        }

        private int _fkReisekostenStammReisekostenrichtlinieMainLfdNr;
        public int FkReisekostenStammReisekostenrichtlinieMainLfdNr
        {
            get => _fkReisekostenStammReisekostenrichtlinieMainLfdNr;
            set => SetProperty(ref _fkReisekostenStammReisekostenrichtlinieMainLfdNr, value);
        }

        private int _fkReisekostenStammReisekostenrichtlinieLfdNr;
        public int FkReisekostenStammReisekostenrichtlinieLfdNr
        {
            get => _fkReisekostenStammReisekostenrichtlinieLfdNr;
            set => SetProperty(ref _fkReisekostenStammReisekostenrichtlinieLfdNr, value);
        }

        /// <summary>
        /// Keeps the int default of 0 until the full CopyFrom assigns it; it is the only link id in
        /// this class that Clear does not set.
        /// </summary>
        private int _fkWorkflowLfdNr;
        public int FkWorkflowLfdNr
        {
            get => _fkWorkflowLfdNr;
            set => SetProperty(ref _fkWorkflowLfdNr, value);
        }

        /// <summary>
        /// Each status date doubles as a flag: MinValue means the step has not been reached, and
        /// the matching Is property below turns true for any later value.
        /// </summary>
        private DateTime _datumFestgeschrieben;
        public DateTime DatumFestgeschrieben
        {
            get => _datumFestgeschrieben;
            set => SetProperty(ref _datumFestgeschrieben, value);
        }

        private DateTime _datumEingabeAbgeschlossen;
        public DateTime DatumEingabeAbgeschlossen
        {
            get => _datumEingabeAbgeschlossen;
            set => SetProperty(ref _datumEingabeAbgeschlossen, value);
        }

        private DateTime _datumVerbucht;
        public DateTime DatumVerbucht
        {
            get => _datumVerbucht;
            set => SetProperty(ref _datumVerbucht, value);
        }

        private DateTime _datumEingabenFehlerhaft;
        public DateTime DatumEingabenFehlerhaft
        {
            get => _datumEingabenFehlerhaft;
            set => SetProperty(ref _datumEingabenFehlerhaft, value);
        }

        private DateTime _datumSachlichePruefung;
        public DateTime DatumSachlichePruefung
        {
            get => _datumSachlichePruefung;
            set => SetProperty(ref _datumSachlichePruefung, value);
        }

        private bool _isDatumspruefungAktiv;
        public bool IsDatumspruefungAktiv
        {
            get => _isDatumspruefungAktiv;
            // SetPropertyEx is passed "IsEingabenFehlerhaft" along with the change of this flag,
            // although IsEingabenFehlerhaft itself is computed only from DatumEingabenFehlerhaft.
            set => SetPropertyEx(ref _isDatumspruefungAktiv, value, "IsEingabenFehlerhaft");
        }

        /// <summary>
        /// An unset field holds the enum's first member, Standard, which Clear also assigns
        /// explicitly.
        /// </summary>
        private eEingabeTemplate _eingabeTemplate;
        public eEingabeTemplate EingabeTemplate
        {
            get => _eingabeTemplate;
            set => SetProperty(ref _eingabeTemplate, value);
        }

        #endregion

        #region Neueintragungen

        /// <summary>
        /// Created in the constructor. IsGenehmigt and the full CopyFrom dereference both
        /// approvals, so setting either to null through the setter makes those members throw.
        /// </summary>
        private WorkflowsShared.DataWorkflowGenehmigung _genehmigung1;
        public WorkflowsShared.DataWorkflowGenehmigung Genehmigung1
        {
            get => _genehmigung1;
            set => SetProperty(ref _genehmigung1, value);
        }

        private WorkflowsShared.DataWorkflowGenehmigung _genehmigung2;
        public WorkflowsShared.DataWorkflowGenehmigung Genehmigung2
        {
            get => _genehmigung2;
            set => SetProperty(ref _genehmigung2, value);
        }

        /// <summary>
        /// Has no backing field and no setter, because its value is derived from
        /// DatumEingabeAbgeschlossen: any date later than MinValue makes it true.
        /// </summary>
        public bool IsEingabeAbgeschlossen
        {
            get => DatumEingabeAbgeschlossen > DateTime.MinValue;
        }

        /// <summary>
        /// True only when both approval levels have a status other than Unbearbeitet and other than
        /// Abgelehnt. Example: if Genehmigung1 has some other status and Genehmigung2 is still
        /// Unbearbeitet, the result is false; a rejection at either level also gives false.
        /// </summary>
        public bool IsGenehmigt
        {
            get => Genehmigung1.GenehmigungStatus != WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet
                && Genehmigung1.GenehmigungStatus != WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt
                && Genehmigung2.GenehmigungStatus != WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet
                && Genehmigung2.GenehmigungStatus != WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
        }

        /// <summary>
        /// Derived from DatumFestgeschrieben; Clear sets that date to MinValue, which makes this
        /// false.
        /// </summary>
        public bool IsFestgeschrieben
        {
            get => DatumFestgeschrieben > DateTime.MinValue;
        }

        public bool IsVerbucht
        {
            get => DatumVerbucht > DateTime.MinValue;
        }

        /// <summary>
        /// Depends only on DatumEingabenFehlerhaft, not on IsDatumspruefungAktiv, even though the
        /// setter of that flag names this property.
        /// </summary>
        public bool IsEingabenFehlerhaft
        {
            get => DatumEingabenFehlerhaft > DateTime.MinValue;
        }

        /// <summary>
        /// Created once in the constructor, then cleared and refilled in place. Assigning null
        /// through these setters would make Clear throw, and for the first two lists the full
        /// CopyFrom as well. Zahlungsarten is emptied by Clear but no CopyFrom overload fills it.
        /// </summary>
        public List<int> KostenartenOhneErstattung { get; set; }
        public List<DataReisekostenStammLohnart.eSonderfunktion> BestandteileOhneErstattung { get; set; }
        public List<DataReisekostenZahlungsart> Zahlungsarten { get; set; }

        #endregion
    }
}
