/*
 * Holds a contact's full name, phone number and email for generating a location link.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class GenerateLocationLinkRequest
    {
        public string ContactFullName { get; set; }

        public string ContactPhoneNumber { get; set; }

        public string ContactEmail { get; set; }
    }
}
