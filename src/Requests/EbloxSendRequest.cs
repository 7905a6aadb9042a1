/*
 * Extends the layout request with a subject and sender and recipient addresses for sending it.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class EbloxSendRequest : EbloxGenerateRequest
    {
        public string Subject { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
    }
}
