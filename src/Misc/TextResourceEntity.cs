/*
 * Holds the text-id-to-string map for one function group built by TextResourceManager.Init. It
 * keeps the dictionary instance it was given, and GetTextById throws KeyNotFoundException for an
 * unknown id.
 */
using System.Collections.Generic;

namespace PriveTor.App.WebPageClipper.Misc
{
    /// <summary>
    /// テキストリソースの定義情報。
    /// </summary>
    public class TextResourceEntity
    {
        private Dictionary<string, string> _textResourceDictionary;

        public TextResourceEntity(Dictionary<string, string> textResourceDictionary)
        {
            this._textResourceDictionary = textResourceDictionary;
        }

        //Idに対応するメッセージ本文を返す
        public string GetTextById(string id)
        {
            return _textResourceDictionary[id];
        }
    }
}
