// Stand-in for the browser engine (see WebBrowser.cs): the document tree. HTML is parsed plainly
// into elements (tag, attributes) and text; there is no layout, style or rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Node : INode
    {
        internal readonly List<Node> Nodes = new List<Node>();
        internal Node ParentNode;
        internal Document OwnerDocument;
        private readonly NodeType _type;

        public Node(Document owner, NodeType type, string value)
        {
            OwnerDocument = owner;
            _type = type;
            Value = value;
        }

        public NodeType Type { get { return _type; } }
        public string Value { get; set; }
        public IDocument Owner { get { return OwnerDocument; } }

        public IAttributeCollection Attributes { get { throw new NotSupportedException(); } }
        public INodeList ChildNodes { get { throw new NotSupportedException(); } }
        public INode FirstChild { get { throw new NotSupportedException(); } }
        public INode LastChild { get { throw new NotSupportedException(); } }
        public string LocalName { get { throw new NotSupportedException(); } }
        public INode Next { get { throw new NotSupportedException(); } }
        public INode Parent { get { throw new NotSupportedException(); } }
        public INode Previous { get { throw new NotSupportedException(); } }
        public IntPtr AccessibleObject { get { throw new NotSupportedException(); } }

        /// <summary>
        /// Only MouseMove is ever raised here, through RaiseMouseMove; a browser engine also raises
        /// the others for clicks, keys and focus changes.
        /// </summary>
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;

        internal void RaiseMouseMove()
        {
            MouseMove?.Invoke(this, new NodeEventArgs(this));
        }

        public INode AppendChild(INode child)
        {
            var node = (Node)child;
            node.ParentNode = this;
            Nodes.Add(node);
            // A script added to the document runs at once, as in a browser.
            var element = node as Element;
            if (element != null && element.Tag == "script" && OwnerDocument != null)
                OwnerDocument.Evaluate(element.ScriptText);
            return child;
        }

        public INode InsertBefore(INode newChild, INode refChild) { throw new NotSupportedException(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw new NotSupportedException(); }
        public INode RemoveChild(INode child) { throw new NotSupportedException(); }
        public void FireEvent(string eventName) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }

        /// <summary>Every element below this node, in document order.</summary>
        internal IEnumerable<Element> Descendants()
        {
            foreach (var element in Nodes.OfType<Element>())
            {
                yield return element;
                foreach (var d in element.Descendants())
                    yield return d;
            }
        }

        internal ElementCollection ElementsByTagName(string tag)
        {
            return new ElementCollection(Descendants().Where(e => tag == "*" || string.Equals(e.Tag, tag, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>The text below this node, without the text of scripts and styles.</summary>
        internal string Text()
        {
            var sb = new StringBuilder();
            foreach (var node in Nodes)
            {
                var element = node as Element;
                if (element == null)
                    sb.Append(node.Value);
                else if (element.Tag != "script" && element.Tag != "style")
                    sb.Append(element.Text());
            }
            return sb.ToString();
        }
    }

    internal class Element : Node, IElement
    {
        internal readonly string Tag;
        internal readonly Dictionary<string, string> Attrs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Element(Document owner, string tag) : base(owner, NodeType.Element, null)
        {
            Tag = tag.ToLowerInvariant();
        }

        internal string ScriptText
        {
            get
            {
                string text;
                return Attrs.TryGetValue("text", out text) ? text : string.Concat(Nodes.Select(n => n.Value));
            }
        }

        public IElementCollection All { get { return new ElementCollection(Descendants()); } }
        public string InnerText
        {
            get { return Text(); }
            set { throw new NotSupportedException(); }
        }

        // The root element holds the page's scroll position; the body reports none of its own.
        public int ScrollLeft
        {
            get { return Tag == "html" ? OwnerDocument.Browser.ScrollOf(true) : 0; }
            set { throw new NotSupportedException(); }
        }
        public int ScrollTop
        {
            get { return Tag == "html" ? OwnerDocument.Browser.ScrollOf(false) : 0; }
            set { throw new NotSupportedException(); }
        }

        public void SetAttribute(string name, string value)
        {
            Attrs[name] = value;
        }

        public IElement AppendChild(IElement child)
        {
            return (IElement)AppendChild((INode)child);
        }

        public IElementCollection Children { get { throw new NotSupportedException(); } }
        public int ClientWidth { get { throw new NotSupportedException(); } }
        public int ClientHeight { get { throw new NotSupportedException(); } }
        public int ScrollHeight { get { throw new NotSupportedException(); } }
        public int ScrollWidth { get { throw new NotSupportedException(); } }
        public int OffsetHeight { get { throw new NotSupportedException(); } }
        public int OffsetWidth { get { throw new NotSupportedException(); } }
        public int OffsetLeft { get { throw new NotSupportedException(); } }
        public int OffsetTop { get { throw new NotSupportedException(); } }
        public IElement OffsetParent { get { throw new NotSupportedException(); } }
        public string InnerHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string OuterText { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string OuterHTML { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Style { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public int TabIndex { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string TagName { get { throw new NotSupportedException(); } }
        public bool Disabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public Stream ContentStream { get { throw new NotSupportedException(); } }
        public void Blur() { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public bool HasAttribute(string name) { throw new NotSupportedException(); }
        public string GetAttribute(string name) { throw new NotSupportedException(); }
        public IElementCollection GetElementsByTagName(string id) { throw new NotSupportedException(); }
        public void ScrollIntoView(bool alignWithTop) { throw new NotSupportedException(); }
    }

    internal class ElementCollection : ArrayList, IElementCollection
    {
        public ElementCollection(IEnumerable<Element> elements)
        {
            foreach (var element in elements)
                Add(element);
        }

        IElement IElementCollection.this[int index]
        {
            get { return (IElement)this[index]; }
            set { this[index] = value; }
        }

        INode INodeList.this[int index]
        {
            get { return (INode)this[index]; }
            set { this[index] = value; }
        }
    }

    internal class Document : Node, IDocument
    {
        private static readonly HashSet<string> VoidTags = new HashSet<string> { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "track", "wbr" };
        private static readonly Regex TokenRegex = new Regex(
            @"<!--.*?-->|<![^>]*>|<(/?)([a-zA-Z][\w:-]*)((?:\s+[^\s=/>]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*/?>|[^<]+|<",
            RegexOptions.Singleline);
        private static readonly Regex AttributeRegex = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

        internal readonly WebBrowser Browser;
        private readonly string _url;
        private readonly Element _root;
        private Script _script;

        public Document(WebBrowser browser, string url, string html) : base(null, NodeType.Document, null)
        {
            Browser = browser;
            OwnerDocument = this;
            _url = url;
            _root = new Element(this, "html");
            var parsed = new Element(this, "#fragment");
            Parse(parsed, html);

            // Every document has html, head and body, whatever the source held.
            var html_ = parsed.Nodes.OfType<Element>().FirstOrDefault(e => e.Tag == "html") ?? parsed;
            var head = html_.Nodes.OfType<Element>().FirstOrDefault(e => e.Tag == "head") ?? new Element(this, "head");
            var body = html_.Nodes.OfType<Element>().FirstOrDefault(e => e.Tag == "body");
            if (body == null)
            {
                body = new Element(this, "body");
                foreach (var node in html_.Nodes.Where(n => n != head))
                    Adopt(body, node);
            }
            Adopt(_root, head);
            Adopt(_root, body);
            Adopt(this, _root);
        }

        private static void Adopt(Node parent, Node child)
        {
            child.ParentNode = parent;
            parent.Nodes.Add(child);
        }

        public string Url { get { return _url; } }
        public IElement DocumentElement { get { return _root; } }
        public IElement Body { get { return (IElement)_root.Nodes[1]; } }

        public string Title
        {
            get
            {
                var title = Descendants().FirstOrDefault(e => e.Tag == "title");
                // Only the ends are trimmed here; a browser's document.title also collapses runs
                // of whitespace inside the title.
                return title == null ? string.Empty : title.Text().Trim();
            }
            set
            {
                var title = Descendants().FirstOrDefault(e => e.Tag == "title");
                if (title == null)
                {
                    title = new Element(this, "title");
                    Adopt(_root.Nodes[0], title);
                }
                title.Nodes.Clear();
                Adopt(title, new Node(this, NodeType.Text, value));
            }
        }

        public IElement CreateElement(string tagName)
        {
            return new Element(this, tagName);
        }

        public IElementCollection GetElementsByTagName(string id)
        {
            return ElementsByTagName(id);
        }

        /// <summary>Adds the written HTML at the end of the body.</summary>
        public void Write(string text)
        {
            // In a browser, a write made while the page is being parsed lands right after the
            // running script; here it always goes to the end of the body.
            Parse((Element)Body, text);
        }

        public string InvokeScript(string script)
        {
            return Evaluate(script);
        }

        internal string Evaluate(string script)
        {
            if (_script == null)
                _script = new Script(this);
            return _script.Evaluate(script);
        }

        /// <summary>Runs the page's own script blocks in document order; one that fails is passed over.</summary>
        internal void RunPageScripts()
        {
            // Scripts with a src attribute are never fetched or run here, while a browser engine
            // loads and runs them. All inline scripts also run only after the whole tree is built,
            // not as the parser reaches them.
            foreach (var script in Descendants().Where(e => e.Tag == "script" && !e.Attrs.ContainsKey("src")).ToList())
            {
                try
                {
                    Evaluate(script.ScriptText);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Tags are matched by pattern, with no implied end tags: a second &lt;p&gt; nests inside
        /// the first one if that is still open, where an HTML parser would close the first one.
        /// </summary>
        private void Parse(Element container, string html)
        {
            var open = new Stack<Element>();
            open.Push(container);
            int pos = 0;
            while (pos < html.Length)
            {
                var m = TokenRegex.Match(html, pos);
                pos = m.Index + m.Length;
                if (!m.Groups[2].Success)
                {
                    // Comments and <! declarations are left out of the tree; a browser keeps
                    // comments as comment nodes.
                    if (!m.Value.StartsWith("<!"))
                        Adopt(open.Peek(), new Node(this, NodeType.Text, WebUtility.HtmlDecode(m.Value)));
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                if (m.Groups[1].Value == "/")
                {
                    if (open.Any(e => e.Tag == tag))
                        while (open.Pop().Tag != tag) { }
                    if (open.Count == 0)
                        open.Push(container);
                    continue;
                }
                var element = new Element(this, tag);
                foreach (Match a in AttributeRegex.Matches(m.Groups[3].Value))
                    element.Attrs[a.Groups[1].Value] = WebUtility.HtmlDecode(a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value);
                Adopt(open.Peek(), element);
                if (tag == "script" || tag == "style")
                {
                    // Their content is raw text up to the closing tag.
                    int end = html.IndexOf("</" + tag, pos, StringComparison.OrdinalIgnoreCase);
                    if (end < 0)
                        end = html.Length;
                    Adopt(element, new Node(this, NodeType.Text, html.Substring(pos, end - pos)));
                    int close = html.IndexOf('>', end);
                    pos = close < 0 ? html.Length : close + 1;
                }
                else if (!VoidTags.Contains(tag) && !m.Value.EndsWith("/>"))
                {
                    open.Push(element);
                }
            }
        }

        public IElement Active { get { throw new NotSupportedException(); } }
        public string ActiveLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Anchors { get { throw new NotSupportedException(); } }
        public IElementCollection Applets { get { throw new NotSupportedException(); } }
        public string Background { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string BackColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Charset { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public string Cookie { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IDocumentType DocType { get { throw new NotSupportedException(); } }
        public string Domain { get { throw new NotSupportedException(); } }
        public string ForeColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Forms { get { throw new NotSupportedException(); } }
        public IElementCollection Images { get { throw new NotSupportedException(); } }
        public IDOMImplementation Implementation { get { throw new NotSupportedException(); } }
        public string LinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IElementCollection Links { get { throw new NotSupportedException(); } }
        public IStylesheetList Stylesheets { get { throw new NotSupportedException(); } }
        public string VisitedLinkColor { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IWindow Window { get { throw new NotSupportedException(); } }
        public event EventHandler LoadStopped;
        public IAttribute CreateAttribute(string name) { throw new NotSupportedException(); }
        public IElement GetElementById(string id) { throw new NotSupportedException(); }
        public IElement GetElement(int x, int y) { throw new NotSupportedException(); }
    }
}
