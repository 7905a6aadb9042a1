/*
 * Requests package-tracking charges from the "additionalServices" route. Each call blocks on a
 * POST and throws on a non-success status, then deserializes the JSON body into
 * AdditionalServiceCostResponse. The decimal-returning methods call the object-returning ones and
 * keep only Cost.
 */
using System.Net.Http;
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public class AdditionalServicesEndpoint : BaseEndpoint, IAdditionalServicesEndpointExtended
    {
        public AdditionalServicesEndpoint(HttpClient httpClient)
            : base(httpClient, "additionalServices")
        {
        }

        public AdditionalServiceCostResponse ChargeForPackageTracking(PackageTrackingChargeRequest request)
        {
            // Posts the request as JSON to "/additionalServices/packageTracking".
            var task = PostQueryTask(request, "packageTracking");
            return GetResponse<AdditionalServiceCostResponse>(task);
        }

        public decimal ChargeForPackageTracking(string packageId)
        {
            var request = new PackageTrackingChargeRequest
            {
                PackageId = packageId
            };

            var result = ChargeForPackageTracking(request);
            return result.Cost;
        }

        public AdditionalServiceCostResponse GetPackageTrackingCost()
        {
            // Sends a POST with an empty body to "/additionalServices/packageTracking/cost". The
            // string argument selects the suffix-only overload, not the one that takes a request
            // body.
            var task = PostQueryTask("packageTracking/cost");
            return GetResponse<AdditionalServiceCostResponse>(task);
        }

        public decimal GetPackageTrackingCostValue()
        {
            return GetPackageTrackingCost().Cost;
        }
    }
}
