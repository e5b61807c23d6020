using System;
using System.Text;

namespace drateTro.Global
{
    /// <summary>
    /// The full text of an exception for messages and error reports: type, message and stack trace
    /// of the exception and of each inner exception.
    /// </summary>
    public static class MyExceptionExtension
    {
        public static string GetString(this Exception exception)
        {
            var text = new StringBuilder();
            for (var e = exception; e != null; e = e.InnerException)
            {
                if (text.Length > 0)
                {
                    text.AppendLine("---");
                }
                text.AppendLine(e.GetType().FullName + ": " + e.Message);
                text.AppendLine(e.StackTrace);
            }
            return text.ToString();
        }
    }
}
