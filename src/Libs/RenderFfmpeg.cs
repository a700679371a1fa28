/*
 * Runs ffmpeg (and yt-dlp for downloads) for the render tabs. Every process's output goes to the
 * tab's log box through Invoke, every process is added to the tab's running list so that Stop
 * can kill it, and the isCancelled predicate is checked between steps.
 */
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

namespace Render.Libs
{
    public partial class RenderFfmpeg
    {
        private readonly RichTextBox logs;
        private readonly List<Process> running;
        private readonly Func<bool> isCancelled;

        public RenderFfmpeg(RichTextBox logs, List<Process> running, Func<bool> isCancelled)
        {
            this.logs = logs;
            this.running = running;
            this.isCancelled = isCancelled;
        }

        private void Log(string line)
        {
            if (logs == null || logs.IsDisposed)
            {
                return;
            }
            try
            {
                logs.BeginInvoke(new Action(() => logs.AppendText(line + Environment.NewLine)));
            }
            catch (InvalidOperationException)
            {
            }
        }

        // Runs one program to its end, logging its output; the exit code, or -1 when cancelled.
        private int RunProcess(string fileName, string arguments)
        {
            if (isCancelled())
            {
                return -1;
            }
            var process = new Process
            {
                StartInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    StandardOutputEncoding = Encoding.UTF8,
                    StandardErrorEncoding = Encoding.UTF8,
                }
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) Log(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Log(e.Data); };
            Log($"{fileName} {arguments}");
            process.Start();
            lock (running)
            {
                running.Add(process);
            }
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.WaitForExit();
            lock (running)
            {
                running.Remove(process);
            }
            return isCancelled() ? -1 : process.ExitCode;
        }

