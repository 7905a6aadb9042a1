/*
 * Carries only the new send time used to reschedule an automatic SMS sending.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AutoSmsSendingRescheduleRequest
    {
        [Required]
        public TimeSpan SendTime { get; set; }
    }
}
