/*
 * Summary figures for one location: its ratings list, counts of opens, ratings, negative ratings
 * and clicks, and the latest view date.
 */
using System.Collections.Generic;
using SelleVik.Zaldator.Api.Client.Models;

namespace SelleVik.Zaldator.Api.Client.Responses
{
    public class LocationOverviewResponse
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<LocationOverviewRatingModel> Ratings { get; set; }

        public int AmountOpened { get; set; }

        public int AmountRatings { get; set; }

        public int AmountNegativeRatings { get; set; }

        public int AmountClicked { get; set; }

        /// <summary>
        /// Kept as a string rather than a DateTime, so any parsing is up to the caller.
        /// </summary>
        public string LatestViewDate { get; set; }
    }
}
