/*
 * Base paging request whose Offset and Limit default to 0 and 50 when they are not given; uint
 * keeps both non-negative.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class CollectionRequest : ICollectionRequest
    {
        private const int DefaultOffset = 0;
        private const int DefaultLimit = 50;

        public uint Offset { get; set; }

        public uint Limit { get; set; }

        /// <summary>
        /// Each null argument falls back to its default, so new CollectionRequest(limit: 10) gives
        /// Offset 0 and Limit 10.
        /// </summary>
        public CollectionRequest(uint? offset = null, uint? limit = null)
        {
            Offset = offset ?? DefaultOffset;
            Limit = limit ?? DefaultLimit;
        }

        public CollectionRequest()
        {
            Offset = DefaultOffset;
            Limit = DefaultLimit;
        }
    }
}
