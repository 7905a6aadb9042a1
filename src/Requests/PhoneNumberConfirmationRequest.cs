/*
 * Carries an email, a phone number and a confirmation code for confirming that number.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class PhoneNumberConfirmationRequest
    {
        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public string ConfirmationCode { get; set; }
    }
}
