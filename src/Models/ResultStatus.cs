/*
 * Outcome codes for an API result, where OK is the zero default.
 */
namespace SelleVik.Zaldator.Api.Client.Models
{
    public enum ResultStatus
    {
        OK,
        Forbidden,
        PaymentRequired,
        InternalServerError
    }
}
