// Replacement for Google.Apis.YouTube.v3, which no registry serves: the service, list requests
// and data classes that the files call, on the served Google.Apis core (real HTTP GET and JSON
// against the Data API v3). YouTubeService.ApiBaseUri, or the environment variable
// YOUTUBE_API_BASE, points it at another address, such as the stand-in in stubs/hosts/youtube-api.
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Google.Apis.YouTube.v3.Data;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService : BaseClientService
    {
        /// <summary>
        /// Neither this property nor the YOUTUBE_API_BASE variable exists on the real
        /// YouTubeService. The variable is read once, when the class is first used, so setting it
        /// later changes nothing unless the property is set too.
        /// </summary>
        public static string ApiBaseUri { get; set; } = Environment.GetEnvironmentVariable("YOUTUBE_API_BASE") ?? "https://www.googleapis.com/youtube/v3/";

        public YouTubeService(BaseClientService.Initializer initializer) : base(initializer)
        {
            Videos = new VideosResource(this);
            Channels = new ChannelsResource(this);
            PlaylistItems = new PlaylistItemsResource(this);
            Search = new SearchResource(this);
        }

        public VideosResource Videos { get; }
        public ChannelsResource Channels { get; }
        public PlaylistItemsResource PlaylistItems { get; }
        public SearchResource Search { get; }

        public override string Name => "youtube";
        public override string BaseUri => BaseUriOverride ?? ApiBaseUri;
        public override string BasePath => "youtube/v3/";
        public override string BatchUri => BaseUri + "batch";
        public override string BatchPath => "batch";
        public override IList<string> Features => new string[0];
    }

    // A GET of {base}{resource} whose query parameters are the request's [RequestParameter]
    // properties; the core adds the key and turns an error body into a GoogleApiException.
    public class ListRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        private readonly string resource;

        public ListRequest(IClientService service, string resource, string part) : base(service)
        {
            this.resource = resource;
            Part = part;
            InitParameters();
        }

        [RequestParameter("part", RequestParameterType.Query)]
        public string Part { get; }

        [RequestParameter("maxResults", RequestParameterType.Query)]
        public long? MaxResults { get; set; }

        public override string MethodName => "list";
        public override string RestPath => resource;
        public override string HttpMethod => "GET";

        protected override void InitParameters()
        {
            base.InitParameters();
            // Query parameters are found by reflecting over the request's [RequestParameter]
            // properties, including those the resource subclasses add, and only part is marked
            // required. The real generated requests register each of their parameters by hand, and
            // there are many more of them than the few declared here.
            foreach (var attribute in GetType().GetProperties().Select(p => p.GetCustomAttribute<RequestParameterAttribute>()).Where(a => a != null))
            {
                RequestParameters.Add(attribute.Name, new Parameter { Name = attribute.Name, ParameterType = "query", IsRequired = attribute.Name == "part" });
            }
        }
    }

    public class VideosResource
    {
        private readonly IClientService service;
        public VideosResource(IClientService service) => this.service = service;
        public ListRequest List(string part) => new ListRequest(service, part);

        public class ListRequest : ListRequest<VideoListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, "videos", part) { }
            [RequestParameter("id", RequestParameterType.Query)]
            public string Id { get; set; }
        }
    }

    public class ChannelsResource
    {
        private readonly IClientService service;
        public ChannelsResource(IClientService service) => this.service = service;
        public ListRequest List(string part) => new ListRequest(service, part);

        public class ListRequest : ListRequest<ChannelListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, "channels", part) { }
            [RequestParameter("id", RequestParameterType.Query)]
            public string Id { get; set; }
        }
    }

    public class PlaylistItemsResource
    {
        private readonly IClientService service;
        public PlaylistItemsResource(IClientService service) => this.service = service;
        public ListRequest List(string part) => new ListRequest(service, part);

        public class ListRequest : ListRequest<PlaylistItemListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, "playlistItems", part) { }
            [RequestParameter("playlistId", RequestParameterType.Query)]
            public string PlaylistId { get; set; }
        }
    }

    public class SearchResource
    {
        private readonly IClientService service;
        public SearchResource(IClientService service) => this.service = service;
        public ListRequest List(string part) => new ListRequest(service, part);

        public class ListRequest : ListRequest<SearchListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, "search", part) { }
            [RequestParameter("q", RequestParameterType.Query)]
            public string Q { get; set; }
            [RequestParameter("type", RequestParameterType.Query)]
            public string Type { get; set; }
            [RequestParameter("publishedAfter", RequestParameterType.Query)]
            public string PublishedAfter { get; set; }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    /// <summary>
    /// These data classes carry only the properties the callers read; the real ones have many more.
    /// Any other field of the JSON answer is dropped when it is read into them.
    /// </summary>
    public class VideoListResponse { public IList<Video> Items { get; set; } }
    public class ChannelListResponse { public IList<Channel> Items { get; set; } }
    public class PlaylistItemListResponse { public IList<PlaylistItem> Items { get; set; } }
    public class SearchListResponse { public IList<SearchResult> Items { get; set; } }
    public class Video { public string Id { get; set; } public VideoSnippet Snippet { get; set; } public VideoContentDetails ContentDetails { get; set; } }
    public class VideoSnippet { public string Title { get; set; } public DateTime? PublishedAt { get; set; } }
    public class VideoContentDetails { public string Duration { get; set; } }
    public class Channel { public string Id { get; set; } public ChannelSnippet Snippet { get; set; } public ChannelContentDetails ContentDetails { get; set; } public ChannelStatistics Statistics { get; set; } }
    public class ChannelSnippet { public string Title { get; set; } }
    public class ChannelStatistics { public ulong? SubscriberCount { get; set; } public ulong? ViewCount { get; set; } }
    public class ChannelContentDetails { public ChannelContentDetails.RelatedPlaylistsData RelatedPlaylists { get; set; } public class RelatedPlaylistsData { public string Uploads { get; set; } } }
    public class PlaylistItem { public PlaylistItemSnippet Snippet { get; set; } }
    public class PlaylistItemSnippet { public ResourceId ResourceId { get; set; } }
    public class ResourceId { public string VideoId { get; set; } }
    public class SearchResult { public ResourceId Id { get; set; } public SearchResultSnippet Snippet { get; set; } }
    public class SearchResultSnippet { public string Title { get; set; } public string ChannelId { get; set; } public string ChannelTitle { get; set; } }
}
