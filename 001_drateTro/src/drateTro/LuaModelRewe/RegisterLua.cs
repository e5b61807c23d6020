/*
 * Returns the embedded Lua language-definition resource as a stream, or null if no resource has
 * that exact manifest name.
 */
namespace drateTro.LuaModelRewe
{
	using System.IO;
	using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Utils;
	using System.Windows;

    public class RegisterLua
    {
        public static Stream GetLanguageDefinition()
        {
            string res = "drateTro.LuaLanguage.Lua.langdef";
            return typeof(RegisterLua).Assembly.GetManifestResourceStream(res);
        }
    }
}
