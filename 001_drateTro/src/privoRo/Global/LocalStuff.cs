/*
 * Holds the item types that combo boxes and selection lists bind to. DataCombobox<T> pairs a value
 * with one label per language plus an optional translation key. DataComboboxAuswahl<T> pairs a
 * value with a single label, a short name and a selection flag. DataComboboxWithRowBackground<T>
 * adds a row colour, and DataComboboxZeitraum holds a labelled date range. Each type's constructor
 * calls Clear, each CopyFrom falls back to Clear on a null source, and every setter except
 * RowBackground goes through BindableBase's SetProperty or SetPropertyEx. The displayed text of a
 * DataCombobox<T> is worked out each time it is read, from the static MyGlobal.Sprache or from
 * MyGlobal.GetTranslation when a key is present, so the same instance can yield different text
 * once that shared setting changes.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;


namespace privoRo.Global
{
    /// <summary>
    /// A combo-box item whose Wert is shown under a label chosen by language. There are twenty
    /// per-language label fields, and English serves both englisch and englischUS. When
    /// BezeichnungKey holds text, the label comes from MyGlobal.GetTranslation instead.
    /// </summary>
    public class DataCombobox<T> : BindableBase
    {
        #region Private Deklarationen

        /// <summary>
        /// The value carried by the item. Clear resets it to default(T), which is 0 for numeric T
        /// and null for reference types.
        /// </summary>
        private T _wert;

        /// <summary>
        /// One label field per language. GetBezeichnungGlobal reads these fields directly, and
        /// BezeichnungGlobal picks one of them by MyGlobal.Sprache.
        /// </summary>
        private string _bezeichnungDeutsch;
        private string _bezeichnungNiederlaendisch;
        private string _bezeichnungEnglisch;
        private string _bezeichnungFranzoesisch;
        private string _bezeichnungItalienisch;
        private string _bezeichnungPolnisch;
        private string _bezeichnungTuerkisch;
        private string _bezeichnungRumaenisch;
        private string _bezeichnungBulgarisch;
        private string _bezeichnungSpanisch;
        private string _bezeichnungPortugiesisch;
        private string _bezeichnungUkrainisch;
        private string _bezeichnungSchwedisch;
        private string _bezeichnungFinnisch;
        private string _bezeichnungKatalanisch;
        private string _bezeichnungKroatisch;
        private string _bezeichnungTschechisch;
        private string _bezeichnungDaenisch;
        private string _bezeichnungUngarisch;
        private string _bezeichnungNorwegisch;
        /// <summary>
        /// The translation key. When it holds any non-whitespace text, both BezeichnungGlobal and
        /// GetBezeichnungGlobal ignore all twenty language fields for reading.
        /// </summary>
        private string _bezeichnungKey;



        #endregion Private Deklarationen



        /// <summary>
        /// Starts from a defined state: the labels and the key are empty strings rather than null,
        /// and Wert is default(T). Because Clear is virtual, a derived class's override runs here
        /// as well, before the derived constructor body.
        /// </summary>
        public DataCombobox()
        {
            Clear();
        }


        /// <summary>
        /// Resets every label and the key to an empty string, never null, and resets Wert to
        /// default(T) last. It is virtual, so a subclass override can call this first and then
        /// reset its own extra state, as DataComboboxWithRowBackground does.
        /// </summary>
        public virtual void Clear()
        {
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            BezeichnungPolnisch = "";
            BezeichnungTuerkisch = "";
            BezeichnungRumaenisch = "";
            BezeichnungBulgarisch = "";
            BezeichnungSpanisch = "";
            BezeichnungPortugiesisch = "";
            BezeichnungUkrainisch = "";
            BezeichnungSchwedisch = "";
            BezeichnungFinnisch = "";
            BezeichnungKatalanisch = "";
            BezeichnungKroatisch = "";
            BezeichnungTschechisch = "";
            BezeichnungDaenisch = "";
            BezeichnungUngarisch = "";
            BezeichnungNorwegisch = "";
            BezeichnungKey = "";

            Wert = default(T);
        }



        /// <summary>
        /// Makes this item a full copy of source: all twenty labels, the key and Wert. A null
        /// source leaves this item in the cleared state, not unchanged. Wert is assigned as it is,
        /// so for a reference-type T both items then refer to the same object.
        /// </summary>
        public void CopyFrom(DataCombobox<T> source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;
            BezeichnungPolnisch = source.BezeichnungPolnisch;
            BezeichnungTuerkisch = source.BezeichnungTuerkisch;
            BezeichnungRumaenisch = source.BezeichnungRumaenisch;
            BezeichnungBulgarisch = source.BezeichnungBulgarisch;
            BezeichnungSpanisch = source.BezeichnungSpanisch;
            BezeichnungPortugiesisch = source.BezeichnungPortugiesisch;
            BezeichnungUkrainisch = source.BezeichnungUkrainisch;
            BezeichnungSchwedisch = source.BezeichnungSchwedisch;
            BezeichnungFinnisch = source.BezeichnungFinnisch;
            BezeichnungKatalanisch = source.BezeichnungKatalanisch;
            BezeichnungKroatisch = source.BezeichnungKroatisch;
            BezeichnungTschechisch = source.BezeichnungTschechisch;
            BezeichnungDaenisch = source.BezeichnungDaenisch;
            BezeichnungUngarisch = source.BezeichnungUngarisch;
            BezeichnungNorwegisch = source.BezeichnungNorwegisch;
            BezeichnungKey = source.BezeichnungKey;

            Wert = source.Wert;
        }



        /// <summary>
        /// Takes only the twenty language labels from a BindableBaseBezeichnung and leaves
        /// BezeichnungKey and Wert untouched. If a key is still set, it keeps overriding the copied
        /// labels when text is read. A null source still clears everything, including the key and
        /// Wert.
        /// </summary>
        public void CopyFrom(BindableBaseBezeichnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;
            BezeichnungPolnisch = source.BezeichnungPolnisch;
            BezeichnungTuerkisch = source.BezeichnungTuerkisch;
            BezeichnungRumaenisch = source.BezeichnungRumaenisch;
            BezeichnungBulgarisch = source.BezeichnungBulgarisch;
            BezeichnungSpanisch = source.BezeichnungSpanisch;
            BezeichnungPortugiesisch = source.BezeichnungPortugiesisch;
            BezeichnungUkrainisch = source.BezeichnungUkrainisch;
            BezeichnungSchwedisch = source.BezeichnungSchwedisch;
            BezeichnungFinnisch = source.BezeichnungFinnisch;
            BezeichnungKatalanisch = source.BezeichnungKatalanisch;
            BezeichnungKroatisch = source.BezeichnungKroatisch;
            BezeichnungTschechisch = source.BezeichnungTschechisch;
            BezeichnungDaenisch = source.BezeichnungDaenisch;
            BezeichnungUngarisch = source.BezeichnungUngarisch;
            BezeichnungNorwegisch = source.BezeichnungNorwegisch;
        }


        /// <summary>
        /// The mirror of the overload above: pushes the twenty labels into target and leaves the
        /// target's other members alone. BezeichnungKey is not carried over, so text that this item
        /// gets from a translation key does not reach target. A null target is ignored without any
        /// change.
        /// </summary>
        public void CopyTo(BindableBaseBezeichnung target)
        {
            if (target == null)
            {
                return;
            }

            target.BezeichnungDeutsch = BezeichnungDeutsch;
            target.BezeichnungEnglisch = BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = BezeichnungItalienisch;
            target.BezeichnungPolnisch = BezeichnungPolnisch;
            target.BezeichnungTuerkisch = BezeichnungTuerkisch;
            target.BezeichnungRumaenisch = BezeichnungRumaenisch;
            target.BezeichnungBulgarisch = BezeichnungBulgarisch;
            target.BezeichnungSpanisch = BezeichnungSpanisch;
            target.BezeichnungPortugiesisch = BezeichnungPortugiesisch;
            target.BezeichnungUkrainisch = BezeichnungUkrainisch;
            target.BezeichnungSchwedisch = BezeichnungSchwedisch;
            target.BezeichnungFinnisch = BezeichnungFinnisch;
            target.BezeichnungKatalanisch = BezeichnungKatalanisch;
            target.BezeichnungKroatisch = BezeichnungKroatisch;
            target.BezeichnungTschechisch = BezeichnungTschechisch;
            target.BezeichnungDaenisch = BezeichnungDaenisch;
            target.BezeichnungUngarisch = BezeichnungUngarisch;
            target.BezeichnungNorwegisch = BezeichnungNorwegisch;
        }



        /// <summary>
        /// Text for the current application language, looked up again on each get from the static
        /// MyGlobal.Sprache. Example: with BezeichnungKey empty and Sprache set to englischUS, the
        /// getter returns BezeichnungEnglisch. With a key set, it returns MyGlobal.GetTranslation
        /// of that key whatever the language fields hold.
        /// </summary>
        public string BezeichnungGlobal
        {
            get
            {
                // Whitespace counts as no key, so a key made only of spaces falls through to the
                // language fields.
                if (String.IsNullOrWhiteSpace(BezeichnungKey))
                {
                    // Unlike GetBezeichnungGlobal, this switch has no null guard: a null language
                    // field comes back as null. A language not listed gives an empty string here,
                    // not the German label.
                    switch (MyGlobal.Sprache)
                    {
                        case MyGlobal.eSprache.deutsch:
                            return BezeichnungDeutsch;
                        case MyGlobal.eSprache.englisch:
                            return BezeichnungEnglisch;
                        case MyGlobal.eSprache.englischUS:
                            return BezeichnungEnglisch;
                        case MyGlobal.eSprache.niederlaendisch:
                            return BezeichnungNiederlaendisch;
                        case MyGlobal.eSprache.franzoesisch:
                            return BezeichnungFranzoesisch;
                        case MyGlobal.eSprache.italienisch:
                            return BezeichnungItalienisch;
                        case MyGlobal.eSprache.polnisch:
                            return BezeichnungPolnisch;
                        case MyGlobal.eSprache.tuerkisch:
                            return BezeichnungTuerkisch;
                        case MyGlobal.eSprache.rumaenisch:
                            return BezeichnungRumaenisch;
                        case MyGlobal.eSprache.bulgarisch:
                            return BezeichnungBulgarisch;
                        case MyGlobal.eSprache.spanisch:
                            return BezeichnungSpanisch;
                        case MyGlobal.eSprache.portugiesisch:
                            return BezeichnungPortugiesisch;
                        case MyGlobal.eSprache.ukrainisch:
                            return BezeichnungUkrainisch;
                        case MyGlobal.eSprache.schwedisch:
                            return BezeichnungSchwedisch;
                        case MyGlobal.eSprache.finnisch:
                            return BezeichnungFinnisch;
                        case MyGlobal.eSprache.katalanisch:
                            return BezeichnungKatalanisch;
                        case MyGlobal.eSprache.kroatisch:
                            return BezeichnungKroatisch;
                        case MyGlobal.eSprache.tschechisch:
                            return BezeichnungTschechisch;
                        case MyGlobal.eSprache.daenisch:
                            return BezeichnungDaenisch;
                        case MyGlobal.eSprache.ungarisch:
                            return BezeichnungUngarisch;
                        case MyGlobal.eSprache.norwegisch:
                            return BezeichnungNorwegisch;
                        default:
                            return "";
                    }
                }

                // With a key set, the stored language fields play no part in the result.
                return MyGlobal.GetTranslation(BezeichnungKey);
            }
            // Writes only the field of the current language and does not look at BezeichnungKey.
            // While a key is set, the getter keeps returning the translation, so the value just
            // written cannot be seen through this property. For englischUS the value goes into
            // BezeichnungEnglisch, which englisch shares; for a language not listed, the value is
            // dropped.
            set
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        BezeichnungDeutsch = value;
                        break;
                    case MyGlobal.eSprache.englisch:
                        BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.englischUS:
                        BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.niederlaendisch:
                        BezeichnungNiederlaendisch = value;
                        break;
                    case MyGlobal.eSprache.franzoesisch:
                        BezeichnungFranzoesisch = value;
                        break;
                    case MyGlobal.eSprache.italienisch:
                        BezeichnungItalienisch = value;
                        break;
                    case MyGlobal.eSprache.polnisch:
                        BezeichnungPolnisch = value;
                        break;
                    case MyGlobal.eSprache.tuerkisch:
                        BezeichnungTuerkisch = value;
                        break;
                    case MyGlobal.eSprache.rumaenisch:
                        BezeichnungRumaenisch = value;
                        break;
                    case MyGlobal.eSprache.bulgarisch:
                        BezeichnungBulgarisch = value;
                        break;
                    case MyGlobal.eSprache.spanisch:
                        BezeichnungSpanisch = value;
                        break;
                    case MyGlobal.eSprache.portugiesisch:
                        BezeichnungPortugiesisch = value;
                        break;
                    case MyGlobal.eSprache.ukrainisch:
                        BezeichnungUkrainisch = value;
                        break;
                    case MyGlobal.eSprache.schwedisch:
                        BezeichnungSchwedisch = value;
                        break;
                    case MyGlobal.eSprache.finnisch:
                        BezeichnungFinnisch = value;
                        break;
                    case MyGlobal.eSprache.katalanisch:
                        BezeichnungKatalanisch = value;
                        break;
                    case MyGlobal.eSprache.kroatisch:
                        BezeichnungKroatisch = value;
                        break;
                    case MyGlobal.eSprache.tschechisch:
                        BezeichnungTschechisch = value;
                        break;
                    case MyGlobal.eSprache.daenisch:
                        BezeichnungDaenisch = value;
                        break;
                    case MyGlobal.eSprache.ungarisch:
                        BezeichnungUngarisch = value;
                        break;
                    case MyGlobal.eSprache.norwegisch:
                        BezeichnungNorwegisch = value;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Does the same lookup as the BezeichnungGlobal getter, but for a language passed in, so a
        /// caller can read a label in a language other than the current one. Each branch turns null
        /// into an empty string, and a language not listed falls back to the German label. Example:
        /// sprache = niederlaendisch, no key and BezeichnungNiederlaendisch null returns an empty
        /// string.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            if (String.IsNullOrWhiteSpace(BezeichnungKey))
            {
                switch (sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch ?? "";
                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch ?? "";
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch ?? "";
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch ?? "";
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch ?? "";
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch ?? "";
                    case MyGlobal.eSprache.polnisch:
                        return BezeichnungPolnisch ?? "";
                    case MyGlobal.eSprache.tuerkisch:
                        return BezeichnungTuerkisch ?? "";
                    case MyGlobal.eSprache.rumaenisch:
                        return BezeichnungRumaenisch ?? "";
                    case MyGlobal.eSprache.bulgarisch:
                        return BezeichnungBulgarisch ?? "";
                    case MyGlobal.eSprache.spanisch:
                        return BezeichnungSpanisch ?? "";
                    case MyGlobal.eSprache.portugiesisch:
                        return BezeichnungPortugiesisch ?? "";
                    case MyGlobal.eSprache.ukrainisch:
                        return BezeichnungUkrainisch ?? "";
                    case MyGlobal.eSprache.schwedisch:
                        return BezeichnungSchwedisch ?? "";
                    case MyGlobal.eSprache.finnisch:
                        return BezeichnungFinnisch ?? "";
                    case MyGlobal.eSprache.katalanisch:
                        return BezeichnungKatalanisch ?? "";
                    case MyGlobal.eSprache.kroatisch:
                        return BezeichnungKroatisch ?? "";
                    case MyGlobal.eSprache.tschechisch:
                        return BezeichnungTschechisch ?? "";
                    case MyGlobal.eSprache.daenisch:
                        return BezeichnungDaenisch ?? "";
                    case MyGlobal.eSprache.ungarisch:
                        return BezeichnungUngarisch ?? "";
                    case MyGlobal.eSprache.norwegisch:
                        return BezeichnungNorwegisch ?? "";
                    default:
                        return BezeichnungDeutsch ?? "";

                }
            }

            // A set key takes precedence here too. The sprache argument is not passed to
            // GetTranslation.
            return MyGlobal.GetTranslation(BezeichnungKey);
        }



        /// <summary>
        /// Set through SetProperty, which, unlike the label setters, names no dependent property.
        /// </summary>
        public T Wert
        {
            get { return _wert; }
            set { SetProperty(ref _wert, value); }
        }



        /// <summary>
        /// Passes null where the language setters below pass "BezeichnungGlobal", even though the
        /// BezeichnungGlobal getter reads this key.
        /// </summary>
        public string BezeichnungKey
        {
            get { return _bezeichnungKey; }
            set { SetPropertyEx(ref _bezeichnungKey, value, null, null); }
        }

        /// <summary>
        /// Each language setter passes "BezeichnungGlobal" to SetPropertyEx along with its own
        /// field, since the combined label is read from these fields. The other nineteen language
        /// properties follow the same pattern.
        /// </summary>
        public string BezeichnungDeutsch
        {
            get { return _bezeichnungDeutsch; }
            set { SetPropertyEx(ref _bezeichnungDeutsch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungNiederlaendisch
        {
            get { return _bezeichnungNiederlaendisch; }
            set { SetPropertyEx(ref _bezeichnungNiederlaendisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungEnglisch
        {
            get { return _bezeichnungEnglisch; }
            set { SetPropertyEx(ref _bezeichnungEnglisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungFranzoesisch
        {
            get { return _bezeichnungFranzoesisch; }
            set { SetPropertyEx(ref _bezeichnungFranzoesisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungItalienisch
        {
            get { return _bezeichnungItalienisch; }
            set { SetPropertyEx(ref _bezeichnungItalienisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungPolnisch
        {
            get { return _bezeichnungPolnisch; }
            set { SetPropertyEx(ref _bezeichnungPolnisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungTuerkisch
        {
            get { return _bezeichnungTuerkisch; }
            set { SetPropertyEx(ref _bezeichnungTuerkisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungRumaenisch
        {
            get { return _bezeichnungRumaenisch; }
            set { SetPropertyEx(ref _bezeichnungRumaenisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungBulgarisch
        {
            get { return _bezeichnungBulgarisch; }
            set { SetPropertyEx(ref _bezeichnungBulgarisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungSpanisch
        {
            get { return _bezeichnungSpanisch; }
            set { SetPropertyEx(ref _bezeichnungSpanisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungPortugiesisch
        {
            get { return _bezeichnungPortugiesisch; }
            set { SetPropertyEx(ref _bezeichnungPortugiesisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungUkrainisch
        {
            get { return _bezeichnungUkrainisch; }
            set { SetPropertyEx(ref _bezeichnungUkrainisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungSchwedisch
        {
            get { return _bezeichnungSchwedisch; }
            set { SetPropertyEx(ref _bezeichnungSchwedisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungFinnisch
        {
            get { return _bezeichnungFinnisch; }
            set { SetPropertyEx(ref _bezeichnungFinnisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungKatalanisch
        {
            get { return _bezeichnungKatalanisch; }
            set { SetPropertyEx(ref _bezeichnungKatalanisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungKroatisch
        {
            get { return _bezeichnungKroatisch; }
            set { SetPropertyEx(ref _bezeichnungKroatisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungTschechisch
        {
            get { return _bezeichnungTschechisch; }
            set { SetPropertyEx(ref _bezeichnungTschechisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungDaenisch
        {
            get { return _bezeichnungDaenisch; }
            set { SetPropertyEx(ref _bezeichnungDaenisch, value, "BezeichnungGlobal", null); }
        }
        public string BezeichnungUngarisch
        {
            get { return _bezeichnungUngarisch; }
            set { SetPropertyEx(ref _bezeichnungUngarisch, value, "BezeichnungGlobal", null); }
        }
        /// <summary>
        /// The last of the twenty language properties. Adding a language needs a field, a property
        /// like this one, and matching lines in Clear, in both CopyFrom overloads, in CopyTo and in
        /// all three switches.
        /// </summary>
        public string BezeichnungNorwegisch
        {
            get { return _bezeichnungNorwegisch; }
            set { SetPropertyEx(ref _bezeichnungNorwegisch, value, "BezeichnungGlobal", null); }
        }
    }


    public partial class DataComboboxAuswahl<T> : BindableBase, 
        IEquatable<DataComboboxAuswahl<T>>,
        IComparable<DataComboboxAuswahl<T>>
    {
        #region Private Deklarationen

        /// <summary>
        /// Wert is what identifies an entry: Equals, CompareTo, SelectFrom and the two static
        /// lookups all match on it. Bezeichnung and Kurzname are only display text, and IsSelected
        /// is a flag carried along.
        /// </summary>
        private T _wert;
        private string _kurzname;
        private string _bezeichnung;
        private bool _isSelected;
        #endregion Private Deklarationen


        /// <summary>
        /// Starts cleared: empty strings, default(T) and not selected.
        /// </summary>
        public DataComboboxAuswahl()
        {
            Clear();
        }


        /// <summary>
        /// Unlike DataCombobox&lt;T&gt;.Clear, this method is not virtual. IsSelected is reset too,
        /// so a cleared entry never reports a selection.
        /// </summary>
        public void Clear()
        {
            Bezeichnung = "";
            Kurzname = "";
            Wert = default(T);
            IsSelected = false;
        }


        /// <summary>
        /// Copies all four members, including IsSelected, so copying an entry out of a list also
        /// takes over that entry's selection flag. A null source clears this entry.
        /// </summary>
        public void CopyFrom(DataComboboxAuswahl<T> source)
        {
            if(source == null)
            {
                Clear();
                return;
            }

            Bezeichnung = source.Bezeichnung;
            Kurzname = source.Kurzname;
            Wert = source.Wert;
            IsSelected = source.IsSelected;
        }


        /// <summary>
        /// Takes the first entry of liste, and a null or empty sequence clears this entry. Count()
        /// enumerates the sequence once, and FirstOrDefault then starts it again. A null first
        /// element reaches the single-entry CopyFrom and clears this entry as well.
        /// </summary>
        public void CopyFrom(IEnumerable<DataComboboxAuswahl<T>> liste)
        {
            if(liste == null || liste.Count() < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste.FirstOrDefault());
        }


        /// <summary>
        /// Becomes a copy of the first entry whose Wert equals vergleich under Object.Equals, which
        /// accepts null on either side; later duplicates are never examined. With no match or a
        /// null list it clears, so Wert ends as default(T), not vergleich. Example: entries with
        /// Wert 1, 2 and 2 and vergleich 2 copy the second entry.
        /// </summary>
        public void SelectFrom(IEnumerable<DataComboboxAuswahl<T>> liste, T vergleich)
        {
            if(liste != null)
            {
                foreach(var data in liste)
                {
                    if(Object.Equals(data.Wert, vergleich))
                    {
                        CopyFrom(data);
                        return;
                    }
                }
            }

            Clear();
        }


        /// <summary>
        /// Orders by Wert when its runtime type implements IComparable&lt;T&gt;. Otherwise, or when
        /// this Wert is null, every pair compares as 0, so sorting gives no meaningful order.
        /// Example: with T = int, this Wert 3 and the other Wert 5 give a negative result.
        /// </summary>
        public int CompareTo(DataComboboxAuswahl<T> other)
        {
            if (this._wert is IComparable<T> comparable)
            {
                return comparable.CompareTo(other._wert);
            }
            return 0;
        }


        /// <summary>
        /// Two entries are equal when their Wert is, as in CompareTo; labels and IsSelected play
        /// no part.
        /// </summary>
        public bool Equals(DataComboboxAuswahl<T> other)
        {
            return other != null && Object.Equals(_wert, other._wert);
        }


        /// <summary>
        /// Static lookup that returns the Bezeichnung of the first entry whose Wert matches, or an
        /// empty string when none matches. A caller therefore cannot tell a value that is missing
        /// from an entry whose label is empty.
        /// </summary>
        public static string GetBezeichnung(IEnumerable<DataComboboxAuswahl<T>> liste, T wert)
        {
            foreach (var data in liste)
            {
                if (Object.Equals(wert, data.Wert))
                {
                    return data.Bezeichnung;
                }
            }

            return "";
        }


        /// <summary>
        /// Does the same search as GetBezeichnung but returns Kurzname. It too returns an empty
        /// string when no Wert matches.
        /// </summary>
        public static string GetKurzname(IEnumerable<DataComboboxAuswahl<T>> liste, T wert)
        {
            foreach (var data in liste)
            {
                if (Object.Equals(wert, data.Wert))
                {
                    return data.Kurzname;
                }
            }

            return "";
        }


        public T Wert
        {
            get { return _wert; }
            set { SetProperty(ref _wert, value); }
        }


        /// <summary>
        /// The display text that GetBezeichnung returns for a matching Wert.
        /// </summary>
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }


        public string Kurzname
        {
            get { return _kurzname; }
            set { SetProperty(ref _kurzname, value); }
        }


        /// <summary>
        /// A plain flag that is copied with the entry. Nothing in these types keeps it unique
        /// across a list.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }
    }


    /// <summary>
    /// DataCombobox&lt;T&gt; plus a row colour for grid display. All labels, the key and Wert
    /// behave as in the base class.
    /// </summary>
    public class DataComboboxWithRowBackground<T> : DataCombobox<T>, IGridViewRowColor
    {
        /// <summary>
        /// Clear has already run from the base constructor, which dispatches to the override below.
        /// This call runs it again with the same result.
        /// </summary>
        public DataComboboxWithRowBackground()
        {
            Clear();
        }


        /// <summary>
        /// Resets the base state first, then sets the colour back to MyGlobalEnums.eColor.Standard.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            RowBackground = MyGlobalEnums.eColor.Standard;
        }


        /// <summary>
        /// An overload chosen over the base ones when the argument's static type is
        /// DataComboboxWithRowBackground&lt;T&gt;. Through a DataCombobox&lt;T&gt; reference, the
        /// base overload runs and RowBackground is not copied.
        /// </summary>
        public void CopyFrom(DataComboboxWithRowBackground<T> source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Resolves to DataCombobox<T>.CopyFrom, which copies the labels, the key and Wert, so
            // only the colour is left to copy here.
            base.CopyFrom(source);
            RowBackground = source.RowBackground;
        }


        /// <summary>
        /// An auto-property, so unlike the other members it does not go through SetProperty.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground { get; set; }
    }


    /// <summary>
    /// A labelled date range for selection lists. It holds a label and two dates and has no generic
    /// value.
    /// </summary>
    public class DataComboboxZeitraum : BindableBase
    {
        #region Private Deklarationen

        private string bezeichnung;
        private DateTime datumVon;
        private DateTime datumBis;
        #endregion Private Deklarationen


        public DataComboboxZeitraum()
        {
            Clear();
        }


        /// <summary>
        /// DateTime.MinValue in both dates marks a range that is not set. Nothing here keeps
        /// DatumVon before DatumBis.
        /// </summary>
        public void Clear()
        {
            Bezeichnung = "";
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;
        }


        /// <summary>
        /// A null source clears, as in the other types' CopyFrom. Otherwise all three members are
        /// copied as they are.
        /// </summary>
        public void CopyFrom(DataComboboxZeitraum source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Bezeichnung = source.Bezeichnung;
            DatumVon = source.DatumVon;
            DatumBis = source.DatumBis;
        }


        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { SetProperty(ref bezeichnung, value); }
        }


        /// <summary>
        /// Start of the range; DateTime.MinValue after Clear.
        /// </summary>
        public DateTime DatumVon
        {
            get { return datumVon; }
            set { SetProperty(ref datumVon, value); }
        }


        /// <summary>
        /// End of the range, set on its own without any check against DatumVon.
        /// </summary>
        public DateTime DatumBis
        {
            get { return datumBis; }
            set { SetProperty(ref datumBis, value); }
        }

    }


}
