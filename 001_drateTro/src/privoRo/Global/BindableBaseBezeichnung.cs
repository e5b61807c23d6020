/*
 * Gives a record one name per program language and a view of the name for the current language.
 * The twenty language properties each store a string through SetPropertyEx. BezeichnungGlobal
 * reads or writes one of them, chosen by MyGlobal.Sprache at the moment of the call.
 * SetBezeichnungGlobal does the same for an explicitly given language. In all three switches,
 * englischUS maps to the English name and any unlisted language maps to the German name, so the
 * three must be changed together. ClearBezeichnung, CopyFrom and IsEmpty treat all twenty names as
 * one set.
 */
namespace privoRo.Global
{
    /// <summary>
    /// Base of the records that carry a name in each program language; BezeichnungGlobal reads and
    /// writes the one of the current language (MyGlobal.Sprache).
    /// </summary>
    public class BindableBaseBezeichnung : BindableBase
    {
        /// <summary>
        /// Every name starts as "" so that reads, comparisons and IsEmpty begin from empty strings
        /// rather than null.
        /// </summary>
        private string _bezeichnungDeutsch = "";
        private string _bezeichnungNiederlaendisch = "";
        private string _bezeichnungEnglisch = "";
        private string _bezeichnungFranzoesisch = "";
        private string _bezeichnungItalienisch = "";
        private string _bezeichnungPolnisch = "";
        private string _bezeichnungTuerkisch = "";
        private string _bezeichnungRumaenisch = "";
        private string _bezeichnungBulgarisch = "";
        private string _bezeichnungSpanisch = "";
        private string _bezeichnungPortugiesisch = "";
        private string _bezeichnungUkrainisch = "";
        private string _bezeichnungSchwedisch = "";
        private string _bezeichnungFinnisch = "";
        private string _bezeichnungKatalanisch = "";
        private string _bezeichnungKroatisch = "";
        private string _bezeichnungTschechisch = "";
        private string _bezeichnungDaenisch = "";
        private string _bezeichnungUngarisch = "";
        private string _bezeichnungNorwegisch = "";

        /// <summary>
        /// The fields already hold "", but ClearBezeichnung assigns them again through the setters.
        /// </summary>
        public BindableBaseBezeichnung()
        {
            ClearBezeichnung();
        }

        /// <summary>
        /// Sets every name to "".
        /// </summary>
        public void ClearBezeichnung()
        {
            // Works through the setters instead of the fields, so SetPropertyEx runs for each of
            // the twenty names.
            BezeichnungDeutsch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungEnglisch = "";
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
        }

        /// <summary>
        /// Copies the names of all languages; a null source clears them.
        /// </summary>
        public void CopyFrom(BindableBaseBezeichnung source)
        {
            // A null source is treated as a record without names: everything is cleared instead of
            // an exception being thrown.
            if (source == null)
            {
                ClearBezeichnung();
                return;
            }

            // All twenty names are copied through the setters; a language added to the class needs
            // a line here too, or copies will drop its name.
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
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
        /// The name in the current program language; englischUS uses the English name and a
        /// language without a name of its own (standard) the German one.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BezeichnungGlobal
        {
            // Reads MyGlobal.Sprache on every access, so the returned name follows the current
            // program language without any stored state here.
            get
            {
                switch (MyGlobal.Sprache)
                {
                    // Example: with Sprache deutsch the getter returns BezeichnungDeutsch, and
                    // with englischUS it returns BezeichnungEnglisch, because both English
                    // variants share one field.
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;
                    case MyGlobal.eSprache.englisch:
                    // englischUS has no field of its own and falls through to the English case.
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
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
                    // Any language value not listed above, such as standard, reads the German
                    // name.
                    default:
                        return BezeichnungDeutsch;
                }
            }
            // Mirrors the getter case by case, so a value written through BezeichnungGlobal is
            // read back unchanged while MyGlobal.Sprache stays the same.
            set
            {
                // If MyGlobal.Sprache changes between a write and a read, the read returns another
                // language's name, not the value just written.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        BezeichnungDeutsch = value;
                        break;
                    case MyGlobal.eSprache.niederlaendisch:
                        BezeichnungNiederlaendisch = value;
                        break;
                    case MyGlobal.eSprache.englisch:
                    // Writing in englischUS changes the same English name that englisch reads.
                    case MyGlobal.eSprache.englischUS:
                        BezeichnungEnglisch = value;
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
                    // An unlisted language writes the German name, matching the getter's default.
                    default:
                        BezeichnungDeutsch = value;
                        break;
                }
            }
        }

