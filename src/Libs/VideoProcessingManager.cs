/*
 * Runs one received video through the automatic pipeline: download, cut ranges, render into the
 * output folder, with the grid row, lbDownload and the log kept current.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Linq;
using static Render.Libs.HelperDatagridview;

namespace Render.Libs
{
    public class VideoProcessingManager
    {
        // The work of every video being processed, by id: RequestStop cancels it and ends its
        // processes. Static, because each click on "Bắt đầu"/"Dừng" makes a new manager.
        private static readonly ConcurrentDictionary<string, (CancellationTokenSource Cts, List<Process> Running)> jobs =
            new ConcurrentDictionary<string, (CancellationTokenSource, List<Process>)>();
        // Every thread borrows the same GPM profile, so one browser: one Gemini question at a time.
        private static readonly object geminiLock = new object();
        private static readonly object logLock = new object();

        private readonly RichTextBox highlightRules;
        private readonly RichTextBox logs;
        private readonly DataGridView grid;
        private readonly string portGpm;
        private readonly string outputFolder;
        private readonly bool clearWork;
        private readonly Queue<string> cookies;
        private readonly string timeDelay;
        private readonly int ignore;
        private readonly Label lbDownload;
        private int received;
        private int downloaded;

        // timeDelay is the "min:max" length in seconds of the parts made when Gemini gives no
        // ranges; ignore is the seconds skipped at the start of the video; clearWork deletes the
        // video's work folder (download and cut parts) when it is done.
        public VideoProcessingManager(RichTextBox highlightRules, RichTextBox logs, DataGridView grid, string portGpm,
            string outputFolder, bool clearWork, Queue<string> cookies, string timeDelay, string ignore, Label lbDownload)
        {
            this.highlightRules = highlightRules;
            this.logs = logs;
            this.grid = grid;
            this.portGpm = portGpm;
            this.outputFolder = outputFolder;
            this.clearWork = clearWork;
            this.cookies = cookies;
            this.timeDelay = timeDelay;
            this.ignore = int.Parse(ignore);
            this.lbDownload = lbDownload;
        }

        public async Task SendPostRequestAsync(Dictionary<string, object> data, string url)
        {
            string response = await WebScraper.SendPostRequestAsync(url, data);
            Log("", response == null ? $"Lỗi gửi {url}" : $"{url}: {response}");
        }

        public void RequestStop(string idVideo)
        {
            if (jobs.TryGetValue(idVideo, out var job))
            {
                job.Cts.Cancel();
                lock (job.Running)
                {
                    foreach (var process in job.Running)
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch { }
                    }
                }
                Log(idVideo, "Đang huỷ");
            }
        }

        public Task StartProcessingAsync(VideoInfo video, string profileId, Mutex clipboardMutex)
        {
            return Task.Run(() => Process(video, profileId, clipboardMutex));
        }

        private void Process(VideoInfo video, string profileId, Mutex clipboardMutex)
        {
            string id = video.IdVideo;
            var cts = new CancellationTokenSource();
            var running = new List<Process>();
            jobs[id] = (cts, running);
            Interlocked.Increment(ref received);
            ShowCounts();
            string work = Path.Combine(Application.StartupPath, "AutoRender", id);
            string column = "downloadStatus";
            try
            {
                var render = new RenderFfmpeg(logs, running, () => cts.IsCancellationRequested);
                UpdateCell(grid, id, column, "Đang tải");
                // Download gives the first file of the folder: no file of an earlier run may stay.
                if (Directory.Exists(work))
                {
                    Directory.Delete(work, true);
                }
                string cookie = NextCookie();
                Log(id, "Tải xuống" + (cookie == null ? "" : " với cookie " + Path.GetFileName(cookie)));
                string file = render.Download($"https://www.youtube.com/watch?v={id}", work, cookie);
                cts.Token.ThrowIfCancellationRequested();
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    UpdateCell(grid, id, column, "Lỗi");
                    Log(id, "Tải xuống lỗi");
                    return;
                }
                UpdateCell(grid, id, column, "Đã tải");
                Interlocked.Increment(ref downloaded);
                ShowCounts();

                column = "splitStatus";
                UpdateCell(grid, id, column, "Đang chia");
                double duration = double.Parse(Run("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{file}\"", running), CultureInfo.InvariantCulture);
                List<VideoPart> parts = AskGemini(video, duration, profileId, clipboardMutex);
                cts.Token.ThrowIfCancellationRequested();
                if (parts.Count == 0)
                {
                    Log(id, "Gemini không trả về khoảng cắt, chia tự động");
                    string json = Path.Combine(work, "parts.json");
                    int maxPart = int.Parse(timeDelay.Split(':').Last());
                    int count = Math.Max(1, (int)Math.Ceiling(duration / maxPart));
                    new VideoPartGenerator().GenerateAndSaveJson(duration, video.TitleVideo, count, json, timeDelay.Replace(':', '-'));
                    parts = System.Text.Json.JsonSerializer.Deserialize<List<VideoPart>>(File.ReadAllText(json));
                }
                UpdateCell(grid, id, column, $"{parts.Count} phần");
                Log(id, "Khoảng cắt: " + string.Join(", ", parts.Select(p => p.StartTime + "-" + p.EndTime)));

                column = "renderStatus";
                XElement preset = XElement.Load(Path.Combine(Application.StartupPath, "AdvanceConfig", video.ChannelTiktok + ".xml"));
                Directory.CreateDirectory(outputFolder);
                for (int i = 0; i < parts.Count; i++)
                {
                    cts.Token.ThrowIfCancellationRequested();
                    double start = Math.Max(TimeSpan.Parse(parts[i].StartTime).TotalSeconds, ignore);
                    double end = Math.Min(TimeSpan.Parse(parts[i].EndTime).TotalSeconds, duration);
                    if (end <= start)
                    {
                        continue;
                    }
                    UpdateCell(grid, id, column, $"Đang xuất {i + 1}/{parts.Count}");
                    string partFile = Path.Combine(work, $"{id}_{i + 1}.mp4");
                    Run("ffmpeg", string.Format(CultureInfo.InvariantCulture, "-y -ss {0} -i \"{1}\" -t {2} -c copy \"{3}\"", start, file, end - start, partFile), running);
                    cts.Token.ThrowIfCancellationRequested();
                    // The upload workers take every .mp4 of the output folder: only a finished part goes there.
                    string rendering = Path.Combine(work, "render", Path.GetFileName(partFile));
                    RenderPart(render, preset, partFile, Path.GetDirectoryName(rendering), parts[i].Text);
                    cts.Token.ThrowIfCancellationRequested();
                    if (!File.Exists(rendering))
                    {
                        throw new IOException("không xuất được " + Path.GetFileName(partFile));
                    }
                    File.Move(rendering, Path.Combine(outputFolder, Path.GetFileName(partFile)));
                }
                UpdateCell(grid, id, column, "Hoàn thành");
                Log(id, "Hoàn thành");
            }
            catch (Exception) when (cts.IsCancellationRequested)
            {
                UpdateCell(grid, id, column, "Đã huỷ");
                Log(id, "Đã huỷ");
            }
            catch (Exception ex)
            {
                UpdateCell(grid, id, column, "Lỗi");
                Log(id, "Lỗi: " + ex.Message);
            }
            finally
            {
                jobs.TryRemove(id, out _);
                if (clearWork)
                {
                    try
                    {
                        Directory.Delete(work, true);
                    }
                    catch { }
                }
            }
        }

        // Asks Gemini, through the GPM profile's browser, for the parts of the video by the rules
        // of "Quy tắc chia tự động"; the answer is the JSON list that VideoPartGenerator also
        // writes. No answer, or one without that list, gives no parts.
        private List<VideoPart> AskGemini(VideoInfo video, double duration, string profileId, Mutex clipboardMutex)
        {
            string rules = (string)highlightRules.Invoke(new Func<string>(() => highlightRules.Text));
            string prompt = $"{rules}\nVideo: https://www.youtube.com/watch?v={video.IdVideo}\nTiêu đề: {video.TitleVideo}\nThời lượng: {TimeSpan.FromSeconds(duration):hh\\:mm\\:ss}";
            string answer;
            lock (geminiLock)
            {
                var selenium = new SeleniumAuto("http://" + portGpm, profileId);
                answer = selenium.SplitGemini(prompt, false, clipboardMutex);
                selenium.QuiteAuto();
            }
            try
            {
                int first = answer.IndexOf('[');
                return System.Text.Json.JsonSerializer.Deserialize<List<VideoPart>>(answer.Substring(first, answer.LastIndexOf(']') - first + 1));
            }
            catch
            {
                return new List<VideoPart>();
            }
        }

        // Renders one part with the channel's preset into folder, as the advance tab renders with its controls.
        private void RenderPart(RenderFfmpeg render, XElement preset, string partFile, string folder, string title)
        {
            string V(string name, string fallback) => preset.Element(name)?.Value ?? fallback;
            int N(string name, string fallback) => (int)decimal.Parse(V(name, fallback));
            render.RenderVideoAdvance(partFile, folder, V("cbbAdvanceBackground", "Default"), V("chkAdvancePerspective", "") == "1",
                V("txtAdvanceCrop", "50:100"), V("txtAdvanceLogo", ""), V("chkAdvanceZoom", "") == "1", V("numAdvanceZoomTime", "5"),
                V("txtAdvanceZoomRatio", "1:2"), V("txtAdvanceZoomPosition", "0:0"), V("txtAdvanceTL", "0:0"), V("txtAdvanceTR", "1080:0"),
                V("txtAdvanceBL", "0:1080"), V("txtAdvanceBR", "1080:1080"), V("numAdvanceSpeed", "1"), V("cbbAdvanceBackground", "Default"), false,
                Path.Combine(Application.StartupPath, "fonts", V("cbbAdvanceTitleFont", "")), N("numAdvanceTitleSize", "50"),
                HelperCommon.ConvertColor(V("panelAdvanceTitle", "#FFFFFF")), HelperCommon.ConvertColor(V("panelAdvanceBorderTitle", "#000000")),
                N("numAdvanceTitleOutline", "2"), title, V("numAdvanceZoomTimeIn", "5"), N("numSpacingTitle", "3"), N("numPositionTitle", "3"),
                N("numTextSplitTitle", "3"), N("numFontSizeLogo", "3"), V("txtVisibleLogo", "3:6"), V("txtMinMaxLogo", "250:300"),
                N("numCloneLogo", "3"), N("numOpacityLogo", "3"), HelperCommon.ConvertColor(V("panelColorLogo", "#000000")), V("txtAdvanceScale", "1080:1080:0"));
        }

        // The cookie files are used in turn: the next one goes to the back of the queue.
        private string NextCookie()
        {
            lock (cookies)
            {
                if (cookies.Count == 0)
                {
                    return null;
                }
                string name = cookies.Dequeue();
                cookies.Enqueue(name);
                return Path.Combine(Application.StartupPath, "cookies", name);
            }
        }

        // Runs ffmpeg or ffprobe in the video's process list (so RequestStop ends it) and returns
        // its standard output.
        private string Run(string fileName, string arguments, List<Process> running)
        {
            var process = new Process
            {
                StartInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            process.Start();
            lock (running)
            {
                running.Add(process);
            }
            process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            lock (running)
            {
                running.Remove(process);
            }
            return output;
        }

        private void ShowCounts()
        {
            lbDownload.Invoke(new Action(() => lbDownload.Text = $"{downloaded}/{received}"));
        }

        // Writes to the tab's log box and to logs.txt beside the program, which "Nhật kí" opens.
        private void Log(string idVideo, string message)
        {
            string line = $"[{DateTime.Now:HH:mm:ss}] {idVideo} {message}".Replace("]  ", "] ");
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "logs.txt"), line + Environment.NewLine);
            }
            logs.BeginInvoke(new Action(() => logs.AppendText(line + Environment.NewLine)));
        }
    }
}
