/*
 * Helpers that read child elements and attributes from a LINQ to XML tree and return a default
 * instead of throwing when a node is missing or its text will not parse. The defaults are
 * DateTime.MinValue for dates, an empty string for text and 0 for integers, so callers can fill
 * records without null checks.
 */
using System;
using System.Xml.Linq;

namespace drateTro.FibuImportModel.QuaroVio

{
    public static class MyXmlExtension
    {
        public static DateTime GetElementDate (this XElement parentElement, string nameElement)
        {
            // MinValue is what the caller gets when the element is missing.
            DateTime result = DateTime.MinValue;
            string value = (string)parentElement.Element(nameElement);
            if (value == null)
                return result;
            else
            {
                // Only the exact year-month-day form with dashes is accepted, so a value with a
                // time part fails. On failure TryParseExact sets result to MinValue, the same
                // value a missing element gives.
                DateTime.TryParseExact(value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
                return result;
            }
        }
        public static string GetElementString (this XElement parentElement, string nameElement)
        {
            string value = (string)parentElement.Element(nameElement);
            // An element that is present but empty returns its empty text, so an empty element and
            // a missing one look the same to the caller.
            return value == null ? "" : value;
        }

        public static int GetElementAttributeInt(this XElement parentElement, string nameElement, string nameAttribute)
        {
            int valueNumeric = 0;
            XElement element = parentElement.Element(nameElement);
            if (element == null)
                return 0;
            else
            {
                string value = (string)element.Attribute(nameAttribute);
                if (value == null)
                    return 0;
                else
                {
                    // The parse uses the current culture. Text that is not a whole number, such as
                    // "12a", leaves valueNumeric at 0, so bad input and a real zero give the same
                    // result.
                    int.TryParse(value, out valueNumeric);
                    return valueNumeric;
                }
            }
        }
        public static string GetElementElementString(this XElement parentElement, string nameElement1, string nameElement2)
        {
            // The second name is looked up only under the first element found, and a missing
            // element at either level gives an empty string.
            XElement element1 = parentElement.Element(nameElement1);
            if (element1 == null)
                return "";
            else
            {
                string value = (string)element1.Element(nameElement2);
                return value == null ? "" : value;
            }
        }
    }
}
