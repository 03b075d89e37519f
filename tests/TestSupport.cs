using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.ApplicationManage;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriveTor.App.WebPageClipper.Tests
{
    /// <summary>
    /// Runs the program's classes as the start command does: its own data folder, the browser
    /// engine stand-in, and the text resources loaded.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "wpc-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnv()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        }

        /// <summary>A new empty folder under the test root.</summary>
        public static string NewFolder()
        {
            var dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Reads settings from a new folder and loads the text resources in the language.</summary>
        public static void Start(string language = "en-US")
        {
            BrowserWindowManager.BrowserWindowList.ForEach(w => w.CloseWindow());
            BrowserWindowManager.BrowserWindowList.Clear();
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            SettingsController.ReadDefine(NewFolder());
            ApplicationSetting.Language = language;
            TextResourceManager.Init(language);
        }

        /// <summary>Writes a page to a file and returns its address.</summary>
        public static string Page(string title, string body = "", string script = "")
        {
            var file = Path.Combine(NewFolder(), "page.html");
            File.WriteAllText(file, "<html><head><title>" + title + "</title><script>" + script + "</script></head><body>" + body + "</body></html>");
            return new Uri(file).AbsoluteUri;
        }

        /// <summary>Handles the window's messages until the condition holds.</summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(target is Type ? null : target, args);
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")]
        private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>The title of the top-most shown window of those with one of the titles, asked of the X server.</summary>
        public static string FrontMost(params string[] titles)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            try
            {
                IntPtr root, parent, children;
                int count;
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                string front = null;
                for (int i = 0; i < count; i++)
                {
                    IntPtr name;
                    if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0 && titles.Contains(Marshal.PtrToStringAnsi(name)))
                        front = Marshal.PtrToStringAnsi(name);
                }
                return front;
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        /// <summary>
        /// Acts once on the next shown form of the type, as a user would on a dialog that the
        /// program opens and waits for.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers every message box that opens while it lives by pressing the button with the
        /// given text, the way a user would, and keeps the boxes' texts.
        /// </summary>
        public sealed class MessageBoxAnswerer : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

            public MessageBoxAnswerer(string button)
            {
                _timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button);
                        if (ok == null)
                            continue;
                        Texts.Add(Field<string>(box, "msgbox_text"));
                        ok.PerformClick();
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }
    }
}
