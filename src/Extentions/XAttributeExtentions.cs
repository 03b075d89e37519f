/*
 * Reads an XML attribute's value, or returns the given default (null if omitted) when the
 * attribute is absent.
 */
using System.Xml.Linq;

namespace PriveTor.App.WebPageClipper.Extentions
{
    public static class XAttributeExtentions
    {
        public static string ValueOrDefault(this XAttribute attr, string defaultValue = null)
        {
            return attr != null ? attr.Value : defaultValue;
        }
    }
}
