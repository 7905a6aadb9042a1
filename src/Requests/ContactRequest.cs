/*
 * Holds a contact's fields as a required dictionary; [Required] rejects only null, so an empty
 * dictionary passes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ContactRequest
    {
        [Required]
        public IDictionary<string, string> Data { get; set; }
    }
}
