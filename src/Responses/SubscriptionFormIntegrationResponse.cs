/*
 * Describes a subscription form integration with its key, its target contact group (name and
 * deletion flag included) and whether it sends confirmations.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SubscriptionFormIntegrationResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Key { get; set; }

        public string ContactGroupId { get; set; }

        public string ContactGroupName { get; set; }

        public bool ContactGroupDeleted { get; set; }

        public bool SendsConfirmation { get; set; }
    }
}
