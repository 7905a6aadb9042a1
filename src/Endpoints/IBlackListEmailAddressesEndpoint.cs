/*
 * Declares a blacklist of email addresses keyed by the address itself, with get, page, add, update
 * and delete. The extended interface, declared before its base, adds overloads that take plain
 * values instead of request objects.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IBlackListEmailAddressEndpointExtended : IBlackListEmailAddressesEndpoint
    {
        /// <summary>
        /// By default this asks for 50 entries from offset 0, with no date bounds and an empty
        /// search string.
        /// </summary>
        CollectionResponse<BlackListEmailResponse> GetCollection(
            DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null,
            string searchString = "",
            uint limit = 50,
            uint offset = 0);

        BlackListEmailResponse Add(string email, string comments = "");

        /// <summary>
        /// Unlike Add, comments has no default here, so callers must always pass it.
        /// </summary>
        BlackListEmailResponse Update(string email, string comments);
    }

    public interface IBlackListEmailAddressesEndpoint
    {
        BlackListEmailResponse Get(string email);

        CollectionResponse<BlackListEmailResponse> GetCollection(
            BlackListEmailCollectionRequest request);

        BlackListEmailResponse Add(AddBlackListEmailRequest request);

        BlackListEmailResponse Update(string email, UpdateBlackListEmailRequest request);

        void Delete(string email);
    }
}
