/*
 * Flags for including statistics, filters and columns with a contact group. The collection variant
 * adds search and paging, and its Limit starts at 0, not 50.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ContactGroupRequest
    {
        public bool IncludeStatistics { get; set; }

        public bool IncludeFilters { get; set; }

        public bool IncludeColumns { get; set; }
    }

    public class ContactGroupCollectionRequest : ContactGroupRequest, ICollectionRequest
    {
        public string SearchQuery { get; set; }

        public uint Offset { get; set; }

        public uint Limit { get; set; }
    }
}
