/*
 * Declares management of a contact group's columns. Each column is addressed by the group id and
 * its integer index.
 */
using SelleVik.Zaldator.Api.Client.Models;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IContactGroupsColumnsEndpoint
    {
        CollectionResponse<ContactGroupColumnResponse> GetCollection(string id);

        ContactGroupColumnResponse Get(string id, int index);

        ContactGroupColumnResponse Add(string id, AddContactGroupColumnRequest request);

        ContactGroupColumnResponse Update(string id, int index, UpdateContactGroupColumnRequest request);

        void Delete(string id, int index);
    }

    public interface IContactGroupsColumnsEndpointExtended : IContactGroupsColumnsEndpoint
    {
        /// <summary>
        /// Here the index is optional, while title and DataColumnType are required.
        /// </summary>
        ContactGroupColumnResponse Add(
            string id,
            string title,
            DataColumnType type,
            int? index = null);

        /// <summary>
        /// This overload changes the title and can also move the column through an optional
        /// newIndex.
        /// </summary>
        ContactGroupColumnResponse Update(
            string id,
            int index,
            string title,
            int? newIndex = null);

        /// <summary>
        /// This overload takes only newIndex and leaves the title untouched.
        /// </summary>
        ContactGroupColumnResponse Update(string id, int index, int newIndex);
    }
}
