// Stand-in for the browser engine that Mono's WebBrowser control loads when
// MONO_BROWSER_ENGINE=webkit (Mono.WebKit.WebBrowser in the assembly "mono-webkit").
// It fetches http, https and file pages with WebClient, keeps a history, parses the HTML into a
// plain tree (Dom.cs), runs scripts with Jint (Script.cs), gives the control the keyboard focus when
// the page is pressed, and draws nothing. Members that nothing calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        internal const string UserAgent = "Mozilla/5.0 (X11; Linux x86_64) mono-webkit-stand-in/1.0";

        private Control _control;
        private Document _document;
        private readonly Window _window;
        private readonly Navigation _navigation;
        private Task _queue = Task.FromResult(0);
        private int _generation;

        public WebBrowser()
        {
            _window = new Window(this);
            _navigation = new Navigation(this);
        }

        internal Document CurrentDocument { get { return _document; } }

        internal int ScrollOf(bool horizontal) { return horizontal ? _window.ScrollX : _window.ScrollY; }

        public IWindow Window { get { return _window; } }
        public IDocument Document { get { return _document; } }
        public INavigation Navigation { get { return _navigation; } }
        public bool Initialized { get { throw new NotSupportedException(); } }
        public bool Offline { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        /// <summary>
        /// Width and height are ignored here, as Resize is, because nothing is laid out; a browser
        /// engine sizes its view from them.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            _control = Control.FromHandle(handle);
            _document = new Document(this, "about:blank", string.Empty);
            // Mouse moves over the control are passed on as the document's MouseMove.
            _control.MouseMove += (s, e) => _document.RaiseMouseMove();
            // A press on the page gives the control the keyboard focus, as a browser engine does.
            _control.MouseDown += (s, e) => _control.Focus();
            return true;
        }

        public void Shutdown()
        {
            _generation++;
        }

        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public void Render(byte[] data) { throw new NotSupportedException(); }
        public void Render(string html) { throw new NotSupportedException(); }
        public void Render(string html, string uri, string contentType) { throw new NotSupportedException(); }
        public void ExecuteScript(string script) { throw new NotSupportedException(); }

        #region loading
        /// <summary>
        /// Loads one address after those already asked for: the page is fetched on a pool thread,
        /// then the document is set and the load events are raised on the control's thread.
        /// </summary>
        internal void Enqueue(string url)
        {
            int generation = _generation;
            _queue = _queue.ContinueWith(t =>
            {
                string html = Fetch(url);
                Post(generation, () =>
                {
                    LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, null));
                    _document = new Document(this, url, html);
                    _window.ScrollX = _window.ScrollY = 0;
                    LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                    ProgressChanged?.Invoke(this, new Mono.WebBrowser.ProgressChangedEventArgs(1, 1));
                    _document.RunPageScripts();
                    LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
                });
            });
        }

        /// <summary>
        /// A javascript: address runs in the current document once the loads before it are done.
        /// </summary>
        internal void EnqueueScript(string script)
        {
            int generation = _generation;
            _queue = _queue.ContinueWith(t => Post(generation, () =>
            {
                _document.Evaluate(script);
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(_document.Url));
            }));
        }

        internal void Stop()
        {
            // A fetch already under way is not aborted here. It still downloads, and its result is
            // dropped because Post skips work from an older generation; a browser engine cancels
            // the request.
            _generation++;
        }

        private void Post(int generation, Action action)
        {
            try
            {
                _control.BeginInvoke((MethodInvoker)delegate
                {
                    if (generation == _generation)
                        action();
                });
            }
            catch (InvalidOperationException)
            {
                // The control is gone: nothing to show the page in.
            }
        }

        private static string Fetch(string url)
        {
            if (url == "about:blank")
                return string.Empty;
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.UserAgent] = UserAgent;
                    // The response is always decoded as UTF-8 here, whatever charset the server or
                    // page declares; a browser engine uses the declared one.
                    return Encoding.UTF8.GetString(client.DownloadData(url));
                }
            }
            catch (System.Exception ex)
            {
                return "<html><head><title>" + WebUtility.HtmlEncode(url) + "</title></head><body>"
                    + WebUtility.HtmlEncode(ex.Message) + "</body></html>";
            }
        }
        #endregion
    }

    internal class Navigation : INavigation
    {
        private readonly WebBrowser _browser;
        private readonly List<string> _history = new List<string>();
        private int _index = -1;

        public Navigation(WebBrowser browser)
        {
            _browser = browser;
        }

        public bool CanGoBack { get { return _index > 0; } }
        public bool CanGoForward { get { return _index < _history.Count - 1; } }
        public int HistoryCount { get { throw new NotSupportedException(); } }

        public void Go(string url)
        {
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                _browser.EnqueueScript(Uri.UnescapeDataString(url.Substring("javascript:".Length)));
                return;
            }
            // An address typed without its scheme is taken as http, as a browser does.
            if (!Regex.IsMatch(url, "^(https?|file|about):", RegexOptions.IgnoreCase))
                url = "http://" + url;
            _history.RemoveRange(_index + 1, _history.Count - _index - 1);
            _history.Add(url);
            _index++;
            _browser.Enqueue(url);
        }

        public bool Back()
        {
            if (!CanGoBack)
                return false;
            _browser.Enqueue(_history[--_index]);
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward)
                return false;
            _browser.Enqueue(_history[++_index]);
            return true;
        }

        public void Reload()
        {
            if (_index >= 0)
                _browser.Enqueue(_history[_index]);
        }

        public void Reload(ReloadOption option) { Reload(); }
        public void Stop() { _browser.Stop(); }
        public void Home() { throw new NotSupportedException(); }
        public void Go(int index) { throw new NotSupportedException(); }
        public void Go(int index, bool relative) { throw new NotSupportedException(); }
        public void Go(string url, LoadFlags flags) { throw new NotSupportedException(); }
    }

    internal class Window : IWindow
    {
        private readonly WebBrowser _browser;

        public Window(WebBrowser browser)
        {
            _browser = browser;
        }

        /// <summary>The scroll position of the page, kept for window.scrollTo and the root element.</summary>
        internal int ScrollX, ScrollY;

        public IDocument Document { get { return _browser.CurrentDocument; } }
        public IWindowCollection Frames { get { throw new NotSupportedException(); } }
        public string Name { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IWindow Parent { get { throw new NotSupportedException(); } }
        public string StatusText { get { throw new NotSupportedException(); } }
        public IWindow Top { get { throw new NotSupportedException(); } }
        public IHistory History { get { throw new NotSupportedException(); } }

        public event EventHandler Load, Unload, OnFocus, OnBlur, Error, Scroll;

        public void ScrollTo(int x, int y)
        {
            // Any values are stored as given, negative or past the end of the page, and nothing
            // moves; a browser keeps the scroll within the page's extent.
            ScrollX = x;
            ScrollY = y;
            Scroll?.Invoke(this, EventArgs.Empty);
        }

        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public void Open(string url) { throw new NotSupportedException(); }
    }
}
