/*
 * Pages, searches and sorts a contact group's contacts, optionally narrowed by a filter id.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ContactGroupContactsRequest : SearchableCollectionRequest
    {
        public string FilterId { get; set; }
    }
}
