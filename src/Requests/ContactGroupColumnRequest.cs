/*
 * Column requests for a contact group. Update carries a required title and an optional index, and
 * Add inherits both and adds the column's data type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddContactGroupColumnRequest : UpdateContactGroupColumnRequest
    {
        [DefaultValue(DataColumnType.String)]
        public DataColumnType Type { get; set; }
    }

    public class UpdateContactGroupColumnRequest
    {
        [Required]
        public string Title { get; set; }

        public int? Index { get; set; }
    }
}
