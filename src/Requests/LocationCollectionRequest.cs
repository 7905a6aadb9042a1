/*
 * Search and paging for locations; ICollectionRequest is implemented directly, so Limit starts at
 * 0, not 50.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class LocationCollectionRequest : ICollectionRequest
    {
        public string SearchQuery { get; set; }

        public uint Offset { get; set; }

        public uint Limit { get; set; }
    }
}
