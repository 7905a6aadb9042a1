/*
 * Holds a sender address and display name, both required, with the address checked by
 * [EmailAddress].
 */
using System.ComponentModel.DataAnnotations;

namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddEmailAddressRequest
    {
        [Required]
        [EmailAddress]
        public string EmailAddress { get; set; }

        [Required]
        public string EmailSenderName { get; set; }
    }
}
