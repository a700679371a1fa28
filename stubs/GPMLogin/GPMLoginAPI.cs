// Replacement for the GPM Login client, which no registry serves. Start launches Debian's
// chromium for the profile (its folder under the temp folder) with remote debugging and answers
// the JSON that SeleniumAuto reads: browser_location, selenium_remote_debug_address,
// selenium_driver_location. The browser resolves every site to the GPM address (txtPortGPM,
// "host:port"), where the stand-in pages of stubs/hosts answer, and takes their certificate.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;

namespace Render.Libs
{
    public class GPMLoginAPI
    {
        private const string Browser = "/usr/bin/chromium";
        // Profiles already open, as GPM keeps them: a second Start gives the same browser.
        private static readonly Dictionary<string, (Process Process, int Port)> open = new Dictionary<string, (Process, int)>();
        private readonly string port;

        public GPMLoginAPI(string port)
        {
            this.port = port;
        }

        // null when GPM cannot be reached (no "host:port" address) or the browser does not start.
        public JObject Start(string profileId, int windowPosition, string extraArguments)
        {
            if (!Uri.TryCreate(port, UriKind.Absolute, out Uri address) || address.Host == "")
            {
                return null;
            }
            lock (open)
            {
                // A session that has just closed the last tab leaves its browser exiting: wait for it.
                if (!open.TryGetValue(profileId, out var browser) || browser.Process.WaitForExit(3000))
                {
                    var listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    int debugPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    string folder = Path.Combine(Path.GetTempPath(), "gpm-profiles", profileId);
                    string args = $"--user-data-dir=\"{folder}\" --remote-debugging-port={debugPort} --no-first-run --no-default-browser-check " +
                        $"--no-sandbox --disable-gpu --disable-background-networking --disable-component-update --disable-sync " +
                        $"--ignore-certificate-errors --window-position={windowPosition},0 " +
                        $"--host-resolver-rules=\"MAP * {address.Host}:{address.Port}, EXCLUDE localhost, EXCLUDE 127.0.0.1\" " +
                        (Environment.GetEnvironmentVariable("DISPLAY") == null ? "--headless=new " : "") + extraArguments + " about:blank";
                    browser = (Process.Start(new ProcessStartInfo(Browser, args) { UseShellExecute = false }), debugPort);
                    open[profileId] = browser;
                }
                for (int i = 0; i < 100 && !browser.Process.HasExited; i++)
                {
                    try
                    {
                        using (new TcpClient("127.0.0.1", browser.Port))
                        {
                            return new JObject
                            {
                                ["browser_location"] = Browser,
                                ["selenium_remote_debug_address"] = $"127.0.0.1:{browser.Port}",
                                ["selenium_driver_location"] = "/usr/bin/chromedriver"
                            };
                        }
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
                return null;
            }
        }
    }
}
