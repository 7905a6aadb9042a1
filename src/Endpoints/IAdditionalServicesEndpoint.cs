/*
 * Declares the package-tracking cost operations. The base interface returns
 * AdditionalServiceCostResponse objects; both members of the extended interface return a bare
 * decimal instead.
 */
using SelleVik.Zaldator.Api.Client.Requests;
using SelleVik.Zaldator.Api.Client.Responses;

namespace SelleVik.Zaldator.Api.Client.Endpoints
{
    public interface IAdditionalServicesEndpoint
    {
        AdditionalServiceCostResponse GetPackageTrackingCost();

        AdditionalServiceCostResponse ChargeForPackageTracking(
            PackageTrackingChargeRequest request);
    }

    public interface IAdditionalServicesEndpointExtended : IAdditionalServicesEndpoint
    {
        decimal GetPackageTrackingCostValue();

        /// <summary>
        /// Takes only a package id string in place of a PackageTrackingChargeRequest.
        /// </summary>
        decimal ChargeForPackageTracking(string packageId);
    }
}
