/*
 * One payment record of the account. PaymentDate is nullable and may be absent, while CreationDate
 * always carries a value.
 */
using System;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class PaymentResponse
    {
        public DateTime? PaymentDate { get; set; }

        public string Type { get; set; }

        public decimal Amount { get; set; }

        public decimal BonusAmount { get; set; }

        public string BillNo { get; set; }

        public DateTime CreationDate { get; set; }

        public string State { get; set; }
    }
}
