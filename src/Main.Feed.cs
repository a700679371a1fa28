/*
 * Windows Forms handlers that drive a video re-publishing workflow. The feed loop takes one line
 * at a time from richFeed, looks the video up with the YouTube Data API and adds a Pending
 * VideoInfo to _requestQueue. A stats pass scrapes public pages for each grid row and writes the
 * counts to SQLite. Other handlers find recent long upload titles or channels by rotating API
 * keys, update yt-dlp, and start or stop an external receiver process. The shared state is a set
 * of run flags (_isFeedRunning, _isProcessRunning), _cancellationTokenSource and _externalProcess,
 * which tie each start click to its matching stop click.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Compression;
using OpenQA.Selenium;
using AutoUpdaterDotNET;
using StackExchange.Redis;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using Render.Libs;
using System.Buffers.Binary;
using static Render.Libs.WebScraper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Net;
using Newtonsoft.Json.Linq;
using Color = System.Drawing.Color;
using System.IO;
using Google.Apis.Services;
using Google.Apis.YouTube.v3.Data;
using Google.Apis.YouTube.v3;
using System.Text.Json;
using static Render.Libs.HelperDatagridview;
using System.Collections.Concurrent;
using Keys = OpenQA.Selenium.Keys;


namespace Render
{
    public partial class Main : System.Windows.Forms.Form
    {
        #region // khu vực get new video

        /// <summary>
        /// Asks the webhook for the next video and retries failed attempts with exponential
        /// backoff. A literal JSON null body or a 404 means there is no video and returns null at
        /// once; only non-404 HTTP errors and HttpRequestException are retried.
        /// </summary>
        private async Task<VideoInfo> GetNewVideoAsync()
        {
            string requestUrl = $"{txtWebhook.Text}/get_new_video";

            // With 5 attempts the waits are 2, 4, 8 and 16 seconds, so about 30 seconds pass
            // before giving up; there is no wait after the last attempt.
            int maxRetries = 5;
            int retryCount = 0;

            while (retryCount < maxRetries)
            {
                try
                {
                    HttpResponseMessage response = await _httpClient.GetAsync(requestUrl);

                    if (response.IsSuccessStatusCode)
                    {
                        string jsonString = await response.Content.ReadAsStringAsync();

                        // The body is compared after Trim, so a null with surrounding whitespace
                        // or a newline still counts as no video rather than being deserialized.
                        if (jsonString.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
                        {
                            return null;
                        }
                        else
                        {
                            // Property names in the JSON must match VideoInfo exactly, because
                            // JsonSerializer is case-sensitive with its default options; an
                            // unmatched field stays at its default.
                            return System.Text.Json.JsonSerializer.Deserialize<VideoInfo>(jsonString);
                        }
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        return null;
                    }
                    else
                    {
                        LogsAutoRender($"Lỗi HTTP: {response.StatusCode}. Thử lại lần {retryCount + 1}...");
                    }
                }
                catch (HttpRequestException e)
                {
                    LogsAutoRender($"Lỗi kết nối: {e.Message}. Thử lại lần {retryCount + 1}...");
                }

                retryCount++;
                if (retryCount < maxRetries)
                {
                    // retryCount has already been incremented, so the first retry waits 2^1 = 2
                    // seconds, not 1.
                    await Task.Delay(TimeSpan.FromSeconds(Math.Pow(2, retryCount)));
                }
            }

            LogsAutoRender($"Không thể kết nối sau {maxRetries} lần thử lại.");
            return null;
        }
        #endregion


        #region // khu vực button AutoRender
        /// <summary>
        /// Runs "yt-dlp -U stable" on a pool thread so the form stays responsive, then shows the
        /// tool's output. The button is disabled for the whole run so a second update cannot start
        /// alongside the first.
        /// </summary>
        private async void btnIgnoreRender_Click(object sender, EventArgs e)
        {
            btnIgnoreRender.Enabled = false;

            string updateResult = await Task.Run(() =>
            {
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                string ytDlpPath = Path.Combine(baseDir, "yt-dlp.exe");

                // yt-dlp.exe is looked up only next to the application's own executable, not on
                // PATH.
                if (!File.Exists(ytDlpPath))
                {
                    return "Lỗi: Không tìm thấy yt-dlp.exe tại đường dẫn: " + ytDlpPath;
                }

                try
                {
                    ProcessStartInfo psi = new ProcessStartInfo
                    {
                        FileName = ytDlpPath,
                        Arguments = "-U stable",
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    };

                    using (Process process = new Process { StartInfo = psi })
                    {
                        process.Start();

                        // Đợi cho quá trình hoàn thành, với timeout (2 phút)
                        bool exited = process.WaitForExit(120000);
                        if (!exited && !process.HasExited)
                        {
                            process.Kill();
                        }

                        // The streams are read only after the wait has ended and a timed-out
                        // process is killed, so the output is the full text written during the
                        // run, including what came before a timeout kill.
                        string outputLogs = process.StandardOutput.ReadToEnd();
                        string errorLogs = process.StandardError.ReadToEnd();

                        if (!exited)
                        {
                            if (!process.HasExited)
                            {
                                process.Kill();
                            }
                            return $"Lỗi: Quá trình cập nhật yt-dlp đã hết thời gian chờ (2 phút). Quá trình bị buộc dừng.\n{outputLogs}\n{errorLogs}";
                        }

                        // Only stdout is shown on success; stderr is read but dropped unless the
                        // run timed out.
                        return outputLogs ?? "";
                    }
                }
                catch (Exception ex)
                {
                    return "Lỗi ngoại lệ: " + ex.Message;
                }
            });

            string caption = "Cập Nhật";
            // The error icon depends on the exact "Lỗi:" prefix that the not-found and timeout
            // messages start with; any other text gets the information icon.
            MessageBoxIcon icon = updateResult.StartsWith("Lỗi:") ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            MessageBox.Show(updateResult, caption, MessageBoxButtons.OK, icon);

            btnIgnoreRender.Enabled = true;
        }



        #endregion

        #region // khu vực channel
        private void dgvAutoRender_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row was double-clicked, which has no video id.
            if (e.RowIndex < 0) return;

            var row = dgvAutoRender.Rows[e.RowIndex];
            string videoId = row.Cells["idVideo"].Value?.ToString();

            if (string.IsNullOrEmpty(videoId)) return;

            // The idVideo cell is put straight into a YouTube watch URL, and UseShellExecute hands
            // it to the default browser; any launch failure is ignored.
            string url = $"https://www.youtube.com/watch?v={videoId}";

            try
            {
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                };
                Process.Start(psi);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Showing btnAdd is also how btnStats_ClickAsync tells that the grid holds channels, so
        /// these two handlers set the mode for later stats runs.
        /// </summary>
        private void btnChannelsList_Click(object sender, EventArgs e)
        {
            btnAdd.Visible = true;
            btnUpdate.Visible = true;
            SelectDataChannel();
        }

        private void btnVideosList_Click(object sender, EventArgs e)
        {
            btnAdd.Visible = false;
            btnUpdate.Visible = false;
            SelectDataVideo();
        }

        /// <summary>
        /// Scrapes current numbers for every grid row and writes them back to data.db, then reloads
        /// the grid. The row values are copied to plain arrays first, because the worker tasks must
        /// not read DataGridView cells off the UI thread.
        /// </summary>
        private async void btnStats_ClickAsync(object sender, EventArgs e)
        {
            SqliteHelper db = new SqliteHelper("data.db");
            btnStats.Enabled = false;
            btnStats.Text = "Đang thống kê";

            // Channel mode is inferred from btnAdd being visible, which only btnChannelsList_Click
            // sets; the column names read below must match the mode.
            bool isChannelMode = btnAdd.Visible;
            var listRows = new List<string[]>();

            foreach (DataGridViewRow row in dgvProfile.Rows)
            {
                if (row.IsNewRow) continue;
                if (isChannelMode)
                {
                    listRows.Add(new string[] {
                        row.Cells["id_channel"].Value?.ToString(),
                        row.Cells["username_tiktok"].Value?.ToString(),
                        row.Cells["proxy"].Value?.ToString()
                    });
                }
                else
                {
                    listRows.Add(new string[] {
                        row.Cells["id_video"].Value?.ToString(),
                        row.Cells["link_tiktok"].Value?.ToString(),
                        row.Cells["proxy"].Value?.ToString()
                    });
                }
            }

            // At most three rows are scraped at once. The loop waits on the semaphore before
            // starting each task, so with 10 rows the fourth task starts only when one of the
            // first three releases its slot.
            var semaphore = new SemaphoreSlim(3);
            var tasks = new List<Task>();

            foreach (var rowData in listRows)
            {
                await semaphore.WaitAsync();

                tasks.Add(Task.Run(async () =>
                {
                    try
                    {
                        await ProcessRowAsync(rowData, isChannelMode, db);
                    }
                    finally
                    {
                        // Release sits in finally so a row that throws still frees its slot;
                        // otherwise the loop would block forever after three failures.
                        semaphore.Release();
                    }
                }));
            }
            await Task.WhenAll(tasks);

            if (isChannelMode) SelectDataChannel(); else SelectDataVideo();
            btnStats.Enabled = true;
            btnStats.Text = "Thống kê";
        }

        /// <summary>
        /// Fetches one page through the row's proxy and updates one table row: channel mode opens
        /// the profile URL built from the username and writes follower, like and video_count; video
        /// mode opens the stored link and writes view and heart. A null page, null stats or any
        /// exception leaves the row unchanged and stays silent.
        /// </summary>
        private async Task ProcessRowAsync(string[] rowData, bool isChannelMode, SqliteHelper db)
        {
            try
            {
                string url = isChannelMode ? $"https://www.tiktok.com/@{rowData[1]}" : rowData[1];
                string proxy = rowData[2];
                string id = rowData[0];

                var sourceCode = await WebScraper.GetPageSourceAsync(url, proxy);
                if (sourceCode != null)
                {
                    if (isChannelMode)
                    {
                        var userStats = await Task.Run(() => WebScraper.ExtractUserStatsFromHtml(sourceCode));
                        if (userStats != null)
                        {
                            var updateData = new Dictionary<string, object> { { "follower", userStats.FollowerCount }, { "like", userStats.HeartCount }, { "video_count", userStats.VideoCount } };
                            // The shared SqliteHelper instance is called from up to three pool
                            // threads at once, and the update is keyed by id_channel through a
                            // named parameter.
                            db.Update("channels", updateData, "id_channel = @id_channel", new Dictionary<string, object> { { "id_channel", id } });
                        }
                    }
                    else
                    {
                        var videoStats = await Task.Run(() => WebScraper.ExtractStatsFromHtml(sourceCode));
                        if (videoStats != null)
                        {
                            var updateData = new Dictionary<string, object> { { "view", videoStats.PlayCount }, { "heart", videoStats.DiggCount } };
                            db.Update("videos", updateData, "id_video = @id_video", new Dictionary<string, object> { { "id_video", id } });
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region // khu vực feed và API


        /// <summary>
        /// Removes and returns the first non-blank line of the box, or null when none is left. The
        /// work is marshalled to the UI thread with Invoke because RichTextBox must only be touched
        /// on the thread that created it.
        /// </summary>
        public async Task<string> ChonVaXoaDongNgauNhienAsync(RichTextBox rtb)
        {
            return await Task.Run(() =>
            {
                string selectedLine = null;
                rtb.Invoke((MethodInvoker)(() =>
                {
                    string[] rawLines = rtb.Lines;

                    if (rawLines.Length == 0)
                    {
                        selectedLine = null;
                        return;
                    }

                    // The original index is kept with each non-blank line so that the right raw
                    // line is removed while blank lines elsewhere stay in place.
                    var validLines = rawLines
                        .Select((line, index) => new { Line = line, Index = index })
                        .Where(item => !string.IsNullOrWhiteSpace(item.Line))
                        .ToList();

                    if (validLines.Count == 0)
                    {
                        // A box holding only whitespace lines is cleared so the next call sees
                        // zero lines.
                        rtb.Clear();
                        selectedLine = null;
                        return;
                    }


                    // The choice is fixed at index 0, so lines come out in the order the box holds
                    // them; for example "a", "", "b" returns "a" and leaves "", "b".
                    int selectedIndexInValidList = 0;


                    int originalIndexInRawList = validLines[selectedIndexInValidList].Index;
                    selectedLine = validLines[selectedIndexInValidList].Line;


                    var updatedLines = rawLines.ToList();


                    updatedLines.RemoveAt(originalIndexInRawList);
                    rtb.Lines = updatedLines.ToArray();

                    // Undo history is cleared so an undo cannot bring back a line that has already
                    // been queued.
                    rtb.ClearUndo();
                }));
                // SaveConfig is called after every pick, including when nothing was removed, and
                // it runs on the pool thread, not inside the Invoke.
                SaveConfig();
                return selectedLine;
            });
        }
        /// <summary>
        /// Works as a start/stop toggle. The first click loops: take a line, queue its video, wait
        /// txtTimeLoop minutes, repeat. A click while running cancels the token, which ends the
        /// pending delay at once.
        /// </summary>
        private async void btnFeed_Click(object sender, EventArgs e)
        {
            if (_isFeedRunning)
            {
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource.Cancel();
                }
                _isFeedRunning = false;
                return;
            }

            _isFeedRunning = true;
            btnFeed.Text = "Dừng";
            btnFeed.ForeColor = Color.Red;
            _cancellationTokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = _cancellationTokenSource.Token;

            try
            {
                while (_isFeedRunning && !cancellationToken.IsCancellationRequested)
                {
                    string line = null;
                    try
                    {
                        line = await ChonVaXoaDongNgauNhienAsync(richFeed);
                    }
                    catch (Exception)
                    {
                        _isFeedRunning = false;
                        break;
                    }

                    // An empty feed ends the loop normally, and the finally block resets the
                    // button.
                    if (string.IsNullOrEmpty(line))
                    {
                        _isFeedRunning = false;
                        break;
                    }

                    // The token only stops this task if it has been cancelled before the task
                    // starts; a lookup already running completes.
                    await Task.Run(() => ThucHienLayVideoVaThemVaoQueue(line), cancellationToken);

                    // The interval is read again on each pass, so an edit takes effect after the
                    // current wait. A value that is not a number, zero or negative stops the loop
                    // instead of looping with no delay.
                    if (!int.TryParse(txtTimeLoop.Text, out int delayMinutes) || delayMinutes <= 0)
                    {
                        _isFeedRunning = false;
                        break;
                    }

                    try
                    {
                        await Task.Delay(TimeSpan.FromMinutes(delayMinutes), cancellationToken);
                    }
                    catch (TaskCanceledException)
                    {
                        _isFeedRunning = false;
                        break;
                    }
                    catch (OperationCanceledException)
                    {
                        _isFeedRunning = false;
                        break;
                    }
                }
            }
            finally
            {
                // Runs on every exit path, so the UI label, the flag and the token source return
                // to the idle state and the next click starts a fresh run. A run stopped while its
                // lookup was still running may end after a new Start has made its own token
                // source; it then leaves the new run's state alone.
                if (_cancellationTokenSource == null || _cancellationTokenSource.Token == cancellationToken)
                {
                    _isFeedRunning = false;
                    btnFeed.Enabled = true;
                    btnFeed.Text = "Bắt đầu";
                    btnFeed.ForeColor = Color.Black;

                    _cancellationTokenSource?.Dispose();
                    _cancellationTokenSource = null;
                }
            }
        }
        /// <summary>
        /// Expects a line of the form channel|mobile|videoId|ipMobile. It fetches the title and
        /// duration for videoId and adds a VideoInfo with every status set to Pending. A line with
        /// fewer than four parts, an API error or an unknown id is dropped silently, and it has
        /// already been removed from the feed.
        /// </summary>
        private void ThucHienLayVideoVaThemVaoQueue(string line)
        {
            try
            {
                var parts = line.Split('|');
                var channelTiktok = parts[0];
                var mobile = parts[1];
                var videoId = parts[2];
                var ipMobile = parts[3];

                // This runs on a pool thread, so the API key is read through Invoke on the
                // control's UI thread.
                string apiKey = (string)txtTokenYoutubeV3.Invoke(new Func<string>(() => txtTokenYoutubeV3.Text));

                var youtubeService = new YouTubeService(new BaseClientService.Initializer()
                {
                    ApiKey = apiKey,
                    ApplicationName = "Tool"
                });

                var request = youtubeService.Videos.List("snippet,contentDetails");
                request.Id = videoId;
                var response = request.Execute();

                if (response.Items.Count > 0)
                {
                    var video = response.Items[0];
                    string title = video.Snippet.Title;
                    string durationIso = video.ContentDetails.Duration;
                    // The ISO 8601 duration is parsed by XmlConvert; for example PT1H2M3S becomes
                    // 01:02:03 and PT45S becomes 00:00:45.
                    TimeSpan span = TimeSpan.FromSeconds(XmlConvert.ToTimeSpan(durationIso).TotalSeconds);
                    string formattedDuration = span.ToString(@"hh\:mm\:ss");

                    DateTime today = DateTime.Now;
                    // The local clock time is formatted and a fixed +07:00 offset is appended as
                    // text; no time-zone conversion is done.
                    string datePublish = today.ToString("yyyy-MM-dd HH:mm:ss") + "+07:00";

                    VideoInfo videoInfo = new VideoInfo()
                    {
                        ChannelTiktok = channelTiktok,
                        IdVideo = videoId,
                        TitleVideo = title,
                        Mobile = mobile,
                        DurationVideo = formattedDuration,
                        RenderStatus = "Pending",
                        DownloadStatus = "Pending",
                        UploadStatus = "Pending",
                        SplitStatus = "Pending",
                        DatePublish = datePublish,
                        Ignore = "0",
                        IpMobile = ipMobile
                    };
                    _requestQueue.Add(videoInfo);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// Reorders the feed so that channels alternate. Lines are grouped by the text before the
        /// first "|", the groups are sorted by key, and one line is taken from each group per
        /// round. For example A|1, A|2, B|1 becomes A|1, B|1, A|2.
        /// </summary>
        public void SortRichTextBoxDataDanXen(RichTextBox rtb)
        {
            var rawLines = rtb.Lines.Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            if (!rawLines.Any()) return;

            // Lines whose first field is empty, such as ones starting with "|", form an empty key
            // and are removed from the box by this filter.
            var data = rawLines
                .GroupBy(line => line.Split('|').FirstOrDefault()?.Trim())
                .Where(g => !string.IsNullOrEmpty(g.Key))
                .OrderBy(g => g.Key)
                .Select(g => new { Key = g.Key, Lines = g.ToList() })
                .ToList();

            var queues = data.Select(g => new Queue<string>(g.Lines)).ToList();
            List<string> sortedLines = new List<string>();

            while (queues.Any(q => q.Count > 0))
            {
                for (int i = 0; i < queues.Count; i++)
                {
                    var q = queues[i];
                    if (q.Count > 0)
                    {
                        var line = q.Dequeue();
                        sortedLines.Add(line);
                    }
                }
            }

            // Undo is cleared before the new lines are assigned, so the new order cannot be undone
            // back to the old one.
            rtb.ClearUndo();
            rtb.Lines = sortedLines.ToArray();
        }

        private async void btnSort_Click(object sender, EventArgs e)
        {
            SortRichTextBoxDataDanXen(richFeed);

        }

        /// <summary>
        /// Returns up to requiredVideoCount titles of the newest uploads that last at least
        /// minDurationSeconds. It needs three calls: the channel's uploads playlist id, one page of
        /// playlist items, and one batch video lookup for durations. An unknown channel or an empty
        /// playlist gives an empty list.
        /// </summary>
        public async Task<List<string>> GetRecentLongVideoTitles(string channelId, YouTubeService youtubeService, int requiredVideoCount = 4, int minDurationSeconds = 60)
        {


            //////LẤY UPLOADS PLAY;IST ID 
            var channelListRequest = youtubeService.Channels.List("contentDetails");
            channelListRequest.Id = channelId;
            var channelResponse = await channelListRequest.ExecuteAsync();

            var channel = channelResponse.Items.FirstOrDefault();

            var uploadsPlaylistId = channel?.ContentDetails?.RelatedPlaylists?.Uploads;
            if (string.IsNullOrEmpty(uploadsPlaylistId))
            {
                return new List<string>();
            }


            ////LẤY VIDEO ID

            var playlistItemsRequest = youtubeService.PlaylistItems.List("snippet");
            playlistItemsRequest.PlaylistId = uploadsPlaylistId;
            // Only the first page of at most 50 uploads is examined, so a channel with many recent
            // short clips may return fewer titles than requested.
            playlistItemsRequest.MaxResults = 50;

            var playlistItemsResponse = await playlistItemsRequest.ExecuteAsync();

            var videoIds = playlistItemsResponse.Items
                                                .Where(i => i.Snippet.ResourceId.VideoId != null)
                                                .Select(i => i.Snippet.ResourceId.VideoId)
                                                .ToList();
            if (!videoIds.Any())
            {
                return new List<string>();
            }
            ////LẤY TIẾN ĐỘ VIDEO

            var videoListRequest = youtubeService.Videos.List("snippet,contentDetails");

            // The ids are sent comma-joined in one request; 50 ids stays within what a single
            // Videos.List call accepts.
            videoListRequest.Id = string.Join(",", videoIds);

            var videoListResponse = await videoListRequest.ExecuteAsync();

            // Example with the defaults: among 50 uploads, 10 under 60 seconds are filtered out
            // and the newest 4 of the remaining 40 by PublishedAt are returned, newest first.
            var recentLongVideoTitles = videoListResponse.Items
                .Where(video => video.Snippet.PublishedAt.HasValue && video.ContentDetails != null && !string.IsNullOrEmpty(video.ContentDetails.Duration))
                .Select(video => new
                {
                    PublishedAtUtc = video.Snippet.PublishedAt.Value.ToUniversalTime(),
                    Duration = XmlConvert.ToTimeSpan(video.ContentDetails.Duration),
                    Video = video
                })
                .Where(x => x.Duration.TotalSeconds >= minDurationSeconds)
                .OrderByDescending(x => x.PublishedAtUtc)
                .Take(requiredVideoCount)
                .Select(x => x.Video.Snippet.Title)
                .ToList();

            return recentLongVideoTitles;
        }


        /// <summary>
        /// Gets recent long titles for each channel id in richInput and appends them to richOutput,
        /// one per line. The API keys in richApi are used round-robin: each key is taken from the
        /// front and put back at the end, so with keys k1, k2 and three channels the order is k1,
        /// k2, k1.
        /// </summary>
        private async void btnGetTitle_Click(object sender, EventArgs e)
        {
            btnGetTitle.Enabled = false;
            var linesList = richInput.Lines.ToList();

            var linesListApi = richApi.Lines.ToList();
            var queueApi = new Queue<string>();



            foreach (var item in linesListApi)
            {
                queueApi.Enqueue(item);
            }



            try
            {
                foreach (var line in linesList)
                {
                    // There must be at least one key line; an empty queue throws here and the
                    // catch ends the whole run with a message.
                    string api = queueApi.Dequeue();


                    var youtubeService = new YouTubeService(new BaseClientService.Initializer()
                    {
                        ApiKey = api,
                        ApplicationName = this.GetType().ToString()
                    });

                    // The count comes from the numGetTitle control and the minimum length is fixed
                    // at 60 seconds.
                    var result = await GetRecentLongVideoTitles(line, youtubeService, int.Parse(numGetTitle.Value.ToString()), 60);

                    foreach (var item in result)
                    {

                        richOutput.Text = richOutput.Text + item + "\n";

                    }



                    queueApi.Enqueue(api);





                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnGetTitle.Enabled = true;


        }

        #endregion

        #region // khu vực search
        /// <summary>
        /// Searches each richInput line with the same key rotation as btnGetTitle_Click, up to 50
        /// results per query. listChannels is cleared first so the copy button only sees channels
        /// from this run. One failed search ends the loop with a message, as in btnGetTitle_Click.
        /// </summary>
        private async void btnSearch_Click(object sender, EventArgs e)
        {
            listChannels.Clear();
            btnSearch.Enabled = false;

            var linesList = richInput.Lines.ToList();

            var linesListApi = richApi.Lines.ToList();
            var queueApi = new Queue<string>();

            foreach (var item in linesListApi)
            {
                queueApi.Enqueue(item);
            }
            try
            {
                foreach (var line in linesList)
                {
                    string api = queueApi.Dequeue();
                    var youtubeService = new YouTubeService(new BaseClientService.Initializer()
                    {
                        ApiKey = api,
                        ApplicationName = this.GetType().ToString()
                    });
                    await SearchAndPrintChannelDetails(youtubeService, line, 50);
                    queueApi.Enqueue(api);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            btnSearch.Enabled = true;
        }
        /// <summary>
        /// Turns each collected channel id into its public videos-page URL and copies them,
        /// newline-separated, to the clipboard; the clipboard can fail while another application
        /// holds it, hence the catch.
        /// </summary>
        private void btnCopySource_Click(object sender, EventArgs e)
        {
            List<string> listURLVideo = new List<string>();
            foreach (var item in listChannels)
            {
                listURLVideo.Add($"https://www.youtube.com/channel/{item}/videos");
            }
            string output = string.Join(Environment.NewLine, listURLVideo);
            try
            {
                Clipboard.SetText(output);
                MessageBox.Show("Đã copy toàn bộ danh sách vào Clipboard!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi truy cập Clipboard: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region // nhận video từ C++
        /// <summary>
        /// Starts or stops Subcribe\subcribes.exe from the application folder, depending on
        /// _isProcessRunning. Both output streams go to one handler, so stdout and stderr lines
        /// look alike in the log.
        /// </summary>
        private async void btnStartNewVideo_Click(object sender, EventArgs e)
        {
            if (!_isProcessRunning)
            {
                _externalProcess = StartExternalProcess(@"\Subcribe\subcribes.exe", btnStartNewVideo, "Dừng nhận video");
                _isProcessRunning = _externalProcess != null;
            }
            else
            {
                await StopExternalProcessAsync(_externalProcess, @"\Subcribe\subcribes.exe", btnStartNewVideo, "Bắt đầu nhận video");
                _isProcessRunning = false;
            }
        }

        /// <summary>
        /// Starts a program of the application folder with its output in richLogSubcribe and
        /// turns its button into a stop button; returns null when it could not be started.
        /// </summary>
        private Process StartExternalProcess(string program, Button button, string stopText)
        {
            string FolderRoot = Application.StartupPath;
            string FileName = FolderRoot + program;
            string Arguments = "";
            Process process = null;
            try
            {
                process = new Process();
                process.StartInfo.FileName = FileName;
                process.StartInfo.Arguments = Arguments;

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                // Both streams are decoded as UTF-8 so non-ASCII text written by the receiver
                // shows correctly in the log.
                process.StartInfo.StandardOutputEncoding = System.Text.Encoding.UTF8;
                process.StartInfo.StandardErrorEncoding = System.Text.Encoding.UTF8;

                process.OutputDataReceived += ExternalProcess_OutputDataReceived;
                process.ErrorDataReceived += ExternalProcess_OutputDataReceived;
                // Without EnableRaisingEvents the Exited handler would never fire when the
                // receiver quits by itself.
                process.EnableRaisingEvents = true;
                process.Exited += ExternalProcess_Exited;

                process.Start();

                // Async line reading can only begin after Start; it raises OutputDataReceived
                // on a pool thread, not the UI thread.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                button.Text = stopText;
                button.ForeColor = Color.Red;
                LogMessage($"Đã khởi động thành công");
                return process;
            }
            catch (Exception ex)
            {
                LogMessage($"Lỗi khi khởi động tiến trình {FileName}: {ex.Message}");
                process?.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Stops a process that StartExternalProcess started and turns its button back into a
        /// start button.
        /// </summary>
        private async Task StopExternalProcessAsync(Process process, string program, Button button, string startText)
        {
            button.Enabled = false;
            // Stopping runs on a pool thread because Kill and the stream shutdown can block
            // the UI.
            await Task.Run(() => StopExternalProcess(process));

            button.Enabled = true;
            button.Text = startText;
            button.ForeColor = Color.Black;
            LogMessage($"Đã dừng tiến trình thành công.");

            try
            {
                // taskkill /F by image name then ends every copy of the program still running,
                // including copies this form did not start; failures are ignored. Under Mono
                // there is no taskkill, so Start throws and the Kill above is the stop.
                ProcessStartInfo psiKillTaskMan = new ProcessStartInfo
                {
                    FileName = "taskkill",
                    Arguments = $"/F /IM \"{program.Split('\\').Last()}\"",
                    CreateNoWindow = true,
                    UseShellExecute = false
                };
                Process.Start(psiKillTaskMan);
            }
            catch { }
        }
        /// <summary>
        /// Tries a graceful close and then a kill, always disposing the Process. Nothing happens
        /// when no process was started or it has already exited.
        /// </summary>
        private void StopExternalProcess(Process process)
        {
            if (process == null || process.HasExited)
            {
                return;
            }

            try
            {
                // Async reading is cancelled first so no more output events arrive while the
                // process is being shut down.
                process.CancelOutputRead();
                // The receiver was started with CreateNoWindow, so CloseMainWindow usually has
                // no window to close and the HasExited check then leads to Kill.
                process.CloseMainWindow();

                if (!process.HasExited)
                {
                    process.Kill();
                    LogMessage($"Tiến trình đã buộc dừng (Kill).");
                }
            }
            catch (Exception ex)
            {
                LogMessage($"Lỗi khi dừng tiến trình: {ex.Message}");
            }
            finally
            {
                // The Process is disposed even if stopping failed, so the same Process object must
                // not be reused after this call; the start branch always creates a new one.
                process.Dispose();
            }
        }
        #endregion
    }
}
