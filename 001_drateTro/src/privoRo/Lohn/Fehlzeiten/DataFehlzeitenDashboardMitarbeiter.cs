/*
 * Holds one employee's absence figures for a dashboard as bindable properties: leave entitlement
 * and usage, sick-day counts, Bildungsurlaub, home-office and Sonderurlaub days, five numbered
 * Kontingent slots, and a list of per-child sick-day entries. Each property except KindKrank
 * writes through SetProperty or SetPropertyEx inherited from BindableBase, while KindKrank is a
 * plain auto-property list. Clear resets every field to zero, empty strings or Urlaubstage. Both
 * CopyFrom overloads either copy another instance field by field or fall back to Clear when there
 * is nothing to copy. KrankheitstageGesamtJahr is the only computed value and sums two stored
 * counts.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenDashboardMitarbeiter;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen;

namespace privoRo.Lohn.Fehlzeiten
    {
    /// <summary>
    /// Instances are reused rather than replaced: Clear and CopyFrom overwrite this same object's
    /// properties and refill the same KindKrank list, so references held to the object or to its
    /// list stay valid after a reset or copy.
    /// </summary>
    public class DataFehlzeitenDashboardMitarbeiter : BindableBase
        {
        /// <summary>
        /// daten von im heute der fehlzeiten urlaubssaldo
        /// </summary>
        public DataFehlzeitenDashboardMitarbeiter()
            {
            // The list must exist before Clear runs, because Clear empties it with
            // KindKrank.Clear() and would throw on a null list.
            KindKrank = new List<DataKindKrank>();

            // Clear doubles as the initializer, so a new instance and a reset one start from the
            // same values.
            this.Clear();
            }

        /// <summary>
        /// Resets every stored figure to zero, every Kontingent label to an empty string and
        /// Berechnungseinheit to Urlaubstage; KrankheitstageGesamtJahr becomes 0 as a consequence,
        /// since both of its inputs are zeroed.
        /// </summary>
        public void Clear()
            {
            AnspruchUrlaubJahr = 0;
            AnspruchUrlaubVortragVorjahr = 0;
            UrlaubGeplant = 0;
            UrlaubGenommen = 0;
            UrlaubBeantragt = 0;
            UrlaubVerfallen = 0;
            UrlaubVorlaeufig = 0;
            UrlaubFolgejahr = 0;
            KrankheitstageJahr = 0;
            KrankheitstageOhneBescheinigung = 0;
            KrankheitstageKindKrankSumme = 0;
            Bildungsurlaub = 0;
            HomeofficeTage = 0;
            AnzahlBemTageHeute = 0;
            AnspruchKontingent01 = 0;
            AnspruchKontingent02 = 0;
            AnspruchKontingent03 = 0;
            AnspruchKontingent04 = 0;
            AnspruchKontingent05 = 0;
            SonderurlaubGenommenTage = 0;
            BezeichnungKontingent01 = "";
            BezeichnungKontingent02 = "";
            BezeichnungKontingent03 = "";
            BezeichnungKontingent04 = "";
            BezeichnungKontingent05 = "";
            SaldoKontingent01 = 0;
            SaldoKontingent02 = 0;
            SaldoKontingent03 = 0;
            SaldoKontingent04 = 0;
            SaldoKontingent05 = 0;
            // Set explicitly, so the reset value does not depend on which member the enum's
            // default value is.
            Berechnungseinheit = eBerechnungseinheit.Urlaubstage;

            // Empties the existing list instead of assigning a new one, so the list object itself
            // is kept.
            KindKrank.Clear();
            }

        /// <summary>
        /// Copies every stored property of source onto this instance; KrankheitstageGesamtJahr
        /// needs no copying because it is recomputed from KrankheitstageJahr and
        /// KrankheitstageKindKrankSumme.
        /// </summary>
        public void CopyFrom(DataFehlzeitenDashboardMitarbeiter source)
            {
            // A null source is treated as no data and leaves this instance cleared instead of
            // throwing.
            if (source == null)
                {
                Clear();
                return;
                }

            AnspruchUrlaubJahr = source.AnspruchUrlaubJahr;
            AnspruchUrlaubVortragVorjahr = source.AnspruchUrlaubVortragVorjahr;
            UrlaubGeplant = source.UrlaubGeplant;
            UrlaubGenommen = source.UrlaubGenommen;
            UrlaubBeantragt = source.UrlaubBeantragt;
            UrlaubVerfallen = source.UrlaubVerfallen;
            UrlaubVorlaeufig = source.UrlaubVorlaeufig;
            UrlaubFolgejahr = source.UrlaubFolgejahr;
            KrankheitstageJahr = source.KrankheitstageJahr;
            Berechnungseinheit = source.Berechnungseinheit;
            KrankheitstageOhneBescheinigung = source.KrankheitstageOhneBescheinigung;
            KrankheitstageKindKrankSumme = source.KrankheitstageKindKrankSumme;
            Bildungsurlaub = source.Bildungsurlaub;
            HomeofficeTage = source.HomeofficeTage;
            SonderurlaubGenommenTage = source.SonderurlaubGenommenTage;
            AnzahlBemTageHeute = source.AnzahlBemTageHeute;
            AnspruchKontingent01 = source.AnspruchKontingent01;
            AnspruchKontingent02 = source.AnspruchKontingent02;
            AnspruchKontingent03 = source.AnspruchKontingent03;
            AnspruchKontingent04 = source.AnspruchKontingent04;
            AnspruchKontingent05 = source.AnspruchKontingent05;
            BezeichnungKontingent01 = source.BezeichnungKontingent01;
            BezeichnungKontingent02 = source.BezeichnungKontingent02;
            BezeichnungKontingent03 = source.BezeichnungKontingent03;
            BezeichnungKontingent04 = source.BezeichnungKontingent04;
            BezeichnungKontingent05 = source.BezeichnungKontingent05;
            SaldoKontingent01 = source.SaldoKontingent01;
            SaldoKontingent02 = source.SaldoKontingent02;
            SaldoKontingent03 = source.SaldoKontingent03;
            SaldoKontingent04 = source.SaldoKontingent04;
            SaldoKontingent05 = source.SaldoKontingent05;

            // The list is refilled with the same DataKindKrank objects that source holds, not with
            // copies, so editing an entry through either instance changes it for both.
            KindKrank.Clear();
            KindKrank.AddRange(source.KindKrank);
            }

        /// <summary>
        /// Overload for callers that hold a list: a null or empty list clears this instance,
        /// otherwise only the first element is used.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenDashboardMitarbeiter> liste)
            {
            if (liste == null || liste.Count < 1)
                {
                Clear();
                return;
                }

            // Any further elements are ignored; with three entries only liste[0] is copied, and
            // liste[1] and liste[2] have no effect.
            this.CopyFrom(liste[0]);
            }

        /// <summary>
        /// Copied and reset along with the numeric figures; Clear sets it to Urlaubstage.
        /// </summary>
        public eBerechnungseinheit Berechnungseinheit
            {
            get { return _berechnungseinheit; }
            set { SetProperty(ref _berechnungseinheit, value); }
            }
        private eBerechnungseinheit _berechnungseinheit;

        /// <summary>
        /// The stored properties from here on share one pattern: a backing field that is written
        /// only through SetProperty or SetPropertyEx from BindableBase, so every assignment,
        /// including those in Clear and CopyFrom, goes through the base class.
        /// </summary>
        public decimal AnspruchUrlaubJahr
            {
            get { return _anspruchUrlaubJahr; }
            set { SetProperty(ref _anspruchUrlaubJahr, value); }
            }
        private decimal _anspruchUrlaubJahr;

        public decimal AnspruchUrlaubVortragVorjahr
            {
            get { return _anspruchUrlaubVortragVorjahr; }
            set { SetProperty(ref _anspruchUrlaubVortragVorjahr, value); }
            }
        private decimal _anspruchUrlaubVortragVorjahr;

        public decimal UrlaubGeplant
            {
            get { return _urlaubGeplant; }
            set { SetProperty(ref _urlaubGeplant, value); }
            }
        private decimal _urlaubGeplant;

        public decimal UrlaubVerfallen
            {
            get { return _urlaubVerfallen; }
            set { SetProperty(ref _urlaubVerfallen, value); }
            }
        private decimal _urlaubVerfallen;

        public decimal UrlaubFolgejahr
            {
            get { return _urlaubFolgejahr; }
            set { SetProperty(ref _urlaubFolgejahr, value); }
            }
        private decimal _urlaubFolgejahr;

        public decimal UrlaubBeantragt
            {
            get { return _urlaubBeantragt; }
            set { SetProperty(ref _urlaubBeantragt, value); }
            }
        private decimal _urlaubBeantragt;

        public decimal UrlaubVorlaeufig
            {
            get { return _urlaubVorlaeufig; }
            set { SetProperty(ref _urlaubVorlaeufig, value); }
            }
        private decimal _urlaubVorlaeufig;

        public decimal UrlaubGenommen
            {
            get { return _urlaubGenommen; }
            set { SetProperty(ref _urlaubGenommen, value); }
            }
        private decimal _urlaubGenommen;

        public decimal KrankheitstageJahr
            {
            get { return _krankheitstageJahr; }
            // SetPropertyEx also receives the name KrankheitstageGesamtJahr, the computed total
            // that reads this field; plain SetProperty would carry only this property's own name.
            set { SetPropertyEx(ref _krankheitstageJahr, value, nameof(KrankheitstageGesamtJahr)); }
            }
        private decimal _krankheitstageJahr;


        public decimal KrankheitstageOhneBescheinigung
            {
            get { return _krankheitstageOhneBescheinigung; }
            set { SetProperty(ref _krankheitstageOhneBescheinigung, value); }
            }
        private decimal _krankheitstageOhneBescheinigung;

        public decimal KrankheitstageKindKrankSumme
            {
            get { return _krankheitstageKindKrankSumme; }
            // This is the second input of KrankheitstageGesamtJahr, so it passes that name to
            // SetPropertyEx just as KrankheitstageJahr does.
            set { SetPropertyEx(ref _krankheitstageKindKrankSumme, value, nameof(KrankheitstageGesamtJahr)); }
            }
        private decimal _krankheitstageKindKrankSumme;

        /// <summary>
        /// Read-only sum with no backing field: KrankheitstageJahr 10 and
        /// KrankheitstageKindKrankSumme 3 give 13. KrankheitstageOhneBescheinigung is not added,
        /// and the KindKrank list is not read, so per-child entries affect the total only through
        /// whatever value is stored in KrankheitstageKindKrankSumme.
        /// </summary>
        public decimal KrankheitstageGesamtJahr
            {
            get { return this.KrankheitstageJahr + this.KrankheitstageKindKrankSumme; }
            }


        public decimal AnzahlBemTageHeute
            {
            get { return _anzahlBemTageHeute; }
            set { SetProperty(ref _anzahlBemTageHeute, value); }
            }
        private decimal _anzahlBemTageHeute;


        public decimal Bildungsurlaub
            {
            get { return _bildungsurlaub; }
            set { SetProperty(ref _bildungsurlaub, value); }
            }
        private decimal _bildungsurlaub;

        public decimal HomeofficeTage
            {
            get { return _homeofficeTage; }
            set { SetProperty(ref _homeofficeTage, value); }
            }
        private decimal _homeofficeTage;

        public decimal SonderurlaubGenommenTage
            {
            get { return _sonderurlaubGenommenTage; }
            set { SetProperty(ref _sonderurlaubGenommenTage, value); }
            }
        private decimal _sonderurlaubGenommenTage;

        public string BezeichnungKontingent01
            {
            get { return _bezeichnungKontingent01; }
            set { SetProperty(ref _bezeichnungKontingent01, value); }
            }
        /// <summary>
        /// The label fields start as empty strings, matching what Clear assigns, so a label is null
        /// only if a caller sets null or CopyFrom copies one.
        /// </summary>
        private string _bezeichnungKontingent01 = "";

        public string BezeichnungKontingent02
            {
            get { return _bezeichnungKontingent02; }
            set { SetProperty(ref _bezeichnungKontingent02, value); }
            }
        private string _bezeichnungKontingent02 = "";

        public string BezeichnungKontingent03
            {
            get { return _bezeichnungKontingent03; }
            set { SetProperty(ref _bezeichnungKontingent03, value); }
            }
        private string _bezeichnungKontingent03 = "";

        public string BezeichnungKontingent04
            {
            get { return _bezeichnungKontingent04; }
            set { SetProperty(ref _bezeichnungKontingent04, value); }
            }
        private string _bezeichnungKontingent04 = "";

        public string BezeichnungKontingent05
            {
            get { return _bezeichnungKontingent05; }
            set { SetProperty(ref _bezeichnungKontingent05, value); }
            }
        private string _bezeichnungKontingent05 = "";

        /// <summary>
        /// The Kontingent slots 01 to 05 are parallel: BezeichnungKontingentNN,
        /// AnspruchKontingentNN and SaldoKontingentNN with the same number belong together, and
        /// Clear and CopyFrom handle all three properties for each of the five slots.
        /// </summary>
        public decimal AnspruchKontingent01
            {
            get { return _anspruchKontingent01; }
            set { SetProperty(ref _anspruchKontingent01, value); }
            }
        private decimal _anspruchKontingent01;

        public decimal AnspruchKontingent02
            {
            get { return _anspruchKontingent02; }
            set { SetProperty(ref _anspruchKontingent02, value); }
            }
        private decimal _anspruchKontingent02;

        public decimal AnspruchKontingent03
            {
            get { return _anspruchKontingent03; }
            set { SetProperty(ref _anspruchKontingent03, value); }
            }
        private decimal _anspruchKontingent03;

        public decimal AnspruchKontingent04
            {
            get { return _anspruchKontingent04; }
            set { SetProperty(ref _anspruchKontingent04, value); }
            }
        private decimal _anspruchKontingent04;

        public decimal AnspruchKontingent05
            {
            get { return _anspruchKontingent05; }
            set { SetProperty(ref _anspruchKontingent05, value); }
            }
        private decimal _anspruchKontingent05;

        public decimal SaldoKontingent01
            {
            get { return _saldoKontingent01; }
            set { SetProperty(ref _saldoKontingent01, value); }
            }
        private decimal _saldoKontingent01;

        public decimal SaldoKontingent02
            {
            get { return _saldoKontingent02; }
            set { SetProperty(ref _saldoKontingent02, value); }
            }
        private decimal _saldoKontingent02;

        public decimal SaldoKontingent03
            {
            get { return _saldoKontingent03; }
            set { SetProperty(ref _saldoKontingent03, value); }
            }
        private decimal _saldoKontingent03;

        public decimal SaldoKontingent04
            {
            get { return _saldoKontingent04; }
            set { SetProperty(ref _saldoKontingent04, value); }
            }
        private decimal _saldoKontingent04;

        public decimal SaldoKontingent05
            {
            get { return _saldoKontingent05; }
            set { SetProperty(ref _saldoKontingent05, value); }
            }
        private decimal _saldoKontingent05;

        /// <summary>
        /// Auto-property without change notification; Clear and CopyFrom mutate this list in place,
        /// so it must not be null when they run.
        /// </summary>
        public List<DataKindKrank> KindKrank { get; set; }


        /// <summary>
        /// Nested entry type whose Clear and CopyFrom overloads follow the same null and empty-list
        /// rules as the outer class.
        /// </summary>
        public class DataKindKrank : BindableBase
            {
            /// <summary>
            /// Kind Krank Tage für die Fehlzeiten Heute verwendet
            /// </summary>
            public DataKindKrank()
                {
                this.Clear();
                }

            public void Clear()
                {
                Vorname = "";
                Name = "";
                // DateTime.MinValue marks an unset birthday; it equals default(DateTime), so a
                // fresh backing field and a cleared one hold the same value.
                Geburtstag = DateTime.MinValue;
                Alter = 0;
                Tage = 0;
                }

            /// <summary>
            /// Copies all five values from source into this entry; a null source clears the entry
            /// instead.
            /// </summary>
            public void CopyFrom(DataKindKrank source)
                {
                if (source == null)
                    {
                    Clear();
                    return;
                    }

                Vorname = source.Vorname;
                Name = source.Name;
                Geburtstag = source.Geburtstag;
                Alter = source.Alter;
                Tage = source.Tage;
                }

            public void CopyFrom(List<DataKindKrank> liste)
                {
                if (liste == null || liste.Count < 1)
                    {
                    Clear();
                    return;
                    }

                // Only the first list element is copied, and a null or empty list clears this
                // entry, as in the outer class's list overload.
                this.CopyFrom(liste[0]);
                }

            public string Vorname
                {
                get { return _vorname; }
                set { SetProperty(ref _vorname, value); }
                }
            private string _vorname = "";

            public string Name
                {
                get { return _name; }
                set { SetProperty(ref _name, value); }
                }
            private string _name = "";

            public DateTime Geburtstag
                {
                get { return _geburtstag; }
                set { SetProperty(ref _geburtstag, value); }
                }
            private DateTime _geburtstag;

            /// <summary>
            /// Alter is stored as given and not derived from Geburtstag, so the two can disagree if
            /// only one of them is set.
            /// </summary>
            public decimal Alter
                {
                get { return _alter; }
                set { SetProperty(ref _alter, value); }
                }
            private decimal _alter;

            public decimal Tage
                {
                get { return _tage; }
                set { SetProperty(ref _tage, value); }
                }
            private decimal _tage;
            }
        }
    }
