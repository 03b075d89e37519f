/*
 * Reads an optional XML element's text, returning the given default when the element is null.
 */
using System.Xml.Linq;

namespace PriveTor.App.WebPageClipper.Extentions
{
    public static class XElementExtentions
    {
        public static string ValueOrDefault(this XElement elem, string defaultValue)
        {
            return elem != null ? elem.Value : defaultValue;
        }
    }
}
