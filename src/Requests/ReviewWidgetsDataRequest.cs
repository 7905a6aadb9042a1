/*
 * Selects review widget data by an integer widget site id.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class ReviewWidgetsDataRequest
    {
        public int ReviewWidgetSiteId { get; set; }
    }
}
