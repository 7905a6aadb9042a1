/*
 * Paging window for collection requests, given as an offset and a limit.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public interface ICollectionRequest
    {
        uint Offset { get; set; }

        uint Limit { get; set; }
    }
}
