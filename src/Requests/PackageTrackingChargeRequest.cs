/*
 * Identifies the package to charge for tracking by its id.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class PackageTrackingChargeRequest
    {
        public string PackageId { get; set; }
    }
}
