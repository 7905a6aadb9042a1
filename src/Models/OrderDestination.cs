/*
 * Sort direction for ordered results: ascending (zero) or descending.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum OrderDestination
    {
        ASC,
        DESC
    }
}
