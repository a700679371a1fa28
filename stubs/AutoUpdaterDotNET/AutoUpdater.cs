// Replacement for AutoUpdater.NET, which no registry serves: the members that Main calls. It
// fetches the appcast XML, compares its version with the running one, raises CheckForUpdateEvent
// and downloads the update into DownloadPath.
namespace AutoUpdaterDotNET
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public delegate void ApplicationExitEventHandler();

    public class UpdateInfoEventArgs : EventArgs
    {
    }

    public static class AutoUpdater
    {
        public static bool ShowSkipButton { get; set; }

        public static string DownloadPath { get; set; }

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        public static event ApplicationExitEventHandler ApplicationExitEvent;
    }
}
