/*
 * A named saved filter on contacts, built from ContactsFilter expressions, with a flag for preset
 * filters.
 */
using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class FilterResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }
        
        public IEnumerable<ContactsFilter> Expressions { get; set; }

        public bool Preset { get; set; }
    }
}
