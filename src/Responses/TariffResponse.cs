/*
 * A named tariff with per-SMS and per-email prices and a minimum payment.
 */
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class TariffResponse
    {
        public string Title { get; set; }

        public decimal PricePerSms { get; set; }

        public decimal PricePerEmail { get; set; }

        public decimal MinPayment { get; set; }
    }
}
