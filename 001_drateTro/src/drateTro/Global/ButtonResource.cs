using System;
using System.Windows;
using System.Windows.Markup;

namespace drateTro.Global
{
    /// <summary>
    /// Gives the application resource of the given key as button content, e.g. {iLang:ButtonResource Key}.
    /// </summary>
    public class ButtonResource : MarkupExtension
    {
        public ButtonResource(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return Application.Current?.TryFindResource(Key);
        }
    }
}
