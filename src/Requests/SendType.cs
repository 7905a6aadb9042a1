/*
 * Send timing choices numbered from 1, so the zero default matches no member.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public enum SendType
    {
        JustInTime = 1,
        Before = 2,
        After = 3
    }
}
