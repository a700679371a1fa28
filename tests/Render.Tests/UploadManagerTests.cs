// Tab "Quản lí tải lên": the channel and video lists of data.db, add, update, delete, filter,
// stats through the TikTok and proxy stand-in, the profile double-click (launch stand-in)
// and the Scheduler's clean-up, on the shipped data.db (restored after each test).
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Render.Libs;

namespace Render.Tests
{
    /// <summary>
    /// Each test that uses the window nests it inside a Session. The inner using disposes Main
    /// first, so the window is closed before Session.Dispose copies data.db back.
    /// </summary>
    public class UploadManagerTests
    {
        /// <summary>
        /// This is five levels above the test output folder. Session.Start looks for stubs/hosts
        /// scripts under it, so the output folder must sit exactly five directories below the
        /// folder holding stubs.
        /// </summary>
        private static readonly string Repo = Path.GetFullPath(Path.Combine(Ui.AppFolder, "..", "..", "..", "..", ".."));

        // A temp folder, a copy of the shipped data.db put back on Dispose, and the stand-ins.
        private sealed class Session : IDisposable
        {
            /// <summary>
            /// A GUID names a new folder per session, so the backup copy and logs of one session
            /// never share a folder with another.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "render-upload-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// This writes straight to the program's data.db, the same file the window lists, so
            /// rows inserted here show up once a list button is clicked.
            /// </summary>
            public readonly SqliteHelper Db = new SqliteHelper(Path.Combine(Ui.AppFolder, "data.db"));
            private readonly string _db = Path.Combine(Ui.AppFolder, "data.db");
            private readonly List<Process> _standIns = new List<Process>();

            public Session()
            {
                Directory.CreateDirectory(Dir);
                // The copy is taken before any insert, so Dispose restores the file as it was.
                // File.Copy without overwrite would throw on an existing target, which the new
                // folder rules out.
                File.Copy(_db, Path.Combine(Dir, "data.db"));
            }

