/*
 * Pairs a mobile operator with its tariff and a name taken from GetDescription() once, at
 * construction; every property is read-only from outside.
 */
using SelleVik.Zaldator.Api.Client.Models;
namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class SmsSendingCostOperator
    {
        public MobileOperator MobileOperator { get; private set; }

        public string Name { get; private set; }

        public decimal Tariff { get; private set; }

        public SmsSendingCostOperator(MobileOperator mobileOperator, decimal tariff)
        {
            MobileOperator = mobileOperator;
            Name = mobileOperator.GetDescription();
            Tariff = tariff;
        }
    }
}
