// Tab "Cắt A.I" on a made-up root folder (temp): channel ChanA with a.mp4 (3 s, with audio) and
// b.mp4 (2 s, no audio), and an empty channel ChanB. Cut parts are checked with ffprobe.
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Render.Tests
{
    public class AiTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own randomly named
        /// root, made here and deleted with all its files by Dispose.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ai-" + Guid.NewGuid().ToString("N"));
        private string Channel => Path.Combine(root, "ChanA");

        public AiTests()
        {
            Directory.CreateDirectory(Channel);
            Directory.CreateDirectory(Path.Combine(root, "ChanB"));
            // Both videos are a 160x120 test pattern at 25 fps in H.264. With -g 25 there are at
            // most 25 frames, one second, between keyframes, and the part lengths below are
            // checked in whole seconds.
            const string video = "-v error -y -f lavfi -i testsrc=size=160x120:rate=25:duration=";
            const string x264 = " -c:v libx264 -preset ultrafast -g 25 -pix_fmt yuv420p ";
            // a.mp4 adds a sine tone as AAC audio, cut to the 3 s of video by -shortest; b.mp4 has
            // no audio input, so it holds a video stream only.
            Run("ffmpeg", video + "3 -f lavfi -i sine=duration=3" + x264 + "-c:a aac -shortest \"" + Path.Combine(Channel, "a.mp4") + "\"");
            Run("ffmpeg", video + "2" + x264 + "\"" + Path.Combine(Channel, "b.mp4") + "\"");
        }

        public void Dispose() => Directory.Delete(root, true);

        [Fact]
        public void ChoosingFolderChannelAndVideoShowsCountLengthAndPrompt()
        {
            Directory.CreateDirectory(Path.Combine(Channel, "Prompt"));
            // A channel's prompt is the richPromt element of Prompt/config.xml in its folder; with
            // that file in place the tab shows the text and Yes.
            new XElement("Root", new XElement("txtFolderVideoAi", root), new XElement("richPromt", "Prompt riêng")).Save(Path.Combine(Channel, "Prompt", "config.xml"));
            using (var main = Ui.Open())
            using (Ui.Answer(main, form =>
            {
                // The window shown is the folder picker. Its private owner field holds the
                // FolderBrowserDialog, whose SelectedPath is set to the made-up root before the
                // window is answered with OK.
                var dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                dialog.SelectedPath = root;
                Ui.Reply(DialogResult.OK)(form);
            }))
            {
                Ui.Click(main, "btnSelectFolderAi_Click");
                Assert.Equal(new[] { "ChanA", "ChanB" }, Ui.Get<ComboBox>(main, "cbbFolderChannel").Items.Cast<string>());
                Assert.Equal(new[] { "a.mp4", "b.mp4" }, Ui.Get<ComboBox>(main, "cbbFileVideo").Items.Cast<string>());
                Assert.Equal("2 videos", Ui.Get<Label>(main, "lbCountVideoFolder").Text);
                Assert.Equal("Prompt riêng", Ui.Get<RichTextBox>(main, "richPromt").Text);
                Assert.Equal("Yes", Ui.Get<Label>(main, "lbStatusPromt").Text);
                Assert.Equal("00:00:03s", Ui.Get<Label>(main, "lbDurationVideo").Text);
                Assert.Equal("No", Ui.Get<Label>(main, "lbStatusSplit").Text);
                Ui.Get<ComboBox>(main, "cbbFileVideo").SelectedItem = "b.mp4";
                Assert.Equal("00:00:02s", Ui.Get<Label>(main, "lbDurationVideo").Text);
            }
        }

        [Fact]
        public void AddingThenCuttingHighlightsLeavesLosslessParts()
        {
            using (var main = OpenChannel())
            {
                Ui.Click(main, "btnAddHighlight_Click");
                // With no highlights yet, the one added spans all 3 s of a.mp4, and its text is
                // the file's name followed by P1.
                Assert.Contains("\"start_time\": \"00:00:00\"", Ui.Get<RichTextBox>(main, "richHightlight").Text);
                Assert.Contains("\"end_time\": \"00:00:03\"", Ui.Get<RichTextBox>(main, "richHightlight").Text);
                Assert.Contains("\"text\": \"a P1\"", Ui.Get<RichTextBox>(main, "richHightlight").Text);

                Cut(main);
                // The first part of a.mp4 is a_1.mp4 beside it. Assert.Equal with precision 1
                // rounds both values to one decimal, so any duration from 2.95 to 3.05 s passes.
                var part = Probe(Path.Combine(Channel, "a_1.mp4"));
                Assert.Equal(3, part.Duration, 1);
                Assert.Equal("h264 video,aac audio", part.Streams);
                Assert.Contains("Đã cắt a_1.mp4 (00:00:00 - 00:00:03) a P1", Ui.Get<RichTextBox>(main, "richLogLossless").Text);
                // lbSplitAi counts the channel's parts: one here, and two in the test that cuts
                // b.mp4 into b_1 and b_2.
                Assert.Equal("1", Ui.Get<Label>(main, "lbSplitAi").Text);
                Assert.Equal("Yes", Ui.Get<Label>(main, "lbStatusSplit").Text);

                // Parts of about a second ("0.02-0.03" minutes): however the shares are shifted,
                // no part starts or ends past the 3 s video.
                string config = Path.Combine(Ui.AppFolder, "config.xml");
                // The app's config.xml is kept as text and written back in finally, so the shorter
                // highlight length stays out of other tests.
                string saved = File.ReadAllText(config);
                try
                {
                    var settings = XElement.Parse(saved);
                    settings.SetElementValue("txtDurationHighlight", "0.02-0.03");
                    settings.Save(config);
                    // Over five clicks, each must leave exactly six stamps, three start and end
                    // pairs, so a click replaces the box instead of adding to the highlight
                    // already in it.
                    for (int i = 0; i < 5; i++)
                    {
                        Ui.Click(main, "btnAddHighlight_Click");
                        var times = Regex.Matches(Ui.Get<RichTextBox>(main, "richHightlight").Text, @"\d\d:\d\d:\d\d").Cast<Match>().Select(m => m.Value).ToList();
                        Assert.Equal(6, times.Count);
                        // Ordinal comparison works because the stamps are zero-padded hh:mm:ss of
                        // fixed width, where text order is time order.
                        Assert.All(times, time => Assert.True(string.CompareOrdinal(time, "00:00:03") <= 0, time));
                    }
                }
                finally
                {
                    File.WriteAllText(config, saved);
                }
            }
        }

        [Fact]
        public void CheckSplitReportsCutAndUncutVideos()
        {
            File.Copy(Path.Combine(Channel, "a.mp4"), Path.Combine(Channel, "a_1.mp4"));
            using (var main = OpenChannel())
            {
                Assert.Equal("Yes", Ui.Get<Label>(main, "lbStatusSplit").Text);
                Ui.Click(main, "btnChecksplit_Click");
                string log = Ui.Get<RichTextBox>(main, "richLogLossless").Text;
                Assert.Contains("Đã cắt: a.mp4", log);
                Assert.Contains("Chưa cắt: b.mp4", log);
                Assert.Equal("2", Ui.Get<Label>(main, "lbVideoAi").Text);
                Assert.Equal("1", Ui.Get<Label>(main, "lbSplitAi").Text);
            }
        }

        [Fact]
        public void SavingConfigAndChannelPromptThenCheckingPrompts()
        {
            string config = Path.Combine(Ui.AppFolder, "config.xml");
            // btnSaveConfigAi_Click writes the app's config.xml, so its text is kept here and
            // written back in finally.
            string saved = File.ReadAllText(config);
            try
            {
                using (var main = OpenChannel())
                {
                    Ui.Get<RichTextBox>(main, "richPromt").Text = "Tìm đoạn hay";
                    Ui.Click(main, "btnSavePromt_Click");
                    Assert.Equal("Tìm đoạn hay", XElement.Load(Path.Combine(Channel, "Prompt", "config.xml")).Element("richPromt").Value);
                    Assert.Equal("Yes", Ui.Get<Label>(main, "lbStatusPromt").Text);

                    Ui.Click(main, "btnCheckPrompt_Click");
                    Assert.Equal("1", Ui.Get<Label>(main, "lbPromtAi").Text);
                    Assert.Contains("Chưa có prompt: ChanB", Ui.Get<RichTextBox>(main, "richLogLossless").Text);

                    Ui.Click(main, "btnSaveConfigAi_Click");
                    Assert.Equal(root, XElement.Load(config).Element("txtFolderVideoAi").Value);
                }
            }
            finally
            {
                File.WriteAllText(config, saved);
            }
        }

        [Fact]
        public void CutSkipsRangesPastTheEndAndKeepsAVideoWithoutAudio()
        {
            using (var main = OpenChannel())
            {
                // b.mp4 is 2 s long with no audio. Of the three ranges, 0-1 fits, 5-6 starts past
                // the end and 1-9 runs past it.
                Ui.Get<ComboBox>(main, "cbbFileVideo").SelectedItem = "b.mp4";
                Ui.Get<RichTextBox>(main, "richHightlight").Text = "[{\"start_time\":\"00:00:00\",\"end_time\":\"00:00:01\",\"text\":\"x\"},"
                    + "{\"start_time\":\"00:00:05\",\"end_time\":\"00:00:06\",\"text\":\"y\"},"
                    + "{\"start_time\":\"00:00:01\",\"end_time\":\"00:00:09\",\"text\":\"z\"}]";
                Cut(main);
                var first = Probe(Path.Combine(Channel, "b_1.mp4"));
                var second = Probe(Path.Combine(Channel, "b_2.mp4"));
                // The 1-9 range still yields b_2.mp4 of about 1 s, so it is cut at the video's
                // end. The skipped 5-6 range takes no number, so no b_3.mp4 appears.
                Assert.Equal(1, first.Duration, 1);
                Assert.Equal(1, second.Duration, 1);
                Assert.Equal("h264 video", second.Streams);
                Assert.False(File.Exists(Path.Combine(Channel, "b_3.mp4")));
                Assert.Contains("Bỏ qua 00:00:05 - 00:00:06", Ui.Get<RichTextBox>(main, "richLogLossless").Text);
                Assert.Equal("2", Ui.Get<Label>(main, "lbSplitAi").Text);
                Assert.Equal(new[] { "a.mp4", "b.mp4" }, Ui.Get<ComboBox>(main, "cbbFileVideo").Items.Cast<string>());
            }
        }

        [Fact]
        public void CutWithEmptyHighlightsOnlyLogsAndLogStaysBounded()
        {
            using (var main = OpenChannel())
            {
                // An empty JSON array counts as no highlights: only a log line is written, and the
                // channel folder keeps just its two sources.
                Ui.Get<RichTextBox>(main, "richHightlight").Text = "[]";
                Cut(main);
                var log = Ui.Get<RichTextBox>(main, "richLogLossless");
                Assert.Contains("Chưa có highlight để cắt", log.Text);
                Assert.Equal(new[] { "a.mp4", "b.mp4" }, Directory.GetFiles(Channel).Select(Path.GetFileName).OrderBy(f => f));

                // 501 lines, 0 to 500, are set and 401 remain, the first being 100, so the oldest
                // hundred lines are dropped.
                log.Text = string.Join("\n", Enumerable.Range(0, 501));
                Assert.Equal(401, log.Lines.Length);
                Assert.Equal("100", log.Lines[0]);
            }
        }

        [Fact]
        public void AnEmptyChannelShowsNoVideoAndAMissingFolderListsNothing()
        {
            // An empty a_1.mp4 makes ChanA count as cut, so the No read after switching to ChanB
            // comes from ChanB and not from ChanA.
            File.WriteAllText(Path.Combine(Channel, "a_1.mp4"), "");
            using (var main = OpenChannel())
            {
                Ui.Get<ComboBox>(main, "cbbFolderChannel").SelectedItem = "ChanB";
                Assert.Equal("00:00:00s", Ui.Get<Label>(main, "lbDurationVideo").Text);
                Assert.Equal("No", Ui.Get<Label>(main, "lbStatusSplit").Text);
                Ui.Get<RichTextBox>(main, "richHightlight").Text = "";
                Ui.Click(main, "btnAddHighlight_Click");
                Assert.Equal("", Ui.Get<RichTextBox>(main, "richHightlight").Text);
                Ui.Get<RichTextBox>(main, "richHightlight").Text = "[{\"start_time\":\"00:00:00\",\"end_time\":\"00:00:01\",\"text\":\"x\"}]";
                Cut(main);
                Assert.Contains("Chưa chọn video", Ui.Get<RichTextBox>(main, "richLogLossless").Text);
                Assert.Empty(Directory.GetFiles(Path.Combine(root, "ChanB")));

                // A root that does not exist counts zero videos.
                Ui.Get<TextBox>(main, "txtFolderVideoAi").Text = Path.Combine(root, "none");
                Ui.Click(main, "btnChecksplit_Click");
                Assert.Equal("0", Ui.Get<Label>(main, "lbVideoAi").Text);
            }
        }

        // Opens Main with the made-up root and ChanA chosen, as the folder picker leaves it.
        private Main OpenChannel()
        {
            var main = Ui.Open();
            Ui.Get<TextBox>(main, "txtFolderVideoAi").Text = root;
            var channels = Ui.Get<ComboBox>(main, "cbbFolderChannel");
            // The channels go into the combo box by hand instead of through the picker. Selecting
            // ChanA then fills the video list, which the tests read from cbbFileVideo.
            channels.Items.AddRange(new object[] { "ChanA", "ChanB" });
            channels.SelectedItem = "ChanA";
            return main;
        }

        private static void Cut(Main main)
        {
            // The cut counts as finished once btnCutLossless is enabled again, with 30 as the wait
            // limit.
            Ui.Click(main, "btnCutLossless_Click");
            Ui.WaitUntil(() => Ui.Get<Button>(main, "btnCutLossless").Enabled, 30);
        }

        private static (double Duration, string Streams) Probe(string file)
        {
            // ffprobe prints a line per stream, codec then type, and one line with the format
            // duration. csv=p=0 leaves out section names, and the last line is taken as the
            // duration.
            string output = Run("ffprobe", $"-v error -show_entries format=duration:stream=codec_name,codec_type -of csv=p=0 \"{file}\"");
            var lines = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
            // The duration is parsed with the invariant culture. Each stream line's comma becomes
            // a space, so h264,video and aac,audio give h264 video,aac audio.
            return (double.Parse(lines.Last(), CultureInfo.InvariantCulture), string.Join(",", lines.Take(lines.Count - 1).Select(l => l.Replace(',', ' '))));
        }

        private static string Run(string fileName, string arguments)
        {
            // Standard output is read to the end before WaitForExit, so a child cannot block on a
            // full pipe while the test waits for it to exit.
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
