/*
 * Carries the target status for an automatic SMS sending.
 */
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AutoSmsSendingStatusChangeRequest
    {
        [Required]
        public SendingStatus Status { get; set; }
    }
}
