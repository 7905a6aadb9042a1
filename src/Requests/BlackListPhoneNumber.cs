/*
 * Add and update bodies for blacklisted phone numbers. Add requires a number of at most 15
 * characters, Update requires comments, and both cap comments at 100 characters.
 */
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddBlackListPhoneNumberRequest
    {
        [Required]
        [StringLength(15)]
        public string PhoneNumber { get; set; }

        [StringLength(100)]
        public string Comments { get; set; }
    }

    public class UpdateBlackListPhoneNumberRequest
    {
        [Required]
        [StringLength(100)]
        public string Comments { get; set; }
    }
}
