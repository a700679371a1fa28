// Left out of the build (see README): nothing calls these two members, and they need a file
// grid, a player helper, a settings entry and a playlist id that this program has nowhere.
using System.Xml;
using Google.Apis.YouTube.v3.Data;

namespace Render
{
    public partial class Main : Form
    {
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
