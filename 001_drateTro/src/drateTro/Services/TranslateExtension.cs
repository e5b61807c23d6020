using drateTro.Global;
using System;
using System.Windows.Markup;

namespace drateTro.Services
{
    /// <summary>
    /// Gives the translation of a key in XAML, e.g. {myServices:TranslateExtension [KEY]}.
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class TranslateExtension : MarkupExtension
    {
        public TranslateExtension()
        {
        }

        public TranslateExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return MyGlobal.GetTranslation(Key);
        }
    }
}
