// The "Xuất video" tab: presets, copy, backup/restore, export, stop, preview, batch export,
// pickers and exit through Main's handlers on tiny made-up videos; then the filter rules of
// RenderFfmpeg.RenderVideoAdvance, read back from the rendered frames.
using System.Diagnostics;
using System.Globalization;
using System.Xml.Linq;
using Render.Libs;

namespace Render.Tests
{
    /// <summary>
    /// The tests create t_*.xml presets in the app's shared AdvanceConfig folder and delete them in
    /// finally; two tests both use t_dst.xml, and xUnit runs one class's tests one at a time.
    /// </summary>
    public class ExportTests
    {
        private static readonly string Presets = Path.Combine(Ui.AppFolder, "AdvanceConfig");

        // A temp folder holding one clip per (name, seconds), 160x120 at 10 fps with sound; the
        // picture is the lavfi source given, then the filters given.
        private static string Folder(string source, string filters, params (string name, int seconds)[] clips)
        {
            // Eight hex digits of a GUID keep each test's folder apart.
            string folder = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            foreach (var clip in clips)
            {
                // The lavfi graph is the source with 160x120, 10 fps and the clip's length, then
                // any filters after a comma, e.g. "color=c=red:s=160x120:r=10:d=4,drawbox=…"; clip
                // names carry their own extension.
                Run("ffmpeg", $"-v error -f lavfi -i \"{source}:s=160x120:r=10:d={clip.seconds}{(filters == "" ? "" : "," + filters)}\" -f lavfi -i sine=d={clip.seconds} " +
                    $"-c:v libx264 -preset ultrafast -c:a aac -shortest \"{Path.Combine(folder, clip.name)}\"");
            }
            return folder;
        }

        /// <summary>
        /// Without arguments the picture is testsrc with decimals=0.
        /// </summary>
        private static string Folder(params (string name, int seconds)[] clips) => Folder("testsrc=decimals=0", "", clips);

        /// <summary>
        /// Returns raw bytes because Frame reads rawvideo from stdout; a nonzero exit code fails
        /// the test right here instead of at a later parse.
        /// </summary>
        private static byte[] Run(string program, string arguments)
        {
            // UseShellExecute false is needed for the redirect; stdout is copied out fully before
            // WaitForExit so the child can't stall on a full pipe.
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var bytes = new MemoryStream();
                process.StandardOutput.BaseStream.CopyTo(bytes);
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return bytes.ToArray();
            }
        }

