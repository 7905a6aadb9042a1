/*
 * Pages blacklisted emails with the inherited Offset 0 and Limit 50 defaults, plus an optional UTC
 * date range and a search string.
 */
using System;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class BlackListEmailCollectionRequest : CollectionRequest
    {
        public DateTime? StartUtcDateTime { get; set; }

        public DateTime? EndUtcDateTime { get; set; }
        
        public string SearchString { get; set; }
    }
}
