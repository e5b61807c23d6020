/*
 * Bindable state behind the dialog that asks for monthly data per employee. It holds the header
 * number and reference, period, Mandant, two numbering-mode flags, employees in a Dictionary keyed
 * by int, and a list of used Mitarbeiternummern. The dialog and each nested DataMitarbeiter carry
 * their own three status flags, combined into IsReadOnly, and each flag setter names IsReadOnly in
 * SetPropertyEx. CopyFrom refills the existing Dictionary and List in place. The DataMitarbeiter
 * objects and the header reference end up shared with the source. DataMitarbeiter adds names,
 * dates, a row colour and its own observable collections for files, values, notes and billing
 * types.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.Collections.ObjectModel;
using privoRo.Lohn.Monatsdaten;


namespace privoRo.Lohn
{
    
    // Daten als Basis des Dialogs, der die Monatsdaten je Mitarbeiter abfragt
    public class DataLohnMonatsdatenVorerfassungMitarbeiterDialog : BindableBase
    {
        /// <summary>
        /// IsUseDatevMitarbeiternummer is the only flag that defaults to true.
        /// IsUseBetrieblichePersonalnummer starts false.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterDialog() 
        {
            FkMandantLfdNr = 0;
            IsFestgeschrieben = false;
            IsZugriffReadOnly = false;
            IsFreigegeben = false;
            IsUseDatevMitarbeiternummer = true;
            IsUseBetrieblichePersonalnummer = false;
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            LohnMonatsdatenVorerfassungMain = null;
            Zeitraum = DateTime.MinValue;
            Mitarbeiter = new Dictionary<int, DataMitarbeiter>();
            MitarbeiternummernVerwendet = new List<int>();
        }

        /// <summary>
        /// The source must not be null, or the first member access throws a NullReferenceException.
        /// Scalars go through their setters. LohnMonatsdatenVorerfassungMain is copied as a
        /// reference, not cloned.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMitarbeiterDialog source)
        {
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsFreigegeben = source.IsFreigegeben;
            IsUseBetrieblichePersonalnummer = source.IsUseBetrieblichePersonalnummer;
            IsUseDatevMitarbeiternummer = source.IsUseDatevMitarbeiternummer;
            LohnMonatsdatenVorerfassungMainLfdNr = source.LohnMonatsdatenVorerfassungMainLfdNr;
            LohnMonatsdatenVorerfassungMain = source.LohnMonatsdatenVorerfassungMain;
            Zeitraum = source.Zeitraum;

            // Because the source is itself a Dictionary, its keys are unique, so Add cannot hit a
            // duplicate after the Clear. The DataMitarbeiter values are shared with the source,
            // not duplicated. If this instance is its own source, the Clear empties the dictionary
            // first.
            Mitarbeiter.Clear();
            foreach (var item in source.Mitarbeiter)
            {
                Mitarbeiter.Add(item.Key, item.Value);
            }
            // The ints are copied in order, and any duplicates in the source are kept.
            MitarbeiternummernVerwendet.Clear();
            foreach (var item in source.MitarbeiternummernVerwendet)
            {
                MitarbeiternummernVerwendet.Add(item);
            }
        }

        #region Properties
        int _lohnMonatsdatenVorerfassungMainLfdNr;
        int _fkMandantLfdNr;
        bool _isUseDatevMitarbeiternummer;
        bool _isUseBetrieblichePersonalnummer;
        bool _isFreigegeben;
        bool _isZugriffReadOnly;
        bool _isFestgeschrieben;
        DateTime _zeitraum;
        public int LohnMonatsdatenVorerfassungMainLfdNr { get { return _lohnMonatsdatenVorerfassungMainLfdNr; } set { SetProperty(ref _lohnMonatsdatenVorerfassungMainLfdNr, value); } }
        public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty(ref _fkMandantLfdNr, value); } }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsReadOnly
        {
            // All three flags make the dialog read-only. IsStatusReadOnly below leaves out
            // IsFreigegeben, so a released but not festgeschrieben period blocks only what binds
            // to IsReadOnly.
            get { return (IsFestgeschrieben || IsZugriffReadOnly || IsFreigegeben); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsStatusReadOnly
        {
            get { return (IsZugriffReadOnly || IsFestgeschrieben); }
        }
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            // nameof ties the extra notification to the derived property, so a rename of
            // IsReadOnly is followed here automatically.
            set { SetPropertyEx(ref _isFestgeschrieben, value, nameof(IsReadOnly)); }
        }
        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set { SetPropertyEx(ref _isZugriffReadOnly, value, nameof(IsReadOnly)); }
        }
        public bool IsFreigegeben
        {
            get { return _isFreigegeben; }
            set { SetPropertyEx(ref _isFreigegeben, value, nameof(IsReadOnly)); }
        }
        /// <summary>
        /// Both numbering flags are set independently. Nothing in this class keeps them mutually
        /// exclusive.
        /// </summary>
        public bool IsUseDatevMitarbeiternummer { get { return _isUseDatevMitarbeiternummer; } set { SetProperty(ref _isUseDatevMitarbeiternummer, value); } }
        public bool IsUseBetrieblichePersonalnummer { get { return _isUseBetrieblichePersonalnummer; } set { SetProperty(ref _isUseBetrieblichePersonalnummer, value); } }
        public DateTime Zeitraum { get { return _zeitraum; } set { SetProperty(ref _zeitraum, value); } }
        /// <summary>
        /// This is not a notifying property. It is null after construction and is set only by
        /// assignment or by CopyFrom.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMain LohnMonatsdatenVorerfassungMain { get; set; }
        /// <summary>
        /// Keys are whatever ints the caller supplies. Adding a key that already exists throws, as
        /// Dictionary.Add always does.
        /// </summary>
        public Dictionary<int, DataMitarbeiter> Mitarbeiter { get; set; }
        public List<int> MitarbeiternummernVerwendet { get; set; }
        /// <summary>
        /// One employee entry with its own status flags, set separately from the dialog's. A single
        /// employee can therefore be read-only while the dialog is not, or the reverse.
        /// </summary>
        public class DataMitarbeiter : BindableBase, IGridViewRowColor
        {
            #region Puplic Properties
            private int _internetMandantMitarbeiterLfdNr;
            private int _mitarbeiternummer;
            private string _betrieblichePersonalnummer;
            private string _statusMitarbeiter;
            private string _familienname;
            private string _vorname;
            private string _sortierung;
            private DateTime _eintritt;
            private DateTime _austritt;
            private bool _isFestgeschrieben;
            private bool _isZugriffReadOnly;
            private bool _isFreigegeben;
            private bool _isAusgetreten;
            private int _lohnMonatsdatenVorerfassungMitarbeiterLfdNr;
            private MyGlobalEnums.eColor _rowBackground;
            /// <summary>
            /// Names start as "" rather than null, so Mitarbeitername can call Trim on Familienname
            /// for a fresh instance. Setting Familienname to null later would make that Trim throw.
            /// </summary>
            public DataMitarbeiter()
            {
                LohnMonatsdatenVorerfassungMitarbeiterLfdNr = 0;
                InternetMandantMitarbeiterLfdNr = 0;
                IsFestgeschrieben = false;
                IsZugriffReadOnly = false;
                IsFreigegeben = false;
                IsAusgetreten = false;
                Mitarbeiternummer = 0;
                BetrieblichePersonalnummer = "";
                Familienname = "";
                Vorname = "";
                Sortierung = "";
                StatusMitarbeiter = "";
                Eintritt = DateTime.MinValue;
                Austritt = DateTime.MinValue;
                Abrechnungsarten = new ObservableCollection<MyGlobalEnums.eAbrechnungsart>();
                Dateien = new ObservableCollection<DataLohnMonatsdatenVorerfassungDatei>();
                Monatswerte = new ObservableCollection<DataLohnMonatsdatenVorerfassungWert>();
                Bearbeitungshinweise = new ObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis>();
            }

            public int InternetMandantMitarbeiterLfdNr { get { return _internetMandantMitarbeiterLfdNr; } set { SetProperty(ref _internetMandantMitarbeiterLfdNr, value); } }
            public int Mitarbeiternummer { get { return _mitarbeiternummer; } set { SetProperty(ref _mitarbeiternummer, value); } }
            public string BetrieblichePersonalnummer { get { return _betrieblichePersonalnummer; } set { SetProperty(ref _betrieblichePersonalnummer, value); } }
            public string StatusMitarbeiter { get { return _statusMitarbeiter; } set { SetProperty(ref _statusMitarbeiter, value); } }
            public string Familienname
            {
                get { return _familienname; }
                set
                {
                    // Mitarbeitername is computed from Familienname and Vorname, so both setters
                    // name it in SetPropertyEx.
                    SetPropertyEx(ref _familienname, value, nameof(Mitarbeitername));
                }
            }
            public string Vorname
            {
                get { return _vorname; }
                set
                {
                    SetPropertyEx(ref _vorname, value, nameof(Mitarbeitername));
                }
            }
            public string Sortierung { get { return _sortierung; } set { SetProperty(ref _sortierung, value); } }
            public DateTime Eintritt
            {
                get { return _eintritt; }
                set
                {
                    SetProperty(ref _eintritt, value);
                }
            }
            public DateTime Austritt
            {
                get { return _austritt; }
                set
                {
                    SetProperty(ref _austritt, value); ;
                }
            }
            [Newtonsoft.Json.JsonIgnore]
            public string Mitarbeitername { get { return $"{Familienname.Trim()}, {Vorname}"; } set { } }
            [Newtonsoft.Json.JsonIgnore]
            public bool IsReadOnly
            {
                // This combines only the employee's own three flags and does not consult the
                // enclosing dialog's flags.
                get { return (IsFestgeschrieben || IsZugriffReadOnly || IsFreigegeben); }
            }
            public bool IsFestgeschrieben
            {
                get { return _isFestgeschrieben; }
                set { SetPropertyEx(ref _isFestgeschrieben, value, nameof(IsReadOnly)); }
            }
            public bool IsZugriffReadOnly
            {
                get { return _isZugriffReadOnly; }
                set { SetPropertyEx(ref _isZugriffReadOnly, value, nameof(IsReadOnly)); }
            }
            public bool IsFreigegeben
            {
                get { return _isFreigegeben; }
                set { SetPropertyEx(ref _isFreigegeben, value, nameof(IsReadOnly)); }
            }
            /// <summary>
            /// IsAusgetreten is stored on its own and is not derived from Austritt, so the two can
            /// disagree unless the caller keeps them in step.
            /// </summary>
            public bool IsAusgetreten { get { return _isAusgetreten; } set { SetProperty(ref _isAusgetreten, value); } }
            public int LohnMonatsdatenVorerfassungMitarbeiterLfdNr { get { return _lohnMonatsdatenVorerfassungMitarbeiterLfdNr; } set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterLfdNr, value); } }
            /// <summary>
            /// This holds the row colour for this employee's grid row. The class declares
            /// IGridViewRowColor, and RowBackground is the colour member it exposes.
            /// </summary>
            public MyGlobalEnums.eColor RowBackground { get { return _rowBackground; } set { SetProperty(ref _rowBackground, value); } }
            #endregion
            /// <summary>
            /// These collection setters raise no notification. Collections are created in the
            /// constructor, so they are non-null until replaced.
            /// </summary>
            public ObservableCollection<DataLohnMonatsdatenVorerfassungDatei> Dateien { get; set; }
            public ObservableCollection<DataLohnMonatsdatenVorerfassungWert> Monatswerte { get; set; }
            public ObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> Bearbeitungshinweise { get; set; }
            public ObservableCollection<MyGlobalEnums.eAbrechnungsart> Abrechnungsarten { get; set; }
        }
}
    #endregion
}
