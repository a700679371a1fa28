/*
 * Drives Main's YouTube tabs against a local Python server that answers the Data API. WithApi
 * starts the server, points the static YouTubeService.ApiBaseUri at the address it prints, opens
 * Main, and runs the test body. Afterwards it kills the server, resets the base URI, restores
 * config.xml and empties Main's static request queue. Tests fill the tabs' rich text boxes, call
 * the click handlers, and pump the UI thread until the run button is enabled again before reading
 * richOutput or the queue.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Xml.Linq;
using Google;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using static Render.Libs.HelperDatagridview;

namespace Render.Tests
{
    // Tabs "Tải lên tự chọn" and "Tìm nguồn" against the Data API stand-in (stubs/hosts/youtube-api).
    public class YouTubeTests
    {
        // A channel with uploads of 59, 60 and 61 seconds and one with a single long upload.
        private const string EdgeData = @"{""keys"": {""k1"": 6, ""k2"": 3}, ""channels"": [
            {""id"": ""UCedge"", ""title"": ""Edge"", ""subscriberCount"": 1, ""viewCount"": 1, ""videos"": [
                {""id"": ""e59"", ""title"": ""fifty-nine"", ""daysAgo"": 1, ""duration"": ""PT59S""},
                {""id"": ""e60"", ""title"": ""sixty"", ""daysAgo"": 2, ""duration"": ""PT1M""},
                {""id"": ""e61"", ""title"": ""sixty-one"", ""daysAgo"": 3, ""duration"": ""PT1M1S""}]},
            {""id"": ""UCother"", ""title"": ""Other"", ""subscriberCount"": 1, ""viewCount"": 1, ""videos"": [
                {""id"": ""o1"", ""title"": ""other"", ""daysAgo"": 1, ""duration"": ""PT10M""}]}]}";

        /// <summary>
        /// Walks up from the output folder until stubs/hosts/youtube-api exists. If no ancestor
        /// holds it, Parent becomes null at the root and the loop throws.
        /// </summary>
        private static string Root
        {
            get
            {
                var dir = new DirectoryInfo(Ui.AppFolder);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "hosts", "youtube-api")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "stubs", "hosts", "youtube-api");
            }
        }

        // Starts the stand-in on a free loopback port with the shipped data (or the given data),
        // opens Main with the service pointed at it, and restores config.xml and the queue after.
        private static void WithApi(Action<Main> test, string data = null)
        {
            string dataFile = Path.Combine(Root, "data.json");
            if (data != null)
            {
                // Custom data always goes to the same temp file, which each test passing data
                // overwrites.
                dataFile = Path.Combine(Path.GetTempPath(), "youtube-api-test.json");
                File.WriteAllText(dataFile, data);
            }
            // --port 0 lets the server choose a free port, which it reports on its first output
            // line.
            var server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "server.py")}\" --port 0 --data \"{dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            string config = Path.Combine(Ui.AppFolder, "config.xml");
            string saved = File.ReadAllText(config);
            try
            {
                // The first line must start with "listening on ". What follows it becomes the API
                // base URI for every service created during the test.
                YouTubeService.ApiBaseUri = server.StandardOutput.ReadLine().Replace("listening on ", "");
                using (var main = Ui.Open())
                {
                    test(main);
                }
            }
            finally
            {
                // The server is stopped before the URI is reset. The queue is drained last because
                // it is static and outlives the disposed window.
                server.Kill();
                server.WaitForExit();
                YouTubeService.ApiBaseUri = "https://www.googleapis.com/youtube/v3/";
                File.WriteAllText(config, saved);
                while (Queue.TryTake(out _))
                {
                }
            }
        }

        /// <summary>
        /// Reads Main's private static _requestQueue by reflection, so Count and First show what
        /// the feed loop has queued.
        /// </summary>
        private static BlockingCollection<VideoInfo> Queue => (BlockingCollection<VideoInfo>)typeof(Main).GetField("_requestQueue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        private static RichTextBox Rich(Main main, string name) => Ui.Get<RichTextBox>(main, name);

        private static string RunGetTitle(Main main, string keys, string channels, int count)
        {
            Rich(main, "richApi").Text = keys;
            Rich(main, "richInput").Text = channels;
            Ui.Get<NumericUpDown>(main, "numGetTitle").Value = count;
            Ui.Click(main, "btnGetTitle_Click");
            // btnGetTitle being enabled again, within 30 s, marks the run's end.
            Ui.WaitUntil(() => Ui.Get<Button>(main, "btnGetTitle").Enabled, 30);
            return Rich(main, "richOutput").Text;
        }

        private static string RunSearch(Main main, string query, int subscribers, string range)
        {
            Rich(main, "richApi").Text = "demo-key-1";
            Rich(main, "richInput").Text = query;
            Rich(main, "richFilterSource").Text = "reupload";
            // Clearing the output first lets two searches in one test be checked separately.
            Rich(main, "richOutput").Text = "";
            Ui.Get<NumericUpDown>(main, "numSubcribes").Value = subscribers;
            // The range is read as count:days:minutes, following the test comments below. For
            // example, 4:10:3 asks for four uploads of at least three minutes in ten days.
            Ui.Get<TextBox>(main, "txtPublishRange").Text = range;
            Ui.Click(main, "btnSearch_Click");
            Ui.WaitUntil(() => Ui.Get<Button>(main, "btnSearch").Enabled, 30);
            return Rich(main, "richOutput").Text;
        }

        [Fact]
        public void FeedQueuesTheFirstLineAndStopsOnTheSecondClick() => WithApi(main =>
        {
            // Each line is channel|group|videoId|tags. One loop turn takes the first line and
            // removes it from the box.
            Rich(main, "richFeed").Text = "kenhA|nhom1|cookVid0001|#pho\nkenhB|nhom2|travVid0001|#travel";
            Ui.Get<TextBox>(main, "txtTokenYoutubeV3").Text = "demo-key-1";
            Ui.Get<TextBox>(main, "txtTimeLoop").Text = "1";
            var button = Ui.Get<Button>(main, "btnFeed");

            Ui.Click(main, "btnFeed_Click");
            Ui.WaitUntil(() => Queue.Count == 1, 30);
            // The queued item carries the line's four parts, plus a title and duration fetched
            // from the API and Pending for both statuses.
            var video = Queue.First();
            Assert.Equal(("kenhA", "nhom1", "cookVid0001", "#pho"), (video.ChannelTiktok, video.Mobile, video.IdVideo, video.IpMobile));
            Assert.Equal(("Easy pho recipe at home", "00:12:30", "Pending", "Pending"), (video.TitleVideo, video.DurationVideo, video.DownloadStatus, video.UploadStatus));
            Assert.Equal(new[] { "kenhB|nhom2|travVid0001|#travel" }, Rich(main, "richFeed").Lines);
            Assert.Equal("Dừng", button.Text);

            // The second click stops the loop. The queue still holds one item, so the second line
            // was never fetched.
            Ui.Click(main, "btnFeed_Click");
            Ui.WaitUntil(() => button.Text == "Bắt đầu", 10);
            Assert.Equal(1, Queue.Count);
        });

        [Fact]
        public void SortInterleavesTheChannels()
        {
            using (var main = Ui.Open())
            {
                // The blank line and the line with an empty channel are dropped. The rest
                // alternate by channel, A leading, and each channel keeps its own line order.
                Rich(main, "richFeed").Text = "B|1|b1|t\nA|1|a1|t\nA|2|a2|t\n\nB|2|b2|t\nA|3|a3|t\n|x|y|t";
                Ui.Click(main, "btnSort_Click");
                Assert.Equal(new[] { "A|1|a1|t", "B|1|b1|t", "A|2|a2|t", "B|2|b2|t", "A|3|a3|t" }, Rich(main, "richFeed").Lines);
            }
        }

        [Fact]
        public void SaveWritesTheFeedToConfig() => WithApi(main =>
        {
            Rich(main, "richFeed").Text = "kenhA|nhom1|cookVid0001|#pho";
            Ui.Get<TextBox>(main, "txtTimeLoop").Text = "7";
            Ui.Click(main, "btnSave_Click");
            var root = XElement.Load(Path.Combine(Ui.AppFolder, "config.xml"));
            // Save writes each control's value to an element named after the control.
            Assert.Equal("kenhA|nhom1|cookVid0001|#pho", root.Element("richFeed").Value);
            Assert.Equal("7", root.Element("txtTimeLoop").Value);
        });

        [Fact]
        public void GetTitleListsTheNewestLongUploadsOfEachChannel() => WithApi(main =>
        {
            // Two keys and two channels with a count of 2 give each channel's two newest long
            // uploads, channel by channel.
            string output = RunGetTitle(main, "demo-key-1\ndemo-key-2", "UCcookingdaily0000000001\nUCtravelnotes00000000004", 2);
            Assert.Equal("Easy pho recipe at home\nSpring rolls recipe\nHa Long Bay by boat\nStreet food in Hanoi\n", output);
        });

        [Fact]
        public void SearchListsTheChannelsThatPassTheTabsFilters() => WithApi(main =>
        {
            // Quick Bites lacks subscribers, Recipe Reupload holds a filter word, Travel Notes
            // does not match; Cooking Daily has four uploads of 3+ minutes in the last 10 days.
            Assert.Equal("UCcookingdaily0000000001|Cooking Daily|250000|9000000\n", RunSearch(main, "recipe", 100000, "4:10:3"));
            // listChannels keeps the ids of the channels that passed, for the copy button.
            Assert.Equal(new[] { "UCcookingdaily0000000001" }, Ui.Get<List<string>>(main, "listChannels"));
        });

        [Fact]
        public void CopyPutsTheChannelUrlsOnTheClipboard()
        {
            using (var main = Ui.Open())
            using (Ui.Answer(main, Ui.Reply(DialogResult.OK)))
            {
                Ui.Get<List<string>>(main, "listChannels").AddRange(new[] { "UCa", "UCb" });
                Ui.Click(main, "btnCopySource_Click");
                // Each id becomes a channel videos URL, and the URLs are joined with
                // Environment.NewLine.
                Assert.Equal("https://www.youtube.com/channel/UCa/videos" + Environment.NewLine + "https://www.youtube.com/channel/UCb/videos", Clipboard.GetText());
            }
        }

        [Fact]
        public void SearchPublishRangeCountsRecentUploadsOfTheMinimumLength() => WithApi(main =>
        {
            // 6 minutes: Quick Bites' 5-minute uploads no longer count.
            Assert.Equal("UCcookingdaily0000000001|Cooking Daily|250000|9000000\n", RunSearch(main, "recipe", 10000, "4:10:6"));
            // 4 days: Cooking Daily has only two long uploads left, Quick Bites three.
            Assert.Equal("UCquickbites000000000002|Quick Bites|50000|2000000\n", RunSearch(main, "recipe", 10000, "3:4:3"));
            Assert.Equal(new[] { "UCquickbites000000000002" }, Ui.Get<List<string>>(main, "listChannels"));
        });

        [Fact]
        public void GetTitleKeepsUploadsOfSixtySecondsAndMore() => WithApi(main =>
        {
            // 60 seconds is the cutoff: e59 is left out, and e60 and e61 are kept, so asking for 3
            // gives only two titles.
            Assert.Equal("sixty\nsixty-one\n", RunGetTitle(main, "k1", "UCedge", 3));
        }, EdgeData);

        [Fact]
        public void GetTitleRotatesTheKeysAndStopsAtTheFirstError() => WithApi(main =>
        {
            // Each channel costs 3 units: k1 (6) serves lines 1 and 3, k2 (3) line 2; line 4 on k2
            // is refused (quotaExceeded), which ends the run with a message.
            using (Ui.Answer(main, Ui.Reply(DialogResult.OK)))
            {
                // The answer timer closes the quota message so the run can end and richOutput can
                // be read.
                string output = RunGetTitle(main, "k1\nk2", "UCedge\nUCother\nUCedge\nUCother", 1);
                Assert.Equal("sixty\nother\nsixty\n", output);
            }
        }, EdgeData);

        [Fact]
        public void UnknownIdsAndMalformedLinesAddNothing() => WithApi(main =>
        {
            Ui.Get<TextBox>(main, "txtTokenYoutubeV3").Text = "k1";
            // An unknown id, a three-part line and a one-part line each leave the queue empty.
            Ui.Call(main, "ThucHienLayVideoVaThemVaoQueue", "kenhA|nhom1|nosuchvideo|#t");
            Ui.Call(main, "ThucHienLayVideoVaThemVaoQueue", "kenhA|nhom1|e60");
            Ui.Call(main, "ThucHienLayVideoVaThemVaoQueue", "kenhA");
            Assert.Equal(0, Queue.Count);

            var service = new YouTubeService(new BaseClientService.Initializer { ApiKey = "k1" });
            // An unknown channel gives an empty list, not an exception.
            var titles = (Task<List<string>>)Ui.Call(main, "GetRecentLongVideoTitles", "UCnosuch", service, 4, 60);
            Assert.Empty(titles.Result);

            var bad = new YouTubeService(new BaseClientService.Initializer { ApiKey = "wrong" });
            // A wrong key fails with a GoogleApiException. It surfaces through GetResult on the
            // returned Task in Ui.Call, so it is not wrapped by reflection.
            var error = Assert.Throws<GoogleApiException>(() => Ui.Call(main, "SearchAndPrintChannelDetails", bad, "x", 5));
            Assert.Equal(System.Net.HttpStatusCode.BadRequest, error.HttpStatusCode);
            Assert.Contains("API key not valid", error.Message);
        }, EdgeData);

        [Fact]
        public void AnEmptyFeedEndsTheLoopAtOnce() => WithApi(main =>
        {
            // A feed of only whitespace ends the loop on its first turn. The button label goes
            // back and the box is cleared.
            Rich(main, "richFeed").Text = "  \n\n";
            Ui.Click(main, "btnFeed_Click");
            Ui.WaitUntil(() => Ui.Get<Button>(main, "btnFeed").Text == "Bắt đầu", 10);
            Assert.Equal(0, Queue.Count);
            Assert.Equal("", Rich(main, "richFeed").Text);
        });
    }
}
