/*
 * Shows one sick note as a header period plus a timeline of its form events, using dependency
 * properties that the XAML binds to through DataContext = this. Assigning FormularClientList or
 * AktArbeitsunfaehigkeit calls RebuildTimeline, which clears TimelineEntries and refills it with
 * entries mapped from the form-client items according to each item's FormularStatus. A change of
 * AktArbeitsunfaehigkeit also copies the sick note's DatumVon and DatumBis into the control's own
 * date properties before the rebuild. For a feedback status, AnzeigeArtClientStatus picks the
 * entry's status, badge and icon, and successful or negative feedback also fills a detail grid
 * with dates. The Verlauf button only raises VerlaufButtonClicked for the host to act on.
 */
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace drateTro.LohnPersonalaktePages
{
    public partial class UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2 : MyBridalorUserControl
    {
        /// <summary>
        /// Get-only and owned by the control, so it is never replaced, only cleared and refilled;
        /// bindings to this collection therefore stay valid across rebuilds.
        /// </summary>
        public ObservableCollection<EauTimelineEntry> TimelineEntries { get; } = new ObservableCollection<EauTimelineEntry>();

        public UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2()
        {
            InitializeComponent();
            // The XAML binds against the control itself, so the dependency properties and
            // TimelineEntries are reachable without a separate view model.
            DataContext = this;
        }

        // ──────────────────────────────────────────────────────────────────────
        // Properties
        // ──────────────────────────────────────────────────────────────────────

        public List<DataFehlzeitenArbeitsunfaehigFormularClient> FormularClientList
        {
            get { return (List<DataFehlzeitenArbeitsunfaehigFormularClient>)GetValue(FormularClientListProperty); }
            set { SetValue(FormularClientListProperty, value); }
        }

        /// <summary>
        /// The callback fires only when a different list reference is assigned. Adding or removing
        /// items in the same List instance raises no change, so callers must assign a new list to
        /// get a rebuilt timeline.
        /// </summary>
        public static readonly DependencyProperty FormularClientListProperty =
            DependencyProperty.Register(nameof(FormularClientList),
                typeof(List<DataFehlzeitenArbeitsunfaehigFormularClient>),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2),
                new PropertyMetadata(null, OnFormularClientListChanged));

        public DateTime DatumVon
        {
            get { return (DateTime)GetValue(DatumVonProperty); }
            set { SetValue(DatumVonProperty, value); }
        }

        /// <summary>
        /// DateTime.MinValue is the default for both dates until a sick note is set or a date is
        /// bound.
        /// </summary>
        public static readonly DependencyProperty DatumVonProperty =
            DependencyProperty.Register(nameof(DatumVon), typeof(DateTime),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2), new PropertyMetadata(DateTime.MinValue));

        public DateTime DatumBis
        {
            get { return (DateTime)GetValue(DatumBisProperty); }
            set { SetValue(DatumBisProperty, value); }
        }

        public static readonly DependencyProperty DatumBisProperty =
            DependencyProperty.Register(nameof(DatumBis), typeof(DateTime),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2), new PropertyMetadata(DateTime.MinValue));

        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit
        {
            get { return (DataFehlzeitenArbeitsunfaehig)GetValue(AktArbeitsunfaehigkeitProperty); }
            set { SetValue(AktArbeitsunfaehigkeitProperty, value); }
        }

        /// <summary>
        /// A sick note set here puts its period into DatumVon and DatumBis, shown in the header,
        /// and rebuilds the timeline.
        /// </summary>
        public static readonly DependencyProperty AktArbeitsunfaehigkeitProperty =
            DependencyProperty.Register(nameof(AktArbeitsunfaehigkeit),
                typeof(DataFehlzeitenArbeitsunfaehig),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2),
                new PropertyMetadata(null, OnAktArbeitsunfaehigkeitChanged));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2), new PropertyMetadata(string.Empty));

        public bool IsVerlaufButtonAnzeigen
        {
            get { return (bool)GetValue(IsVerlaufButtonAnzeigenProperty); }
            set { SetValue(IsVerlaufButtonAnzeigenProperty, value); }
        }

        public static readonly DependencyProperty IsVerlaufButtonAnzeigenProperty =
            DependencyProperty.Register(nameof(IsVerlaufButtonAnzeigen), typeof(bool),
                typeof(UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2), new PropertyMetadata(false));

        /// <summary>
        /// Raised from the Verlauf button with EventArgs.Empty. The control does nothing else on
        /// that click, so any follow-up action is left to subscribers.
        /// </summary>
        public event EventHandler VerlaufButtonClicked;

        private void BtnVerlauf_Click(object sender, RoutedEventArgs e)
        {
            VerlaufButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        // ──────────────────────────────────────────────────────────────────────
        // Timeline aufbauen
        // Regeln:
        //   – Erstellt    : wenn FormularStatus == Erstellt
        //   – Versendet   : wenn FormularStatus == Versendet | BereitZumVersenden
        //   – Rückmeldung     : wenn FormularStatus == VersendetRueckmeldungErfolg (Art laut AnzeigeArtClientStatus)
        //   – Fehler          : wenn FormularStatus == VersendetRueckmeldungFehlerhaft | SendenFehlerhaft
        // ──────────────────────────────────────────────────────────────────────
        private static void OnFormularClientListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Property-changed callbacks are static and shared by all instances, so the sender is
            // cast back to reach the instance that changed.
            if (d is UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2 ctrl)
                ctrl.RebuildTimeline();
        }

        private static void OnAktArbeitsunfaehigkeitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UxPersonalakteElektronischeArbeitsunfaehigkeitDetail2 ctrl)
            {
                // A null new value skips the date copy, so DatumVon and DatumBis keep the previous
                // sick note's period, but the timeline is still rebuilt.
                if (e.NewValue is DataFehlzeitenArbeitsunfaehig au)
                {
                    // SetCurrentValue changes the value without removing a binding the host may
                    // have placed on DatumVon or DatumBis.
                    ctrl.SetCurrentValue(DatumVonProperty, au.DatumVon);
                    ctrl.SetCurrentValue(DatumBisProperty, au.DatumBis);
                }
                ctrl.RebuildTimeline();
            }
        }

        // ──────────────────────────────────────────────────────────────────────
        // Hilfsmethoden zur Datumsformatierung
        // ──────────────────────────────────────────────────────────────────────

        /// <summary>Formatiert ein DateTime als "dd.MM.yyyy"; liefert "" bei MinValue.</summary>
        private static string FormatDate(DateTime dt)
            => dt != DateTime.MinValue ? dt.ToString("dd.MM.yyyy") : "";

        /// <summary>Formatiert die Uhrzeit eines DateTime als "HH:mm Uhr"; liefert "" bei MinValue oder Zeit = 00:00.</summary>
        private static string FormatTime(DateTime dt)
            => dt != DateTime.MinValue && dt.TimeOfDay != TimeSpan.Zero
               ? dt.ToString("HH:mm") + " Uhr"
               : "";

        /// <summary>
        /// Called from both change callbacks. It rebuilds the whole collection from
        /// FormularClientList instead of updating entries in place, so entries always reflect the
        /// current list as a whole.
        /// </summary>
        private void RebuildTimeline()
        {
            // Clearing first stops repeated property changes from appending duplicate entries. A
            // null or empty list leaves the timeline empty.
            TimelineEntries.Clear();

            // The list is read once into a local, so the loop works on a single list instance.
            var list  = FormularClientList;
            if (list == null || list.Count == 0) return;

            // ── FormularClient-Einträge ─────────────────────────

            for (int i = 0; i < list.Count; i++)
            {
                var item   = list[i];
                // IsLast follows the position in the source list: it is true only for the item at
                // index Count - 1. Entries are added in the same order as the list.
                bool isLast = (i == list.Count - 1);

                // Each handled status adds exactly one entry. An item whose status matches none of
                // the branches adds nothing.
                if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.Versendet)
                {
                    TimelineEntries.Add(new EauTimelineEntry
                    {
                        Status      = EauTimelineStatus.Versendet,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = "Versendet",
                        IconText    = MyLBImageButtonIconType.Envelope,
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    });
                }
                else if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.BereitZumVersenden)
                {
                    // A form that is ready to send shares the Versendet status with sent forms,
                    // but it shows a waiting badge and a warning icon instead of the envelope.
                    TimelineEntries.Add(new EauTimelineEntry
                    {
                        Status      = EauTimelineStatus.Versendet,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = "Warte auf Versand",
                        IconText    = "Warning",
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    });
                }
                else if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.SendenFehlerhaft)
                {
                    // A failed send maps to the Fehler status with a plain Fehler badge and no
                    // detail grid.
                    TimelineEntries.Add(new EauTimelineEntry
                    {
                        Status      = EauTimelineStatus.Fehler,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = "Fehler",
                        IconText    = "Warning",
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    });
                }
                else if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.VersendetRueckmeldungErfolg)
                {
                    // The feedback record is read only in this branch. It is checked for null
                    // before the success details use it.
                    var r = item.FehlzeitenArbeitsunfaehigEauRueckmeldung;
                    EauTimelineStatus status;
                    string badge;
                    string icon;
                    // Example: Erfolgreich gives the Erfolgreich status, the certificate type as
                    // the badge and a check icon. Fehler gives the Fehler status with the badge
                    // "Rückmeldung". Any other value falls back to Versendet with an "Info" badge.
                    switch (item.AnzeigeArtClientStatus)
                    {
                        case DataFehlzeitenArbeitsunfaehigFormularClient.eAUAnzeigeArtClientStatus.Erfolgreich:
                            status = EauTimelineStatus.Erfolgreich;
                            badge  = item.BezeichnungArtBescheinigung;
                            icon   = MyLBImageButtonIconType.CircleCheck;
                            break;
                        case DataFehlzeitenArbeitsunfaehigFormularClient.eAUAnzeigeArtClientStatus.Fehler:
                            status = EauTimelineStatus.Fehler;
                            badge  = "Rückmeldung";
                            icon   = MyLBImageButtonIconType.Warning;
                            break;
                        default:
                            status = EauTimelineStatus.Versendet;
                            badge  = "Info";
                            icon   = MyLBImageButtonIconType.CircleInfo;
                            break;
                    }

                    var entry = new EauTimelineEntry
                    {
                        Status      = status,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = badge,
                        IconText    = icon,
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    };
                    // The success detail grid needs the feedback record; without it the entry
                    // shows only the common header fields. A date equal to MinValue is shown as
                    // "–" instead of a formatted date.
                    if (status == EauTimelineStatus.Erfolgreich && r != null)
                    {
                        entry.HasDetailGrid        = true;
                        entry.DetailLabel1         = "AU SEIT";
                        entry.BescheinigungsArt    = item.BezeichnungArtBescheinigung;
                        entry.DetailValue1         = r.AUSeitDisplay != DateTime.MinValue ? r.AUSeitDisplay.ToString("dd.MM.yyyy") : "–";
                        entry.DetailLabel2         = "VORAUSSICHTLICH BIS";
                        entry.DetailValue2         = r.VoraussichtlichAUBisDisplay != DateTime.MinValue ? r.VoraussichtlichAUBisDisplay.ToString("dd.MM.yyyy") : "–";
                        // Insurer and contact fields are filled only when the feedback names an
                        // insurer. Otherwise HasKrankenkasseInfo stays at its default and those
                        // fields stay unset.
                        if (!string.IsNullOrEmpty(r.BezeichnungKrankenkasse))
                        {
                            entry.HasKrankenkasseInfo      = true;
                            entry.KrankenkasseName         = r.BezeichnungKrankenkasse;
                            entry.KrankenkassePlz          = r.PostleitzahlKrankenkasse;
                            entry.KrankenkasseOrt          = r.OrtKrankenkasse;
                            entry.AnsprechpartnerName      = r.AnsprechpartnerName;
                            entry.AnsprechpartnerTelefon   = r.AnsprechpartnerTelefon;
                        }
                    }
                    else if (status == EauTimelineStatus.Fehler)
                    {
                        // Negative feedback takes its period from the item's own row dates
                        // (ZeileDatumVon, ZeileDatumBis), not from the feedback record.
                        entry.HasDetailGrid     = true;
                        entry.DetailLabel1      = "AU SEIT";
                        entry.BescheinigungsArt    = item.BezeichnungArtBescheinigung;
                        entry.DetailValue1      = item.ZeileDatumVon.ToString("dd.MM.yyyy");
                        entry.DetailLabel2      = "VORAUSSICHTLICH BIS";
                        entry.DetailValue2      = item.ZeileDatumBis.ToString("dd.MM.yyyy");
                    }
                    TimelineEntries.Add(entry);
                }
                else if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.VersendetRueckmeldungFehlerhaft)
                {
                    // A failed feedback status uses the same Fehler badge and warning icon as a
                    // failed send, and it has no detail grid.
                    TimelineEntries.Add(new EauTimelineEntry
                    {
                        Status      = EauTimelineStatus.Fehler,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = "Fehler",
                        IconText    = MyLBImageButtonIconType.Warning,
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    });
                }
                else if (item.FormularStatus == DataFehlzeitenArbeitsunfaehigFormularClient.eFehlzeitenArbeitsunfaehigFormularStatus.Erstellt)
                {
                    TimelineEntries.Add(new EauTimelineEntry
                    {
                        Status      = EauTimelineStatus.Erstellt,
                        Title       = item.EreignisTitle,
                        Description = item.EreignisBezeichnung,
                        BadgeText   = "Erstellt",
                        IconText    = MyLBImageButtonIconType.CirclePlus,
                        Date        = FormatDate(item.EreignisDatum),
                        Time        = FormatTime(item.EreignisDatum),
                        IsLast      = isLast
                    });
                }
            }
        }
    }
}
