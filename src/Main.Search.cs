// Tab "Tìm nguồn": searching source channels through the YouTube Data API.
using System.Xml;
using Render.Libs;
using Google.Apis.YouTube.v3;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Searches videos for the query and keeps the channels that, among the results, published
        /// at least Publish videos of Phút minutes or longer in the last Ngày days (txtPublishRange
        /// "Publish:Ngày:Phút"), whose titles hold none of the richFilterSource words, and whose
        /// subscribers and views reach numSubcribes and numViews. Each new channel goes to
        /// listChannels and one line "id|title|subscribers|views" to richOutput.
        /// </summary>
        private async Task SearchAndPrintChannelDetails(YouTubeService youtubeService, string query, int maxResults)
        {
            var range = txtPublishRange.Text.Split(':').Select(int.Parse).ToArray();
            var filters = HelperCommon.GetContentRichtext(richFilterSource).Select(w => w.ToLower()).ToList();

            var searchRequest = youtubeService.Search.List("snippet");
            searchRequest.Q = query;
            searchRequest.Type = "video";
            searchRequest.MaxResults = maxResults;
            searchRequest.PublishedAfter = DateTime.UtcNow.AddDays(-range[1]).ToString("yyyy-MM-ddTHH:mm:ssZ");
            var searchResponse = await searchRequest.ExecuteAsync();

            var found = searchResponse.Items
                .Where(i => !filters.Any(w => (i.Snippet.Title + " " + i.Snippet.ChannelTitle).ToLower().Contains(w)))
                .ToDictionary(i => i.Id.VideoId, i => i.Snippet.ChannelId);
            if (!found.Any())
            {
                return;
            }

            var videoListRequest = youtubeService.Videos.List("contentDetails");
            videoListRequest.Id = string.Join(",", found.Keys);
            var videoListResponse = await videoListRequest.ExecuteAsync();

            var channelIds = videoListResponse.Items
                .Where(v => XmlConvert.ToTimeSpan(v.ContentDetails.Duration).TotalMinutes >= range[2])
                .GroupBy(v => found[v.Id])
                .Where(g => g.Count() >= range[0])
                .Select(g => g.Key)
                .ToList();
            if (!channelIds.Any())
            {
                return;
            }

            var channelListRequest = youtubeService.Channels.List("snippet,statistics");
            channelListRequest.Id = string.Join(",", channelIds);
            var channelResponse = await channelListRequest.ExecuteAsync();

            foreach (var channel in channelResponse.Items)
            {
                if (channel.Statistics.SubscriberCount >= numSubcribes.Value && channel.Statistics.ViewCount >= numViews.Value && !listChannels.Contains(channel.Id))
                {
                    listChannels.Add(channel.Id);
                    richOutput.AppendText($"{channel.Id}|{channel.Snippet.Title}|{channel.Statistics.SubscriberCount}|{channel.Statistics.ViewCount}\n");
                }
            }
        }
    }
}
