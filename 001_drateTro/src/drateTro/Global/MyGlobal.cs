/*
 * Holds the application-wide language and culture state in a singleton created on first access.
 * Setting Sprache updates the portable MyGlobal and the current thread's culture and UI culture.
 * It also reorders the WPF merged resource dictionaries so the matching translation file takes
 * precedence. The culture getters share one lock-guarded cache of CultureInfo objects, which also
 * holds euro variants of cultures whose currency symbol is not the euro.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Globalization;
using System.Windows;
using zendedor;
using privoRo.Excel;
using System.Net.NetworkInformation;
using PortableGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Global
{
    public class MyGlobal
    {
        private PortableGlobal.eSprache _sprache;
        private static MyGlobal _instance;
        private bool _isLoggingActive;
        private readonly CultureInfo _cultureInfoEnIE;

        /// <summary>
        /// Cache keyed by culture name; cloned euro cultures are stored under the name plus "-EUR".
        /// All access goes through a lock on this dictionary.
        /// </summary>
        private readonly Dictionary<string, CultureInfo> _dictCultureInfo = new Dictionary<string, CultureInfo>();
        private MyGlobal()
        {
            _cultureInfoEnIE = new CultureInfo("en-IE");
            _isLoggingActive = false;
            // Logging is on only when a file with this name exists in the current working
            // directory when the singleton is created; later changes to the file are not noticed.
            _isLoggingActive = File.Exists("bridalor.debug");
        }
        public static MyGlobal Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MyGlobal();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Registers license keys for the spreadsheet, document and email helpers, the barcode
        /// reader, barcode writer and TWAIN components, and GdPicture.
        /// </summary>
        public static void InitLicences()
        {
            MySpreadsheetExtensions.InitGemBox();
            MyDocumentExtension.InitGemBox();
            MyEmailExtensions.InitGemBox();
            Licenses.RegisterVintasoftBarcodeReaderLicence("Sample Vendor Ltd", "licensing@vendor.example", "<VINTASOFT_BARCODE_READER_LICENSE_KEY>");
            Licenses.RegisterVintasoftBarcodeWriterLicence("Sample Vendor Ltd", "licensing@vendor.example", "<VINTASOFT_BARCODE_WRITER_LICENSE_KEY>");
            Licenses.RegisterVintasoftTwainLicence("Sample Vendor Ltd", "licensing@vendor.example", "<VINTASOFT_TWAIN_LICENSE_KEY>");
            Licenses.RegisterGdPicture14("<GDPICTURE_LICENSE_KEY>");
        }

        /// <summary>
        /// englisch and englischUS share en-US, and englischIE and englischGB share en-IE.
        /// Languages missing from this table fall back to de-DE in GetCultureName.
        /// </summary>
        private static readonly Dictionary<PortableGlobal.eSprache, string> _dictCultureName = new Dictionary<PortableGlobal.eSprache, string>()
        {
            { PortableGlobal.eSprache.deutsch, "de-DE" },
            { PortableGlobal.eSprache.englisch, "en-US" },
            { PortableGlobal.eSprache.englischUS, "en-US" },
            { PortableGlobal.eSprache.englischIE, "en-IE" },
            { PortableGlobal.eSprache.englischGB, "en-IE" },
            { PortableGlobal.eSprache.niederlaendisch, "nl-NL" },
            { PortableGlobal.eSprache.franzoesisch, "fr-FR" },
            { PortableGlobal.eSprache.italienisch, "it-IT" },
            { PortableGlobal.eSprache.polnisch, "pl-PL" },
            { PortableGlobal.eSprache.tuerkisch, "tr-TR" },
            { PortableGlobal.eSprache.rumaenisch, "ro-RO" },
            { PortableGlobal.eSprache.bulgarisch, "bg-BG" },
            { PortableGlobal.eSprache.spanisch, "es-ES" },
            { PortableGlobal.eSprache.portugiesisch, "pt-PT" },
            { PortableGlobal.eSprache.ukrainisch, "uk-UA" },
            { PortableGlobal.eSprache.schwedisch, "sv-SE" },
            { PortableGlobal.eSprache.finnisch, "fi-FI" },
            { PortableGlobal.eSprache.katalanisch, "ca-ES" },
            { PortableGlobal.eSprache.kroatisch, "hr-HR" },
            { PortableGlobal.eSprache.tschechisch, "cs-CZ" },
            { PortableGlobal.eSprache.daenisch, "da-DK" },
            { PortableGlobal.eSprache.ungarisch, "hu-HU" },
            { PortableGlobal.eSprache.norwegisch, "nb-NO" }
        };


        public static string GetCultureName(PortableGlobal.eSprache sprache)
        {
            if (!_dictCultureName.TryGetValue(sprache, out string cultureName))
                return "de-DE";

            return cultureName;
        }

        private static CultureInfo GetCultureInfo(PortableGlobal.eSprache sprache)
        {
            var cultureName = GetCultureName(sprache);

            // The lock makes concurrent first requests for the same culture add it only once, so
            // each name maps to one shared instance.
            lock (Instance._dictCultureInfo)
            {
                if (!Instance._dictCultureInfo.TryGetValue(cultureName, out CultureInfo cultureInfo))
                {
                    cultureInfo = new CultureInfo(cultureName);
                    Instance._dictCultureInfo.Add(cultureName, cultureInfo);
                }
                return cultureInfo;
            }
        }

        private static CultureInfo GetCultureInfoEuro(PortableGlobal.eSprache sprache)
        {
            CultureInfo culture = GetCultureInfo(sprache);
            // Cultures that already use the euro sign are returned as they are; for example, de-DE
            // comes back unchanged.
            if (culture.NumberFormat.CurrencySymbol == "€")
            {
                return culture;
            }

            // Otherwise a clone with only the currency symbol replaced is cached. For englischUS,
            // the "$" of en-US becomes "€" under the key "en-US-EUR", and the shared en-US
            // instance is never changed.
            var cultureName = culture.Name + "-EUR";
            lock (Instance._dictCultureInfo)
            {
                if (!Instance._dictCultureInfo.TryGetValue(cultureName, out CultureInfo cultureInfoEuro))
                {
                    cultureInfoEuro = (CultureInfo)culture.Clone();
                    cultureInfoEuro.NumberFormat.CurrencySymbol = "€";
                    Instance._dictCultureInfo.Add(cultureName, cultureInfoEuro);
                }
                return cultureInfoEuro;
            }
        }

        public static PortableGlobal.eSprache Sprache
        {
            get { return Instance._sprache; }
            set
            {
                Instance._sprache = value;
                PortableGlobal.Sprache = value;

                CultureInfo culturInfo;
                switch (value)
                {
                    // Both map to en-IE but use the instance created in the constructor rather
                    // than the cached one.
                    case PortableGlobal.eSprache.englischIE:
                    case PortableGlobal.eSprache.englischGB:
                    culturInfo = Instance._cultureInfoEnIE;
                    break;

                    default:
                    culturInfo = GetCultureInfo(value);
                    break;
                }
                Thread.CurrentThread.CurrentCulture = culturInfo;
                Thread.CurrentThread.CurrentUICulture = culturInfo;

                // _instance is non-null here because the first line of the setter already went
                // through Instance.
                _instance.ChangeLanguage();
            }
        }

        public static PortableGlobal.eSprache SpracheUI
        {
            get
            {
                // Maps by two-letter language code only, so en-GB gives englisch, not englischGB.
                // Any language not listed, including the invariant culture, gives deutsch.
                return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLower() switch
                {
                    "de" => PortableGlobal.eSprache.deutsch,
                    "en" => PortableGlobal.eSprache.englisch,
                    "fr" => PortableGlobal.eSprache.franzoesisch,
                    "it" => PortableGlobal.eSprache.italienisch,
                    "nl" => PortableGlobal.eSprache.niederlaendisch,
                    "pl" => PortableGlobal.eSprache.polnisch,
                    "tr" => PortableGlobal.eSprache.tuerkisch,
                    "ro" => PortableGlobal.eSprache.rumaenisch,
                    "bg" => PortableGlobal.eSprache.bulgarisch,
                    "es" => PortableGlobal.eSprache.spanisch,
                    "pt" => PortableGlobal.eSprache.portugiesisch,
                    "uk" => PortableGlobal.eSprache.ukrainisch,
                    "sv" => PortableGlobal.eSprache.schwedisch,
                    "fi" => PortableGlobal.eSprache.finnisch,
                    "ca" => PortableGlobal.eSprache.katalanisch,
                    "hr" => PortableGlobal.eSprache.kroatisch,
                    "cs" => PortableGlobal.eSprache.tschechisch,
                    "da" => PortableGlobal.eSprache.daenisch,
                    "hu" => PortableGlobal.eSprache.ungarisch,
                    "nn" or "no" or "nb" => PortableGlobal.eSprache.norwegisch,
                    _ => PortableGlobal.eSprache.deutsch,
                };
            }
        }

        public static string GetTranslation(string key)
        {
            // This key always yields an empty string, with no resource lookup.
            if (key == "Combobox-Empty")
                return "";

            // Returns "" when there is no running Application, when the key isn't found, or when
            // the resource is not a string.
            return Application.Current?.TryFindResource(key) as string ?? "";
        }

        /// <summary>
        /// Works only on dictionaries that are already merged into the application resources; it
        /// never loads a file. Removing and re-adding a dictionary moves it to the end, and WPF
        /// resolves keys from the last merged dictionary first.
        /// </summary>
        private void ChangeLanguage()
        {
            var cultureName = GetCultureName(Sprache);
            var dictionaries = new List<ResourceDictionary>();
            foreach (var item in Application.Current.Resources.MergedDictionaries)
            {
                dictionaries.Add(item);
            }

            ResourceDictionary dictionary = dictionaries.FirstOrDefault(d => d.Source?.OriginalString == "Cultures/CultResource.xaml");
            if (dictionary != null)
            {
                // The base file moves to the end first, so the culture file moved after it
                // overrides the base file's keys.
                Application.Current.Resources.MergedDictionaries.Remove(dictionary);
                Application.Current.Resources.MergedDictionaries.Add(dictionary);
            }

            // dann nach der landesspez CultResource.xx suchen
            string requestedCulture = $"Cultures/CultResource.{cultureName}.xaml";
            dictionary = dictionaries.FirstOrDefault(d => d.Source?.OriginalString == requestedCulture);
            // If there is no culture file for this language, the base file is moved to the end
            // again and its keys stay in effect.
            if (dictionary == null)
            {
                // Ansonsten bleibt die engl. xaml Datei
                requestedCulture = "Cultures/CultResource.xaml";
                dictionary = dictionaries.FirstOrDefault(d => d.Source?.OriginalString == requestedCulture);
            }

            if (dictionary != null)
            {
                Application.Current.Resources.MergedDictionaries.Remove(dictionary);
                Application.Current.Resources.MergedDictionaries.Add(dictionary);
            }
        }

        public static CultureInfo MyCultureInfo
        {
            get
            {
                return GetCultureInfo(Instance._sprache);
            }
        }

        public static CultureInfo MyCultureInfoCurrency
        {
            get
            {
                // englischIE and englischGB keep en-IE with its own currency; every other language
                // gets the euro currency symbol through GetCultureInfoEuro.
                switch (Instance._sprache)
                {
                    case PortableGlobal.eSprache.englischIE:
                    case PortableGlobal.eSprache.englischGB:
                    return Instance._cultureInfoEnIE;
                    default:
                    return GetCultureInfoEuro(Instance._sprache);
                }
            }
        }

        public static CultureInfo CloneCultureInfo
        {
            get
            {
                // Creates a new, uncached CultureInfo on every call, so callers may modify it
                // without touching the shared instances.
                return new CultureInfo(GetCultureName(Instance._sprache));
            }
        }

        public static System.Windows.Markup.XmlLanguage MyLanguageCurrency
        {
            get
            {
                switch (Instance._sprache)
                {
                    case PortableGlobal.eSprache.englischIE:
                    case PortableGlobal.eSprache.englischGB:
                    return System.Windows.Markup.XmlLanguage.GetLanguage("en-IE");
                    default:
                    var cultureName = GetCultureName(Instance._sprache);
                    // Cultures whose currency is not the euro fall back to de-DE; for example,
                    // englischUS gives de-DE. Euro cultures such as fr-FR keep their own name.
                    return System.Windows.Markup.XmlLanguage.GetLanguage(GetCultureInfo(Instance._sprache).NumberFormat.CurrencySymbol == "€" ? cultureName : "de-DE");
                }
            }
        }

        public static bool IsIntranet
        {
            get
            {
                // Only one fixed Windows domain name, compared after lowering, can count as
                // intranet; every other domain returns false without any network access.
                if (Environment.UserDomainName.ToLower() != "example-office")
                    return false;

                Ping ping = new Ping();
                // Each call loads the settings and sends a synchronous ping to the configured
                // address. An unreachable host returns false, while an address that can't be
                // resolved makes Send throw a PingException.
                return ping.Send(MySettings.Load().IntranetAdresse).Status == IPStatus.Success;
            }
        }

        public static bool IsLoggingActive { get { return Instance._isLoggingActive; } }

        /// <summary>
        /// Help areas whose tooltips are shared by all windows of the area.
        /// </summary>
        public enum HelpCategory
        {
            LohnMonatsdaten
        }

    }
}
