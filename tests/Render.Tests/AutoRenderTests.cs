// Tab "Tải lên tự động": the pipeline through Main's handlers against the stand-ins of
// stubs/hosts/autorender (webhook, appcast, the Gemini page of the GPM browser), the upload server
// (the workers service) and the yt-dlp stand-in, then the rules it rests on.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Linq;
using AutoUpdaterDotNET;
using Render.Libs;
using static Render.Libs.HelperDatagridview;

namespace Render.Tests
{
    public sealed class AutoRenderHosts : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "autorender-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly string Webhook;
        public readonly string Gpm;
        private Process host, workers;
        public readonly System.Text.StringBuilder WorkersOutput = new System.Text.StringBuilder();

        public AutoRenderHosts()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "videos"));
            Directory.CreateDirectory(Path.Combine(Folder, "updates"));
            foreach (string id in new[] { "vidA", "vidB" })
            {
                Process.Start("ffmpeg", "-v error -f lavfi -i testsrc=size=160x120:rate=15:d=4 -f lavfi -i sine=d=4 -c:v libx264 -preset ultrafast -g 15 -c:a aac -shortest "
                    + Path.Combine(Folder, "videos", id + ".mp4")).WaitForExit();
            }
            Environment.SetEnvironmentVariable("YTDLP_VIDEOS", Path.Combine(Folder, "videos"));
            Environment.SetEnvironmentVariable("NOTEPAD_LOG", Path.Combine(Folder, "notepad.log"));
            int webhook = FreePort(), gpm = FreePort();
            Webhook = $"http://127.0.0.1:{webhook}";
            // The GPM address has no scheme, because it is typed into txtPortGPM as host and port.
            Gpm = $"127.0.0.1:{gpm}";
            string script = Path.GetFullPath(Path.Combine(Ui.AppFolder, "../../../../../stubs/hosts/autorender/autorender.py"));
            host = Process.Start(new ProcessStartInfo("python3", $"{script} --webhook {webhook} --gpm {gpm} --updates {Folder}/updates") { UseShellExecute = false });
            // The workers service is the upload server's stand-in; port 3001 is fixed (Main names
            // it): wait while another run holds it.
            Ui.WaitUntil(() =>
            {
                // Each attempt starts a new workers process and gives it 3000 ms. It counts only
                // if the process is still running then and all three ports accept a connection;
                // otherwise the next attempt starts another.
                workers = new Process { StartInfo = new ProcessStartInfo("python3", Path.Combine(Ui.AppFolder, "Subcribe", "upload.exe")) { UseShellExecute = false, RedirectStandardOutput = true } };
                // Output lines come in on another thread, so the builder is filled and read under
                // a lock on it.
                workers.OutputDataReceived += (s, e) => { lock (WorkersOutput) WorkersOutput.AppendLine(e.Data); };
                workers.Start();
                workers.BeginOutputReadLine();
                workers.WaitForExit(3000);
                return !workers.HasExited && new[] { webhook, gpm, 3001 }.All(Listening);
            }, 90);
        }

        private static int FreePort()
        {
            // Binding port 0 makes the system pick a free port, which is read from the endpoint
            // and released for the host to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// A GET when json is null, otherwise a POST of json as UTF-8 text; the answer body is
        /// returned.
        /// </summary>
        public string Send(string url, string json = null)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                return json == null ? client.DownloadString(url) : client.UploadString(url, json);
            }
        }

        public void Queue(string id, string channel = "chanA") =>
            Send(Webhook + "/queue", $"{{\"ChannelTiktok\":\"{channel}\",\"IdVideo\":\"{id}\",\"TitleVideo\":\"Tiêu đề {id}\",\"DurationVideo\":\"00:00:04\"}}");

        public void Dispose()
        {
            host.Kill();
            workers.Kill();
            File.Delete(Path.Combine(Ui.AppFolder, "logs.txt"));
            if (Directory.Exists(Path.Combine(Ui.AppFolder, "AutoRender")))
            {
                Directory.Delete(Path.Combine(Ui.AppFolder, "AutoRender"), true);
            }
            Directory.Delete(Folder, true);
        }
    }

    public class AutoRenderTests : IClassFixture<AutoRenderHosts>
    {
        private readonly AutoRenderHosts hosts;
        private readonly string output;

        public AutoRenderTests(AutoRenderHosts hosts)
        {
            this.hosts = hosts;
            // xUnit makes a new instance per test but one fixture for the class, so every test
            // writes into the same out folder under the fixture's temp folder.
            output = Path.Combine(hosts.Folder, "out");
        }

        // The tab as a user fills it: webhook, GPM address, output folder, one profile, the rules.
        private Main Open(string gpm)
        {
            var main = Ui.Open();
            Ui.Get<TextBox>(main, "txtWebhook").Text = hosts.Webhook;
            Ui.Get<TextBox>(main, "txtPortGPM").Text = gpm;
            Ui.Get<TextBox>(main, "txtPathFolderAutoRender").Text = output;
            Ui.Get<RichTextBox>(main, "richProfileAutoRender").Text = "p1";
            Ui.Get<RichTextBox>(main, "richHighlightAutoRender").Text = "Chia 2 phần, mỗi phần một ý.";
            Ui.Get<NumericUpDown>(main, "numThreads").Value = 2;
            Ui.Get<NumericUpDown>(main, "numIgnoreRender").Value = 0;
            Ui.Get<TextBox>(main, "txtTimeDelay").Text = "5:5";
            return main;
        }

        /// <summary>
        /// Finds the first grid row whose idVideo cell equals id and returns that row's column as
        /// text; the result is null when no row matches or the cell is empty.
        /// </summary>
        private static string Cell(Main main, string id, string column) =>
            Ui.Get<DataGridView>(main, "dgvAutoRender").Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => (string)r.Cells["idVideo"].Value == id)?.Cells[column].Value?.ToString();

        private static double Duration(string file)
        {
            var probe = Process.Start(new ProcessStartInfo("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{file}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading to the end of standard output waits for ffprobe's output to close, and the
            // duration is parsed with the invariant culture.
            return double.Parse(probe.StandardOutput.ReadToEnd(), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gives channel chanA, the default of Queue, a preset by copying AdvanceConfig/Default.xml
        /// to chanA.xml, runs the test, and deletes the copy even if the test fails. The returned
        /// value lets a test be written as one expression, hence the tests' return 0.
        /// </summary>
        private static T WithPreset<T>(Func<T> test)
        {
            string preset = Path.Combine(Ui.AppFolder, "AdvanceConfig", "chanA.xml");
            File.Copy(Path.Combine(Ui.AppFolder, "AdvanceConfig", "Default.xml"), preset, true);
            try
            {
                return test();
            }
            finally
            {
                File.Delete(preset);
            }
        }

        // Messages shown while the action runs (Mono's message box keeps its text in msgbox_text).
        private static List<string> Answering(Main main, DialogResult result, Action action)
        {
            var shown = new List<string>();
            using (Ui.Answer(main, form =>
            {
                // When the shown window has no msgbox_text field, its title is recorded instead;
                // every window shown is answered with result.
                shown.Add(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string ?? form.Text);
                Ui.Reply(result)(form);
            }))
            {
                action();
            }
            return shown;
        }

        [Fact]
        public void StartTakesNewVideosThroughDownloadGeminiAndRenderThenStops() => WithPreset(() =>
        {
            using (var main = Open(hosts.Gpm))
            {
                // stale is queued before Start and must never get a row, so what waits in the
                // webhook when the run starts is not processed.
                hosts.Queue("stale");
                Ui.Click(main, "btnStartAutoRender_Click");
                Ui.WaitUntil(() => Ui.Get<Button>(main, "btnStartAutoRender").Text == "Dừng", 60);
                hosts.Queue("vidA");
                hosts.Queue("vidB");
                // vidA is queued twice, but the grid ends with two rows, so a video already in it
                // is not added again.
                hosts.Queue("vidA");

                Ui.WaitUntil(() => Cell(main, "vidA", "renderStatus") == "Hoàn thành" && Cell(main, "vidB", "renderStatus") == "Hoàn thành"
                    && Ui.Get<System.Collections.Concurrent.BlockingCollection<VideoInfo>>(main, "_requestQueue").Count == 0, 150);
                Assert.Equal(2, Ui.Get<DataGridView>(main, "dgvAutoRender").Rows.Count);
                Assert.Null(Cell(main, "stale", "idVideo"));
                Assert.Equal("Đã tải", Cell(main, "vidB", "downloadStatus"));
                // With the GPM address set, the ranges come back as 00:00:00-00:00:02 and
                // 00:00:02-00:00:04, so each 4 s video gives two parts of about 2 s.
                Assert.Equal("2 phần", Cell(main, "vidB", "splitStatus"));
                Assert.Equal("2/2", Ui.Get<Label>(main, "lbDownload").Text);
                string log = Ui.Get<RichTextBox>(main, "richLogAutoRender").Text;
                Assert.Contains("vidA Khoảng cắt: 00:00:00-00:00:02, 00:00:02-00:00:04", log);
                Assert.Equal(new[] { "vidA_1.mp4", "vidA_2.mp4", "vidB_1.mp4", "vidB_2.mp4" },
                    Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
                Assert.InRange(Duration(Path.Combine(output, "vidB_2.mp4")), 1.5, 2.5);
                Assert.False(Directory.Exists(Path.Combine(Ui.AppFolder, "AutoRender", "vidA")));

                // Stopping asks for confirmation, answered Yes; after the stop the output folder
                // still holds the four parts.
                Answering(main, DialogResult.Yes, () => Ui.Click(main, "btnStartAutoRender_Click"));
                Ui.WaitUntil(() => Ui.Get<Button>(main, "btnStartAutoRender").Text == "Bắt đầu", 30);
                Assert.Equal(4, Directory.GetFiles(output).Length);
                hosts.Queue("vidB");
                Thread.Sleep(1500);
                // vidB, queued after the stop, is still in the webhook 1.5 s later, so the stopped
                // run no longer polls. Splitting the answer on quotes puts the second key's value
                // at index 7: for {"ChannelTiktok":"chanA","IdVideo":"vidB"} the pieces are {,
                // ChannelTiktok, :, chanA, the comma, IdVideo, :, vidB.
                Assert.Equal("vidB", hosts.Send(hosts.Webhook + "/get_new_video").Split('"')[7]);
                Ui.WaitUntil(() => { lock (hosts.WorkersOutput) return hosts.WorkersOutput.ToString().Contains("stop ['p1']"); }, 10);
                Assert.Contains("start ['p1']; đang chạy: ['p1']", hosts.WorkersOutput.ToString());
            }
            return 0;
        });

        // No GPM address: Gemini gives no ranges, so VideoPartGenerator makes the parts
        // ("5:5" seconds: one part of the 4 s video); the upload workers take every .mp4 of the
        // output folder, so the part is not there while ffmpeg writes it; "Huỷ bỏ" during the
        // render ends ffmpeg and leaves no part in the output folder. The profile list starts with
        // a blank line. A webhook answer that is no video is polled again after a pause, and a
        // stop during that pause still ends the run.
        [Fact]
        public void CancelStopsTheSelectedVideoDuringItsRender() => WithPreset(() =>
        {
            using (var main = Open(""))
            {
                Ui.Get<RichTextBox>(main, "richProfileAutoRender").Text = "\np1";
                Ui.Click(main, "btnStartAutoRender_Click");
                Ui.WaitUntil(() => Ui.Get<Button>(main, "btnStartAutoRender").Text == "Dừng", 60);
                hosts.Queue("vidA");
                // Once the row shows part 1/1 rendering and ffmpeg's Output #0 header appears in
                // the log, the output folder must still be empty.
                Ui.WaitUntil(() => Cell(main, "vidA", "renderStatus") == "Đang xuất 1/1", 60);
                Ui.WaitUntil(() => Ui.Get<RichTextBox>(main, "richLogAutoRender").Text.Contains("Output #0"), 60);
                Assert.Empty(Directory.GetFiles(output));
                var grid = Ui.Get<DataGridView>(main, "dgvAutoRender");
                // With only vidA's row selected, the delete button cancels that video, and its
                // status becomes Đã huỷ.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Ui.Click(main, "btnDeleteAutoRender_Click");

                Ui.WaitUntil(() => Cell(main, "vidA", "renderStatus") == "Đã huỷ", 30);
                Assert.Contains("vidA Gemini không trả về khoảng cắt, chia tự động", Ui.Get<RichTextBox>(main, "richLogAutoRender").Text);
                Assert.Equal("1 phần", Cell(main, "vidA", "splitStatus"));
                Assert.Empty(Directory.GetFiles(output));
                // No ffmpeg process whose command line, read from /proc, names vidA may be left. A
                // process that ends during the check throws and counts as not matching.
                Assert.DoesNotContain(Process.GetProcessesByName("ffmpeg"), p => { try { return File.ReadAllText($"/proc/{p.Id}/cmdline").Contains("vidA"); } catch { return false; } });
                for (int i = 0; i < 3; i++)
                {
                    hosts.Send(hosts.Webhook + "/queue", "[1]");
                }
                Thread.Sleep(1500);
                Answering(main, DialogResult.Yes, () => Ui.Click(main, "btnStartAutoRender_Click"));
                Ui.WaitUntil(() => Ui.Get<Button>(main, "btnStartAutoRender").Text == "Bắt đầu", 30);
                Assert.Contains("Đã dừng tự động hoá", Ui.Get<RichTextBox>(main, "richLogAutoRender").Text);
                // The webhook is read until it answers null, so no entry queued here is left for
                // the next test.
                while (hosts.Send(hosts.Webhook + "/get_new_video") != "null")
                {
                }
            }
            return 0;
        });

        // A video that yt-dlp cannot get stops at "Lỗi" and is not counted as downloaded; the
        // cookie files are handed out in turn.
        [Fact]
        public void FailedDownloadsStopAtTheDownloadAndTheCookiesTakeTurns()
        {
            string cookies = Path.Combine(Ui.AppFolder, "cookies");
            Directory.CreateDirectory(cookies);
            File.WriteAllText(Path.Combine(cookies, "a.txt"), "# Netscape HTTP Cookie File");
            File.WriteAllText(Path.Combine(cookies, "b.txt"), "# Netscape HTTP Cookie File");
            try
            {
                using (var main = Open(""))
                {
                    var grid = Ui.Get<DataGridView>(main, "dgvAutoRender");
                    var logs = Ui.Get<RichTextBox>(main, "richLogAutoRender");
                    // The manager is built directly from the tab's controls, with no GPM address,
                    // the output folder and the cookie queue, so StartProcessingAsync can be
                    // called for one video at a time.
                    var queue = (Queue<string>)Ui.Call(main, "getCookieFiles", Ui.AppFolder + "\\cookies");
                    var manager = new VideoProcessingManager(Ui.Get<RichTextBox>(main, "richHighlightAutoRender"), logs, grid, "", output, true,
                        queue, "5:5", "0", Ui.Get<Label>(main, "lbDownload"));
                    foreach (string id in new[] { "gone1", "gone2", "gone3" })
                    {
                        var video = new VideoInfo { ChannelTiktok = "chanA", IdVideo = id, DownloadStatus = "Pending" };
                        AddRow(grid, video);
                        Ui.Call(manager, "StartProcessingAsync", video, "p1", new Mutex());
                        // A failed download stops the video there: downloadStatus is Lỗi and it
                        // never gets a split status.
                        Assert.Equal("Lỗi", Cell(main, id, "downloadStatus"));
                        Assert.Null(Cell(main, id, "splitStatus"));
                    }
                    Assert.Equal("0/3", Ui.Get<Label>(main, "lbDownload").Text);
                    Ui.WaitUntil(() => logs.Text.Contains("gone3 Tải xuống lỗi"), 10);
                    // Each log line naming a cookie ends with the file name, a.txt or b.txt, which
                    // is five characters. The three failures must use x, y, x, which shows the
                    // files taking turns in order.
                    var turns = logs.Lines.Where(l => l.Contains("với cookie")).Select(l => l.Substring(l.Length - 5)).ToArray();
                    Assert.Equal(new[] { turns[0], turns[1], turns[0] }, turns);
                    Assert.Equal(new[] { "a.txt", "b.txt" }, turns.Take(2).OrderBy(t => t));
                    Assert.Contains($"--cookies=\"{Path.Combine(cookies, turns[1])}\"", logs.Text);
                }
            }
            finally
            {
                Directory.Delete(cookies, true);
            }
        }

        [Fact]
        public void TheWebhookGivesNullWhenNoVideoIsQueued()
        {
            using (var main = Open(""))
            {
                // GetNewVideoAsync is private and called by reflection. An empty webhook gives
                // null, and a queued video is handed out once, then null again.
                Assert.Null(((Task<VideoInfo>)Ui.Call(main, "GetNewVideoAsync")).Result);
                hosts.Queue("vidB");
                var video = ((Task<VideoInfo>)Ui.Call(main, "GetNewVideoAsync")).Result;
                Assert.Equal(("chanA", "vidB", "Tiêu đề vidB"), (video.ChannelTiktok, video.IdVideo, video.TitleVideo));
                Assert.Null(((Task<VideoInfo>)Ui.Call(main, "GetNewVideoAsync")).Result);
            }
        }

        // "Cập nhật Tool": no appcast, the same version, then a newer one that is downloaded
        // into "update" before the program is asked to exit.
        [Fact]
        public void UpdateToolComparesTheAppcastWithTheRunningVersion()
        {
            // AutoUpdater's static events are set by reflection. The exit handler only records
            // that the program was asked to exit, and the check handler is cleared before and
            // after, since a static event outlives each Main.
            var exit = typeof(AutoUpdater).GetField("ApplicationExitEvent", BindingFlags.Static | BindingFlags.NonPublic);
            var check = typeof(AutoUpdater).GetField("CheckForUpdateEvent", BindingFlags.Static | BindingFlags.NonPublic);
            string updates = Path.Combine(hosts.Folder, "updates");
            string downloaded = Path.Combine(Ui.AppFolder, "update");
            try
            {
                check.SetValue(null, null);
                using (var main = Open(""))
                {
                    bool exited = false;
                    exit.SetValue(null, (ApplicationExitEventHandler)(() => exited = true));
                    // With no Render zip in the updates folder the appcast is not found, and the
                    // one message shown carries the 404.
                    Assert.Contains("404", Answering(main, DialogResult.OK, () => Ui.Click(main, "btnUpdateTool_Click")).Single());

                    File.WriteAllText(Path.Combine(updates, "Render-1.0.0.0.zip"), "1.0");
                    File.WriteAllText(Path.Combine(updates, "Render-0.9.0.0.zip"), "0.9");
                    Assert.Equal("Bạn đang dùng bản mới nhất (1.0.0.0).", Answering(main, DialogResult.OK, () => Ui.Click(main, "btnUpdateTool_Click")).Single());
                    Assert.False(exited);

                    File.WriteAllText(Path.Combine(updates, "Render-1.10.0.0.zip"), "1.10");
                    Assert.Equal("Có bản mới 1.10.0.0 (đang dùng 1.0.0.0). Cập nhật ngay?", Answering(main, DialogResult.Yes, () => Ui.Click(main, "btnUpdateTool_Click")).Single());
                    Assert.Equal("1.10", File.ReadAllText(Path.Combine(downloaded, "Render-1.10.0.0.zip")));
                    Assert.True(exited);
                }
            }
            finally
            {
                exit.SetValue(null, null);
                check.SetValue(null, null);
                Directory.Delete(downloaded, true);
            }
        }

        [Fact]
        public void SaveKeepsTheRulesAndProfilesInConfigXml()
        {
            string config = Path.Combine(Ui.AppFolder, "config.xml");
            string saved = File.ReadAllText(config);
            try
            {
                using (var main = Open(""))
                {
                    Ui.Click(main, "button3_Click");
                }
                var root = XElement.Load(config);
                Assert.Equal("Chia 2 phần, mỗi phần một ý.", root.Element("richHighlightAutoRender").Value);
                Assert.Equal("p1", root.Element("richProfileAutoRender").Value);
                Assert.Equal(output, root.Element("txtPathFolderAutoRender").Value);
            }
            finally
            {
                File.WriteAllText(config, saved);
            }
        }

        [Fact]
        public void LogOpensLogsTxtInNotepad()
        {
            File.AppendAllText(Path.Combine(Ui.AppFolder, "logs.txt"), "[00:00:00] vidA Hoàn thành" + Environment.NewLine);
            using (var main = Open(""))
            {
                Ui.Click(main, "btnOpenWeb_Click");
                string record = Path.Combine(hosts.Folder, "notepad.log");
                Ui.WaitUntil(() => File.Exists(record), 10);
                // The last record must be the path of logs.txt, a tab and the line appended above.
                Assert.Equal(Path.Combine(Ui.AppFolder, "logs.txt") + "\t[00:00:00] vidA Hoàn thành", File.ReadAllLines(record).Last());
            }
        }

        [Fact]
        public void UpdateDownloadRunsYtDlpUpdate()
        {
            using (var main = Open(""))
            {
                var shown = Answering(main, DialogResult.OK, () =>
                {
                    // The update counts as done once btnIgnoreRender is enabled again, and the one
                    // message shown carries yt-dlp's answer.
                    Ui.Click(main, "btnIgnoreRender_Click");
                    Ui.WaitUntil(() => Ui.Get<Button>(main, "btnIgnoreRender").Enabled, 30);
                });
                Assert.Contains("yt-dlp is up to date", shown.Single());
            }
        }
    }
}