        // Windows paths from the callers ("folder\\file") made usable where the separator is '/'.
        private static string Norm(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        private static string FormatNumber(double value) => value.ToString("0.###", CultureInfo.InvariantCulture);

        private static int ParseInt(string value) => (int)decimal.Parse(value);

        // One value of ffprobe for the file ("" when it can't be read), e.g. the format's duration.
        private static string Probe(string file, string entries)
        {
            var process = Process.Start(new ProcessStartInfo("ffprobe", $"-v error {entries} -of csv=p=0 \"{file}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            });
            string output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return output;
        }

        // The file's length in seconds from ffprobe, 0 when it can't be read.
        public static double GetDuration(string file)
        {
            double.TryParse(Probe(file, "-show_entries format=duration"), NumberStyles.Float, CultureInfo.InvariantCulture, out double duration);
            return duration;
        }

        // The cut parts of a file go to "split" beside it, named <name>_<n>.mp4; RenderVideo renders them
        // in order and then moves each into "rended" (with its overlay image), which the callers delete.
        private static string PartPath(string file, int number) =>
            Path.Combine(Path.GetDirectoryName(file), "split", $"{Path.GetFileNameWithoutExtension(file)}_{number}.mp4");

        private int Cut(string file, double start, double end, string output)
        {
            return RunProcess("ffmpeg", $"-y -ss {FormatNumber(start)} -i \"{file}\" -t {FormatNumber(end - start)} -c:v libx264 -preset veryfast -c:a aac \"{output}\"");
        }

        // Downloads the video at url with yt-dlp.exe (beside the program, the one that "-U stable" updates)
        // into folder, named <id>.mp4, with the cookie file when one is given. Returns the downloaded file's path, or "" when nothing came.
        public string Download(string url, string folder, string cookies = null)
        {
            folder = Norm(folder);
            Directory.CreateDirectory(folder);
            string cookieArgument = cookies == null ? "" : $"--cookies=\"{Norm(cookies)}\" ";
            RunProcess(Path.Combine(Application.StartupPath, "yt-dlp.exe"),
                $"{cookieArgument}-f \"bv*[ext=mp4]+ba[ext=m4a]/b[ext=mp4]\" --merge-output-format mp4 -o \"{Path.Combine(folder, "%(id)s.%(ext)s")}\" \"{url}\"");
            return Directory.GetFiles(folder).FirstOrDefault() ?? "";
        }

        // Cuts file at the seconds of splitText ("12,40,95,"), or when it is empty into value parts
        // ("Part") or parts of value seconds ("Durations"). Points at or past the end, or within half a
        // second of it, are dropped: they would leave no part.
        public void CutVideo(string file, string splitText, string splitType, string value)
        {
            file = Norm(file);
            double duration = GetDuration(file);
            var points = new List<double>();
            if (splitText.Trim() != "")
            {
                foreach (string text in splitText.Split(','))
                {
                    if (double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double point))
                    {
                        points.Add(point);
                    }
                }
            }
            else
            {
                double step = splitType == "Durations" ? double.Parse(value) : duration / double.Parse(value);
                for (double t = step; t < duration; t += step)
                {
                    points.Add(t);
                }
            }
            var bounds = new List<double> { 0 };
            bounds.AddRange(points.Where(p => p > 0 && p < duration - 0.5).Distinct().OrderBy(p => p));
            bounds.Add(duration);
            Directory.CreateDirectory(Path.GetDirectoryName(PartPath(file, 1)));
            for (int i = 0; i + 1 < bounds.Count; i++)
            {
                if (Cut(file, bounds[i], bounds[i + 1], PartPath(file, i + 1)) != 0)
                {
                    return;
                }
            }
        }

        // line is what GetSplitInfo writes: "id|a-b|c-d|merge" (the ranges joined into one part) or
        // "id|a-b@s-e|...|duration" (each range a part). A range's end is held to the video's end; a
        // range that starts past the end is dropped.
        public void CutMergeVideo(string file, string line)
        {
            file = Norm(file);
            double duration = GetDuration(file);
            string[] items = line.Trim().Split('|');
            var ranges = new List<(double start, double end)>();
            foreach (string item in items.Skip(1))
            {
                string[] range = item.Split('@')[0].Split('-');
                if (range.Length == 2 && double.TryParse(range[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double start)
                    && double.TryParse(range[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double end)
                    && start < Math.Min(end, duration))
                {
                    ranges.Add((start, Math.Min(end, duration)));
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(PartPath(file, 1)));
            if (items.Last() == "merge")
            {
                if (ranges.Count > 0)
                {
                    string inputs = string.Concat(ranges.Select(r => $"-ss {FormatNumber(r.start)} -t {FormatNumber(r.end - r.start)} -i \"{file}\" "));
                    string streams = string.Concat(ranges.Select((r, i) => $"[{i}:v][{i}:a]"));
                    RunProcess("ffmpeg", $"-y {inputs}-filter_complex \"{streams}concat=n={ranges.Count}:v=1:a=1[v][a]\" -map [v] -map [a] -c:v libx264 -preset veryfast -c:a aac \"{PartPath(file, 1)}\"");
                }
                return;
            }
            for (int i = 0; i < ranges.Count; i++)
            {
                if (Cut(file, ranges[i].start, ranges[i].end, PartPath(file, i + 1)) != 0)
                {
                    return;
                }
            }
        }

        // Draws a 1080x1920 frame for the Base tab's render: the background colour, the title wrapped at
        // split characters a line from titlePosition down (each line titleSize + titleSpace lower) and,
        // unless hidePart, partName at partPosition over its box (unless hideBox, boxWidth wider each
        // side). Fonts are files of fonts/; output "" saves it as rended/<name>.png beside input.
        public void RenderOverlay(string input, string output, string title, string titleFont, string partFont, string split,
            bool hideBox, string partName, string partSize, Color partColor, string partBorderWidth, Color partBorderColor,
            Color partBoxColor, string boxWidth, string partPosition, string titleSize, Color titleColor, string titleBorderWidth,
            Color titleBorderColor, string titlePosition, string titleSpace, bool hidePart, Color background)
        {
            input = Norm(input);
            output = output == "" ? Path.Combine(Path.GetDirectoryName(input), "rended", Path.GetFileNameWithoutExtension(input) + ".png") : Norm(output);
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            using (var bitmap = new Bitmap(CanvasWidth, CanvasHeight))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.Clear(background);
                int y = ParseInt(titlePosition);
                foreach (string textLine in WrapText(title, ParseInt(split)))
                {
                    DrawText(graphics, textLine, titleFont, ParseInt(titleSize), titleColor, ParseInt(titleBorderWidth), titleBorderColor, y, null, 0);
                    y += ParseInt(titleSize) + ParseInt(titleSpace);
                }
                if (!hidePart && partName != "")
                {
                    DrawText(graphics, partName, partFont, ParseInt(partSize), partColor, ParseInt(partBorderWidth), partBorderColor, ParseInt(partPosition),
                        hideBox ? (Color?)null : partBoxColor, ParseInt(boxWidth));
                }
                bitmap.Save(output, ImageFormat.Png);
            }
        }

        private static List<string> WrapText(string text, int chars)
        {
            var lines = new List<string>();
            string line = "";
            foreach (string word in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line != "" && line.Length + 1 + word.Length > chars)
                {
                    lines.Add(line);
                    line = word;
                }
                else
                {
                    line = line == "" ? word : line + " " + word;
                }
            }
            if (line != "")
            {
                lines.Add(line);
            }
            return lines;
        }

        // One line of text centred across the frame, its top at y, outlined when borderWidth > 0.
        private static void DrawText(Graphics graphics, string text, string fontName, int size, Color color, int borderWidth,
            Color borderColor, int y, Color? box, int boxWidth)
        {
            string fontPath = Path.Combine(Application.StartupPath, "fonts", fontName);
            using (var fonts = new PrivateFontCollection())
            using (var path = new GraphicsPath())
            {
                FontFamily family = FontFamily.GenericSansSerif;
                if (fontName != "" && File.Exists(fontPath))
                {
                    fonts.AddFontFile(fontPath);
                    // The installed family of that name when there is one: libgdiplus (Mono) draws a
                    // private font's glyphs as boxes.
                    family = FontFamily.Families.FirstOrDefault(f => f.Name == fonts.Families[0].Name) ?? fonts.Families[0];
                }
                path.AddString(text, family, (int)FontStyle.Regular, size, new PointF(0, y), StringFormat.GenericTypographic);
                RectangleF bounds = path.GetBounds();
                using (var move = new Matrix())
                {
                    move.Translate((CanvasWidth - bounds.Width) / 2 - bounds.X, 0);
                    path.Transform(move);
                }
                bounds = path.GetBounds();
                if (box != null)
                {
                    using (var brush = new SolidBrush(box.Value))
                    {
                        graphics.FillRectangle(brush, bounds.X - boxWidth, bounds.Y - boxWidth, bounds.Width + 2 * boxWidth, bounds.Height + 2 * boxWidth);
                    }
                }
                if (borderWidth > 0)
                {
                    using (var pen = new Pen(borderColor, borderWidth * 2) { LineJoin = LineJoin.Round })
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
                using (var brush = new SolidBrush(color))
                {
                    graphics.FillPath(brush, path);
                }
            }
        }

        // Renders each cut part of input (split/<name>_<n>.mp4; input itself when there are none, or
        // when preview) onto its overlay frame ("<partName> <n>"): crop ("w:h:x:y", none when empty),
        // scale (ffmpeg's "w:h", "1080:-2" when empty), fps (0 keeps the video's), speed, centred on the
        // frame. Each part goes to outputFolder under its name and, when sendPhone, to the phone's
        // upload page at ipPhone (as Main.SendPhone does); preview renders 5 s to outputFolder/preview.mp4.
        public void RenderVideo(string input, bool preview, string outputFolder, string crop, string fps, string scale, string speed,
            string title, string titleFont, bool sendPhone, string partFont, string split, bool hideBox, string partName,
            string partSize, Color partColor, string partBorderWidth, Color partBorderColor, Color partBoxColor, string boxWidth,
            string partPosition, string titleSize, Color titleColor, string titleBorderWidth, Color titleBorderColor,
            string titlePosition, string titleSpace, bool hidePart, Color background, string ipPhone)
        {
            input = Norm(input);
            outputFolder = Norm(outputFolder);
            string name = Path.GetFileNameWithoutExtension(input);
            string splitFolder = Path.GetDirectoryName(PartPath(input, 1));
            string rended = Path.Combine(Path.GetDirectoryName(input), "rended");
            var parts = new List<string> { input };
            if (!preview && Directory.Exists(splitFolder))
            {
                var cut = Directory.GetFiles(splitFolder, name + "_*.mp4")
                    .Select(p => (path: p, match: Regex.Match(Path.GetFileName(p), "^" + Regex.Escape(name) + @"_(\d+)\.mp4$")))
                    .Where(p => p.match.Success).OrderBy(p => int.Parse(p.match.Groups[1].Value)).Select(p => p.path).ToList();
                if (cut.Count > 0)
                {
                    parts = cut;
                }
            }
            Directory.CreateDirectory(outputFolder);
            Directory.CreateDirectory(rended);
            string rate = FormatNumber(double.Parse(speed));
            string frames = fps != "0" ? fps : Probe(input, "-select_streams v:0 -show_entries stream=r_frame_rate");
            string filter = (crop != "" ? $"crop={crop}," : "") + $"scale={(scale != "" ? scale : "1080:-2")},setpts=PTS/{rate}";
            for (int i = 0; i < parts.Count; i++)
            {
                string overlay = Path.Combine(rended, Path.GetFileNameWithoutExtension(parts[i]) + ".png");
                RenderOverlay(parts[i], overlay, title, titleFont, partFont, split, hideBox, $"{partName} {i + 1}".Trim(), partSize, partColor,
                    partBorderWidth, partBorderColor, partBoxColor, boxWidth, partPosition, titleSize, titleColor, titleBorderWidth,
                    titleBorderColor, titlePosition, titleSpace, hidePart, background);
                string output = Path.Combine(outputFolder, preview ? "preview.mp4" : Path.GetFileName(parts[i]));
                int code = RunProcess("ffmpeg", $"-y -i \"{parts[i]}\" -framerate {frames} -loop 1 -i \"{overlay}\" -filter_complex " +
                    $"\"[0:v]{filter}[v];[1:v][v]overlay=(W-w)/2:(H-h)/2:shortest=1,format=yuv420p[out]\" -map [out] -map 0:a? -af atempo={rate} " +
                    $"{(preview ? "-t 5 " : "")}-c:v libx264 -preset veryfast -c:a aac \"{output}\"");
                if (code != 0)
                {
                    return;
                }
                if (parts[i] != input)
                {
                    File.Delete(Path.Combine(rended, Path.GetFileName(parts[i])));
                    File.Move(parts[i], Path.Combine(rended, Path.GetFileName(parts[i])));
                }
                if (sendPhone && !preview)
                {
                    UploadToPhone(output, ipPhone);
                }
            }
        }

        // Posts the file to the phone's upload page as Main.SendPhone does (field "files[]").
        private void UploadToPhone(string file, string ipPhone)
        {
            try
            {
                using (var client = new HttpClient())
                using (var content = new MultipartFormDataContent())
                using (var stream = File.OpenRead(file))
                {
                    var fileContent = new StreamContent(stream);
                    fileContent.Headers.ContentType = new MediaTypeHeaderValue("video/mp4");
                    content.Add(fileContent, "\"files[]\"", $"\"{Path.GetFileName(file)}\"");
                    var response = client.PostAsync("http://" + ipPhone + "/upload.json", content).Result;
                    Log(response.IsSuccessStatusCode ? $"✅ Upload {Path.GetFileName(file)} thành công!" : $"❌ Upload thất bại: {response.StatusCode}");
                }
            }
            catch (Exception ex)
            {
                Log($"❌ Exception: {ex.Message}");
            }
        }
    }
}
