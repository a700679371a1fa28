/*
 * Small static helpers shared by the tabs: colour text for the XML presets, the lines of a rich
 * text box, the JSON video list, and picking, listing, moving and renaming files.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace Render.Libs
{
    public static class HelperCommon
    {
        private static readonly string[] VideoExtensions = { ".mp4", ".mov", ".mkv", ".avi", ".webm" };
        private static readonly Random random = new Random();

        // Color to "#RRGGBB", the form that ConvertColor reads back.
        public static string ConvertHexColor(Color color)
        {
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
        }

        // "#RRGGBB" to Color; an empty value gives white.
        public static Color ConvertColor(string hex)
        {
            if (string.IsNullOrWhiteSpace(hex))
            {
                return Color.White;
            }
            int rgb = int.Parse(hex.Trim().TrimStart('#'), NumberStyles.HexNumber);
            return Color.FromArgb((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        public static List<string> GetContentRichtext(RichTextBox richTextBox)
        {
            return richTextBox.Lines.Select(l => l.Trim()).Where(l => l != "").ToList();
        }

        public static dynamic ReadJsonFileVideo(string path)
        {
            return JsonConvert.DeserializeObject(File.ReadAllText(path));
        }

        // One video file of the folder, chosen at random, or "" when there is none.
        public static string GetRandomFile(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return "";
            }
            var files = Directory.GetFiles(folder)
                .Where(f => VideoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).ToList();
            if (files.Count == 0)
            {
                return "";
            }
            lock (random)
            {
                return files[random.Next(files.Count)];
            }
        }

        public static List<string> getListFolder(string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return new List<string>();
            }
            return Directory.GetDirectories(path).Select(Path.GetFileName).OrderBy(n => n).ToList();
        }

        // The first count .mp4 files of the folder by name, as full paths; the extension in any case,
        // as Windows matches it.
        public static List<string> GetTopMp4Files(string folder, int count)
        {
            if (!Directory.Exists(folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(folder).Where(f => Path.GetExtension(f).Equals(".mp4", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f).Take(count).ToList();
        }

        // Moves the file into destFolder under its own name; the new path, or null on failure.
        public static string MoveFileKeepName(string file, string destFolder)
        {
            try
            {
                Directory.CreateDirectory(destFolder);
                string newPath = Path.Combine(destFolder, Path.GetFileName(file));
                File.Move(file, newPath);
                return newPath;
            }
            catch
            {
                return null;
            }
        }

        // Renames the file in its folder; false when that fails, such as when the name is taken.
        public static bool RenameFile(string path, string newName)
        {
            try
            {
                File.Move(path, Path.Combine(Path.GetDirectoryName(path), newName));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
