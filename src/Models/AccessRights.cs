/*
 * Permission bit flags combined with bitwise OR, so EditContact | SmsSending gives 0x03.
 */
using System;
namespace SelleVik.Zaldator.Api.Client.Models
{
    [Flags]
    public enum AccessRights
    {
        EditContact = 0x01,
        SmsSending = 0x02,
        EmailSending = 0x04,
        SingleSmsSending = 0x08,
        EditContactGroup = 0x20,
        ViewPhoneEmail = 0x40
    }
}
