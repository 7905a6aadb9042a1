/*
 * Per-recipient outcome of an e-mail sending: flags for delivery, bounce, open and click, with
 * matching nullable dates and clicked links.
 */
using System;
using System.Collections.Generic;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class EmailSendingRecipientResponse
    {
        public string Email { get; set; }

        public bool IsDelivered { get; set; }

        public bool IsBounced { get; set; }

        public bool IsOpened { get; set; }

        public bool IsClicked { get; set; }

        /// <summary>
        /// One date serves both delivery and bounce, so read it together with IsDelivered and
        /// IsBounced.
        /// </summary>
        public DateTime? DeliveredOrBouncedDate { get; set; }

        public DateTime? OpenedDate { get; set; }

        public DateTime? ClickedDate { get; set; }

        public IList<string> ClickedUrls { get; set; }
    }
}
