/*
 * Generic list result: the items returned plus a Total count.
 */
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class CollectionResponse<T>
    {
        public IEnumerable<T> Items { get; set; }

        public int Total { get; set; }
    }
}
