// Stand-in for the browser engine (see WebBrowser.cs): page scripts run with Jint. A page sees
// document.title, document.write, navigator.userAgent and window.scrollTo.
using Jint;

namespace Mono.WebKit
{
    internal class Script
    {
        private const string Prelude = @"
var window = this;
var document = {
    get title() { return __host.GetTitle(); },
    set title(value) { __host.SetTitle(String(value)); },
    write: function () { __host.Write(Array.prototype.join.call(arguments, '')); }
};
var navigator = { userAgent: __host.UserAgent };
function scrollTo(x, y) { __host.ScrollTo(x | 0, y | 0); }
";

        private readonly Engine _engine = new Engine();

        public Script(Document document)
        {
            _engine.SetValue("__host", new Host(document));
            _engine.Execute(Prelude);
        }

        /// <summary>Runs the script; its value as text, or null when it has none.</summary>
        public string Evaluate(string script)
        {
            var value = _engine.Evaluate(script);
            return value.IsUndefined() || value.IsNull() ? null : value.ToString();
        }

        public class Host
        {
            private readonly Document _document;

            public Host(Document document)
            {
                _document = document;
            }

            public string UserAgent { get { return WebBrowser.UserAgent; } }
            public string GetTitle() { return _document.Title; }
            public void SetTitle(string title) { _document.Title = title; }
            public void Write(string text) { _document.Write(text); }
            public void ScrollTo(int x, int y) { _document.Browser.Window.ScrollTo(x, y); }
        }
    }
}
