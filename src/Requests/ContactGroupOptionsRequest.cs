/*
 * Holds a contact group's name, which is required and must be 3 to 25 characters long.
 */
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ContactGroupOptionsRequest
    {
        [Required]
        [StringLength(25, MinimumLength = 3)]
        public string Name { get; set; }
    }
}
