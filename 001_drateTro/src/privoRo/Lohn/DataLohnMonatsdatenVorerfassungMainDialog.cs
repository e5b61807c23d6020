/*
 * Bindable state behind the dialog that asks for monthly data globally rather than per employee.
 * Three status flags feed two derived, setter-less properties, IsReadOnly and IsStatusReadOnly.
 * Each flag setter passes both derived names to SetPropertyEx. Five observable collections hold
 * global values, notes, files, extra values and cost centres. CopyFrom refreshes an existing
 * instance in place: flags go through their setters, and each collection is cleared and refilled
 * rather than replaced. Bound views therefore keep the same collection objects. Items are added by
 * reference, so after a copy both dialogs share the same item objects. CopyFrom leaves
 * LohnMonatsdatenVorerfassungMain unchanged.
 */
using privoRo.Global;
using System.Collections.ObjectModel;
using privoRo.Lohn.Monatsdaten;

namespace privoRo.Lohn
{
    // Daten als Basis des Dialogs, der die Monatsdaten global abfragt (global = nicht pro Mitarbeiter)
    public class DataLohnMonatsdatenVorerfassungMainDialog : BindableBase
    {
        /// <summary>
        /// The collections are created here and never null after construction, so CopyFrom can call
        /// Clear on them without a check.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMainDialog()
        {
            LohnMonatsdatenVorerfassungMain = null;
            FkMandantLfdNr = 0;
            IsZugriffReadOnly = false;
            IsFestgeschrieben = false;
            IsFreigegeben = false;
            MonatswerteGlobal = new ObservableCollection<DataLohnMonatsdatenVorerfassungWert>();
            BearbeitungshinweiseMandant = new ObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis>();
            Dateien = new ObservableCollection<DataLohnMonatsdatenVorerfassungDatei>();
            Zusatzangaben = new ObservableCollection<DataLohnMonatsdatenVorerfassungWert>();
            Kostenstellen = new ObservableCollection<DataLohnLuGKostenstelle>();
        }
        /// <summary>
        /// The source must not be null, because its first member access would throw a
        /// NullReferenceException. If this instance is passed as its own source, each collection is
        /// cleared before it is read and ends up empty.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMainDialog source)
        {
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsFreigegeben = source.IsFreigegeben;
            // Clear then Add keeps the existing ObservableCollection, which raises
            // CollectionChanged for each change. The property setters themselves raise no
            // notification, so assigning a new collection would go unannounced.
            BearbeitungshinweiseMandant.Clear();
            foreach (DataLohnMonatsdatenVorerfassungBearbeitungshinweis item in source.BearbeitungshinweiseMandant)
            {
                BearbeitungshinweiseMandant.Add(item);
            }
            MonatswerteGlobal.Clear();
            foreach (DataLohnMonatsdatenVorerfassungWert item in source.MonatswerteGlobal)
            {
                MonatswerteGlobal.Add(item);
            }
            Dateien.Clear();
            foreach (DataLohnMonatsdatenVorerfassungDatei item in source.Dateien)
            {
                Dateien.Add(item);
            }
            Zusatzangaben.Clear();
            foreach (DataLohnMonatsdatenVorerfassungWert item in source.Zusatzangaben)
            {
                Zusatzangaben.Add(item);
            }
            Kostenstellen.Clear();
            foreach (DataLohnLuGKostenstelle item in source.Kostenstellen)
            {
                Kostenstellen.Add(item);
            }
        }
        int _fkMandantLfdNr;
        bool _isZugriffReadOnly; // Mandant hat nicht das Recht, die Monatsdaten zu bearbeiten
        bool _isFreigegeben;     // Mandant hat die Monatsdaten freigegeben (MD sichtbar für Kanzlei bearbeitbar)
        bool _isFestgeschrieben; // Kanzlei hat die Monatsdaten festgeschrieben (MD nicht mehr bearbeitbar)

        public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty(ref _fkMandantLfdNr, value); } }
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set
            {
                // IsReadOnly and IsStatusReadOnly have no setters and change only through this
                // flag and its two siblings. Their names are therefore passed along with this
                // property.
                SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "IsStatusReadOnly");
            }
        }
        public bool IsFreigegeben
        {
            get { return _isFreigegeben; }
            set
            {
                SetPropertyEx(ref _isFreigegeben, value, "IsReadOnly", "IsStatusReadOnly");
            }
        }
        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set
            {
                SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "IsStatusReadOnly");
            }
        }
        // Wenn Kanzlei die Mitarbeiterstammdaten festgeschrieben hat, jedoch noch Monatsdaten offen hat,
        // kann die Maske nicht gesperrt werden. Es besteht allerdings die Möglichkeit der IsStatusReadOnly
        // => Bearbeitung der Mitarbeiterdaten kann gesperrt werden, Auswahl MA hierzu sowie Monatsangaben sind jedoch noch bearbeitbar
        [Newtonsoft.Json.JsonIgnore]
        public bool IsReadOnly
        {
            // The two derived flags differ only in IsFreigegeben. Example: released but not
            // festgeschrieben and with full access gives IsReadOnly true (true || false || false).
            // IsStatusReadOnly stays false, so the parts bound to it remain editable.
            get { return (IsZugriffReadOnly || IsFestgeschrieben || IsFreigegeben); }
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsStatusReadOnly
        {
            get { return (IsZugriffReadOnly || IsFestgeschrieben); }
        }
        /// <summary>
        /// This is a plain auto-property without change notification. It is null after construction
        /// and is not touched by CopyFrom.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMain LohnMonatsdatenVorerfassungMain { get; set; }
        /// <summary>
        /// These collection setters raise no notification. Bindings stay current only while the
        /// existing instances are modified in place, as CopyFrom does.
        /// </summary>
        public ObservableCollection<DataLohnMonatsdatenVorerfassungDatei> Dateien { get; set; }
        public ObservableCollection<DataLohnMonatsdatenVorerfassungWert> MonatswerteGlobal { get; set; }
        public ObservableCollection<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> BearbeitungshinweiseMandant { get; set; }
        public ObservableCollection<DataLohnMonatsdatenVorerfassungWert> Zusatzangaben { get; set; }
        public ObservableCollection<DataLohnLuGKostenstelle> Kostenstellen { get; set; }
    }
}
