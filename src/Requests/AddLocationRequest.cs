/*
 * Describes a new location: its display name and the name and address text used for automatic
 * search unless SkipAutoSearch is set. It also holds links to map and other external services, a
 * public description, and a feedback form slug or a hint for it.
 */
using System.Collections.Generic;
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class AddLocationRequest
    {
        public string Name { get; set; }

        public bool SkipAutoSearch { get; set; }

        public string NameForSearch { get; set; }

        public string AddressForSearch { get; set; }

        public string YandexMapsUrl { get; set; }

        public string GoogleMapsUrl { get; set; }

        public string DoubleGisUrl { get; set; }

        public Dictionary<string, string> OtherExternalServiceLinks { get; set; }

        public string PublicDescription { get; set; }

        public string FeedbackFormUrlSlugHint { get; set; }

        public string FeedbackFormUrlSlug { get; set; }

        public List<string> SuggestRedirectToServices { get; set; }
    }
}
