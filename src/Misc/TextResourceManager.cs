/*
 * Loads display strings for one language from an XML file embedded in the assembly. Init must run
 * before GetDefineByFunction or CommonDefine, which only index the map it builds. It checks the
 * requested culture against the supported codes, then builds one TextResourceEntity per Defines
 * element, keyed by that element's function attribute.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace PriveTor.App.WebPageClipper.Misc
{
    public class TextResourceManager
    {
        /// <summary>
        /// Replaced wholesale on each Init call. It is null until the first call.
        /// </summary>
        private static Dictionary<string, TextResourceEntity> _textResourceEntitydic;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cultureName"></param>
        public static void Init(string cultureName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string content = null;
            using (var stream = assembly.GetManifestResourceStream("PriveTor.App.WebPageClipper.Resources.TextResource.xml"))
            using (var reader = new StreamReader(stream))
            {
                content = reader.ReadToEnd();
            }

            var xdoc = XDocument.Parse(content);
            var rootEle = xdoc.Element("TextResource");

            var supportElement = rootEle.Element("SupportLanguageCodes");
            // An unsupported culture, for example "fr-FR" when only other codes are listed, is
            // replaced by the code in the default attribute.
            if (!supportElement.Elements("Code").Select(e => e.Value).ToArray().Contains(cultureName))
            {
                cultureName = supportElement.Attribute("default").Value;
            }

            _textResourceEntitydic = new Dictionary<string, TextResourceEntity>();

            //定義ごとにTextResourceEntityを作ってDictionaryへ追加
            foreach (var defineElement in rootEle.Elements("Defines"))
            {
                var dic = new Dictionary<string, string>();
                foreach (var textElement in defineElement.Elements("Text"))
                {
                    // Picks the Value whose comma-separated lang list contains the culture
                    // exactly; for example, lang="en-US,en-GB" matches "en-GB". Single throws on
                    // zero or several matches, and the literal backslash-r-backslash-n text
                    // becomes a real newline.
                    dic.Add(textElement.Attribute("id").Value,
                        textElement.Elements("Value").Where(
                        e => e.Attribute("lang").Value.Split(',').Contains(cultureName)).Single().Value.Replace(@"\r\n", System.Environment.NewLine));
                }

                // Dictionary.Add throws on a repeated function name, as it does on a repeated text
                // id above.
                _textResourceEntitydic.Add(
                    defineElement.Attribute("function").Value, new TextResourceEntity(dic));
            }
        }

        /// <summary>
        /// function属性を指定すると、それに相当するTextResourceEntityが返される。
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public static TextResourceEntity GetDefineByFunction(string function)
        {
            return _textResourceEntitydic[function];
        }

        /// <summary>
        /// 共通定義情報を参照するためのプロパティ
        /// </summary>
        public static TextResourceEntity CommonDefine
        {
            get
            {
                return _textResourceEntitydic["Common"];
            }
        }
    }
}
