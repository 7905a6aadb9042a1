/*
 * Describes one column of a contact group: title, data type, state, position by Index, and whether
 * it is preset.
 */
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class ContactGroupColumnResponse
    {
        public string Title { get; set; }

        public DataColumnType Type { get; set; }

        public ContactGroupColumnState State { get; set; }

        public int Index { get; set; }

        public bool Preset { get; set; }
    }
}
