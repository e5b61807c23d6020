/*
 * Wraps one employee record from the chart data as a diagram node and derives what the tile shows
 * from it: name, initials, status, legend, attribute lines and person counts. Nodes form a tree
 * through Vorgesetzter and KinderKnoten. A co-lead (Doppelspitze) hangs under its superior but is
 * shown as part of that superior's frame, whose Doppelspitzen list it joins. ErmittleAnzeigeKinder
 * flattens this structure into the children the diagram shows, and both the graph source and
 * BerechneAnzahlen walk the tree through it. Attribute lines, photo and legend change only when
 * AktualisiereAnzeige is called with the header settings.
 */
using System;
using System.Linq;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    public class OrganigrammKnotenViewModel : OrganigrammDiagrammElement
    {
        private byte[]? _avatar = null;
        private bool _isNameSichtbar = true;
        private bool _isExpanded = true;
        private int _anzahlDirekt = 0;
        private int _anzahlGesamt = 0;
        private bool _isImSpotlight = true;
        private bool _hatSichtbareKinder = false;
        private string _anzahlText = "";
        private string _legendeFarbe = "";
        private string _legendeIconKey = "";

        public OrganigrammKnotenViewModel(privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter daten)
        {
            Daten = daten;
            KinderKnoten = new System.Collections.ObjectModel.ObservableCollection<OrganigrammKnotenViewModel>();
            Doppelspitzen = new System.Collections.ObjectModel.ObservableCollection<OrganigrammKnotenViewModel>();
            Attribute = new System.Collections.ObjectModel.ObservableCollection<OrganigrammAttributZeile>();
            // A node starts collapsed when its record is flagged as folded in. Vorgesetzter is not
            // set here, so IstDoppelspitze and IstStabsstelle stay false until a caller assigns
            // it.
            IsExpanded = !daten.IsEingeklappt;
            IsImSpotlight = true;
        }


        // Anzeigeeinstellungen aus dem Kopfsatz übernehmen.
        public void AktualisiereAnzeige(
            privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm? kopf,
            byte[]? avatar)
        {
            // Without header settings the photo is dropped and the name stays visible. With them,
            // each flag decides, and the photo passed in is kept only when photos are switched on.
            Avatar = (kopf != null && kopf.IsMitarbeiterfotoAnzeigen) ? avatar : null;
            IsNameSichtbar = kopf == null || kopf.IsNameAnzeigen;

            // Attribute lines are rebuilt from scratch in the order Attribut1 to Attribut4. Slots
            // set to Keines, or that yield a blank value, add no line, so a node may show fewer
            // than four.
            Attribute.Clear();
            if (kopf != null)
            {
                FuegeAttributHinzu(kopf.Attribut1);
                FuegeAttributHinzu(kopf.Attribut2);
                FuegeAttributHinzu(kopf.Attribut3);
                FuegeAttributHinzu(kopf.Attribut4);
            }

            // Legend values are reset first, so a node whose number is zero or missing from the
            // legend shows none. The first legend entry with a matching Nummer wins.
            LegendeFarbe = "";
            LegendeIconKey = "";
            if (kopf != null && kopf.IsLegende && kopf.Legende != null && Daten.LegendeNummer > 0)
            {
                var aktLegende = kopf.Legende.FirstOrDefault(a => a.Nummer == Daten.LegendeNummer);
                if (aktLegende != null)
                {
                    LegendeFarbe = aktLegende.Farbe ?? "";
                    LegendeIconKey = aktLegende.IconKey ?? "";
                }
            }

            // These properties are computed from Daten and have no backing fields, so their change
            // notifications are raised by hand to refresh bindings.
            OnPropertyChanged(nameof(Anzeigename));
            OnPropertyChanged(nameof(Initialen));
            OnPropertyChanged(nameof(IsVakant));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusFarbeKey));
            OnPropertyChanged(nameof(HatStatus));
            OnPropertyChanged(nameof(HatLegende));
        }


        // Anzahlen rekursiv nach unten ermitteln. Nur vom Filter zugelassene Teilbäume zählen mit.
        public void BerechneAnzahlen(System.Func<OrganigrammKnotenViewModel, bool>? isSichtbar)
        {
            // Counts in post-order. Each admitted display child is computed first; it then adds 1
            // to both totals if it is a person, plus its own AnzahlGesamt to the total. A child
            // rejected by the filter drops out with its whole subtree, and its own counts are not
            // recomputed. Example: child A (a person with 2 persons below) and child B (vacant,
            // with 1 person below) give direkt 1 and gesamt (1+2)+(0+1) = 4.
            var direkt = 0;
            var gesamt = 0;
            foreach (var aktKind in ErmittleAnzeigeKinder())
            {
                if (isSichtbar != null && !isSichtbar(aktKind))
                {
                    continue;
                }
                aktKind.BerechneAnzahlen(isSichtbar);
                var aktAnzahl = aktKind.IsPerson ? 1 : 0;
                direkt += aktAnzahl;
                gesamt += aktAnzahl + aktKind.AnzahlGesamt;
            }
            SetzeAnzahlen(direkt, gesamt);
            // Co-leads receive the frame node's counts, since ErmittleAnzeigeKinder yields nothing
            // for a co-lead and its children are counted here instead.
            foreach (var aktDoppelspitze in Doppelspitzen)
            {
                aktDoppelspitze.SetzeAnzahlen(direkt, gesamt);
            }
        }


        private void SetzeAnzahlen(int direkt, int gesamt)
        {
            AnzahlDirekt = direkt;
            AnzahlGesamt = gesamt;
            // Examples: direkt 3 and gesamt 7 give "3 (7)"; direkt 3 and gesamt 3 give "3"; direkt
            // 0 gives an empty text even when persons sit further down.
            if (AnzahlDirekt < 1)
            {
                AnzahlText = "";
            }
            else if (AnzahlGesamt == AnzahlDirekt)
            {
                AnzahlText = AnzahlDirekt.ToString(System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                AnzahlText = AnzahlDirekt.ToString(System.Globalization.CultureInfo.CurrentCulture) + " (" + AnzahlGesamt.ToString(System.Globalization.CultureInfo.CurrentCulture) + ")";
            }
        }


        /// <summary>
        /// Appends one icon-and-value line for the chosen attribute. Values that are null, empty or
        /// whitespace add nothing, and attribute kinds not handled in the switch end with an empty
        /// value and are skipped as well.
        /// </summary>
        private void FuegeAttributHinzu(
            privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut attribut)
        {
            if (attribut == privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Keines)
            {
                return;
            }

            var wert = "";
            var icon = drateTro.BridalorControls.BridalorIconType.CircleInfo;

            switch (attribut)
            {
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Stellenbezeichnung:
                    wert = Daten.Stellenbezeichnung;
                    icon = drateTro.BridalorControls.BridalorIconType.Briefcase;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Abteilung:
                    wert = Daten.Abteilung;
                    icon = drateTro.BridalorControls.BridalorIconType.UserGroup;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Abteilungsnummer:
                    wert = Daten.Abteilungsnummer;
                    icon = drateTro.BridalorControls.BridalorIconType.UserGroup;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Standort:
                    wert = Daten.Standort;
                    icon = drateTro.BridalorControls.BridalorIconType.LocationDot;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Personalnummer:
                    wert = Daten.Personalnummer;
                    icon = drateTro.BridalorControls.BridalorIconType.RectangleList;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Kostenstellennummer:
                    wert = Daten.Kostenstellennummer;
                    icon = drateTro.BridalorControls.BridalorIconType.MoneyCheckDollar;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Kostenstellenbezeichnung:
                    wert = Daten.Kostenstellenbezeichnung;
                    icon = drateTro.BridalorControls.BridalorIconType.MoneyCheckDollar;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Eintrittsdatum:
                    // DateTime.MinValue marks a missing date and gives an empty value; otherwise
                    // the current culture's short date format is used.
                    wert = Daten.GueltigAb > DateTime.MinValue ? Daten.GueltigAb.ToShortDateString() : "";
                    icon = drateTro.BridalorControls.BridalorIconType.CalendarCheck;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Austrittsdatum:
                    wert = Daten.GueltigBis > DateTime.MinValue ? Daten.GueltigBis.ToShortDateString() : "";
                    icon = drateTro.BridalorControls.BridalorIconType.CalendarCheck;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Hinweis:
                    wert = Daten.Hinweis;
                    icon = drateTro.BridalorControls.BridalorIconType.CircleInfo;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Status:
                    // StatusText holds a resource key, which is resolved here to display text.
                    wert = OrganigrammRessourceConverter.Aufloesen(StatusText);
                    icon = drateTro.BridalorControls.BridalorIconType.CircleCheck;
                    break;
                case privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigramm.eAttribut.Wochenarbeitszeit:
                    // Zero or negative hours give no line. The format "0.##" drops trailing zeros,
                    // so 38.50 shows as 38.5 with the culture's decimal separator.
                    wert = Daten.ArbeitszeitWoche > decimal.Zero ? Daten.ArbeitszeitWoche.ToString("0.##", System.Globalization.CultureInfo.CurrentCulture) : "";
                    icon = drateTro.BridalorControls.BridalorIconType.Clock;
                    break;
            }

            if (string.IsNullOrWhiteSpace(wert))
            {
                return;
            }
            Attribute.Add(new OrganigrammAttributZeile(icon, wert));
        }

        public privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter Daten { get; }

        /// <summary>
        /// Set by the code that builds the tree; the co-lead, staff and frame logic below all read
        /// it.
        /// </summary>
        public OrganigrammKnotenViewModel? Vorgesetzter { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<OrganigrammKnotenViewModel> KinderKnoten { get; }

        /// <summary>
        /// Co-leads that share this node's frame, filled through SetzeDoppelspitzen.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<OrganigrammKnotenViewModel> Doppelspitzen { get; }

        public System.Collections.ObjectModel.ObservableCollection<OrganigrammAttributZeile> Attribute { get; }

        // Doppelspitze unter Vorgesetztem.
        public bool IstDoppelspitze
        {
            // A co-lead flag without a superior is treated as an ordinary node.
            get
            {
                return Daten.VerbindungArt == privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter.eVerbindungArt.Doppelspitze
                    && Vorgesetzter != null;
            }
        }

        public bool HatDoppelspitze
        {
            get
            {
                return Doppelspitzen.Count > 0;
            }
        }

        // Stabsstelle unter Vorgesetztem.
        public bool IstStabsstelle
        {
            get
            {
                return Daten.VerbindungArt == privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter.eVerbindungArt.Stabsstelle
                    && Vorgesetzter != null;
            }
        }

        // Stabsstelle mit der Verbindung zur Seite.
        public bool IstStabsstelleSeitlich
        {
            // True only when the superior's frame node also shows at least one regular child that
            // is in the spotlight and Visible. A staff node whose frame has no such sibling does
            // not count as side-attached.
            get
            {
                return IstStabsstelle
                    && Vorgesetzter != null
                    && Vorgesetzter.Rahmenknoten.ErmittleAnzeigeKinder().Any(a => !a.IstStabsstelle && a.IsImSpotlight && a.Visibility == System.Windows.Visibility.Visible);
            }
        }

        // Erster Knoten nach oben, der keine Doppelspitze ist.
        public OrganigrammKnotenViewModel Rahmenknoten
        {
            get
            {
                // Climbs through superiors while the node is a co-lead. IstDoppelspitze requires a
                // non-null Vorgesetzter, which backs the null-forgiving step. A node that is not a
                // co-lead returns itself.
                var aktKnoten = this;
                while (aktKnoten.IstDoppelspitze)
                {
                    aktKnoten = aktKnoten.Vorgesetzter!;
                }
                return aktKnoten;
            }
        }


        public bool IsPerson
        {
            get
            {
                // Only non-vacant employee nodes count as persons in BerechneAnzahlen. Other node
                // kinds and vacancies count 0, but their subtrees still count.
                return Daten.KnotenArt == privoRo.Lohn.Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter.eKnotenArt.Mitarbeiter
                    && !Daten.IsVakant;
            }
        }

        public bool IsVakant
        {
            get
            {
                return Daten.IsVakant;
            }
        }

        public bool IstVirtuell
        {
            get
            {
                return Daten.IsVirtuell;
            }
        }

        public string Anzeigename
        {
            get
            {
                // Null, empty and whitespace names all become an empty string.
                if (!string.IsNullOrWhiteSpace(Daten.Anzeigename))
                {
                    return Daten.Anzeigename;
                }
                return "";
            }
        }

        public string Initialen
        {
            get
            {
                // Treats the name as "last, first": "Doe, Jane" gives "JD", from the first word
                // after the comma followed by the first word before it. Without a comma only the
                // first word's letter is used, so "Jane Doe" gives "J". Any further comma parts
                // are ignored.
                var aktName = Anzeigename;
                if (string.IsNullOrWhiteSpace(aktName))
                {
                    return "";
                }
                var teile = aktName.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // A name made only of commas splits into no parts.
                if (teile.Length < 1)
                {
                    return "";
                }
                var ersteInitiale = ErsteInitiale(teile[0]);
                if (teile.Length < 2)
                {
                    return ersteInitiale;
                }
                return ErsteInitiale(teile[1]) + ersteInitiale;
            }
        }

        private static string ErsteInitiale(string teil)
        {
            var wort = teil.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            if (!string.IsNullOrEmpty(wort))
            {
                // Takes the first letter of the first space-separated word, upper-cased in the
                // current culture.
                return wort.Substring(0, 1).ToUpper(System.Globalization.CultureInfo.CurrentCulture);
            }
            return "";
        }


        public bool HatStatus
        {
            get
            {
                return !IsVakant && !string.IsNullOrEmpty(StatusText);
            }
        }

        public string StatusText
        {
            get
            {
                // Vacant nodes never show a status. The returned strings are resource keys, not
                // display text.
                if (IsVakant)
                {
                    return "";
                }
                switch (Daten.StatusMitarbeiter)
                {
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.OnboardingGesperrt:
                        return "Combobox-StatusMitarbeiterOnboarding";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.RuhenderMitarbeiter:
                        return "Combobox-RuhenderMitarbeiter";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.Standby:
                        return "Combobox-Standby";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.Betriebsrentner:
                        return "Combobox-Betriebsrentner";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.FiktiverMitarbeiterOhneLohnabrechnung:
                        return "Combobox-FiktiverMitarbeiterOhneLohnabrechnung";
                    default:
                        return "";
                }
            }
        }

        public string StatusFarbeKey
        {
            get
            {
                // Unlike StatusText, this ignores vacancy. Statuses without a colour of their own,
                // including the fictitious-employee status, fall back to "Neutral".
                switch (Daten.StatusMitarbeiter)
                {
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.OnboardingGesperrt:
                        return "Green";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.RuhenderMitarbeiter:
                        return "Brand";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.Standby:
                        return "Amber";
                    case privoRo.Lohn.DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.Betriebsrentner:
                        return "Amber";
                    default:
                        return "Neutral";
                }
            }
        }

        public byte[]? Avatar
        {
            get { return _avatar; }
            set { SetProperty(ref _avatar, value); }
        }

        public bool IsNameSichtbar
        {
            get { return _isNameSichtbar; }
            set { SetProperty(ref _isNameSichtbar, value); }
        }

        // Zeigt die Kinderknoten an.
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value); }
        }


        // Anzahl der Personen direkt darunter und im gesamten Teilbaum.
        public int AnzahlDirekt
        {
            get { return _anzahlDirekt; }
            set { SetProperty(ref _anzahlDirekt, value); }
        }
        public int AnzahlGesamt
        {
            get { return _anzahlGesamt; }
            set { SetProperty(ref _anzahlGesamt, value); }
        }
        public string AnzahlText
        {
            get { return _anzahlText; }
            set { SetProperty(ref _anzahlText, value); }
        }

        // Farbe und Icon aus der Legende.
        public string LegendeFarbe
        {
            get { return _legendeFarbe; }
            // Also raises the change for HatLegende, which is derived from this value.
            set { SetPropertyEx(ref _legendeFarbe, value, nameof(HatLegende)); }
        }
        public string LegendeIconKey
        {
            get { return _legendeIconKey; }
            set { SetProperty(ref _legendeIconKey, value); }
        }
        public bool HatLegende
        {
            get { return !string.IsNullOrWhiteSpace(LegendeFarbe); }
        }

        // Ob der Knoten im aktuellen Spotlight sichtbar ist.
        public bool IsImSpotlight
        {
            // Nodes outside the spotlight are left out of the graph along with their subtrees, and
            // are skipped when visibility is toggled.
            get { return _isImSpotlight; }
            set { SetProperty(ref _isImSpotlight, value); }
        }


        // Ob der Knoten unten sichtbare Kinder hat.
        public bool HatSichtbareKinder
        {
            get { return _hatSichtbareKinder; }
            set { SetProperty(ref _hatSichtbareKinder, value); }
        }

        public void SetzeDoppelspitzen(System.Collections.Generic.IEnumerable<OrganigrammKnotenViewModel>? doppelspitzen)
        {
            // Replaces the whole list, and null leaves it empty. HatDoppelspitze is computed from
            // the count, so its change is raised by hand.
            Doppelspitzen.Clear();
            if (doppelspitzen != null)
            {
                foreach (var aktDoppelspitze in doppelspitzen)
                {
                    Doppelspitzen.Add(aktDoppelspitze);
                }
            }
            OnPropertyChanged(nameof(HatDoppelspitze));
        }

        public System.Collections.Generic.IEnumerable<OrganigrammKnotenViewModel> ErmittleAnzeigeKinder()
        {
            // The ordering is stable: regular children keep their relative order and staff
            // positions move to the end. The sequence is lazy and is recomputed on each
            // enumeration.
            return ErmittleAnzeigeKinderRoh().OrderBy(a => a.IstStabsstelle ? 1 : 0);
        }

        private System.Collections.Generic.IEnumerable<OrganigrammKnotenViewModel> ErmittleAnzeigeKinderRoh()
        {
            // A co-lead shows no children of its own; they appear under its frame node instead,
            // through the Doppelspitzen loop below.
            if (IstDoppelspitze)
            {
                yield break;
            }
            foreach (var aktKind in KinderKnoten)
            {
                if (!aktKind.IstDoppelspitze)
                {
                    yield return aktKind;
                }
            }
            foreach (var aktDoppelspitze in Doppelspitzen)
            {
                // The children of each co-lead are shown as if they were this node's own, after
                // its own children.
                foreach (var aktKindAmDoppelspitze in aktDoppelspitze.KinderKnoten)
                {
                    if (!aktKindAmDoppelspitze.IstDoppelspitze)
                    {
                        yield return aktKindAmDoppelspitze;
                    }
                }
            }
        }

        public System.Collections.Generic.IEnumerable<OrganigrammKnotenViewModel> MitNachfahren()
        {
            // Pre-order walk over KinderKnoten, co-leads included, with no regard to spotlight,
            // visibility or the display-children rules.
            yield return this;
            foreach (var aktKind in KinderKnoten)
            {
                foreach (var aktNachfahre in aktKind.MitNachfahren())
                {
                    yield return aktNachfahre;
                }
            }
        }
    }
}