            // Starts stubs/hosts/<script> and gives its first line's key=value pairs.
            public Dictionary<string, string> Start(string script, string args)
            {
                // python3 must be on the PATH. Output is redirected so the first line can be read
                // below, and the script path is quoted so spaces in the repository path survive.
                var p = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Repo, "stubs", "hosts", script)}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true });
                _standIns.Add(p);
                // This blocks until the script prints its first line. For example, "web=5001
                // proxy=5002" gives the keys web and proxy. Every space-separated token must
                // contain '='.
                return p.StandardOutput.ReadLine().Split(' ').ToDictionary(kv => kv.Split('=')[0], kv => kv.Split('=')[1]);
            }

            public string In(string name) => Path.Combine(Dir, name);

            public long Channel(string code, string user, string proxy = "")
            {
                Db.Insert("channels", new Dictionary<string, object> { { "profile_gologin", "prof-" + code }, { "name_group", "G" }, { "code_tiktok", code }, { "username_tiktok", user }, { "proxy", proxy } });
                // The id is looked up again by code after the insert. The cast needs SQLite to
                // return it as a 64-bit integer.
                return (long)Db.Select("channels", "code_tiktok = @c", new Dictionary<string, object> { { "c", code } })[0]["id_channel"];
            }

            public void Video(long channel, string youtube, string link, long ageSeconds = 0)
            {
                // time_insert is current Unix seconds minus ageSeconds. For example, 86460 puts
                // the row one day and one minute in the past, and 3600 one hour. Every video is
                // stored with status Done.
                Db.Insert("videos", new Dictionary<string, object> { { "id_channel", channel }, { "video_youtube", youtube }, { "link_tiktok", link }, { "status", "Done" }, { "time_insert", DateTimeOffset.Now.ToUnixTimeSeconds() - ageSeconds } });
            }

            public void Dispose()
            {
                // The helper processes started through Start are stopped before the database file
                // is replaced.
                foreach (var p in _standIns)
                {
                    p.Kill();
                    p.Dispose();
                }
                // This overwrites the program's data.db with the copy taken in the constructor,
                // which drops every row the test added.
                File.Copy(Path.Combine(Dir, "data.db"), _db, true);
                // The recursive delete also removes stats.json and the request and launch logs
                // kept in the folder.
                Directory.Delete(Dir, true);
            }
        }

        // Opens Main on the tab (btnAdd.Visible, the list mode, needs the tab shown).
        private static Main OpenTab()
        {
            var main = Ui.Open();
            // Selecting tabPage3 shows the upload tab. DoEvents lets the selection events run
            // before any handler is called.
            Ui.Get<TabControl>(main, "tabControl1").SelectedTab = Ui.Get<TabPage>(main, "tabPage3");
            Application.DoEvents();
            return main;
        }

        private static DataGridView Grid(Main main) => Ui.Get<DataGridView>(main, "dgvProfile");

        /// <summary>
        /// Gives one column's cell values as strings in grid row order, with null for empty cells.
        /// </summary>
        private static List<string> Column(Main main, string column) => Grid(main).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value?.ToString()).ToList();

        private static void Select(Main main, string column, params string[] values)
        {
            // Every row is set, so rows not named end up deselected. Matching uses the cell's
            // string value.
            Grid(main).ClearSelection();
            foreach (DataGridViewRow row in Grid(main).Rows)
            {
                row.Selected = values.Contains(row.Cells[column].Value?.ToString());
            }
        }

        // Answers the add / update dialog: fills the named boxes and saves.
        private static IDisposable Fill(Main main, params string[] fieldValues) => Ui.Answer(main, form =>
        {
            // fieldValues holds pairs: index i names a control searched for anywhere in the
            // dialog, and i + 1 is its text. Find(...)[0] throws if the dialog has no such
            // control. The timer fires inside the modal dialog's message loop, while Ui.Click is
            // still waiting.
            for (int i = 0; i < fieldValues.Length; i += 2)
            {
                form.Controls.Find(fieldValues[i], true)[0].Text = fieldValues[i + 1];
            }
            ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
        });

        /// <summary>
        /// The stats run is asynchronous. The tests take btnStats being enabled again, within 60 s,
        /// as the sign the run has ended.
        /// </summary>
        private static void WaitStats(Main main) => Ui.WaitUntil(() => Ui.Get<Button>(main, "btnStats").Enabled, 60);

        [Fact]
        public void ChannelAndVideoListsShowDataDb()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                // c1 gets two videos and c2 one, so total_videos reads 2 and 1 in code order.
                long a = s.Channel("c1", "alice"), b = s.Channel("c2", "bob");
                s.Video(a, "yt1", "http://x/1");
                s.Video(a, "yt2", "http://x/2");
                s.Video(b, "yt3", "http://x/3");
                Ui.Click(main, "btnChannelsList_Click");
                Assert.True(Ui.Get<Button>(main, "btnAdd").Visible);
                Assert.Equal(new[] { "c1", "c2" }, Column(main, "code_tiktok"));
                Assert.Equal(new[] { "2", "1" }, Column(main, "total_videos"));
                Ui.Click(main, "btnVideosList_Click");
                // The video list hides btnAdd, so adding is offered only in the channel list.
                Assert.False(Ui.Get<Button>(main, "btnAdd").Visible);
                Assert.Equal(3, Grid(main).Rows.Count);
                // Unix seconds are shown as a two-digit time followed by a date with a four-digit
                // year.
                Assert.Matches(@"^\d\d:\d\d:\d\d \d\d/\d\d/\d{4}$", Column(main, "time_insert")[0]);
                // Each video row carries its channel's code_tiktok, here c1 for two of the three
                // rows.
                Assert.Equal(2, Column(main, "code_tiktok").Count(c => c == "c1"));
            }
        }

        [Fact]
        public void AddInsertsTheChannelsTheDialogAsks()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                Ui.Click(main, "btnChannelsList_Click");
                // The first dialog sets max_upload to 5 and a proxy. The second types x into
                // once_upload, and row k2 then holds 0, so text that does not parse as a number is
                // stored as 0.
                using (Fill(main, "code_tiktok", "k1", "username_tiktok", "kenh1", "max_upload", "5", "proxy", "127.0.0.1:8080"))
                {
                    Ui.Click(main, "btnAdd_Click");
                }
                using (Fill(main, "code_tiktok", "k2", "username_tiktok", "kenh2", "once_upload", "x"))
                {
                    Ui.Click(main, "btnAdd_Click");
                }
                // Rows are sorted by code, so the asserts do not depend on the order the table
                // returns them in.
                var rows = s.Db.Select("channels").OrderBy(r => r["code_tiktok"]).ToList();
                Assert.Equal(new[] { "kenh1", "kenh2" }, rows.Select(r => r["username_tiktok"].ToString()));
                Assert.Equal(5L, rows[0]["max_upload"]);
                Assert.Equal(0L, rows[1]["once_upload"]);
                Assert.Equal("127.0.0.1:8080", rows[0]["proxy"]);
                Assert.Equal(2, Grid(main).Rows.Count);
            }
        }

        [Fact]
        public void UpdateWritesTheFilledFieldsToTheChosenChannels()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                s.Channel("c1", "alice");
                s.Channel("c2", "bob");
                s.Channel("c3", "carol");
                Ui.Click(main, "btnChannelsList_Click");
                // Only c1 and c3 are selected, and only name_group and max_upload are filled in.
                Select(main, "code_tiktok", "c1", "c3");
                using (Fill(main, "name_group", "Nhóm 2", "max_upload", "7"))
                {
                    Ui.Click(main, "btnUpdate_Click");
                }
                var rows = s.Db.Select("channels").ToDictionary(r => r["code_tiktok"].ToString());
                // Filled fields are written and blank ones are left alone: each selected row keeps
                // its own username.
                Assert.Equal(new object[] { "Nhóm 2", 7L, "alice" }, new[] { rows["c1"]["name_group"], rows["c1"]["max_upload"], rows["c1"]["username_tiktok"] });
                Assert.Equal(new object[] { "Nhóm 2", 7L, "carol" }, new[] { rows["c3"]["name_group"], rows["c3"]["max_upload"], rows["c3"]["username_tiktok"] });
                // c2 was not selected, so it keeps the group G from Session.Channel and a
                // max_upload of 0.
                Assert.Equal(new object[] { "G", 0L }, new[] { rows["c2"]["name_group"], rows["c2"]["max_upload"] });
                Assert.Equal(2, Column(main, "name_group").Count(g => g == "Nhóm 2"));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowsOfEitherList()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                long a = s.Channel("c1", "alice");
                s.Channel("c2", "bob");
                s.Video(a, "yt1", "http://x/1");
                s.Video(a, "yt2", "http://x/2");
                Ui.Click(main, "btnVideosList_Click");
                Select(main, "video_youtube", "yt1");
                // One delete handler serves both lists and removes from the table of whichever
                // list is showing, then reloads the grid.
                Ui.Click(main, "btnDeleteProfile_Click");
                Assert.Equal(new[] { "yt2" }, s.Db.Select("videos").Select(r => r["video_youtube"].ToString()));
                Assert.Equal(new[] { "yt2" }, Column(main, "video_youtube"));
                Ui.Click(main, "btnChannelsList_Click");
                Select(main, "code_tiktok", "c2");
                Ui.Click(main, "btnDeleteProfile_Click");
                Assert.Equal(new[] { "c1" }, s.Db.Select("channels").Select(r => r["code_tiktok"].ToString()));
                Assert.Equal(new[] { "c1" }, Column(main, "code_tiktok"));
            }
        }

        [Fact]
        public void FilterNarrowsEitherList()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                long a = s.Channel("c1", "alice", "10.0.0.1:80");
                long b = s.Channel("c2", "bob");
                s.Video(a, "yt1", "http://x/alice");
                s.Video(b, "yt2", "http://x/bob");
                var filter = Ui.Get<TextBox>(main, "txtFilter");
                Ui.Click(main, "btnChannelsList_Click");
                // Setting Text raises TextChanged, so the grid refilters without a click. bob
                // matches a username, and 10.0.0 matches part of a proxy.
                filter.Text = "bob";
                Assert.Equal(new[] { "c2" }, Column(main, "code_tiktok"));
                filter.Text = "10.0.0";
                Assert.Equal(new[] { "c1" }, Column(main, "code_tiktok"));
                // A single quote and the text a[* must each give an empty list rather than raise
                // an exception.
                filter.Text = "it's";
                Assert.Empty(Column(main, "code_tiktok"));
                filter.Text = "a[*";
                Assert.Empty(Column(main, "code_tiktok"));
                // Text that is only whitespace counts as no filter, so both channels show.
                filter.Text = " ";
                Assert.Equal(2, Grid(main).Rows.Count);
                Ui.Click(main, "btnVideosList_Click");
                filter.Text = "x/alice";
                Assert.Equal(new[] { "yt1" }, Column(main, "video_youtube"));
                // In the video list the filter also matches the joined channel code, c2 here.
                filter.Text = "c2";
                Assert.Equal(new[] { "yt2" }, Column(main, "video_youtube"));
                filter.Text = "";
                Assert.Equal(2, Grid(main).Rows.Count);
            }
        }

        [Fact]
        public void StatsWriteTheVideoPagesCountsAndLeaveUnknownOnes()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                // The JSON holds counts only for video 71, so a request for 72 finds no data.
                File.WriteAllText(s.In("stats.json"), "{\"videos\": {\"71\": {\"playCount\": 900, \"diggCount\": 80}}}");
                // site["web"] is the port of the script's page server, used below to build the
                // video links.
                var site = s.Start("tiktok/tiktok.py", $"--data \"{s.In("stats.json")}\" --log \"{s.In("requests.log")}\"");
                long a = s.Channel("c1", "alice");
                s.Video(a, "yt1", $"http://127.0.0.1:{site["web"]}/@alice/video/71");
                s.Video(a, "yt2", $"http://127.0.0.1:{site["web"]}/@alice/video/72");
                Ui.Click(main, "btnVideosList_Click");
                // Ui.Call pumps until the handler's Task completes. WaitStats then waits for the
                // button in case work continues after that.
                Ui.Click(main, "btnStats_ClickAsync");
                WaitStats(main);
                var rows = s.Db.Select("videos").ToDictionary(r => r["video_youtube"].ToString());
                Assert.Equal(new object[] { 900L, 80L }, new[] { rows["yt1"]["view"], rows["yt1"]["heart"] });
                // Video 72 gets no counts, so its view and heart stay 0, and the run still writes
                // the counts for 71.
                Assert.Equal(new object[] { 0L, 0L }, new[] { rows["yt2"]["view"], rows["yt2"]["heart"] });
                Assert.Contains("900", Column(main, "view"));
                // Two videos give two requests, one log line each.
                Assert.Equal(2, File.ReadAllLines(s.In("requests.log")).Length);
            }
        }

        // Trusts the stand-in's self-signed certificate for www.tiktok.com (test side only).
        private static RemoteCertificateValidationCallback TrustStandIn(string certFile)
        {
            // The callback is process-wide, so the old one is returned for the caller to put back
            // in finally.
            var saved = ServicePointManager.ServerCertificateValidationCallback;
            string hash = new X509Certificate2(certFile).GetCertHashString();
            // A certificate passes when it has no policy errors or when its hash equals that of
            // the certificate file the script printed.
            ServicePointManager.ServerCertificateValidationCallback = (o, cert, chain, errors) => errors == SslPolicyErrors.None || cert.GetCertHashString() == hash;
            return saved;
        }

        [Fact]
        public void StatsFetchTheChannelPageThroughTheRowsProxy()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                File.WriteAllText(s.In("stats.json"), "{\"users\": {\"alice\": {\"followerCount\": 12, \"heartCount\": 34, \"videoCount\": 5}}}");
                var site = s.Start("tiktok/tiktok.py", $"--data \"{s.In("stats.json")}\" --log \"{s.In("requests.log")}\"");
                var saved = TrustStandIn(site["cert"]);
                try
                {
                    // The row's proxy is host:port with no credentials, which the log records as
                    // auth=-.
                    s.Channel("c1", "alice", "127.0.0.1:" + site["proxy"]);
                    Ui.Click(main, "btnChannelsList_Click");
                    Ui.Click(main, "btnStats_ClickAsync");
                    WaitStats(main);
                    var row = s.Db.Select("channels")[0];
                    Assert.Equal(new object[] { 12L, 34L, 5L }, new[] { row["follower"], row["like"], row["video_count"] });
                    // The client first opens a CONNECT tunnel to port 443 through the proxy, then
                    // fetches /@alice inside it. This shows the channel page is reached through
                    // the row's own proxy.
                    Assert.Equal(new[] { "CONNECT www.tiktok.com:443 auth=-", "GET www.tiktok.com/@alice auth=-" }, File.ReadAllLines(s.In("requests.log")));
                    Assert.Equal(new[] { "12" }, Column(main, "follower"));
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = saved;
                }
            }
        }

        // Only the profile double-click is tested: the link double-clicks go through
        // Process.Start(url) with UseShellExecute, which Mono 6.8 on Linux never hands to xdg-open.
        [Fact]
        public void DoubleClickOnAProfilePostsItToTheLaunchService()
        {
            using (var s = new Session())
            using (var main = OpenTab())
            {
                s.Start("launch/launch.py", $"--log \"{s.In("launch.log")}\"");
                s.Channel("c1", "alice");
                Ui.Click(main, "btnChannelsList_Click");
                // Builds event arguments for the profile_gologin cell of row 0 and calls the
                // handler directly, with the grid as sender.
                Ui.Call(main, "dgvProfile_CellDoubleClick", Grid(main), new DataGridViewCellEventArgs(Grid(main).Columns["profile_gologin"].Index, 0));
                // Waits up to 30 s for the log file, then expects the posted JSON body to name the
                // row's profile, prof-c1.
                Ui.WaitUntil(() => File.Exists(s.In("launch.log")), 30);
                Assert.Equal("{\"profileId\": \"prof-c1\"}", File.ReadAllText(s.In("launch.log")).Trim());
            }
        }

        [Fact]
        public void SchedulerDeletesVideosOlderThanADay()
        {
            using (var s = new Session())
            {
                long a = s.Channel("c1", "alice");
                // 86460 s is a day and a minute old and 3600 s is an hour old, so only "new" is
                // under a day.
                s.Video(a, "old", "http://x/1", 86400 + 60);
                s.Video(a, "new", "http://x/2", 3600);
                // The current directory is set to the program folder, as Ui.Open does, before
                // ResetTask runs.
                Environment.CurrentDirectory = Ui.AppFolder;
                // ResetTask is a private static method with no parameters, reached by reflection.
                // Its deletions are checked right after Invoke returns.
                typeof(Main).Assembly.GetType("Render.Libs.Scheduler").GetMethod("ResetTask", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Equal(new[] { "new" }, s.Db.Select("videos").Select(r => r["video_youtube"].ToString()));
            }
        }

        /// <summary>
        /// Wraps a scope object in the script tag the extractors read. The doubled braces in the
        /// interpolated string produce literal braces.
        /// </summary>
        private static string Page(string scope) => $"<html><head><script id=\"__UNIVERSAL_DATA_FOR_REHYDRATION__\" type=\"application/json\">{{\"__DEFAULT_SCOPE__\": {scope}}}</script></head></html>";

        [Fact]
        public void ExtractorsReadTheEmbeddedCountsOrGiveNull()
        {
            // A heartCount of 34000000000 is beyond the int range, so it must come back intact as
            // a long.
            string user = Page("{\"webapp.user-detail\": {\"userInfo\": {\"stats\": {\"followerCount\": 1200, \"heartCount\": 34000000000, \"videoCount\": 5}}}}");
            string video = Page("{\"webapp.video-detail\": {\"itemInfo\": {\"itemStruct\": {\"stats\": {\"playCount\": 900, \"diggCount\": 80}}}}}");
            var u = WebScraper.ExtractUserStatsFromHtml(user);
            var v = WebScraper.ExtractStatsFromHtml(video);
            Assert.Equal(new[] { 1200L, 34000000000L, 5L }, new[] { u.FollowerCount, u.HeartCount, u.VideoCount });
            Assert.Equal(new[] { 900L, 80L }, new[] { v.PlayCount, v.DiggCount });
            // Each extractor gives null for the other kind of page.
            Assert.Null(WebScraper.ExtractUserStatsFromHtml(video));
            Assert.Null(WebScraper.ExtractStatsFromHtml(user));
            // A video-detail scope holding only a statusCode also gives null, as does a page with
            // no embedded script.
            Assert.Null(WebScraper.ExtractStatsFromHtml(Page("{\"webapp.video-detail\": {\"statusCode\": 10204}}")));
            Assert.Null(WebScraper.ExtractUserStatsFromHtml("<html><body>captcha</body></html>"));
        }

        [Fact]
        public async Task PageSourceGoesThroughEitherProxyFormOrGivesNull()
        {
            using (var s = new Session())
            {
                File.WriteAllText(s.In("stats.json"), "{\"users\": {\"alice\": {\"followerCount\": 1, \"heartCount\": 2, \"videoCount\": 3}}}");
                // --auth user:pass makes the proxy require those credentials.
                var site = s.Start("tiktok/tiktok.py", $"--data \"{s.In("stats.json")}\" --log \"{s.In("requests.log")}\" --auth user:pass");
                var saved = TrustStandIn(site["cert"]);
                try
                {
                    string url = "https://www.tiktok.com/@alice", proxy = "127.0.0.1:" + site["proxy"];
                    // The form host:port:user:pass passes credentials to the proxy, which the log
                    // line confirms.
                    Assert.Contains("\"followerCount\": 1", await WebScraper.GetPageSourceAsync(url, proxy + ":user:pass"));
                    Assert.Contains("GET www.tiktok.com/@alice auth=user:pass", File.ReadAllLines(s.In("requests.log")));
                    // null comes back when credentials are missing, when the password is wrong,
                    // when the user has no data, and when the proxy is on port 1.
                    Assert.Null(await WebScraper.GetPageSourceAsync(url, proxy));
                    Assert.Null(await WebScraper.GetPageSourceAsync(url, proxy + ":user:wrong"));
                    Assert.Null(await WebScraper.GetPageSourceAsync("https://www.tiktok.com/@nobody", proxy + ":user:pass"));
                    Assert.Null(await WebScraper.GetPageSourceAsync(url, "127.0.0.1:1"));
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = saved;
                }
            }
        }
    }
}
