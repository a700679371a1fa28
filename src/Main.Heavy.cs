/*
 * Runs the form's background media work: static blocking queues and a shared HttpClient serve
 * request processing, and two wrappers start the processing and polling loops.
 * ProgressStreamContent streams a file into an HTTP body in chunks and reports cumulative bytes to
 * a callback. TestFromFullListPathAsync pages through a playlist, fetches video details, keeps
 * only complete records and then filters them by length and age. Send picks an upload endpoint
 * from a setting and uploads the first grid row's file on a separate thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Render.Libs;
using System.Net.Http;
using System.Linq;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using System.Xml;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.DevTools;
using OpenQA.Selenium.DevTools.V135.Page;
using OpenQA.Selenium.Support.UI;
using LibVLCSharp.Shared;
using System.Text.Json;
using System.Net;
using System.Net.Http.Headers;
using System.IO;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Static, so every Main instance shares one request queue; BlockingCollection lets
        /// producers add items while a consumer blocks waiting for them.
        /// </summary>
        static BlockingCollection<Libs.HelperDatagridview.VideoInfo> _requestQueue =
            new BlockingCollection<Libs.HelperDatagridview.VideoInfo>();
        
        static BlockingCollection<string> _profileQueueB = new BlockingCollection<string>();

        // prevent overlapping processing-worker starts
        static bool _isRunning = false;

        // single shared HttpClient (do not new() on each request)
        static readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Wrapper so FIRE‐AND‐FORGET ProcessRequestAsync() won't trigger CS4014.
        /// </summary>
        private async Task StartProcessing()
        {
            // Awaiting here lets a failure in ProcessRequestAsync surface on the returned task
            // rather than being lost.
            await ProcessRequestAsync();
        }

        /// <summary>
        /// Wrapper so FIRE‐AND‐FORGET GetRequestsAndAddToQueueAsync(...) won't trigger CS4014.
        /// </summary>
        private async Task PollRequests()
        {
            // Polling uses the token from the shared _cts field, so cancelling that source is the
            // way to reach this loop.
            await GetRequestsAndAddToQueueAsync(_cts.Token);
        }

        /// <summary>
        /// Sends a stream as the request body and reports progress after each written chunk instead
        /// of buffering the whole body first.
        /// </summary>
        public class ProgressStreamContent : HttpContent
        {
            private readonly Stream _content;
            private readonly int _bufferSize;
            private readonly Action<long, long> _progress;
            /// <summary>
            /// The caller-supplied size is both the advertised body length and the total in
            /// progress callbacks, so it must match the bytes the stream will yield.
            /// </summary>
            private readonly long _totalSize;

            public ProgressStreamContent(Stream content, long totalSize, Action<long, long> progress, int bufferSize = 81920)
            {
                _content = content;
                _bufferSize = bufferSize;
                _progress = progress;
                _totalSize = totalSize;

                // The content type is set on every instance, whatever the stream holds.
                Headers.ContentType = new MediaTypeHeaderValue("multipart/form-data");
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                var buffer = new byte[_bufferSize];
                long uploaded = 0;

                int read;
                // Reads from the stream's current position until ReadAsync returns 0; with the
                // default 81,920-byte buffer, a 200,000-byte file gives three writes and progress
                // calls of 81,920, 163,840 and 200,000.
                while ((read = await _content.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await stream.WriteAsync(buffer, 0, read);
                    uploaded += read;
                    _progress?.Invoke(uploaded, _totalSize); // Envia o progresso
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                // Reporting a known length lets HttpClient send a Content-Length header rather
                // than a chunked body.
                length = _totalSize;
                return true;
            }
        }


        /// <summary>
        /// Pairs the API Video with values parsed once, so later filtering and sorting need no
        /// repeated conversions.
        /// </summary>
        public class VideoDetails
        {
            public Video Video { get; set; }
            public long ViewCountValue { get; set; }
            public DateTime PublishedAtUtc { get; set; }
            public TimeSpan Duration { get; set; }
        }


        public async Task TestFromFullListPathAsync()
        {
            // --- 1) Busca bruta de TODOS os itens ---
            var allPlaylistItems = new List<PlaylistItem>();
            // Each call asks for 10 items, using the number already collected as the offset.
            const int pageSize = 10;
            string nextToken = null;
            do
            {
                var result = await GetPlaylistItemsPagedAsync(
                    PlaylistVEhVE,
                    pageSize,
                    allPlaylistItems.Count);

                allPlaylistItems.AddRange(result.Items);
                // The loop ends once the response carries a null or empty next-page token.
                nextToken = result.NextPageToken;
            }
            while (!string.IsNullOrEmpty(nextToken));

            // --- 2) Extrai TODOS os videoIds ---
            var allVideoIds = allPlaylistItems
                .Where   (i => i.Snippet.ResourceId.VideoId != null)
                .Select  (i => i.Snippet.ResourceId.VideoId)
                .ToList();

            // --- 3) Obtém detalhes de TODOS os vídeos ---
            var allDetails = await GetVideoDetailsAsync(allVideoIds);

            // --- 4) Monta results20 filtrando dados ausentes ---
            var results20 = allDetails
                .Where(video =>
                    video.Statistics.ViewCount.HasValue &&
                    video.Snippet.PublishedAt.HasValue &&
                    video.ContentDetails != null &&
                    !string.IsNullOrEmpty(video.ContentDetails.Duration))
                .Select(video => new VideoDetails
                {
                    Video           = video,
                    ViewCountValue  = (long)video.Statistics.ViewCount.GetValueOrDefault(),
                    PublishedAtUtc  = video.Snippet.PublishedAt.Value.ToUniversalTime(),
                    Duration        = XmlConvert.ToTimeSpan(video.ContentDetails.Duration)
                })
                .ToList();

            // --- 5) Aplica APENAS o filtro de item ---
            const int MIN_DURATION_SECONDS = 120;                    // 2 minutos
            // XmlConvert reads the ISO 8601 durations, so "PT2M" gives 120 seconds and passes,
            // while "PT1M59S" does not. The cutoff is taken in UTC to match PublishedAtUtc.
            var fifteenDaysAgo       = DateTime.UtcNow.AddDays(-15); // 15 dias

            // Oldest qualifying videos come first; videos published at the same moment are ordered
            // with the most-viewed first.
            var filtered = results20
                .Where(x => x.Duration.TotalSeconds >= MIN_DURATION_SECONDS)
                .Where(x => x.PublishedAtUtc       >= fifteenDaysAgo)
                .OrderBy   (x => x.PublishedAtUtc)
                .ThenByDescending(x => x.ViewCountValue)
                .ToList();
        }

        public void Send()
        {
            (string, string)? aa = Libs.Player.GetPlayerInfo.CurrentPlayingProfileOptimized();

            string iphoneAddress = null;

            // Only setting values 0 and 1 choose an endpoint; any other value leaves the address
            // null.
            if (Properties.Settings.Default.hotgirl == 0)
            {
                iphoneAddress = "http://192.168.0.101:8080/upload.cgi";
            }
            else if (Properties.Settings.Default.hotgirl == 1)
            {
                iphoneAddress = "http://192.168.0.100:8080/upload.cgi";
            }

            // Uses only the first grid row, with the file path in cell 2; an empty grid makes
            // Rows[0] throw.
            DataGridViewRow row = (DataGridViewRow)datagrid_files.Rows[0];
            string fileSend = row.Cells[2].Value.ToString();

            // The thread runs the async lambda only up to its first await, so Send returns at once
            // and the upload continues without being awaited.
            Thread thread = new Thread(async () =>
            {
                await UploadFileToVlcLikeFetch(fileSend, iphoneAddress);

            });
            

            thread.Start();
        }
    }
}
