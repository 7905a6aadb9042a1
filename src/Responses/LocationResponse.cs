/*
 * Data shape for a location that gathers customer feedback. It holds the location's links, names
 * and addresses on three external map services, any further service links, the feedback form
 * addresses and interface type, and a public description.
 */
using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class LocationResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Is an external map service now scanning this Location for feedback
        /// </summary>
        public bool MapScanInProgress { get; set; }

        /// <summary>
        /// Each map service has the same four fields: page link, review link, name and address on
        /// that service.
        /// </summary>
        public string YandexMapsUrl { get; set; }

        public string YandexReviewUrl { get; set; }

        public string YandexMapsName { get; set; }

        public string YandexMapsAddress { get; set; }

        public string GoogleMapsUrl { get; set; }

        public string GoogleReviewUrl { get; set; }

        public string GoogleMapsName { get; set; }

        public string GoogleMapsAddress { get; set; }

        public string DoubleGisUrl { get; set; }

        public string DoubleGisReviewUrl { get; set; }

        public string DoubleGisName { get; set; }

        public string DoubleGisAddress { get; set; }

        /// <summary>
        /// Links to services other than the three above, keyed by string.
        /// </summary>
        public Dictionary<string, string> OtherExternalServiceLinks { get; set; }

        /// <summary>
        /// Contains the feedback form url for new interface type.
        /// </summary>
        public string ReadableFeedbackFormUrl { get; set; }

        /// <summary>
        /// Contains the feedback form url for old interface type.
        /// </summary>
        public string ShortFeedbackFormUrl { get; set; }

        /// <summary>
        /// New interface has 1 type, old interface has 2 types (detailed and shorthand).
        /// </summary>
        public int FeedbackFormInterfaceType { get; set; }

        /// <summary>
        /// Text form of FeedbackFormInterfaceType as sent by the service.
        /// </summary>
        public string FeedbackFormInterfaceTypeDescription { get; set; }

        /// <summary>
        /// To display on locations page. All physical stuff about this location. E.g., address.
        /// </summary>
        public string PublicDescription { get; set; }

        /// <summary>
        /// Services given as plain strings.
        /// </summary>
        public List<string> SuggestRedirectToServices { get; set; }
    }
}
