// Replacement for Google.Apis.YouTube.v3, which no registry serves: the service, list requests
// and data classes that the files call.
using Google.Apis.Services;
using Google.Apis.YouTube.v3.Data;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService
    {
        public YouTubeService(BaseClientService.Initializer initializer)
        {
            Videos = new VideosResource();
            Channels = new ChannelsResource();
            PlaylistItems = new PlaylistItemsResource();
        }

        public VideosResource Videos { get; }
        public ChannelsResource Channels { get; }
        public PlaylistItemsResource PlaylistItems { get; }
    }

    public class ListRequest<TResponse>
    {
        public TResponse Execute()
        {
            throw new NotImplementedException();
        }

        public Task<TResponse> ExecuteAsync()
        {
            throw new NotImplementedException();
        }
    }

    public class VideosResource
    {
        public ListRequest List(string part) => new ListRequest();

        public class ListRequest : ListRequest<VideoListResponse>
        {
            public string Id { get; set; }
        }
    }

    public class ChannelsResource
    {
        public ListRequest List(string part) => new ListRequest();

        public class ListRequest : ListRequest<ChannelListResponse>
        {
            public string Id { get; set; }
        }
    }

    public class PlaylistItemsResource
    {
        public ListRequest List(string part) => new ListRequest();

        public class ListRequest : ListRequest<PlaylistItemListResponse>
        {
            public string PlaylistId { get; set; }
            public long? MaxResults { get; set; }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public class VideoListResponse { public IList<Video> Items { get; set; } }
    public class ChannelListResponse { public IList<Channel> Items { get; set; } }
    public class PlaylistItemListResponse { public IList<PlaylistItem> Items { get; set; } public string NextPageToken { get; set; } }
    public class Video { public string Id { get; set; } public VideoSnippet Snippet { get; set; } public VideoContentDetails ContentDetails { get; set; } public VideoStatistics Statistics { get; set; } }
    public class VideoSnippet { public string Title { get; set; } public DateTime? PublishedAt { get; set; } public string ChannelId { get; set; } }
    public class VideoContentDetails { public string Duration { get; set; } }
    public class VideoStatistics { public ulong? ViewCount { get; set; } }
    public class Channel { public string Id { get; set; } public ChannelContentDetails ContentDetails { get; set; } }
    public class ChannelContentDetails { public ChannelContentDetails.RelatedPlaylistsData RelatedPlaylists { get; set; } public class RelatedPlaylistsData { public string Uploads { get; set; } } }
    public class PlaylistItem { public PlaylistItemSnippet Snippet { get; set; } }
    public class PlaylistItemSnippet { public ResourceId ResourceId { get; set; } }
    public class ResourceId { public string VideoId { get; set; } }
}
