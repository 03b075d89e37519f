/*
 * Checks the update check against a local HTTP server that serves one version file and counts
 * requests. Each test starts a server, then writes wpcex.xml naming it as the valid update URL, as
 * a user would. It then runs UpdateChecker or the tray's check. The tests assert on the version
 * returned or shown, on how many requests reached the server and on what remains in wpcex.xml.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Define;
using PriveTor.App.WebPageClipper.Misc.UpdateCheck;
using Xunit;

namespace PriveTor.App.WebPageClipper.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// These two invalid entries go into every served file and every written wpcex.xml.
        /// </summary>
        private const string HardCoded = "<InvalidUrl>https://updates.example/wpc/updateinfo/versioninfo.php</InvalidUrl><InvalidUrl>https://downloads.example/webpageclipper/wpclatestversion.xml</InvalidUrl>";

        /// <summary>Serves one version information file on loopback and counts the requests.</summary>
        private sealed class UpdateServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public readonly string Url;
            public int Requests;

            public UpdateServer(string version, string invalidUrls = "")
            {
                // Binding to port 0 lets the system pick a free port; the probe is stopped so the
                // listener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/versioninfo.xml";
                // The served file names this server as valid, and its comment holds a newline for
                // the display check.
                var body = Encoding.UTF8.GetBytes("<LatestVersionInfo><Version>" + version + "</Version><UpdateDate>2026-12-01</UpdateDate>"
                    + "<Comment>new things\nand more</Comment><ValidUrl>" + Url + "</ValidUrl>" + HardCoded + invalidUrls + "</LatestVersionInfo>");
                _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                _listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        // Every request gets the same body until Close makes GetContext throw,
                        // which ends the loop quietly.
                        while (true)
                        {
                            var context = _listener.GetContext();
                            // Counted on the listener thread and read on the test thread, so the
                            // increment is atomic.
                            Interlocked.Increment(ref Requests);
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            /// <summary>Writes the data folder's wpcex.xml naming the server, as the user would.</summary>
            public void Name(string extraInvalid = "")
            {
                Directory.CreateDirectory(EnvInfoEntity.DataDirectory);
                File.WriteAllText(Path.Combine(EnvInfoEntity.DataDirectory, "wpcex.xml"),
                    "<wpcex><UpdateUrlInfo><ValidUrl>" + Url + "</ValidUrl>" + HardCoded + extraInvalid + "</UpdateUrlInfo></wpcex>");
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        [Fact]
        public void Start_shows_a_newer_version_and_dont_notify_turns_the_check_off()
        {
            TestEnv.Start();
            ApplicationSetting.IsCheckLatestVersion = true;
            using (var server = new UpdateServer("1.3.0"))
            {
                server.Name();
                var tray = new StartUpForm();
                // Reading Handle creates the tray form's window before the check starts.
                Assert.NotEqual(IntPtr.Zero, tray.Handle);

                TestEnv.Call(tray, "DoApplicationUpdateCheck");

                // The notice appears later, so the test pumps messages until it is open.
                TestEnv.PumpUntil(() => Application.OpenForms.OfType<LatestVersionNotifyForm>().Any());
                var notice = Application.OpenForms.OfType<LatestVersionNotifyForm>().Single();
                Assert.Equal("1.3.0", TestEnv.Field<Label>(notice, "lblLatestVersion").Text);
                // The served newline appears as Environment.NewLine in the comment box.
                Assert.Equal("new things" + Environment.NewLine + "and more", TestEnv.Field<TextBox>(notice, "txtComment").Text);
                TestEnv.Field<CheckBox>(notice, "chkDontNotify").Checked = true;
                TestEnv.Field<Button>(notice, "btnOk").PerformClick();
                // Ticking don't-notify before OK saves the check as turned off.
                Assert.Contains("<CheckLatestVersion>false</CheckLatestVersion>", ClipWindowTests.Define());
                tray.Dispose();
            }
        }

        [Fact]
        public void Versions_are_compared_by_number()
        {
            using (var server = new UpdateServer("1.2.10"))
            {
                server.Name();

                // 1.2.10 counts as newer than the running version, although as text it would sort
                // below 1.2.4.
                Assert.Equal("1.2.10", new UpdateChecker().GetNewVersionInfo().Version);
            }
        }

        [Fact]
        public void The_same_version_gives_nothing_and_the_served_url_lists_are_kept()
        {
            using (var server = new UpdateServer("1.2.4", "<InvalidUrl>http://127.0.0.1:1/old.xml</InvalidUrl>"))
            {
                server.Name();

                // A served version equal to the running one gives null.
                Assert.Null(new UpdateChecker().GetNewVersionInfo());

                // The server is asked exactly once.
                Assert.Equal(1, server.Requests);
                // The served invalid entry is written back into wpcex.xml.
                Assert.Contains("<InvalidUrl>http://127.0.0.1:1/old.xml</InvalidUrl>", File.ReadAllText(Path.Combine(EnvInfoEntity.DataDirectory, "wpcex.xml")));
            }
        }

        [Fact]
        public void An_url_listed_as_invalid_is_not_asked()
        {
            using (var server = new UpdateServer("1.3.0"))
            {
                // The server's address is given as valid and also listed as invalid.
                server.Name("<InvalidUrl>" + server.Url + "</InvalidUrl>");

                Assert.Null(new UpdateChecker().GetNewVersionInfo());

                // A listed invalid address is never requested, so the server sees no request and
                // nothing is returned.
                Assert.Equal(0, server.Requests);
            }
        }
    }
}
