// Replacement for AutoUpdater.NET, which no registry serves: the members that Main calls. It
// fetches the appcast XML, compares its version with the running one, raises CheckForUpdateEvent
// and downloads the update into DownloadPath.
using System.Net;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public delegate void ApplicationExitEventHandler();

    public class UpdateInfoEventArgs : EventArgs
    {
        public Exception Error { get; set; }

        public bool IsUpdateAvailable { get; set; }

        // The appcast's version; InstalledVersion is the running one.
        public string CurrentVersion { get; set; }

        public Version InstalledVersion { get; set; }

        public string DownloadURL { get; set; }

        public string ChangelogURL { get; set; }

        public bool Mandatory { get; set; }
    }

    public static class AutoUpdater
    {
        public static bool ShowSkipButton { get; set; }

        public static string DownloadPath { get; set; }

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        public static event ApplicationExitEventHandler ApplicationExitEvent;

        // Reads the appcast (<item><version/><url/><changelog/><mandatory/></item>) and raises
        // CheckForUpdateEvent; a failed fetch comes in args.Error.
        public static void Start(string appCast, Assembly myAssembly = null)
        {
            var args = new UpdateInfoEventArgs { InstalledVersion = (myAssembly ?? Assembly.GetEntryAssembly()).GetName().Version };
            try
            {
                using (var client = new WebClient())
                {
                    XElement item = XElement.Parse(client.DownloadString(appCast));
                    args.CurrentVersion = item.Element("version")?.Value;
                    args.DownloadURL = item.Element("url")?.Value;
                    args.ChangelogURL = item.Element("changelog")?.Value;
                    args.Mandatory = item.Element("mandatory")?.Value == "true";
                    args.IsUpdateAvailable = new Version(args.CurrentVersion) > args.InstalledVersion;
                }
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
            CheckForUpdateEvent?.Invoke(args);
        }

        // Downloads the update into DownloadPath, then raises ApplicationExitEvent so that the
        // program closes for the update.
        public static bool DownloadUpdate(UpdateInfoEventArgs args)
        {
            string folder = DownloadPath ?? Path.GetTempPath();
            Directory.CreateDirectory(folder);
            using (var client = new WebClient())
            {
                client.DownloadFile(args.DownloadURL, Path.Combine(folder, Path.GetFileName(new Uri(args.DownloadURL).LocalPath)));
            }
            ApplicationExitEvent?.Invoke();
            return true;
        }
    }
}