        // (width, height, duration) of a rendered file.
        private static (int, int, double) Probe(string file)
        {
            // nw=1 drops the section wrappers, leaving key=value lines; width and height come from
            // the video stream and duration from the container, and Trim removes any trailing \r.
            var values = System.Text.Encoding.UTF8.GetString(Run("ffprobe", $"-v error -select_streams v -show_entries stream=width,height:format=duration -of default=nw=1 \"{file}\""))
                .Split('\n').Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1].Trim());
            return (int.Parse(values["width"]), int.Parse(values["height"]), double.Parse(values["duration"], CultureInfo.InvariantCulture));
        }

        // The frame at the given second as RGB bytes of the 1080x1920 canvas.
        private static byte[] Frame(string file, double second) =>
            Run("ffmpeg", $"-v error -ss {second.ToString(CultureInfo.InvariantCulture)} -i \"{file}\" -frames:v 1 -f rawvideo -pix_fmt rgb24 pipe:1");

        private static Color Pixel(byte[] frame, int x, int y)
        {
            // Three bytes per pixel in rows of 1080, e.g. (20, 1060) starts at (1060 × 1080 + 20)
            // × 3 = 3434460.
            int i = (y * 1080 + x) * 3;
            return Color.FromArgb(frame[i], frame[i + 1], frame[i + 2]);
        }

        /// <summary>
        /// Each channel may differ by up to 59 from the target, enough to absorb compression shifts
        /// in a solid colour.
        /// </summary>
        private static bool Near(Color c, int r, int g, int b) => Math.Abs(c.R - r) < 60 && Math.Abs(c.G - g) < 60 && Math.Abs(c.B - b) < 60;

        private static void AssertRendered(string file, double seconds)
        {
            var (width, height, duration) = Probe(file);
            Assert.Equal(1080, width);
            Assert.Equal(1920, height);
            // The length may be 0.3 s either side of the expected value.
            Assert.InRange(duration, seconds - 0.3, seconds + 0.3);
        }

        // A copy of Default.xml with the folder given and the shipped font.
        private static string Preset(string name, string input)
        {
            // Each preset is a copy of the shipped Default.xml; SetElementValue adds an element
            // that isn't there yet, so the folder and font are always set.
            var root = XElement.Load(Path.Combine(Presets, "Default.xml"));
            root.SetElementValue("txtAdvanceInput", input);
            root.SetElementValue("cbbAdvanceTitleFont", "DejaVuSans.ttf");
            // Saved into the app's preset folder under the given name, which is how Main finds it;
            // the caller deletes it.
            root.Save(Path.Combine(Presets, name));
            return Path.Combine(Presets, name);
        }

        [Fact]
        public void PresetsAddSaveLoadAndDelete()
        {
            string added = Path.Combine(Presets, "t_new.xml");
            string base_ = Preset("t_base.xml", "");
            try
            {
                using (var main = Ui.Open())
                {
                    var presets = Ui.Get<ComboBox>(main, "cbbAdvanceConfig");
                    var speed = Ui.Get<NumericUpDown>(main, "numAdvanceSpeed");
                    // Selecting a preset loads its values into the tab, which the speed checks
                    // below depend on.
                    presets.SelectedItem = "t_base.xml";
                    // Ui.Answer's callback fills in the dialog that the add button opens: name
                    // t_new, then create; the .xml is added to the name and the new preset becomes
                    // the selected one.
                    using (Ui.Answer(main, form =>
                    {
                        Ui.Get<TextBox>(form, "txtName").Text = "t_new";
                        Ui.Click(form, "btnCreate_Click");
                    }))
                    {
                        Ui.Click(main, "btnAdvanceAddConfig_Click");
                    }
                    Assert.True(File.Exists(added));
                    Assert.Equal("t_new.xml", presets.SelectedItem);

                    speed.Value = 2;
                    // The save writes the changed speed into the selected t_new.xml; switching to
                    // t_base and back shows each file's own value, 1 and 2.
                    Ui.Click(main, "btnAdvanceSaveConfig_Click");
                    presets.SelectedItem = "t_base.xml";
                    Assert.Equal(1, speed.Value);
                    presets.SelectedItem = "t_new.xml";
                    Assert.Equal(2, speed.Value);

                    // Deleting asks first; Yes lets it remove both the file and the list entry.
                    using (Ui.Answer(main, Ui.Reply(DialogResult.Yes)))
                    {
                        Ui.Click(main, "btnAdvanceDeleteConfig_Click");
                    }
                    Assert.False(File.Exists(added));
                    Assert.DoesNotContain("t_new.xml", presets.Items.Cast<string>());
                }
            }
            finally
            {
                // File.Delete doesn't throw for a missing file, so cleanup is safe after the
                // test's own delete.
                File.Delete(added);
                File.Delete(base_);
            }
        }

        [Fact]
        public void CopyPutsTheCurrentSettingsOnTheChosenPresetKeepingItsFolder()
        {
            string source = Preset("t_src.xml", "/src-folder");
            string target = Preset("t_dst.xml", "/dst-folder");
            // The speed is set in the file before Main opens, so selecting t_src loads 2 into the
            // tab.
            var root = XElement.Load(source);
            root.SetElementValue("numAdvanceSpeed", "2");
            root.Save(source);
            try
            {
                using (var main = Ui.Open())
                {
                    Ui.Get<ComboBox>(main, "cbbAdvanceConfig").SelectedItem = "t_src.xml";
                    using (Ui.Answer(main, form =>
                    {
                        var list = Ui.Get<CheckedListBox>(form, "listConfigs");
                        // Only t_dst is checked in the copy dialog.
                        list.SetItemChecked(list.Items.IndexOf("t_dst.xml"), true);
                        Ui.Click(form, "btnCopy_Click");
                    }))
                    {
                        Ui.Click(main, "btnOptionSave_Click");
                    }
                }
                var copied = XElement.Load(target);
                // The copy takes the source's speed but keeps the target's own input folder,
                // /dst-folder.
                Assert.Equal("2", copied.Element("numAdvanceSpeed").Value);
                Assert.Equal("/dst-folder", copied.Element("txtAdvanceInput").Value);
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }

        [Fact]
        public void BackupThenRestoreBringsThePresetsBack()
        {
            string preset = Preset("t_keep.xml", "/kept");
            string archive = Path.Combine(Path.GetTempPath(), "presets-" + Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                using (var main = Ui.Open())
                {
                    // The same answer serves both buttons: the archive path goes into txtPath,
                    // then run.
                    Action<Form> run = form =>
                    {
                        Ui.Get<TextBox>(form, "txtPath").Text = archive;
                        Ui.Click(form, "btnRun_Click");
                    };
                    using (Ui.Answer(main, run))
                    {
                        // button1_Click writes the archive; the preset is then deleted so that
                        // only the restore can bring it back.
                        Ui.Click(main, "button1_Click");
                    }
                    Assert.True(File.Exists(archive));
                    File.Delete(preset);
                    using (Ui.Answer(main, run))
                    {
                        Ui.Click(main, "btnRestore_Click");
                    }
                    // The restored file has its old folder again and is back in the preset list.
                    Assert.Equal("/kept", XElement.Load(preset).Element("txtAdvanceInput").Value);
                    Assert.Contains("t_keep.xml", Ui.Get<ComboBox>(main, "cbbAdvanceConfig").Items.Cast<string>());
                }
            }
            finally
            {
                File.Delete(preset);
                File.Delete(archive);
            }
        }

        [Fact]
        public void CopyWithNoPresetChosenAndRestoreWithNoArchiveShowAMessageAndChangeNothing()
        {
            string target = Preset("t_dst.xml", "/dst-folder");
            string before = File.ReadAllText(target);
            var messages = new List<string>();
            try
            {
                using (var main = Ui.Open())
                {
                    // No preset is selected when Main opens, which is the case this test needs.
                    Assert.Equal("", Ui.Get<ComboBox>(main, "cbbAdvanceConfig").Text);
                    // The message box opens inside the dialog's click, while the first timer's tick runs.
                    Action<Form> message = form =>
                    {
                        // Both Answer callbacks see every form; this one skips the two dialogs and
                        // records the title of any other form, then closes it.
                        if (!(form is frmCopyConfig || form is frmArchiveConfig))
                        {
                            messages.Add(form.Text);
                            form.Close();
                        }
                    };
                    Action<Form> run = form =>
                    {
                        if (form is frmCopyConfig)
                        {
                            var list = Ui.Get<CheckedListBox>(form, "listConfigs");
                            list.SetItemChecked(list.Items.IndexOf("t_dst.xml"), true);
                            Ui.Click(form, "btnCopy_Click");
                        }
                        else if (form is frmArchiveConfig)
                        {
                            // An empty path runs the restore with no archive.
                            Ui.Get<TextBox>(form, "txtPath").Text = "";
                            Ui.Click(form, "btnRun_Click");
                        }
                        // The dialog is closed after its click so the next button can open its
                        // own.
                        form.Close();
                    };
                    using (Ui.Answer(main, message))
                    using (Ui.Answer(main, run))
                    {
                        Ui.Click(main, "btnOptionSave_Click");
                        Ui.Click(main, "btnRestore_Click");
                    }
                    // Main is still open after both messages.
                    Assert.True(main.Visible);
                }
                // One message per button, in the order clicked.
                Assert.Equal(new[] { "Sao chép cấu hình", "Khôi phục cấu hình" }, messages);
                // The target preset's text is unchanged, so the copy wrote nothing.
                Assert.Equal(before, File.ReadAllText(target));
            }
            finally
            {
                File.Delete(target);
            }
        }

        [Fact]
        public void ExportRendersEveryClipOfTheFolderIntoRender()
        {
            // "b c.mp4" checks that a name with a space survives the export.
            string folder = Folder(("a.mp4", 2), ("b c.mp4", 2));
            using (var main = Ui.Open())
            {
                Ui.Get<TextBox>(main, "txtAdvanceInput").Text = folder;
                Ui.Get<ComboBox>(main, "cbbAdvanceTitleFont").SelectedItem = "DejaVuSans.ttf";
                Ui.Get<NumericUpDown>(main, "numAdvanceThreads").Value = 2;
                Ui.Click(main, "btnAdvanceStart_Click");
                // The button's text going back to Xuất marks the end of the export, and the status
                // then counts 2 of 2.
                Ui.WaitUntil(() => Ui.Get<Button>(main, "btnAdvanceStart").Text == "Xuất");
                Assert.Equal("Hoàn thành (2/2)", Ui.Get<Label>(main, "lbAdvanceStatus").Text);

                // With the folder box empty the error is shown and the button is back (the
                // folders that CreateFolder makes for "" are at the root here).
                Ui.Get<TextBox>(main, "txtAdvanceInput").Text = "";
                Ui.Click(main, "btnAdvanceStart_Click");
                Assert.Equal("Xuất", Ui.Get<Button>(main, "btnAdvanceStart").Text);
                Assert.StartsWith("Lỗi: ", Ui.Get<Label>(main, "lbAdvanceStatus").Text);
                // Only the three root folders that exist and are empty are removed, so nothing
                // else on the machine is touched.
                foreach (string made in new[] { "/title", "/preview", "/render" }.Where(d => Directory.Exists(d) && !Directory.EnumerateFileSystemEntries(d).Any()))
                {
                    Directory.Delete(made);
                }
            }
            AssertRendered(Path.Combine(folder, "render", "a.mp4"), 2);
            AssertRendered(Path.Combine(folder, "render", "b c.mp4"), 2);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SecondClickStopsTheExportAndEndsFfmpeg()
        {
            // 40 s is long enough for ffmpeg to still be running when the second click comes.
            string folder = Folder(("long.mp4", 40));
            using (var main = Ui.Open())
            {
                Ui.Get<TextBox>(main, "txtAdvanceInput").Text = folder;
                // The form's list of running ffmpeg processes is read directly so the test can
                // watch one start and then end.
                var running = Ui.Get<List<Process>>(main, "runningProcessesAdvance");
                Ui.Click(main, "btnAdvanceStart_Click");
                Ui.WaitUntil(() => running.Count > 0);
                Process ffmpeg = running[0];
                Ui.Click(main, "btnAdvanceStart_Click");
                // The stop must both end the process and empty the list, within the wait's limit
                // of 10.
                Ui.WaitUntil(() => ffmpeg.HasExited && running.Count == 0, 10);
                Assert.Equal("Xuất", Ui.Get<Button>(main, "btnAdvanceStart").Text);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PreviewRendersFiveSecondsOfOneClipIntoPreview()
        {
            // A 7 s clip is longer than the 5 s the preview keeps, so the 5 s length checked below
            // comes from the preview's cut.
            string folder = Folder(("a.mp4", 7));
            using (var main = Ui.Open())
            {
                Ui.Get<TextBox>(main, "txtAdvanceInput").Text = folder;
                Ui.Click(main, "btnAdvancePreview_Click");
                Ui.WaitUntil(() => Ui.Get<Label>(main, "lbAdvanceStatus").Text == "Hoàn thành xem trước");
            }
            AssertRendered(Path.Combine(folder, "preview", "a.mp4"), 5);
            // A preview writes only to preview/ and never to render/.
            Assert.False(File.Exists(Path.Combine(folder, "render", "a.mp4")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BatchExportRendersEachPresetsFolderWithItsSettings()
        {
            // Two folders, each named as the input of its own preset.
            string first = Folder(("a.mp4", 2));
            string second = Folder(("b.mp4", 2));
            // t_fast gets speed 2 written into its file, so its 2 s clip renders to 1 s, while
            // t_plain keeps speed 1 and stays at 2 s.
            string fast = Preset("t_fast.xml", first);
            var root = XElement.Load(fast);
            root.SetElementValue("numAdvanceSpeed", "2");
            root.Save(fast);
            string plain = Preset("t_plain.xml", second);
            try
            {
                using (var main = Ui.Open())
                {
                    // No preset is selected; the button's text going back to its label marks the
                    // end of the batch.
                    Ui.Click(main, "btnBatchRender_Click");
                    Ui.WaitUntil(() => Ui.Get<Button>(main, "btnBatchRender").Text == "Xuất hàng loạt");
                }
                AssertRendered(Path.Combine(first, "render", "a.mp4"), 1);
                AssertRendered(Path.Combine(second, "render", "b.mp4"), 2);
            }
            finally
            {
                File.Delete(fast);
                File.Delete(plain);
                Directory.Delete(first, true);
                Directory.Delete(second, true);
            }
        }

        [Fact]
        public void PickersSetColoursAndFontAndExitAsksFirst()
        {
            using (var main = Ui.Open())
            {
                // First, as a user does; the collected garbage takes the font's collection, if nothing
                // keeps it, before the dialogs repaint the label.
                Ui.Get<ComboBox>(main, "cbbAdvanceTitleFont").SelectedItem = "DejaVuSans.ttf";
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Each colour button is paired with the panel that shows its colour; the panel is
                // set to red first so that a change is visible.
                foreach (var (button, panel) in new[] { ("btnAdvanceTitle_Click", "panelAdvanceTitle"), ("btnAdvanceBorderTitle_Click", "panelAdvanceBorderTitle"), ("btnColorLogo_Click", "panelColorLogo") })
                {
                    Ui.Get<Panel>(main, panel).BackColor = Color.Red;
                    using (Ui.Answer(main, form =>
                    {
                        // Closing with OK accepts the dialog's colour, which must differ from red.
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }))
                    {
                        Ui.Click(main, button);
                    }
                    Assert.NotEqual(Color.Red.ToArgb(), Ui.Get<Panel>(main, panel).BackColor.ToArgb());
                }
                // Answering No to the exit question keeps Main open.
                using (Ui.Answer(main, Ui.Reply(DialogResult.No)))
                {
                    Ui.Click(main, "btnAdvanceExit_Click");
                }
                Assert.True(main.Visible);
                // The font chosen at the start is still the title label's font after the dialogs
                // repaint it.
                Assert.Equal("DejaVu Sans", Ui.Get<Label>(main, "lbAdvanceFontTitle").Font.Name);
                // 12 pt of a font that can be drawn (one that can't has no height under Mono).
                Assert.InRange(Ui.Get<Label>(main, "lbAdvanceFontTitle").Font.Height, 15, 25);
            }
        }

        // A renderer as Main joins it, with the tab's defaults for what a test does not set.
        private static string Render(string input, string background = "Black", string crop = "", string scale = "1080:1080:0",
            string speed = "1", string title = "", int charsPerLine = 10, string logo = "", string visible = "1-1",
            bool zoom = false, bool perspective = false, string topLeft = "0:0", string topRight = "1080:0",
            string bottomLeft = "0:1080", string bottomRight = "1080:1080")
        {
            // Output goes to a render folder beside the input, and the rendered file keeps the
            // input's name.
            string output = Path.Combine(Path.GetDirectoryName(input), "render");
            // A null log box is passed here; 60, 20 and 50 with the DejaVuSans.ttf under
            // AppFolder/fonts give the title rows the crop test checks, with line height 60, a 20
            // px gap and the first line at y 50.
            new RenderFfmpeg(null, new List<Process>(), () => false).RenderVideoAdvance(input, output, background, perspective, crop,
                logo, zoom, "1", "2:1", "0:0", topLeft, topRight, bottomLeft, bottomRight, speed, background, false,
                Path.Combine(Ui.AppFolder, "fonts", "DejaVuSans.ttf"), 60, Color.White, Color.Black, 2, title, "1",
                20, 50, charsPerLine, 10, visible, "300-300", 3, 100, Color.White, scale);
            return Path.Combine(output, Path.GetFileName(input));
        }

        /// <summary>
        /// A pixel counts as white when all three channels are above 200; i walks pixels, not
        /// bytes.
        /// </summary>
        private static int WhitePixels(byte[] frame) => Enumerable.Range(0, frame.Length / 3).Count(i => frame[3 * i] > 200 && frame[3 * i + 1] > 200 && frame[3 * i + 2] > 200);

        [Fact]
        public void CropStretchSpeedBlackBackgroundTitleAndBlinkingText()
        {
            // Red, with a green left quarter and a blue right quarter that the 50% crop cuts away.
            string folder = Folder("color=c=red", "drawbox=x=0:y=0:w=40:h=120:color=lime:t=fill,drawbox=x=120:y=0:w=40:h=120:color=blue:t=fill", ("a.mp4", 4));
            // The 50:100 crop keeps the middle half of the width, cutting away the green and blue
            // quarters; at speed 2 the 4 s clip becomes 2 s, and 7 characters a line gives the two
            // title lines.
            string file = Render(Path.Combine(folder, "a.mp4"), crop: "50:100", scale: "1080:540:100", speed: "2",
                title: "Một hai ba bốn", charsPerLine: 7, logo: "WM");
            AssertRendered(file, 2);
            // At 0.5 s the blinking text is shown and at 1.5 s it is not; the last assertion
            // counts the difference.
            byte[] shown = Frame(file, 0.5), hidden = Frame(file, 1.5);
            // The 540 px high clip sits 100 px below the centre: rows 790 to 1330.
            Assert.True(Near(Pixel(hidden, 20, 1060), 255, 0, 0));
            Assert.True(Near(Pixel(hidden, 1060, 1060), 255, 0, 0));
            // Rows 770 and 1350 are just outside the 790 to 1330 clip, so they show the black
            // background.
            Assert.True(Near(Pixel(hidden, 540, 770), 0, 0, 0));
            Assert.True(Near(Pixel(hidden, 540, 1350), 0, 0, 0));
            // Two title lines from y=50, 60 + 20 px apart; nothing else outside the clip.
            Assert.Contains(Enumerable.Range(0, 1080), x => Near(Pixel(hidden, x, 80), 255, 255, 255));
            Assert.Contains(Enumerable.Range(0, 1080), x => Near(Pixel(hidden, x, 160), 255, 255, 255));
            // Row 240 is below the second title line, so there is no third line.
            Assert.DoesNotContain(Enumerable.Range(0, 1080), x => Near(Pixel(hidden, x, 240), 255, 255, 255));
            // The shown text adds over 1000 white pixels compared with the frame where it is
            // hidden.
            Assert.True(WhitePixels(shown) > WhitePixels(hidden) + 1000);
            Directory.Delete(folder, true);
        }
    

        [Fact]
        public void ZoomInAndOutPerspectiveAndBlurredBackground()
        {
            // Red with a green middle half: zoomed twice it fills the clip.
            string folder = Folder("color=c=red", "drawbox=x=40:y=30:w=80:h=60:color=lime:t=fill", ("a.mp4", 2));
            // 810 is 1080 × 120 / 160, the clip's own aspect ratio; every corner is moved 270 px
            // right, and the Default background is what fills the canvas around the clip.
            string file = Render(Path.Combine(folder, "a.mp4"), background: "Default", scale: "1080:810:0", zoom: true,
                perspective: true, topLeft: "270:0", topRight: "1350:0", bottomLeft: "270:810", bottomRight: "1350:810");
            AssertRendered(file, 2);
            byte[] zoomed = Frame(file, 0.5), plain = Frame(file, 1.5);
            // Zoomed, the green fills the clip, moved 270 px right by the corners; unzoomed, the green
            // half (x 270 to 810) is moved likewise.
            Assert.True(Near(Pixel(zoomed, 400, 960), 0, 255, 0));
            // Unzoomed, the green spans x 270 to 810 and then moves 270 px right to 540 to 1080,
            // so x 400 is red and x 900 is green.
            Assert.True(Near(Pixel(plain, 400, 960), 255, 0, 0));
            Assert.True(Near(Pixel(plain, 900, 960), 0, 255, 0));
            // At (540, 200), above the clip, the Default background is not plain black.
            Assert.False(Near(Pixel(plain, 540, 200), 0, 0, 0));
            Directory.Delete(folder, true);
        }
    }
}
