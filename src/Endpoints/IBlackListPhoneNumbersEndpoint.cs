/*
 * Declares a blacklist of phone numbers keyed by the number itself, with get, page, add, update
 * and delete. The extended interface, declared before its base, adds overloads that take plain
 * values instead of request objects.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

using System;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IBlackListPhoneNumberEndpointExtended : IBlackListPhoneNumbersEndpoint
    {
        /// <summary>
        /// By default this asks for 50 entries from offset 0, with no date bounds and an empty
        /// search string.
        /// </summary>
        CollectionResponse<BlackListPhoneNumberResponse> GetCollection(
            DateTime? startUtcDateTime = null,
            DateTime? endUtcDateTime = null,
            string searchString = "",
            uint limit = 50,
            uint offset = 0);

        BlackListPhoneNumberResponse Add(string phoneNumber, string comments = "");

        /// <summary>
        /// Unlike Add, comments has no default here, so callers must always pass it.
        /// </summary>
        BlackListPhoneNumberResponse Update(string phoneNumber, string comments);
    }

    public interface IBlackListPhoneNumbersEndpoint
    {
        BlackListPhoneNumberResponse Get(string phoneNumber);

        CollectionResponse<BlackListPhoneNumberResponse> GetCollection(
            BlackListPhoneNumberCollectionRequest request);

        BlackListPhoneNumberResponse Add(AddBlackListPhoneNumberRequest request);

        BlackListPhoneNumberResponse Update(string phoneNumber, UpdateBlackListPhoneNumberRequest request);

        void Delete(string phoneNumber);
    }
}
