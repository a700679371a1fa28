/*
 * Runs the form's background media work: static blocking queues and a shared HttpClient serve
 * request processing, and a wrapper starts the polling loop. ProgressStreamContent streams a file
 * into an HTTP body in chunks and reports cumulative bytes to a callback. VideoDetails pairs an API
 * video with values parsed once.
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
    }
}
