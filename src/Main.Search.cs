// Tab "Tìm nguồn": searching source channels through the YouTube Data API.
using Google.Apis.YouTube.v3;

namespace Render
{
    public partial class Main : Form
    {
        private Task SearchAndPrintChannelDetails(YouTubeService youtubeService, string query, int maxResults)
        {
            throw new NotImplementedException();
        }
    }
}
