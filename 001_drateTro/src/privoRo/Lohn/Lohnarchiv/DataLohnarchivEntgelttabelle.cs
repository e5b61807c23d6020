/*
 * Holds one pay scale table from the payroll archive as bindable, JSON-serialisable data: a name,
 * a number and three lists of entries for salaries, hourly wages and step-ups. The three entry
 * classes share DataWertBase, which carries group, step, validity date and an optional stored
 * display text. Each subclass adds its own fields and, when no display text is stored, shows its
 * Wert or Monate instead. Every class uses the same pattern: the constructor calls Clear,
 * CopyFrom(source) copies field by field and clears on null, and CopyFrom(list) uses only the
 * first element.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

using privoRo.Global;

namespace privoRo.Lohn.Lohnarchiv
{
    public class DataLohnarchivEntgelttabelle : BindableBase
    {

        #region Properties (Json-serialisierbar)
        /// <summary>
        /// Include at property level keeps an empty name in the JSON even if the serializer
        /// settings drop default values, and DefaultValue tells Json.NET that "" counts as this
        /// property's default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string TarifBezeichnung
        {
            get { return _tarifBezeichnung; }
            set { this.SetProperty(ref _tarifBezeichnung, value); }
        }
        /// <summary>
        /// Has no initializer, but the constructor's call to Clear sets it to "" before any caller
        /// can read it.
        /// </summary>
        string _tarifBezeichnung;

        public int TarifNummer
        {
            get { return _tarifNummer; }
            set { this.SetProperty(ref _tarifNummer, value); }
        }
        int _tarifNummer;

        /// <summary>
        /// The three lists are created once in the constructor and are not replaced by this class.
        /// Clear and CopyFrom empty and refill them in place, so a caller holding a list reference
        /// keeps seeing the current entries. With Json.NET's default object creation handling,
        /// deserialising fills these existing lists.
        /// </summary>
        public List<DataWertGehalt> Gehaelter { get; set; }
        
        public List<DataWertStundenlohn> Stundenloehne { get; set; }
        
        public List<DataWertHoeherstufung> Hoeherstufungen { get; set; }
        #endregion

        #region Publics
        /// <summary>
        /// The lists must exist before Clear runs, because Clear calls Clear on each of them.
        /// </summary>
        public DataLohnarchivEntgelttabelle()
        {
            Stundenloehne = new List<DataWertStundenlohn>();
            Gehaelter = new List<DataWertGehalt>();
            Hoeherstufungen = new List<DataWertHoeherstufung>();
            Clear();
        }
        public void Clear()
        {
            TarifBezeichnung = "";
            TarifNummer = 0;
            Stundenloehne.Clear();
            Gehaelter.Clear();
            Hoeherstufungen.Clear();
        }
        /// <summary>
        /// Entries are copied by reference, so afterwards both tables hold the same entry objects
        /// and editing an entry through one table changes it in the other. The source's lists must
        /// not be null, because AddRange throws ArgumentNullException on null.
        /// </summary>
        public void CopyFrom(DataLohnarchivEntgelttabelle source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            TarifBezeichnung = source.TarifBezeichnung;
            TarifNummer = source.TarifNummer;

            // Emptying first makes this a replace rather than an append; without it, repeated
            // copies would pile up duplicate entries.
            Stundenloehne.Clear();
            Gehaelter.Clear();
            Hoeherstufungen.Clear();

            Stundenloehne.AddRange(source.Stundenloehne);
            Gehaelter.AddRange(source.Gehaelter);
            Hoeherstufungen.AddRange(source.Hoeherstufungen);
        }

        /// <summary>
        /// Only the first table is taken. For example, a list of three tables copies liste[0] and
        /// ignores the other two, while null or an empty list clears this table.
        /// </summary>
        public void CopyFrom(List<DataLohnarchivEntgelttabelle> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
        #region Definition DataWertBase
        /// <summary>
        /// Fields shared by all three entry types. DisplayWert and DisplayWertFormatierung are
        /// virtual, so each subtype decides what is shown and how it is formatted.
        /// </summary>
        public class DataWertBase : BindableBase
        {
            #region Properties (Json-serialisierbar)
            public int GruppeNummer
            {
                get { return _gruppeNummer; }
                set { this.SetProperty(ref _gruppeNummer, value); }
            }
            int _gruppeNummer;

            public int StufeNummer
            {
                get { return _stufeNummer; }
                set { this.SetProperty(ref _stufeNummer, value); }
            }
            int _stufeNummer;

            public DateTime GueltigAb
            {
                get { return _gueltigAb; }
                set { this.SetProperty(ref _gueltigAb, value); }
            }
            DateTime _gueltigAb;

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string GruppeBezeichnung
            {
                get { return _gruppeBezeichnung; }
                set { this.SetProperty(ref _gruppeBezeichnung, value); }
            }
            string _gruppeBezeichnung = "";

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string StufeBezeichnung
            {
                get { return _stufeBezeichnung; }
                set { this.SetProperty(ref _stufeBezeichnung, value); }
            }
            string _stufeBezeichnung = "";

            #region Darstellung
            /// <summary>
            /// Stores only explicitly set text. Subclasses read it through base.DisplayWert and
            /// fall back to their own number when it is null or empty.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public virtual string DisplayWert
            {
                get { return _displayWert; }
                set { this.SetProperty(ref _displayWert, value); }
            }
            string _displayWert = "";

            public virtual MyGlobalEnums.eSpalteFormatierung DisplayWertFormatierung
            {
                get { return _displayWertFormatierung; }
                set { this.SetProperty(ref _displayWertFormatierung, value); }
            }
            MyGlobalEnums.eSpalteFormatierung _displayWertFormatierung;
            #endregion
            #endregion

            #region Publics
            /// <summary>
            /// Clear is virtual, so for a subclass instance this call already runs the subclass's
            /// Clear before the subclass constructor body. The subclass fields it touches are ready
            /// by then, because C# runs field initializers before the base constructor.
            /// </summary>
            public DataWertBase()
            {
                Clear();
            }
            public virtual void Clear()
            {
                GruppeNummer = 0;
                StufeNummer = 0;
                GruppeBezeichnung = "";
                StufeBezeichnung = "";
                // DateTime is a value type, so the validity date resets to DateTime.MinValue
                // rather than null.
                GueltigAb = DateTime.MinValue;
                // Resetting to "" through the virtual setter lets a subclass getter fall back to
                // its computed value again.
                DisplayWert = "";
            }
            /// <summary>
            /// Overloads resolve by static type: a call with a subclass argument on a subclass
            /// instance picks the subclass overload, which then calls this one for the shared part.
            /// </summary>
            public void CopyFrom(DataLohnarchivEntgelttabelle.DataWertBase source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                GruppeNummer = source.GruppeNummer;
                StufeNummer = source.StufeNummer;
                GruppeBezeichnung = source.GruppeBezeichnung;
                StufeBezeichnung = source.StufeBezeichnung;
                GueltigAb = source.GueltigAb;
                // The source's raw text is read from its field rather than its getter, so an empty
                // source text stays empty and the copy keeps following its own value.
                DisplayWert = source._displayWert;
            }
            /// <summary>
            /// Takes only the first element; null or an empty list clears the entry.
            /// </summary>
            public void CopyFrom(List<DataLohnarchivEntgelttabelle.DataWertBase> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }
                CopyFrom(liste[0]);
            }
            #endregion
        }
        #endregion

        #region Definition DataWertGehalt
        /// <summary>
        /// One salary entry, holding the table and wage type it belongs to, their names, and the
        /// amount in Wert.
        /// </summary>
        public class DataWertGehalt : DataWertBase
        {
            #region Properties (Json-serialisierbar)
            public int EntgelttabelleNummer
            {
                get { return _entgelttabelleNummer; }
                set { this.SetProperty(ref _entgelttabelleNummer, value); }
            }
            int _entgelttabelleNummer;

            public int LohnartNummer
            {
                get { return _lohnart; }
                set { this.SetProperty(ref _lohnart, value); }
            }
            int _lohnart;

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string EntgelttabelleBezeichnung
            {
                get { return _entgelttabelleBezeichnung; }
                set { this.SetProperty(ref _entgelttabelleBezeichnung, value); }
            }
            string _entgelttabelleBezeichnung = "";

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string LohnartBezeichnung
            {
                get { return _lohnartBezeichnung; }
                set { this.SetProperty(ref _lohnartBezeichnung, value); }
            }
            string _lohnartBezeichnung = "";

            public decimal Wert
            {
                get { return _wert; }
                set { this.SetProperty(ref _wert, value); }
            }
            decimal _wert;
            #endregion

            #region Publics
            public DataWertGehalt()
            {
                // Runs Clear a second time, after the base constructor's virtual call already did;
                // repeating it leaves the same values.
                Clear();
            }
            /// <summary>
            /// Calling base.Clear first resets the shared fields and the stored display text along
            /// with the salary fields.
            /// </summary>
            public override void Clear()
            {
                base.Clear();
                EntgelttabelleNummer = 0;
                EntgelttabelleBezeichnung = "";
                LohnartNummer = 0;
                LohnartBezeichnung = "";
                Wert = Decimal.Zero;
            }
            /// <summary>
            /// A null source resets the whole entry, shared fields included, just as Clear does.
            /// </summary>
            public void CopyFrom(DataLohnarchivEntgelttabelle.DataWertGehalt source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                // Copies the shared fields and the raw stored display text before the salary
                // fields.
                base.CopyFrom(source);
                EntgelttabelleNummer = source.EntgelttabelleNummer;
                EntgelttabelleBezeichnung = source.EntgelttabelleBezeichnung;
                LohnartNummer = source.LohnartNummer;
                LohnartBezeichnung = source.LohnartBezeichnung;
                Wert = source.Wert;
            }
            public void CopyFrom(List<DataLohnarchivEntgelttabelle.DataWertGehalt> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }
                CopyFrom(liste[0]);
            }
            #endregion

            #region Darstellung
            /// <summary>
            /// Returns the stored text when one is set, otherwise the amount formatted by
            /// decimal.ToString() in the current culture. Example: with Wert = 1234.50m and no
            /// stored text, German culture gives "1234,50". After DisplayWert = "n/a", the getter
            /// returns "n/a" until the text is set back to "" or null.
            /// </summary>
            public override string DisplayWert
            {
                get
                {
                    if (!string.IsNullOrEmpty(base.DisplayWert))
                    {
                        return base.DisplayWert;
                    }
                    return Wert.ToString();
                }

                set
                {
                    base.DisplayWert = value;
                }
            }
            /// <summary>
            /// Only the getter is overridden, so a value assigned through the inherited setter is
            /// stored in the base field but never returned here; the result is always Betrag.
            /// </summary>
            public override MyGlobalEnums.eSpalteFormatierung DisplayWertFormatierung
            {
                get
                {
                    return MyGlobalEnums.eSpalteFormatierung.Betrag;
                }
            }
            #endregion
        }
        #endregion

        #region Definition DataWertStundenlohn
        /// <summary>
        /// One hourly wage entry, holding its table number and name, a label for the wage, and the
        /// rate in Wert. It mirrors DataWertGehalt without the wage type fields.
        /// </summary>
        public class DataWertStundenlohn : DataWertBase
        {
            #region Properties (Json-serialisierbar)
            public int EntgelttabelleNummer
            {
                get { return _entgelttabelleNummer; }
                set { this.SetProperty(ref _entgelttabelleNummer, value); }
            }
            int _entgelttabelleNummer;

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string EntgelttabelleBezeichnung
            {
                get { return _entgelttabelleBezeichnung; }
                set { this.SetProperty(ref _entgelttabelleBezeichnung, value); }
            }
            string _entgelttabelleBezeichnung = "";

            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string BezeichnungStundenlohn
            {
                get { return _bezeichnungStundenlohn; }
                set { this.SetProperty(ref _bezeichnungStundenlohn, value); }
            }
            string _bezeichnungStundenlohn = "";

            public decimal Wert
            {
                get { return _wert; }
                set { this.SetProperty(ref _wert, value); }
            }
            decimal _wert;
            #endregion

            #region Publics
            public DataWertStundenlohn()
            {
                Clear();
            }
            public override void Clear()
            {
                // The base part is reset first, as in the salary entry, so no shared field
                // survives a Clear.
                base.Clear();
                EntgelttabelleNummer = 0;
                EntgelttabelleBezeichnung = "";
                BezeichnungStundenlohn = "";
                Wert = Decimal.Zero;
            }
            public void CopyFrom(DataLohnarchivEntgelttabelle.DataWertStundenlohn source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                // The shared fields and raw display text are copied first, then the hourly wage
                // fields.
                base.CopyFrom(source);

                EntgelttabelleNummer = source.EntgelttabelleNummer;
                EntgelttabelleBezeichnung = source.EntgelttabelleBezeichnung;
                BezeichnungStundenlohn = source.BezeichnungStundenlohn;
                Wert = source.Wert;
            }
            public void CopyFrom(List<DataLohnarchivEntgelttabelle.DataWertStundenlohn> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }
                CopyFrom(liste[0]);
            }
            #endregion

            #region Darstellung
            /// <summary>
            /// Uses the same fallback as the salary entry. For example, Wert = 15.75m with no
            /// stored text shows "15,75" under German culture.
            /// </summary>
            public override string DisplayWert
            {
                get
                {
                    if (!string.IsNullOrEmpty(base.DisplayWert))
                    {
                        return base.DisplayWert;
                    }
                    return Wert.ToString();
                }

                set
                {
                    base.DisplayWert = value;
                }
            }
            /// <summary>
            /// Fixed to Betrag whatever value is assigned, as in the salary entry.
            /// </summary>
            public override MyGlobalEnums.eSpalteFormatierung DisplayWertFormatierung
            {
                get
                {
                    return MyGlobalEnums.eSpalteFormatierung.Betrag;
                }
            }
            #endregion
        }
        #endregion

        #region Definition DataWertHoeherstufung
        /// <summary>
        /// One step-up entry, holding the wage type it applies to and a count in Monate; it carries
        /// no amount.
        /// </summary>
        public class DataWertHoeherstufung : DataWertBase
        {
            #region Properties (Json-serialisierbar)
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string LohnartBezeichnung
            {
                get { return _lohnartBezeichnung; }
                set { this.SetProperty(ref _lohnartBezeichnung, value); }
            }
            string _lohnartBezeichnung = "";

            public int Monate
            {
                get { return _monate; }
                set { this.SetProperty(ref _monate, value); }
            }
            int _monate;

            public int LohnartNummer
            {
                get { return _lohnartNummer; }
                set { this.SetProperty(ref _lohnartNummer, value); }
            }
            int _lohnartNummer;
            #endregion

            #region Publics
            public DataWertHoeherstufung()
            {
                Clear();
            }
            public override void Clear()
            {
                // Resets the shared fields through base.Clear, then the wage type and month count.
                base.Clear();
                LohnartNummer = 0;
                LohnartBezeichnung = "";
                Monate = 0;
            }
            public void CopyFrom(DataLohnarchivEntgelttabelle.DataWertHoeherstufung source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                // The shared fields are copied before the wage type and month count.
                base.CopyFrom(source);

                LohnartNummer = source.LohnartNummer;
                LohnartBezeichnung = source.LohnartBezeichnung;
                Monate = source.Monate;
            }
            public void CopyFrom(List<DataLohnarchivEntgelttabelle.DataWertHoeherstufung> liste)
            {
                if (liste == null || liste.Count < 1)
                {
                    Clear();
                    return;
                }
                CopyFrom(liste[0]);
            }
            #endregion

            #region Darstellung
            /// <summary>
            /// Falls back to Monate instead of an amount. For example, Monate = 24 with no stored
            /// text shows "24".
            /// </summary>
            public override string DisplayWert
            {
                get
                {
                    if (!string.IsNullOrEmpty(base.DisplayWert))
                    {
                        return base.DisplayWert;
                    }
                    return Monate.ToString();
                }

                set
                {
                    base.DisplayWert = value;
                }
            }
            /// <summary>
            /// Always returns Monate, so the value is formatted as a month count rather than an
            /// amount.
            /// </summary>
            public override MyGlobalEnums.eSpalteFormatierung DisplayWertFormatierung
            {
                get
                {
                    return MyGlobalEnums.eSpalteFormatierung.Monate;
                }
            }
            #endregion
        }
        #endregion
    }
}
