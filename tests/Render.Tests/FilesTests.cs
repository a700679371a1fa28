// Tabs "Điện thoại" and "Quản lí tệp": moving, renaming and counting files in folders made under
// the temp folder, through Main's own handlers.
namespace Render.Tests
{
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test gets its own
        /// folder under the temp path, and the "N" format keeps the name free of hyphens.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "render-files-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A test that never calls Touch leaves no folder behind, hence the check; the
            // recursive delete also removes every subfolder the handlers created, such as backup
            // or mobile/phone.
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        // Makes the file (and its folders) under the test's folder; returns its full path.
        private string Touch(string relative, string content = "")
        {
            string path = Path.Combine(root, relative);
            // CreateDirectory makes every missing parent and does nothing when the folder already
            // exists, so several Touch calls into the same folder are fine.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Lists only the files directly inside the folder, not those in subfolders, sorted
        /// ordinally so upper case comes first: "UP.MP4" sorts before "a.mp4". Directory.GetFiles
        /// throws if the folder does not exist.
        /// </summary>
        private string[] Names(string relative) =>
            Directory.GetFiles(Path.Combine(root, relative)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        // Clicks a button of "Quản lí tệp" with the given codes and root and waits for its worker.
        private static string RunManager(Main main, string handler, string button, string codes, string rootFolder)
        {
            // Both the codes and the root folder are set before the click because the handler
            // reads them. The button being enabled again is taken as the end of the worker, and
            // only then is the result log read.
            Ui.Get<RichTextBox>(main, "richInputManager").Text = codes;
            Ui.Get<TextBox>(main, "txtFolderVideoAi").Text = rootFolder;
            Ui.Click(main, handler);
            Ui.WaitUntil(() => Ui.Get<Button>(main, button).Enabled);
            return Ui.Get<RichTextBox>(main, "richResultManager").Text;
        }

        /// <summary>
        /// Day and month without zero padding, so 5 March gives "5-3". This is the part the phone
        /// move puts between the folder name and the file name.
        /// </summary>
        private static string Day => $"{DateTime.Now.Day}-{DateTime.Now.Month}";

        private void OpenPhoneTab(Main main, int limit)
        {
            // The video folder must be set before setCheckList, which fills checkListFolder from
            // that folder's subfolders; the other fields are read only when a button is clicked.
            Ui.Get<TextBox>(main, "txtFolderVideo").Text = Path.Combine(root, "video");
            Ui.Call(main, "setCheckList");
            Ui.Get<TextBox>(main, "txtFolderMobile").Text = Path.Combine(root, "mobile");
            Ui.Get<TextBox>(main, "txtNameMoveFolder").Text = "phone";
            Ui.Get<TextBox>(main, "txtLimitFiles").Text = limit.ToString();
        }

        [Fact]
        public void PhoneMovesTheFirstRendersOfCheckedFoldersRenamedAndRefreshUnchecks()
        {
            // With a limit of 2, chanA moves only two of its three renders (a and b, leaving c),
            // chanB moves its only file, and unchecked chanC keeps y.mp4.
            Touch("video/chanA/render/a.mp4", "A");
            Touch("video/chanA/render/b.mp4");
            Touch("video/chanA/render/c.mp4");
            Touch("video/chanB/render/x.mp4");
            Touch("video/chanC/render/y.mp4");
            using (var main = Ui.Open())
            {
                OpenPhoneTab(main, 2);
                var list = Ui.Get<CheckedListBox>(main, "checkListFolder");
                Assert.Equal(new[] { "chanA", "chanB", "chanC" }, list.Items.Cast<string>());
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);

                Ui.Click(main, "btnMoveFile_Click");

                // Each moved file is renamed "<folder>-<day>-<name>", and its content comes along
                // unchanged.
                Assert.Equal(new[] { $"chanA-{Day}-a.mp4", $"chanA-{Day}-b.mp4", $"chanB-{Day}-x.mp4" }, Names("mobile/phone"));
                Assert.Equal("A", File.ReadAllText(Path.Combine(root, "mobile/phone", $"chanA-{Day}-a.mp4")));
                Assert.Equal(new[] { "c.mp4" }, Names("video/chanA/render"));
                Assert.Equal(new[] { "y.mp4" }, Names("video/chanC/render"));

                // An empty limit: a message, nothing moved, and the button is enabled again.
                Ui.Get<TextBox>(main, "txtLimitFiles").Text = "";
                // Ui.Answer closes the message box that the empty limit raises with OK, so the
                // click does not block the test.
                using (Ui.Answer(main, Ui.Reply(DialogResult.OK)))
                {
                    Ui.Click(main, "btnMoveFile_Click");
                }
                Assert.Equal(new[] { "c.mp4" }, Names("video/chanA/render"));
                Assert.True(Ui.Get<Button>(main, "btnMoveFile").Enabled);

                // Clearing unchecks every item but keeps all three in the list.
                Ui.Click(main, "btnClearCheckList_Click");
                Assert.Empty(list.CheckedItems);
                Assert.Equal(3, list.Items.Count);
            }
        }

        [Fact]
        public void PhoneSettingsAreSavedAndLoadedAtStart()
        {
            // config_mobile lives in the application folder rather than the test folder, so its
            // earlier content is kept and put back in the finally block, or the file is deleted if
            // it did not exist before.
            string file = Path.Combine(Ui.AppFolder, "config_mobile");
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            // One subfolder, so the list rebuilt when the form starts should hold just chanA.
            Directory.CreateDirectory(Path.Combine(root, "video/chanA"));
            try
            {
                using (var main = Ui.Open())
                {
                    OpenPhoneTab(main, 4);
                    Ui.Click(main, "btnSaveConfigMobile_Click");
                }
                // A second form is opened so the values can only have come from what the first
                // form saved.
                using (var main = Ui.Open())
                {
                    Assert.Equal(Path.Combine(root, "video"), Ui.Get<TextBox>(main, "txtFolderVideo").Text);
                    Assert.Equal(Path.Combine(root, "mobile"), Ui.Get<TextBox>(main, "txtFolderMobile").Text);
                    Assert.Equal("phone", Ui.Get<TextBox>(main, "txtNameMoveFolder").Text);
                    Assert.Equal("4", Ui.Get<TextBox>(main, "txtLimitFiles").Text);
                    Assert.Equal(new[] { "chanA" }, Ui.Get<CheckedListBox>(main, "checkListFolder").Items.Cast<string>());
                }
            }
            finally
            {
                if (saved == null)
                {
                    File.Delete(file);
                }
                else
                {
                    File.WriteAllText(file, saved);
                }
            }
        }

        [Fact]
        public void RenameToNumbersThenRestoreGivesBackTheNamesEvenWithPipes()
        {
            // The .txt file is renamed as well, and "b|c.mp4" holds a pipe, the same sign that
            // separates the number from the name in map.txt.
            Touch("pass/Clip 01.mp4", "1");
            Touch("pass/b|c.mp4", "2");
            Touch("pass/notes.txt", "3");
            string folder = Path.Combine(root, "pass");
            using (var main = Ui.Open())
            {
                string log = RunManager(main, "button11_Click", "btnRenameToNumber", folder, "");

                Assert.Contains("Renamed 3 files", log);
                // Each file takes a number and keeps its extension, and map.txt is written next to
                // them.
                Assert.Equal(new[] { "1.mp4", "2.mp4", "3.txt", "map.txt" }, Names("pass"));
                string[] map = File.ReadAllLines(Path.Combine(folder, "map.txt"));
                // Only the "number|" prefix of the first two map lines is compared. "2|b|c.mp4"
                // becomes "2|", while the line for 3 is compared whole.
                Assert.Equal(new[] { "1|", "2|", "3|notes.txt" }, map.Select(l => l.StartsWith("3") ? l : l.Substring(0, 2)));
                Assert.Contains(map, l => l.EndsWith("|b|c.mp4"));

                Ui.Click(main, "btnRestoreNameFile_Click");
                // Restore is taken as finished once map.txt has been removed.
                Ui.WaitUntil(() => !File.Exists(Path.Combine(folder, "map.txt")));

                Assert.Equal(new[] { "Clip 01.mp4", "b|c.mp4", "notes.txt" }, Names("pass"));
                // The pipe name comes back with its content, so restore splits each map line at
                // its first pipe only.
                Assert.Equal("2", File.ReadAllText(Path.Combine(folder, "b|c.mp4")));
            }
        }

        [Fact]
        public void BackupMovesSourcesOfListedCodesThenOfEveryFolderAndRestoreBringsThemBack()
        {
            // A/backup already holds an a.mp4 with other content, which shows whether the backup
            // overwrites it.
            Touch("ai/A/a.mp4", "new");
            Touch("ai/A/backup/a.mp4", "old");
            Touch("ai/A/render/a.mp4");
            Touch("ai/B/b.mp4");
            string ai = Path.Combine(root, "ai");
            using (var main = Ui.Open())
            {
                // With the codes "A", only folder A is backed up: its top-level video replaces the
                // older copy in backup, while the render folder and folder B stay as they are.
                string log = RunManager(main, "btnBackupFiles_Click", "btnBackupFiles", "A\n", ai);

                Assert.Contains("Backup completed.", log);
                Assert.Empty(Names("ai/A"));
                Assert.Equal("new", File.ReadAllText(Path.Combine(ai, "A/backup/a.mp4")));
                Assert.Equal(new[] { "a.mp4" }, Names("ai/A/render"));
                Assert.Equal(new[] { "b.mp4" }, Names("ai/B"));

                // With no codes, every folder under the root is processed, so B is now backed up
                // too.
                RunManager(main, "btnBackupFiles_Click", "btnBackupFiles", "", ai);
                Assert.Empty(Names("ai/B"));
                Assert.Equal(new[] { "b.mp4" }, Names("ai/B/backup"));

                Ui.Click(main, "btnRestoreFiles_Click");
                // Restore is waited on through its log line, since it has no button of its own to
                // watch.
                Ui.WaitUntil(() => Ui.Get<RichTextBox>(main, "richResultManager").Text.Contains("Restore completed."));
                Assert.Equal(new[] { "a.mp4" }, Names("ai/A"));
                Assert.Equal(new[] { "b.mp4" }, Names("ai/B"));
            }
        }

        [Fact]
        public void NormaliseRenamesVideosAndKeepsAVideoWhoseNewNameIsTaken()
        {
            // "it's a?.mp4" loses its apostrophe and question mark. "x:y.mp4" would become
            // "xy.mp4", which already exists, and "q?.txt" is not a video.
            Touch("ai/A/it's a?.mp4", "1");
            Touch("ai/A/x:y.mp4", "2");
            Touch("ai/A/xy.mp4", "3");
            Touch("ai/A/q?.txt");
            using (var main = Ui.Open())
            {
                string log = RunManager(main, "btnNormalFiles_Click", "btnNormalFiles", "", Path.Combine(root, "ai"));

                // The clash leaves both "x:y.mp4" and the existing "xy.mp4" with its content "3",
                // and it is reported in the log.
                Assert.Equal(new[] { "its a.mp4", "q?.txt", "x:y.mp4", "xy.mp4" }, Names("ai/A"));
                Assert.Equal("3", File.ReadAllText(Path.Combine(root, "ai/A/xy.mp4")));
                Assert.Contains("Error renaming x:y.mp4 to xy.mp4", log);
            }
        }

        [Fact]
        public void CleanDeletesWhatIsNotAVideoAndLeavesSubfolders()
        {
            Touch("ai/A/a.mp4");
            Touch("ai/A/UP.MP4");
            // ".part" and ".info.json" do not end in a video extension, so they are deleted, while
            // "UP.MP4" stays: the match ignores case.
            Touch("ai/A/a.mp4.part");
            Touch("ai/A/a.info.json");
            Touch("ai/A/render/r.png");
            using (var main = Ui.Open())
            {
                string log = RunManager(main, "btnDeleteFilesNotRender_Click", "btnDeleteFilesNotRender", "A", Path.Combine(root, "ai"));

                Assert.Contains("Cleanup completed.", log);
                Assert.Equal(new[] { "UP.MP4", "a.mp4" }, Names("ai/A"));
                // Files inside subfolders such as render are left alone.
                Assert.Equal(new[] { "r.png" }, Names("ai/A/render"));
            }
        }

        [Fact]
        public void CountsVideosAndRendersOfEveryFolderWhenTheListIsEmpty()
        {
            // A has two videos at top level, with extensions in different cases, plus one text
            // file. Its render folder holds one more video, and B has no render folder at all.
            Touch("ai/A/a1.mp4");
            Touch("ai/A/a2.MP4");
            Touch("ai/A/a.txt");
            Touch("ai/A/render/a1.Mp4");
            Touch("ai/B/b1.mp4");
            string ai = Path.Combine(root, "ai");
            using (var main = Ui.Open())
            {
                string total = RunManager(main, "btnCountFilesTotal_Click", "btnCountFilesTotal", "", ai);
                // The total counts top-level videos only, so A gives 2, not 3. Blank lines are
                // dropped before comparing.
                Assert.Equal(new[] { "A: 2", "B: 1", "Total: 3" }, total.Split('\n').Where(l => l != ""));

                string rendered = RunManager(main, "btnCountFilesRender_Click", "btnCountFilesRender", "", ai);
                // Only render folders are counted here, and B, which has none, reports 0.
                Assert.Equal(new[] { "A: 1", "B: 0", "Total: 1" }, rendered.Split('\n').Where(l => l != ""));
            }
        }

        [Fact]
        public void MissingFoldersAreReportedAndTheOthersStillDone()
        {
            Touch("ai/A/a1.mp4");
            string ai = Path.Combine(root, "ai");
            string missing = Path.Combine(root, "none");
            using (var main = Ui.Open())
            {
                // The missing code ZZ is reported, and A, listed after it, is still counted.
                string log = RunManager(main, "btnCountFilesTotal_Click", "btnCountFilesTotal", "ZZ\nA", ai);
                Assert.Contains($"Error: Folder '{Path.Combine(ai, "ZZ")}' not found.", log);
                Assert.Contains("A: 1", log);

                log = RunManager(main, "btnBackupFiles_Click", "btnBackupFiles", "", missing);
                Assert.Contains($"Error: Root folder '{missing}' not found.", log);

                // For the rename, the folder comes from the codes box, so the missing path goes
                // there. The handler must not create it.
                log = RunManager(main, "button11_Click", "btnRenameToNumber", missing, "");
                Assert.Contains($"Error: Folder '{missing}' not found.", log);
                Assert.False(Directory.Exists(missing));
            }
        }

        [Fact]
        public void PhoneMoveWithANameTakenKeepsTheOldFileAndMovesTheRest()
        {
            Touch("video/chanA/render/a.mp4", "new");
            Touch("video/chanA/render/b.mp4");
            // The name that chanA/render/a.mp4 would get already exists in the phone folder with
            // the content "old".
            Touch($"mobile/phone/chanA-{Day}-a.mp4", "old");
            using (var main = Ui.Open())
            {
                OpenPhoneTab(main, 6);
                Ui.Get<CheckedListBox>(main, "checkListFolder").SetItemChecked(0, true);

                Ui.Click(main, "btnMoveFile_Click");

                // The button is enabled again after the clash. The old file keeps its content,
                // b.mp4 is still moved, and the render folder ends up empty.
                Assert.True(Ui.Get<Button>(main, "btnMoveFile").Enabled);
                Assert.Equal("old", File.ReadAllText(Path.Combine(root, "mobile/phone", $"chanA-{Day}-a.mp4")));
                Assert.Contains($"chanA-{Day}-b.mp4", Names("mobile/phone"));
                Assert.Empty(Names("video/chanA/render"));
            }
        }
    }
}
