// Download with a cookie file: the automatic pipeline hands yt-dlp the next file of cookies/.
namespace Render.Libs
{
    public partial class RenderFfmpeg
    {
        public string Download(string url, string folder, string cookies)
        {
            if (cookies == null)
            {
                return Download(url, folder);
            }
            Directory.CreateDirectory(folder);
            RunProcess(Path.Combine(Application.StartupPath, "yt-dlp.exe"),
                $"--cookies=\"{cookies}\" -f \"bv*[ext=mp4]+ba[ext=m4a]/b[ext=mp4]\" --merge-output-format mp4 -o \"{Path.Combine(folder, "%(id)s.%(ext)s")}\" \"{url}\"");
            return Directory.GetFiles(folder).FirstOrDefault() ?? "";
        }
    }
}
