// The Base tab's jobs (btnStart_Click's Download / Render / Download-Render, btnPreview_Click) and
// RenderFfmpeg's cut rules, on made-up 320x240 videos, checked with ffprobe.
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using Render.Libs;

namespace Render.Tests
{
    /// <summary>
    /// Each test builds its own temp folders and made-up videos, runs ffmpeg, ffprobe and python3
    /// by name from the PATH, and leaves its folders in the temp directory afterwards.
    /// </summary>
    public class BaseRenderTests
    {
        private static string NewFolder()
        {
            // The GUID's "N" form is 32 hex digits with no hyphens, so every call gets a distinct
            // folder and tests never share files.
            string folder = Path.Combine(Path.GetTempPath(), "base-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Run(string program, string arguments)
        {
            // Redirecting stdout requires UseShellExecute false; stderr is left alone, so ffmpeg's
            // errors go to the console and not into the result.
            var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // All output is read before WaitForExit so the child can't block on a full pipe; Trim
            // drops ffprobe's trailing newline so Seconds can parse the bare number.
            string output = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return output;
        }

        private static string MakeVideo(string folder, string name, int seconds)
        {
            string file = Path.Combine(folder, name + ".mp4");
            // A 320x240, 25 fps test pattern plus a sine tone, both the given length; -shortest
            // ends the file with the shorter stream and -y overwrites a file of the same name.
            Run("ffmpeg", $"-v error -y -f lavfi -i testsrc=size=320x240:rate=25:duration={seconds} -f lavfi -i sine=duration={seconds} " +
                $"-c:v libx264 -preset ultrafast -pix_fmt yuv420p -c:a aac -shortest \"{file}\"");
            return file;
        }

        /// <summary>
        /// csv=p=0 prints only the container duration, e.g. "4.000000"; the invariant culture makes
        /// "." the decimal point whatever the machine's locale.
        /// </summary>
        private static double Seconds(string file) =>
            double.Parse(Run("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{file}\""), CultureInfo.InvariantCulture);

        /// <summary>
        /// With s=x the entries asked for are joined by "x", so width,height,r_frame_rate reads
        /// back as e.g. "1080x1920x25/1".
        /// </summary>
        private static string VideoStream(string file, string entries) =>
            Run("ffprobe", $"-v error -select_streams v:0 -show_entries stream={entries} -of csv=p=0:s=x \"{file}\"");

        /// <summary>
        /// A renderer with a fresh log box, an empty process list and a callback that always
        /// returns false, for the tests that call its methods directly.
        /// </summary>
        private static RenderFfmpeg NewRender() => new RenderFfmpeg(new RichTextBox(), new List<Process>(), () => false);

        // The parts that a cut left in split/, in order, with their lengths.
        private static double[] PartSeconds(string folder, string name) =>
            Directory.GetFiles(Path.Combine(folder, "split"), name + "_*.mp4").OrderBy(f => f).Select(Seconds).ToArray();

        private static void AssertSeconds(double[] expected, double[] actual)
        {
            // Counts must match first; each length may then be off by 0.15 s either way, e.g. an
            // expected 2 accepts 1.85 to 2.15.
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.InRange(actual[i], expected[i] - 0.15, expected[i] + 0.15);
            }
        }

        private static void StartAndWait(Main main, string action)
        {
            // The controls are set before the click; lbStatus starting with "Finish" is the only
            // sign of the end that the wait watches.
            Ui.Get<ComboBox>(main, "cbbActions").Text = action;
            Ui.Get<NumericUpDown>(main, "numSleep").Value = 1;
            Ui.Click(main, "btnStart_Click");
            Ui.WaitUntil(() => Ui.Get<Label>(main, "lbStatus").Text.StartsWith("Finish"));
        }

        // The phone stand-in on a free loopback port, saving uploads into folder.
        private static Process StartPhone(string folder, out int port)
        {
            // Port 0 lets the OS pick a free loopback port; the listener is stopped right after
            // reading it so the Python script can bind that same port.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The script is found five folders above the app folder.
            string script = Path.GetFullPath(Path.Combine(Ui.AppFolder, "../../../../../stubs/hosts/phone/phone.py"));
            var phone = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} \"{folder}\"") { UseShellExecute = false });
            // An out parameter can't be used inside a lambda in C#, so the port is copied to a
            // local first.
            int open = port;
            // Polls until a TCP connect succeeds, which means the script is listening; a refused
            // connect raises SocketException and just means try again.
            Ui.WaitUntil(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", open)) { return true; }
                }
                catch (SocketException) { return false; }
            }, 10);
            return phone;
        }

        [Fact]
        public void RenderCutsEachInputIntoPartsRendersThemAndSendsThemToThePhone()
        {
            // Separate folders for input, output and the phone's uploads, so each assertion below
            // reads only what one side wrote.
            string input = NewFolder(), output = NewFolder(), phoneFolder = NewFolder();
            MakeVideo(input, "clip", 4);
            Process phone = StartPhone(phoneFolder, out int port);
            try
            {
                using (var main = Ui.Open())
                {
                    Ui.Get<RichTextBox>(main, "richListVideo").Text = "clip";
                    Ui.Get<TextBox>(main, "txtInputRender").Text = input;
                    Ui.Get<TextBox>(main, "txtOutputRender").Text = output;
                    // An empty split list makes the cut use the mode and value below instead, as
                    // CutVideoSplitsAtTheListedSecondsOrIntoPartsOrDurations shows: 4 s in 2 parts
                    // is 2 s each.
                    Ui.Get<TextBox>(main, "txtSplit").Text = "";
                    Ui.Get<ComboBox>(main, "cbbSplit").Text = "Part";
                    Ui.Get<NumericUpDown>(main, "numValueSplit").Value = 2;
                    Ui.Get<TextBox>(main, "txtCropVideo").Text = "160:240:0:0";
                    Ui.Get<TextBox>(main, "txtScaleVideo").Text = "540:-2";
                    // Speed 2 halves each 2 s part, hence the 0.9 to 1.1 s range checked below.
                    Ui.Get<NumericUpDown>(main, "numSpeed").Value = 2;
                    // With fps 0 the parts keep the source's 25 fps, as the 25/1 assertion checks.
                    Ui.Get<NumericUpDown>(main, "numFps").Value = 0;
                    Ui.Get<TextBox>(main, "txtTitle").Text = "Tiêu đề thử";
                    Ui.Get<CheckBox>(main, "chkSendPhone").Checked = true;
                    Ui.Get<TextBox>(main, "txtIpPhone").Text = "127.0.0.1:" + port;
                    StartAndWait(main, "Render");
                }
                foreach (string part in new[] { "clip_1.mp4", "clip_2.mp4" })
                {
                    Assert.InRange(Seconds(Path.Combine(output, part)), 0.9, 1.1);
                    Assert.Equal("1080x1920x25/1", VideoStream(Path.Combine(output, part), "width,height,r_frame_rate"));
                    // Equal byte lengths are how the test checks that each rendered part reached
                    // the phone.
                    Assert.Equal(new FileInfo(Path.Combine(output, part)).Length, new FileInfo(Path.Combine(phoneFolder, part)).Length);
                }
                // The source is kept, its split/ folder is emptied of parts, and no rended folder
                // is left in the input.
                Assert.True(File.Exists(Path.Combine(input, "clip.mp4")));
                Assert.Empty(Directory.GetFiles(Path.Combine(input, "split")));
                Assert.False(Directory.Exists(Path.Combine(input, "rended")));
            }
            finally
            {
                // In finally so the Python process ends even when an assertion fails; WaitForExit
                // makes sure it is gone before the next test starts.
                phone.Kill();
                phone.WaitForExit();
            }
        }

        [Fact]
        public void DownloadRenderFetchesTheVideoAndJoinsTheLinesRangesIntoOnePart()
        {
            string videos = NewFolder(), input = NewFolder(), output = NewFolder();
            MakeVideo(videos, "vid-123", 4);
            // The variable is process-wide, so it is cleared in finally to keep it from leaking
            // into other tests; DownloadReturnsTheFileOrNothingForAnUnknownVideo sets it the same
            // way.
            Environment.SetEnvironmentVariable("YTDLP_VIDEOS", videos);
            try
            {
                using (var main = Ui.Open())
                {
                    // The line ends in merge, and the output below is one joined part, unlike the
                    // separate parts that CutMergeVideoReadsTheRangesOfGetSplitInfosLine gets from
                    // a line ending in duration.
                    Ui.Get<RichTextBox>(main, "richListVideo").Text = "vid-123|0-1@0-2|2-9@2-4|merge";
                    Ui.Get<TextBox>(main, "txtInputRender").Text = input;
                    Ui.Get<TextBox>(main, "txtOutputRender").Text = output;
                    Ui.Get<CheckBox>(main, "chkSendPhone").Checked = false;
                    // Speed 1 keeps the part's length equal to the joined ranges, 1 s + 2 s = 3 s.
                    Ui.Get<NumericUpDown>(main, "numSpeed").Value = 1;
                    StartAndWait(main, "Download-Render");
                }
                // 0-1 and 2-4 (9 is past the end) joined: one 3 s part.
                Assert.Equal(new[] { "vid-123_1.mp4" }, Directory.GetFiles(output).Select(Path.GetFileName).ToArray());
                Assert.InRange(Seconds(Path.Combine(output, "vid-123_1.mp4")), 2.85, 3.15);
                // The input ends up holding only the downloaded vid-123.mp4: no split folder or
                // other leftovers.
                Assert.Equal(new[] { "vid-123.mp4" }, Directory.GetFileSystemEntries(input).Select(Path.GetFileName).ToArray());
            }
            finally
            {
                Environment.SetEnvironmentVariable("YTDLP_VIDEOS", null);
            }
        }

        [Fact]
        public void PreviewDrawsTheOverlayAndRendersFiveSecondsOfARandomInput()
        {
            string input = NewFolder(), output = NewFolder();
            MakeVideo(input, "one", 4);
            using (var main = Ui.Open())
            {
                Ui.Get<TextBox>(main, "txtInputRender").Text = input;
                Ui.Get<TextBox>(main, "txtOutputRender").Text = output;
                Ui.Get<TextBox>(main, "txtTitle").Text = "Xin chao cac ban";
                // The title settings are set before the click because the preview draws the
                // overlay from them.
                Ui.Get<ComboBox>(main, "cbbTitleSelectFont").Text = "DejaVuSans.ttf";
                Ui.Get<NumericUpDown>(main, "numTitleSize").Value = 80;
                Ui.Get<NumericUpDown>(main, "numTitlePosition").Value = 100;
                Ui.Get<NumericUpDown>(main, "numSplit").Value = 10;
                // The panels' BackColor values are what the overlay is drawn with: blue
                // background, red text, checked below at pixel (5,5) and in the red rows.
                Ui.Get<Panel>(main, "panelBackground").BackColor = Color.FromArgb(0, 0, 255);
                Ui.Get<Panel>(main, "panelFontColor").BackColor = Color.FromArgb(255, 0, 0);
                Ui.Get<CheckBox>(main, "chkHidePart").Checked = true;
                Ui.Get<NumericUpDown>(main, "numSpeed").Value = 0.5m;
                // fps 5 shows up as the preview's 5/1 frame rate.
                Ui.Get<NumericUpDown>(main, "numFps").Value = 5;
                Ui.Click(main, "btnPreview_Click");
                // The preview ends when the log contains "Stopped"; lbStatus is not used for this
                // button.
                Ui.WaitUntil(() => Ui.Get<RichTextBox>(main, "richLogs").Text.Contains("Stopped"));
            }
            // 4 s at half speed is 8 s, of which the preview keeps 5.
            Assert.InRange(Seconds(Path.Combine(output, "preview.mp4")), 4.9, 5.1);
            Assert.Equal("5/1", VideoStream(Path.Combine(output, "preview.mp4"), "r_frame_rate"));
            // The overlay is left as a PNG named after the input, in the input's rended folder.
            using (var overlay = new Bitmap(Path.Combine(input, "rended", "one.png")))
            {
                Assert.Equal(new Size(1080, 1920), overlay.Size);
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), overlay.GetPixel(5, 5).ToArgb());
                // "Xin chao" and "cac ban" on two lines of 80 px from y 100, nothing below them.
                Func<int, int, bool> red = (from, to) => Enumerable.Range(from, to - from)
                    .Any(y => Enumerable.Range(0, 540).Any(x => overlay.GetPixel(2 * x, y).ToArgb() == Color.FromArgb(255, 0, 0).ToArgb()));
                // red(from, to) scans rows from to to-1, checking every second column (x 0 to
                // 1078); rows 95 to 99, 180 to 189 and 270 to 299 go unchecked, so glyph edges
                // near the line bounds don't matter.
                Assert.False(red(0, 95));
                Assert.True(red(100, 180));
                Assert.True(red(190, 270));
                Assert.False(red(300, 1920));
            }
        }

        [Fact]
        public void CutVideoSplitsAtTheListedSecondsOrIntoPartsOrDurations()
        {
            string folder = NewFolder();
            // One renderer makes all three cuts in the same folder; distinct video names keep each
            // call's parts apart, since PartSeconds matches by name.
            var render = NewRender();
            // A trailing comma and blanks are skipped; a second past the end is dropped.
            render.CutVideo(MakeVideo(folder, "list", 4), "1, 3,,9,", "Part", "5");
            // Cuts at 1 and 3 of a 4 s clip give 1, 2 and 1 s; three parts, not five, so the Part
            // value is not used when a list is given.
            AssertSeconds(new[] { 1.0, 2, 1 }, PartSeconds(folder, "list"));
            // An empty list cuts into value parts, or into parts of value seconds and the rest.
            render.CutVideo(MakeVideo(folder, "parts", 4), "", "Part", "2");
            AssertSeconds(new[] { 2.0, 2 }, PartSeconds(folder, "parts"));
            render.CutVideo(MakeVideo(folder, "durations", 4), "", "Durations", "3");
            // 4 s in pieces of 3 s leaves a 3 s part and a 1 s rest.
            AssertSeconds(new[] { 3.0, 1 }, PartSeconds(folder, "durations"));
        }

        [Fact]
        public void CutMergeVideoReadsTheRangesOfGetSplitInfosLine()
        {
            string folder = NewFolder();
            var render = NewRender();
            string file = MakeVideo(folder, "v", 4);
            // No ranges: nothing is cut.
            render.CutMergeVideo(file, "v|merge");
            // A line with only a name and a mode leaves no part in split/.
            Assert.Empty(PartSeconds(folder, "v"));
            // Each range a part; the end past the video is held to it, a start past it is dropped.
            render.CutMergeVideo(file, "v|0-1|3-9|5-7|duration");
            // 0-1 gives 1 s and 3-9 is held to 3-4, another 1 s; 5-7 starts past the 4 s end and
            // gives no part.
            AssertSeconds(new[] { 1.0, 1 }, PartSeconds(folder, "v"));
        }

        [Fact]
        public void DownloadReturnsTheFileOrNothingForAnUnknownVideo()
        {
            string videos = NewFolder(), folder = NewFolder();
            MakeVideo(videos, "abc", 2);
            Environment.SetEnvironmentVariable("YTDLP_VIDEOS", videos);
            try
            {
                var render = NewRender();
                // The second argument is the folder to save into; the file comes back as that
                // folder plus the id from the URL and .mp4.
                string file = render.Download("https://youtube.com/watch?v=abc", Path.Combine(folder, "abc"));
                Assert.Equal(Path.Combine(folder, "abc", "abc.mp4"), file);
                Assert.InRange(Seconds(file), 1.9, 2.1);
                // An id with no made-up video gives an empty string, not an exception.
                Assert.Equal("", render.Download("https://youtube.com/watch?v=gone", Path.Combine(folder, "gone")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("YTDLP_VIDEOS", null);
            }
        }
    }
}
