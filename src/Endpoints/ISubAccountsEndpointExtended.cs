/*
 * Adds convenience overloads to the sub-account contract that take plain arguments instead of
 * request objects.
 */
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface ISubAccountsEndpointExtended : ISubAccountsEndpoint
    {
        CollectionResponse<SubAccountResponse> GetCollection(uint? offset = null, uint? limit = null);

        /// <summary>
        /// Only login, email and password are required. Omitted text values are empty strings, and
        /// default(AccessRights) is zero, which sets none of the flags.
        /// </summary>
        SubAccountResponse Create(
            string login,
            string email,
            string password,
            string fullName = "",
            AccessRights accessRights = default(AccessRights),
            string position = "");

        /// <summary>
        /// A call with only a login binds to this overload, because the base Update also needs a
        /// request.
        /// </summary>
        SubAccountResponse Update(
            string login,
            string email = "",
            string fullName = "",
            AccessRights accessRights = default(AccessRights),
            string position = "");
    }
}
