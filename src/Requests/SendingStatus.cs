/*
 * States of a sending, where NotSet is zero, the default for an unassigned value.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public enum SendingStatus
    {
        NotSet,
        Active,
        Closed,
        Paused
    }
}
