/*
 * Pages location reviews within a Since/To range passed as strings; Offset and Limit both start at
 * 0.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class LocationReviewCollectionRequest : ICollectionRequest
    {
        public uint Offset { get; set; }

        public uint Limit { get; set; }

        public string Since { get; set; }

        public string To { get; set; }

    }
}