        public string BezeichnungDeutsch
        {
            get { return _bezeichnungDeutsch; }
            // Every language setter stores through SetPropertyEx with BezeichnungGlobal as an
            // extra name. A new language property needs the same call, and a case in the getter,
            // the setter and SetBezeichnungGlobal.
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
            // This English field is shared by englisch and englischUS in all three switches.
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

        public string BezeichnungNorwegisch
        {
            get { return _bezeichnungNorwegisch; }
            set { SetPropertyEx(ref _bezeichnungNorwegisch, value, "BezeichnungGlobal", null); }
        }

    

        /// <summary>
        /// Sets the name of the given language, as the setter of BezeichnungGlobal does for the
        /// current one; englischUS sets the English name and a language without a name of its own
        /// the German one.
        /// </summary>
        public void SetBezeichnungGlobal(MyGlobal.eSprache sprache, string bezeichnung)
        {
            // Unlike BezeichnungGlobal, the target language is taken from the argument, so a
            // caller can fill several languages without changing MyGlobal.Sprache.
            switch (sprache)
            {
                // Same mapping as the BezeichnungGlobal setter, only listed in another order: both
                // English variants write BezeichnungEnglisch.
                case MyGlobal.eSprache.englisch:
                case MyGlobal.eSprache.englischUS: BezeichnungEnglisch = bezeichnung; break;
                case MyGlobal.eSprache.deutsch: BezeichnungDeutsch = bezeichnung; break;
                case MyGlobal.eSprache.niederlaendisch: BezeichnungNiederlaendisch = bezeichnung; break;
                case MyGlobal.eSprache.franzoesisch: BezeichnungFranzoesisch = bezeichnung; break;
                case MyGlobal.eSprache.italienisch: BezeichnungItalienisch = bezeichnung; break;
                case MyGlobal.eSprache.polnisch: BezeichnungPolnisch = bezeichnung; break;
                case MyGlobal.eSprache.tuerkisch: BezeichnungTuerkisch = bezeichnung; break;
                case MyGlobal.eSprache.rumaenisch: BezeichnungRumaenisch = bezeichnung; break;
                case MyGlobal.eSprache.bulgarisch: BezeichnungBulgarisch = bezeichnung; break;
                case MyGlobal.eSprache.spanisch: BezeichnungSpanisch = bezeichnung; break;
                case MyGlobal.eSprache.portugiesisch: BezeichnungPortugiesisch = bezeichnung; break;
                case MyGlobal.eSprache.ukrainisch: BezeichnungUkrainisch = bezeichnung; break;
                case MyGlobal.eSprache.schwedisch: BezeichnungSchwedisch = bezeichnung; break;
                case MyGlobal.eSprache.finnisch: BezeichnungFinnisch = bezeichnung; break;
                case MyGlobal.eSprache.katalanisch: BezeichnungKatalanisch = bezeichnung; break;
                case MyGlobal.eSprache.kroatisch: BezeichnungKroatisch = bezeichnung; break;
                case MyGlobal.eSprache.tschechisch: BezeichnungTschechisch = bezeichnung; break;
                case MyGlobal.eSprache.daenisch: BezeichnungDaenisch = bezeichnung; break;
                case MyGlobal.eSprache.ungarisch: BezeichnungUngarisch = bezeichnung; break;
                case MyGlobal.eSprache.norwegisch: BezeichnungNorwegisch = bezeichnung; break;
                // An unlisted language, such as standard, writes the German name.
                default: BezeichnungDeutsch = bezeichnung; break;
            }
        }

        /// <summary>
        /// True when no language has a name.
        /// </summary>
        public bool IsEmpty()
        {
            // Joins all twenty names and tests the result, so one name with visible text makes the
            // record non-empty. For example, only BezeichnungEnglisch set to " " still gives true,
            // because whitespace alone counts as empty.
            return string.IsNullOrWhiteSpace(BezeichnungDeutsch + BezeichnungNiederlaendisch + BezeichnungEnglisch + BezeichnungFranzoesisch + BezeichnungItalienisch + BezeichnungPolnisch + BezeichnungTuerkisch + BezeichnungRumaenisch + BezeichnungBulgarisch + BezeichnungSpanisch + BezeichnungPortugiesisch + BezeichnungUkrainisch + BezeichnungSchwedisch + BezeichnungFinnisch + BezeichnungKatalanisch + BezeichnungKroatisch + BezeichnungTschechisch + BezeichnungDaenisch + BezeichnungUngarisch + BezeichnungNorwegisch);
        }
    }
}
