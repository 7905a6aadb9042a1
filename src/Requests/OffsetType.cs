/*
 * Period units numbered from 1, so the zero default matches no member.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public enum OffsetType
    {
        Day = 1,
        Week = 2,
        Month = 3
    }
}
