/*
 * Visibility of a contact group column, where Hidden is the zero default.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum ContactGroupColumnState
    {
        Hidden,
        Visible
    }
}
