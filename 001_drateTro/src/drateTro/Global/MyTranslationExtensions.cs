namespace drateTro.Global
{
    /// <summary>
    /// "key".GetTranslation() as a shorthand for MyGlobal.GetTranslation(key).
    /// </summary>
    public static class MyTranslationExtensions
    {
        public static string GetTranslation(this string key)
        {
            return MyGlobal.GetTranslation(key);
        }
    }
}
