/*
 * Add and update bodies for blacklisted emails. Add needs a valid address and takes optional
 * comments, while Update requires comments; both cap comments at 100 characters.
 */
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddBlackListEmailRequest
    {
        [Required]
        [EmailAddress]
        public string Email { get; set; }

        [StringLength(100)]
        public string Comments { get; set; }
    }

    public class UpdateBlackListEmailRequest
    {
        [Required]
        [StringLength(100)]
        public string Comments { get; set; }
    }
}
